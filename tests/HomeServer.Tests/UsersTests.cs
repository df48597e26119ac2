using System.Linq;
using System.Windows.Forms;
using HomeServer.Lib;
using Xunit;

namespace HomeServer.Tests
{
    public class UsersTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each one starts with only "ann" in the
        /// users.
        /// </summary>
        public UsersTests()
        {
            ProgramFolder.Init(false, "{}", new User { Username = "ann", Password = "pw", Role = "admin" });
        }

        /// <summary>
        /// Fills the dialog as a user would and gives what MainForm adds or edits after OK.
        /// </summary>
        private static User FromDialog(string username, string newName, string password, string role)
        {
            // A null username opens the dialog for a new user; an existing name prefills its
            // fields, as checked further down.
            using (var form = new EditUserForm(username))
            {
                form.Controls["usernameTextBox"].Text = newName;
                form.Controls["passwordTextBox"].Text = password;
                ((ComboBox)form.Controls["roleComboBox"]).SelectedItem = role;
                // NewUser is read before the form is disposed.
                return form.NewUser;
            }
        }

        [Fact]
        public void UsersAreAddedEditedDeletedAndKeptInUsersXml()
        {
            Assert.True(Core.AddUser(FromDialog(null, "bob", "secret", "user")));
            Assert.Equal(new[] { "ann", "bob" }, Core.GetUsersList().Select(user => user.Username));

            using (var form = new EditUserForm("ann"))
            {
                Assert.Equal("pw", form.Controls["passwordTextBox"].Text);
                Assert.Equal("admin", ((ComboBox)form.Controls["roleComboBox"]).SelectedItem);
            }
            Assert.True(Core.EditUser("ann", FromDialog("ann", "anna", "new", "guest")));
            Assert.Equal(new[] { "anna", "bob" }, Core.GetUsersList().Select(user => user.Username));

            // Saved before the delete and never saved after it, so LoadUsers restores "anna" from
            // the file. The reload shows that DeleteUser alone does not write the file.
            Core.SaveUsers();
            Core.DeleteUser(Core.GetUserByUsername("anna"));
            Assert.Equal(new[] { "bob" }, Core.GetUsersList().Select(user => user.Username));

            Core.LoadUsers();
            Assert.Equal(new[] { "anna:new:guest", "bob:secret:user" },
                Core.GetUsersList().Select(user => user.Username + ":" + user.Password + ":" + user.Role));
        }

        [Fact]
        public void SignInAcceptsOnlyTheRightPassword()
        {
            Assert.True(Core.Signin("ann", "pw"));
            Assert.False(Core.Signin("ann", "wrong"));
            Assert.False(Core.Signin("nobody", "pw"));
            // The hash input joins the login and password with "$+ES+$"; a wrong password gives
            // "none" instead of a role.
            Assert.Equal("admin", Core.CheckLoginAndPassword(Core.CreateHash("ann$+ES+$pw")));
            Assert.Equal("none", Core.CheckLoginAndPassword(Core.CreateHash("ann$+ES+$wrong")));
        }
    }
}
