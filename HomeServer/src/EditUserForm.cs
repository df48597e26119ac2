using System.Windows.Forms;
using HomeServer.Lib;

namespace HomeServer
{
    public partial class EditUserForm : Form
    {
        /// <summary>
        /// The user made from the dialog's fields. MainForm reads it after OK.
        /// </summary>
        public User NewUser
        {
            get
            {
                return new User()
                {
                    Username = usernameTextBox.Text,
                    Password = passwordTextBox.Text,
                    Role = roleComboBox.SelectedItem.ToString()
                };
            }
        }

        /// <summary>
        /// A null username adds a new user; otherwise the fields start from that user.
        /// </summary>
        public EditUserForm(string username)
        {
            InitializeComponent();
            // The roles that HttpServer.CheckRole knows. A new user starts as a guest.
            roleComboBox.Items.AddRange(new object[] { "guest", "user", "admin" });
            roleComboBox.SelectedIndex = 0;

            if (username == null)
                return;

            Text = "Edit user";
            User user = Core.GetUserByUsername(username);
            if (user == null)
                return;
            usernameTextBox.Text = user.Username;
            passwordTextBox.Text = user.Password;
            roleComboBox.SelectedItem = user.Role;
        }
    }
}
