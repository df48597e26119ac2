/*
 * Builds the tray-resident main window of the file-sharing server and connects each tab's controls
 * to the static Core object, which holds the settings, users, shared directories and server state.
 * The constructor loads settings through Core.Init, fills every tab from Core, adds event
 * handlers, and then hides the window until the Shown event decides whether it stays hidden.
 * Check-box changes only mark the Settings tab as dirty and are written to Core on Apply or on
 * close. The compression level, directory check states, user edits and server start/stop go to
 * Core as soon as they happen. Closing with the window's close button only hides the form; only
 * the tray Exit item really closes it and saves settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using HomeServer.Lib;
using Application = System.Windows.Forms.Application;

namespace HomeServer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Placeholder text of the directory text box. It must equal the designer's initial Text so
        /// that addDirectoryButton_Click can tell an untouched box from a chosen path.
        /// </summary>
        private const string _chooseDirectoryLabel = "Choose Directory...";
        /// <summary>
        /// Support amounts for the three fixed payment buttons. InitializeAboutTab builds the
        /// button captions from these values and PayButtonClick matches captions back to them, so
        /// editing a value here keeps both sides in step.
        /// </summary>
        private readonly double[] _paypalValues = new[] { 0.99, 4.99, 9.99};

        /// <summary>
        /// Set only by the tray Exit item. While it is false, MainForm_Closing cancels the close
        /// and hides the window instead.
        /// </summary>
        private bool _isClosedFromTray = false;
        /// <summary>
        /// Toggled by the users grid context menu. While it is false, usersDgv_CellFormatting masks
        /// the password column.
        /// </summary>
        private bool _isShowPasswordsClicked = false;

        public MainForm()
        {
            InitializeComponent();
            // Core.Init has to run first, because every Initialize method below reads
            // Core.HsSettings or Core's lists.
            statusLabel.Text = Core.Init(Application.ExecutablePath) ? "Settings successfully loaded!" : "There were some problems on settings loading!";
            // InitializeSettings runs before InitializeGeneralTab adds the ItemCheck handler, so
            // the directory check states it loads do not call Core.ChangeCheckState.
            InitializeSettings();
            InitializeGeneralTab();
            InitializeUsersTab();
            InitializeStatusTab();
            InitializeAboutTab();
            InitializeTray();
            InitializeRegistryKeys();

            // This runs after the tray and General tab are built, because it overrides the tray
            // items' enabled state and locks the address and port controls when the server is
            // already running.
            ChangeServerStatus(Core.ServerStatus());

            Shown += MainForm_Shown;
            Closed += MainForm_Closed;
            Closing += MainForm_Closing;
            
            statusLabel.Text = "Program successfully loaded!";

            // The window starts hidden, minimized and out of the taskbar, which avoids a flash
            // when it is hidden again in MainForm_Shown.
            ShowInTaskbar = false;
            WindowState = FormWindowState.Minimized;
            this.Visible = false;

            // The balloon tip appears only on a first start when minimize-on-startup is on; in
            // every other case the constructor ends here.
            if (!Core.IsFirstStart)
                return;

            if (!Core.HsSettings.MinimizeOnStartup)
                return;

            const string message = "HomeServer was run and minimized to tray.";
            const string instructionMessage = "\n\nYou may always open main window by click on the tray icon.";
            // Reads the label text that ChangeServerStatus set above, so the title becomes
            // "HomeServer: On" or "HomeServer: Off".
            string title = "HomeServer: " + serverStatusLabel.Text;

            // 1500 is the requested display time in milliseconds.
            notifyIcon.ShowBalloonTip(1500, title, message + instructionMessage, ToolTipIcon.Info);
            notifyIcon.BalloonTipClicked += notifyIcon_BalloonTipClicked;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Undoes the hidden start from the constructor, then hides the form again if the
            // setting asks for it. Hide keeps the taskbar flag true for later Show calls from the
            // tray.
            ShowInTaskbar = true;
            WindowState = FormWindowState.Normal;
            this.Visible = true;

            if (Core.HsSettings.MinimizeOnStartup)
                this.Hide();
        }

        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Lets a close started by the tray Exit item go through. Any other close is cancelled
            // and becomes a hide, so the server keeps running in the tray.
            if (_isClosedFromTray)
                return;

            e.Cancel = true;
            Hide();
        }

        private void MainForm_Closed(object sender, EventArgs e)
        {
            // Disposing the tray icon removes it from the notification area once the form has
            // closed.
            notifyIcon.Dispose();

            // Settings are saved on the way out, so check-box changes that were never applied are
            // still kept.
            if (!SaveSettings())
                MessageBox.Show("Settings not saved!", "Warning!", MessageBoxButtons.OK);
        }

        private void InitializeSettings()
        {
            // Apply and Cancel stay disabled until a settings control changes.
            applyButton.Enabled = false;
            cancelButton.Enabled = false;

            // The order of these strings sets the combo indices, and SetGuiSettings selects an
            // item by matching the string from
            // Core.HsSettings.DirectoriesCompressionLevelToString.
            directoriesCompressionLevelComboBox.Items.AddRange(new object[]
            {
                "Optimal",
                "Fastest",
                "No Compression"
            });

            // The handlers are added only after the GUI is filled from settings, so loading the
            // values does not mark the settings as changed.
            SetGuiSettings();

            startOnSystemStartupCheckBox.CheckStateChanged += CheckBoxCheckStateChanged;
            startOnStartupCheckBox.CheckStateChanged += CheckBoxCheckStateChanged;
            minimizeOnStartupCheckBox.CheckStateChanged += CheckBoxCheckStateChanged;
            showHiddenFoldersCheckBox.CheckStateChanged += CheckBoxCheckStateChanged;
            directoriesCompressionLevelComboBox.SelectedIndexChanged += directoriesCompressionLevelComboBox_SelectedIndexChanged;
        }
        
        private void InitializeGeneralTab()
        {
            InitializeServer();
            // The list box is multi-column. Making the column width equal to the control width
            // shows one full-width column per page and pages through the rest horizontally.
            directoriesListBox.ColumnWidth = directoriesListBox.Width;
            directoriesListBox.ItemCheck += directoriesListBox_ItemCheck;
            directoriesListBox.MouseDown += directoriesListBox_MouseDown;
            addDirectoryTextBox.Click += addDirectoryTextBox_Click;
            // The Enter key starts the server.
            AcceptButton = startButton;
        }

        private void InitializeUsersTab()
        {
            // Column names are used as keys elsewhere: deleteUserButton_Click reads
            // Cells["username"]. usersDgv_CellFormatting relies on the password column being the
            // second one, index 1.
            var columnUsername = new DataGridViewTextBoxColumn()
            {
                Name = "username",
                HeaderText = "Username"
            };

            var columnPassword = new DataGridViewTextBoxColumn()
            {
                Name = "password",
                HeaderText = "Password"
            };

            var columnRole = new DataGridViewTextBoxColumn()
            {
                Name = "role",
                HeaderText = "Role"
            };

            usersDgv.Columns.AddRange(new DataGridViewColumn[] {columnUsername, columnPassword, columnRole});

            UpdateUsersGrid();

            // The handlers are added after the first fill, but CellFormatting still runs at paint
            // time, so passwords are masked from the first display on.
            usersDgv.CellFormatting += usersDgv_CellFormatting;
            usersDgv.CellMouseDown += usersDgv_CellMouseDown;
        }

        private void InitializeStatusTab()
        {
            var columnUserIp = new DataGridViewTextBoxColumn()
                                   {
                                       Name = "userIp",
                                       HeaderText = "User IP"
                                   };

            connectedUsersDgv.Columns.AddRange(new DataGridViewColumn[] { columnUserIp });

            // The connected-users grid is refreshed each time the Status tab is entered, and also
            // by its Update button.
            tabControl1.TabPages["statustab"].Enter += OnStatusTabEnter;
        }

        private void InitializeAboutTab()
        {
            var pfc = new PrivateFontCollection();

            try
            {
                // If the font file is missing, has no matching family or loading fails, the label
                // keeps its designer font.
                pfc.AddFontFile(Core.ApplicationDirectory + "\\fonts\\Lobster-Regular.ttf");
                appNameLabel.Font = pfc.Families.Where(item => item.Name.Contains("Lobster")).Select(item => new Font(item, 28)).FirstOrDefault();
            }
            catch (Exception){
                // ignored
            }

            // Replaces the designer's fixed version text with the running assembly's product
            // version.
            fullAppNameLabel.Text = "Cyrelix HomeServer " + Application.ProductVersion;

            // All four payment buttons share one handler, which tells them apart by their caption
            // text.
            paypalOneButton.Click += PayButtonClick;
            paypalFiveButton.Click += PayButtonClick;
            paypalTenButton.Click += PayButtonClick;
            paypalDonateButton.Click += PayButtonClick;

            // The invariant culture gives "0.99" rather than "0,99" in every locale, so the
            // caption is "$0.99 USD". PayButtonClick searches for the same invariant string.
            paypalOneButton.Text = "$" + _paypalValues[0].ToString(System.Globalization.CultureInfo.InvariantCulture) + " USD";
            paypalFiveButton.Text = "$" + _paypalValues[1].ToString(System.Globalization.CultureInfo.InvariantCulture) + " USD";
            paypalTenButton.Text = "$" + _paypalValues[2].ToString(System.Globalization.CultureInfo.InvariantCulture) + " USD";
        }

        private bool InitializeServer()
        {
            try
            {
                // Fills the address list from Core. If the lookup throws, "localhost" is offered
                // instead.
                addressComboBox.Items.AddRange(Core.GetCurrentIpAddressesList().ToArray());
            }
            catch (Exception)
            {
                addressComboBox.Items.Add("localhost");
            }
                

            // Selects the first address, so StartServer and SaveSettings find a selected item to
            // read.
            addressComboBox.SelectedIndex = 0;
            // Ports from 80 to 65535 can be chosen; the value starts at 80 here and is not taken
            // from saved settings.
            portSelector.Minimum = 80;
            portSelector.Maximum = 65535;
            portSelector.Value = 80;
            return true;
        }
        
        private void InitializeTray()
        {
            notifyIcon.MouseClick += notifyIcon_MouseClick;
            // These are the starting states before ChangeServerStatus runs in the constructor,
            // which sets the start and stop items from the real server state.
            stopServerTrayMenuItem.Enabled = false;
            aboutTrayMenuItem.Enabled = false;
        }

        private void InitializeRegistryKeys()
        {
            // Passes the loaded start-on-system-startup setting to Core.CheckRunOnceKey.
            Core.CheckRunOnceKey(Core.HsSettings.StartOnSystemStartup);
        }

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click opens the tray menu, so Show is enabled only while the window is
            // hidden. A left click on the icon reopens a hidden window directly.
            if (e.Button.Equals(MouseButtons.Right))
                showWindowTrayMenuItem.Enabled = !Visible;
            else if (e.Button.Equals(MouseButtons.Left) && !Visible)
                Show();
        }

        private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            Show();
        }

        private void showWindowTrayMenuItem_Click(object sender, EventArgs e)
        {
            Show();
        }

        private void startServerTrayMenuItem_Click(object sender, EventArgs e)
        {
            StartServer();
        }

        private void stopServerTrayMenuItem_Click(object sender, EventArgs e)
        {
            StopServer();
        }

        private void aboutTrayMenuItem_Click(object sender, EventArgs e)
        {}

        private void exitTrayMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the flag first so that MainForm_Closing lets this Close through and the Closed
            // handler saves settings.
            _isClosedFromTray = true;
            Close();
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            StartServer();
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            StopServer();
        }

        private void StartServer()
        {
            // The chosen address and port are copied into Core.HsSettings before Core.StartServer
            // is called. If the start fails, only the status text changes and the controls keep
            // their state.
            Core.HsSettings.CurrentIpAddress = addressComboBox.SelectedItem.ToString();
            Core.HsSettings.CurrentPort = (int)portSelector.Value;
            if (Core.StartServer())
            {
                ChangeServerStatus(true);
                statusLabel.Text = "Server was started successfully!";
            }
            else
                statusLabel.Text = "Server was not started!";
        }

        private void StopServer()
        {
            // The controls are switched back to stopped only when Core reports that the server
            // stopped.
            if (Core.StopServer())
            {
                ChangeServerStatus(false);
                statusLabel.Text = "Server was stopped successfully!";
            }
            else
                statusLabel.Text = "Server was not stopped!";
        }

        private void ChangeServerStatus(bool enabled)
        {
            // "On" is shown in red and "Off" in black.
            if (enabled)
            {
                serverStatusLabel.Text = "On";
                serverStatusLabel.ForeColor = Color.Red;
            }
            else
            {
                serverStatusLabel.Text = "Off";
                serverStatusLabel.ForeColor = Color.Black;
            }
            // Address and port are locked while the server runs, and the start and stop controls
            // in the window and tray are kept as opposites.
            addressComboBox.Enabled = !enabled;
            portSelector.Enabled = !enabled;
            startButton.Enabled = !enabled;
            startServerTrayMenuItem.Enabled = !enabled;
            stopButton.Enabled = enabled;
            stopServerTrayMenuItem.Enabled = enabled;
            checkInBrowserButton.Enabled = enabled;
            stopButton.Focus();
        }

        private void checkInBrowserButton_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://" + addressComboBox.SelectedItem.ToString() + ":" + portSelector.Value + "/");
        }

        private bool AddDirectoryToListBox(string directoryPath)
        {
            // Duplicates are checked against Core's directory list, not against the list box
            // items, and a duplicate returns false without changing anything.
            if (Core.GetDirectoriesPathsList().Contains(directoryPath))
                return false;
            directoriesListBox.Items.Add(directoryPath);
            int index = directoriesListBox.Items.IndexOf(directoryPath);
            // Checking the new item raises the ItemCheck handler, which calls
            // Core.ChangeCheckState before Core.AddDirectory below has recorded the path.
            directoriesListBox.SetItemChecked(index, true);
            Core.AddDirectory(directoryPath);
            return true;
        }

        private void addDirectoryButton_Click(object sender, EventArgs e)
        {
            string directoryPath = addDirectoryTextBox.Text;
            // An empty box or the untouched placeholder counts as no directory chosen.
            if (string.IsNullOrEmpty(directoryPath) || directoryPath == _chooseDirectoryLabel)
            {
                statusLabel.Text = "Please choose a Directory!";
                return;
            }
            if (AddDirectoryToListBox(directoryPath))
            {
                statusLabel.Text = "Directory was added successfully!";
                // Resets the box to the placeholder only after a successful add, so a rejected
                // path stays visible for correction.
                addDirectoryTextBox.Text = _chooseDirectoryLabel;
            }
            else
                statusLabel.Text = "Error in adding Directory!";
        }

        private void addDirectoryTextBox_Click(object sender, EventArgs e)
        {
            try
            {
                // The text box opens the folder dialog when clicked; cancelling the dialog leaves
                // the current text as it was.
                if(DialogResult.OK == directoryBrowserDialog.ShowDialog())
                    addDirectoryTextBox.Text = directoryBrowserDialog.SelectedPath;
            }
            catch (Exception)
            {
                statusLabel.Text = "Incorrect directory path!";
            }
        }

        private void directoriesListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var currentListBox = sender as CheckedListBox;
            if (currentListBox == null)
                return;
            // ItemCheck fires before the list box stores the new state, so the new value comes
            // from e.NewValue. For example, unchecking "D:\Music" gives "The D:\Music was
            // unshared!".
            bool @checked = e.NewValue.Equals(CheckState.Checked);
            string directoryToCheckPath = currentListBox.Items[e.Index].ToString();
            if (Core.ChangeCheckState(directoryToCheckPath, @checked))
                statusLabel.Text = "The " + directoryToCheckPath + @" was " + (@checked ? "" : "un")+ "shared!";
            else
                statusLabel.Text = "Can not change shared status of the " + directoryToCheckPath + @"!";
        }

        private void changeDirectoriesMenuItem_Click(object sender, EventArgs e)
        {
            // Acts on the item that directoriesListBox_MouseDown selected on right-click; with no
            // selection, nothing happens.
            int index = directoriesListBox.SelectedIndex;
            if (index < 0)
                return;
            if (DialogResult.OK != directoryBrowserDialog.ShowDialog())
                return;
            string deletingDirectory = directoriesListBox.SelectedItem.ToString();
            // Removing and reinserting at the same index keeps the changed directory in place in
            // the list.
            directoriesListBox.Items.RemoveAt(index);
            directoriesListBox.Items.Insert(index, directoryBrowserDialog.SelectedPath);
            Core.ChangeDirectory(deletingDirectory, directoryBrowserDialog.SelectedPath);
            // The item is checked after Core.ChangeDirectory, so the ItemCheck handler this raises
            // passes Core the new path, which Core has already received.
            directoriesListBox.SetItemChecked(index, true);
        }

        private void deleteDirectoriesMenuItem_Click(object sender, EventArgs e)
        {
            int index = directoriesListBox.SelectedIndex;
            if (index < 0)
                return;
            string deletingDirectory = directoriesListBox.SelectedItem.ToString();
            // Nothing is removed unless the user answers Yes. The list box item and Core's entry
            // are then removed together.
            if (!MessageBox.Show("Are you sure that you want to delete " + deletingDirectory + " ?", Core.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning).Equals(DialogResult.Yes))
                return;
            directoriesListBox.Items.RemoveAt(index);
            Core.DeleteDirectory(deletingDirectory);
        }

        private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the list box and Core's directories only after a Yes.
            if (!MessageBox.Show("Are you sure that you want to delete all items?", Core.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning).Equals(DialogResult.Yes))
                return;
            directoriesListBox.Items.Clear();
            Core.DeleteAllDirectories();
        }

        private void directoriesListBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            // A right click selects the item under the cursor, so the context menu's Change and
            // Delete act on it. A click on empty space gives NoMatches and keeps the current
            // selection.
            var index = directoriesListBox.IndexFromPoint(e.Location);
            if (index == ListBox.NoMatches)
                return;
            directoriesListBox.SelectedIndex = index;
        }

        private void UpdateUsersGrid()
        {
            // Rebuilds the grid from Core, one row per user in username, password, role order to
            // match the column order.
            usersDgv.Rows.Clear();
            var users = Core.GetUsersList();
            users.ForEach(item => usersDgv.Rows.Add(new object[] { item.Username, item.Password, item.Role }));
        }

        private void addUserButton_Click(object sender, EventArgs e)
        {
            // A null username opens the edit form in add mode. The user is passed to Core and the
            // grid rebuilt only when the dialog returns OK.
            using (var form = new EditUserForm(null))
            {
                form.ShowDialog();
                if (form.DialogResult.Equals(DialogResult.OK))
                {
                    User newUser = form.NewUser;
                    if (Core.AddUser(newUser))
                    {
                        UpdateUsersGrid();
                        statusLabel.Text = "User was added successfully!";
                    }
                    else
                    {
                        statusLabel.Text = "Error while adding user!";
                    }
                }
                else
                {
                    statusLabel.Text = "User was not added!";
                }
            }
        }

        private void editUserButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 0 holds the username, which the formatter never masks, so its formatted
                // value is the real name. With no current row the access throws, and the outer
                // catch reports that the user cannot be edited.
                string username = usersDgv.CurrentRow.Cells[0].FormattedValue.ToString();
                using (var form = new EditUserForm(username))
                {
                    form.ShowDialog();
                    if (form.DialogResult.Equals(DialogResult.OK))
                    {
                        User newUser = form.NewUser;
                        // The old username identifies the user to replace, because the edited user
                        // may carry a different name.
                        if (Core.EditUser(username, newUser))
                        {
                            UpdateUsersGrid();
                            statusLabel.Text = "User was edited successfully!";
                        }
                        else
                        {
                            statusLabel.Text = "Error while adding user!";
                        }
                    }
                    else
                    {
                        statusLabel.Text = "User was not edited!";
                    }
                }
            }
            catch (Exception)
            {
                statusLabel.Text = "Can't edit selected user!";
            }
        }

        private void deleteUserButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The outer try catches a missing current row or empty cell and reports "Select a
                // user for delete!". The inner try below reports lookup or delete failures.
                string username = usersDgv.CurrentRow.Cells["username"].Value.ToString();
                if (!DialogResult.Yes.Equals(MessageBox.Show("You want to delete user " + username + ".", "Are you sure?", MessageBoxButtons.YesNo)))
                    return;

                try
                {
                    User user = Core.GetUserByUsername(username);

                    // An unknown username is raised as an exception so it falls into the inner
                    // catch and reports a delete error.
                    if (user == null)
                        throw new Exception();

                    Core.DeleteUser(user);
                    // Only the grid row is removed; there is no full rebuild.
                    usersDgv.Rows.Remove(usersDgv.CurrentRow);

                    statusLabel.Text = "User was deleted successfully!";
                }
                catch (Exception)
                {
                    statusLabel.Text = "Error while deleting user!";
                }
            }
            catch (Exception)
            {
                statusLabel.Text = "Select a user for delete!";
            }
        }

        private void showPasswordUsersMenuItem_Click(object sender, EventArgs e)
        {
            _isShowPasswordsClicked = !_isShowPasswordsClicked;
            // Refresh repaints the grid, so CellFormatting runs again with the new flag.
            usersDgv.Refresh();
            showPasswordUsersMenuItem.Text = _isShowPasswordsClicked ? "Hide passwords" : "Show passwords";
        }

        private void usersDgv_CellFormatting(Object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the displayed value is masked; the cell value stays the real password. For
            // example, "abc" is shown as "***", one star per character.
            if (e.ColumnIndex == 1 && e.Value != null && !_isShowPasswordsClicked)
                e.Value = new string('*', e.Value.ToString().Length);
        }             

        private void usersDgv_CellMouseDown(Object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            // Right-clicking a data row selects it before the context menu opens; the header row
            // has index -1 and is skipped.
            if (e.RowIndex != -1)
                usersDgv.Rows[e.RowIndex].Selected = true;
        }

        private void OnStatusTabEnter(object sender, EventArgs eventArgs)
        {
            UpdateConnectedUsersGrid();
        }

        private void updateStatusButton_Click(object sender, EventArgs e)
        {
            UpdateConnectedUsersGrid();
        }

        private void UpdateConnectedUsersGrid()
        {
            // Clears and refills the grid with one row per IP string from Core; an empty list
            // leaves the grid empty.
            connectedUsersDgv.Rows.Clear();
            List<string> connectedUsers = Core.GetConnectedUsers();
            if(connectedUsers.Count > 0)
                connectedUsers.ForEach(item => connectedUsersDgv.Rows.Add(new object[] { item }));
        }

        private bool SaveSettings()
        {
            try
            {
                // Users are saved first. The GUI values are then copied into Core.HsSettings and
                // written out. Any exception, for example a combo with no selection, returns
                // false. Fields already assigned before the failure stay changed in memory.
                Core.SaveUsers();
                Core.HsSettings.CurrentIpAddress = addressComboBox.SelectedItem.ToString();
                Core.HsSettings.CurrentPort = (int) portSelector.Value;
                Core.HsSettings.StartOnSystemStartup = startOnSystemStartupCheckBox.CheckState == CheckState.Checked;
                Core.HsSettings.StartServerOnStartup = startOnStartupCheckBox.CheckState == CheckState.Checked;
                Core.HsSettings.MinimizeOnStartup = minimizeOnStartupCheckBox.CheckState == CheckState.Checked;
                Core.HsSettings.ShowHiddenFilesAndFolders = showHiddenFoldersCheckBox.CheckState == CheckState.Checked;
                Core.HsSettings.ChangeDirectoriesCompressionLevel(directoriesCompressionLevelComboBox.SelectedItem.ToString());
                Core.SaveSettings();

                return true;
            }
            catch (Exception)
            {
               return false;
            }
        }

        private void SetGuiSettings()
        {
            // The check boxes are set from Core.HsSettings. Once InitializeSettings has added its
            // handlers, a call that changes a state enables Apply and Cancel again, so callers
            // reset those buttons afterwards.
            startOnSystemStartupCheckBox.CheckState = Core.HsSettings.StartOnSystemStartup ? CheckState.Checked : CheckState.Unchecked;
            startOnStartupCheckBox.CheckState = Core.HsSettings.StartServerOnStartup ? CheckState.Checked : CheckState.Unchecked;
            minimizeOnStartupCheckBox.CheckState = Core.HsSettings.MinimizeOnStartup ? CheckState.Checked : CheckState.Unchecked;
            showHiddenFoldersCheckBox.CheckState = Core.HsSettings.ShowHiddenFilesAndFolders ? CheckState.Checked : CheckState.Unchecked;
            // Selecting an item raises SelectedIndexChanged once handlers are attached, which
            // writes the compression level straight back into Core.HsSettings.
            directoriesCompressionLevelComboBox.SelectedItem = Core.HsSettings.DirectoriesCompressionLevelToString();

            try
            {
                // The directory list is rebuilt from Core's entries, using each Value's Path and
                // IsChecked. An exception stops the rebuild silently and leaves the items added so
                // far.
                Directories directories = Core.GetDirectoriesList();

                directoriesListBox.Items.Clear();

                foreach (var directory in directories)
                {
                    directoriesListBox.Items.Add(directory.Value.Path);
                    directoriesListBox.SetItemChecked(directoriesListBox.Items.IndexOf(directory.Value.Path), directory.Value.IsChecked);
                }
            }
            catch (Exception)
            { }
        }

        #region SettingsControls

        private void CheckBoxCheckStateChanged(object sender, EventArgs e)
        {
            // Any change to a settings check box marks the settings as changed; nothing is written
            // until Apply or close.
            applyButton.Enabled = true;
            cancelButton.Enabled = true;
        }

        private void directoriesCompressionLevelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
            cancelButton.Enabled = true;

            try
            {
                // Unlike the check boxes, the compression level goes into Core.HsSettings at once.
                // If the conversion throws, Apply and Cancel are disabled again.
                Core.HsSettings.ChangeDirectoriesCompressionLevel(directoriesCompressionLevelComboBox.SelectedItem.ToString());
            }
            catch (Exception)
            {
                applyButton.Enabled = false;
                cancelButton.Enabled = false;
            }
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            statusLabel.Text = SaveSettings() ? "Settings applied successfully!" : "Settings was not applied!";
            // Both buttons are disabled whether the save worked or not; the status text shows the
            // result.
            applyButton.Enabled = false;
            cancelButton.Enabled = false;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Restores the controls from Core.HsSettings. The buttons are disabled after that
            // call, because the restore itself can enable them through the change handlers.
            SetGuiSettings();
            applyButton.Enabled = false;
            cancelButton.Enabled = false;
        }

        private void defaultButton_Click(object sender, EventArgs e)
        {
            // Core resets its settings first, and the controls are then filled from the reset
            // values. Apply and Cancel end up disabled even though nothing has been saved yet.
            Core.DefaultSettings();
            SetGuiSettings();
            statusLabel.Text = "Default settings were set!";
            applyButton.Enabled = false;
            cancelButton.Enabled = false;
        }

        #endregion

        #region AboutControls

        private void PayButtonClick(object sender, EventArgs e)
        {
            var senderButton = sender as Button;
            if (senderButton == null)
                return;

            const string payPalItem = "YOUR_PAYPAL_BUTTON_ID";

            string paymentNoteType = string.Empty;
            const string currencyCode = "USD";

            // Falls back to the first amount if no caption matches.
            double paymentValue = _paypalValues[0];

            // The caption is matched by its invariant amount string; for example, "$4.99 USD"
            // contains "4.99" and picks the second amount and the Super Support label.
            if (senderButton.Text.Contains(_paypalValues[0].ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                paymentNoteType = supportLabel.Text + " " + senderButton.Text;
                paymentValue = _paypalValues[0];
            }
            else if (senderButton.Text.Contains(_paypalValues[1].ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                paymentNoteType = superSupportLabel.Text + " " + senderButton.Text;
                paymentValue = _paypalValues[1];
            }
            else if (senderButton.Text.Contains(_paypalValues[2].ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                paymentNoteType = megaSupportLabel.Text + " " + senderButton.Text;
                paymentValue = _paypalValues[2];
            }
            else if (senderButton.Text.Contains("Donate"))
            {
                try
                {
                    paymentValue = double.Parse(individualPaymentTextBox.Text);
                }
                catch (Exception)
                {
                    statusLabel.Text = "Incorrect payment amount!";
                    return;
                }
                paymentNoteType = individualPaymentLabel.Text + " $" + paymentValue + " USD";
            }

            const string payPalUrlBase = "www.paypal.me/sampledonations/";
            // The amount is appended to a fixed base in invariant form; for example, 4.99 produces
            // a URL ending in "/4.99".
            string payPalBuyButtonUrl = payPalUrlBase + paymentValue.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // Hands the built URL to the shell to open.
            System.Diagnostics.Process.Start(payPalBuyButtonUrl);
        }

        private void websiteButton_Click(object sender, EventArgs e)
        {
            // Hands the fixed website URL to the shell to open.
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        private void facebookButton_Click(object sender, EventArgs e)
        {
            // Hands the fixed social-page URL to the shell to open.
            System.Diagnostics.Process.Start("https://www.facebook.com/samplevendorpage");
        }

        #endregion
    }
}
