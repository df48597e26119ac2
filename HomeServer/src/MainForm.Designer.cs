using System;
using System.Windows.Forms;

namespace HomeServer
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private FolderBrowserDialog directoryBrowserDialog;
        private Label serverLabel;
        private Label serverStatusLabel;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip trayContextMenuStrip;
        private ToolStripMenuItem showWindowTrayMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem startServerTrayMenuItem;
        private ToolStripMenuItem stopServerTrayMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitTrayMenuItem;
        private ToolStripMenuItem aboutTrayMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ContextMenuStrip usersContextMenuStrip;
        private ToolStripMenuItem showPasswordUsersMenuItem;
        private ContextMenuStrip directoriesContextMenuStrip;
        private ToolStripMenuItem changeDirectoriesMenuItem;
        private ToolStripMenuItem deleteDirectoriesMenuItem;
        private ToolStripMenuItem deleteAllToolStripMenuItem;
        private TabPage aboutTab;
        private GroupBox groupBox3;
        private LinkLabel commercialMailLabel;
        private Label commercialUseLabel;
        private Label personalUseLabel;
        private Button facebookButton;
        private Button websiteButton;
        private GroupBox paypalGroupBox;
        private TableLayoutPanel paypalTableLayoutPanel;
        private Button paypalOneButton;
        private Button paypalFiveButton;
        private Button paypalTenButton;
        private Label supportLabel;
        private Label superSupportLabel;
        private Label megaSupportLabel;
        private Button paypalDonateButton;
        private Label usdLabel;
        private Label individualPaymentLabel;
        private TextBox individualPaymentTextBox;
        private RichTextBox descriptionTextBox;
        private Label preSupportLabel;
        private Label fullAppNameLabel;
        private Label copyrightLabel;
        private Label reservedLabel;
        private TableLayoutPanel tableLayoutPanel1;
        private Label appNameLabel;
        private PictureBox logoPictureBox;
        private TabPage settingsTab;
        private TableLayoutPanel settingsTableLayoutPanel;
        private Button defaultButton;
        private Button applyButton;
        private Button cancelButton;
        private GroupBox groupBox2;
        private CheckBox showHiddenFoldersCheckBox;
        private GroupBox groupBox1;
        private CheckBox minimizeOnStartupCheckBox;
        private CheckBox startOnStartupCheckBox;
        private CheckBox startOnSystemStartupCheckBox;
        private TabPage statusTab;
        private Button updateStatusButton;
        private GroupBox connectedGroupBox;
        private DataGridView connectedUsersDgv;
        private TabPage usersTab;
        private TableLayoutPanel userActionsTableLayoutPanel;
        private Button addUserButton;
        private Button editUserButton;
        private Button deleteUserButton;
        private DataGridView usersDgv;
        private TabPage generalTab;
        private Button checkInBrowserButton;
        private Button stopButton;
        private Button startButton;
        private GroupBox directoriesGroupBox;
        private CheckedListBox directoriesListBox;
        private Button addDirectoryButton;
        private TextBox addDirectoryTextBox;
        private GroupBox configGroupBox;
        private NumericUpDown portSelector;
        private ComboBox addressComboBox;
        private Label portLabel;
        private Label addressLabel;
        private TabControl tabControl1;
        private Label directoriesArchiveCompressionLevelLabel;
        private ComboBox directoriesCompressionLevelComboBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.usersContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showPasswordUsersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.directoriesContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeDirectoriesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDirectoriesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.directoryBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.serverLabel = new System.Windows.Forms.Label();
            this.serverStatusLabel = new System.Windows.Forms.Label();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showWindowTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.startServerTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopServerTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutTab = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.commercialMailLabel = new System.Windows.Forms.LinkLabel();
            this.commercialUseLabel = new System.Windows.Forms.Label();
            this.personalUseLabel = new System.Windows.Forms.Label();
            this.facebookButton = new System.Windows.Forms.Button();
            this.websiteButton = new System.Windows.Forms.Button();
            this.paypalGroupBox = new System.Windows.Forms.GroupBox();
            this.paypalTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.paypalOneButton = new System.Windows.Forms.Button();
            this.paypalFiveButton = new System.Windows.Forms.Button();
            this.paypalTenButton = new System.Windows.Forms.Button();
            this.supportLabel = new System.Windows.Forms.Label();
            this.superSupportLabel = new System.Windows.Forms.Label();
            this.megaSupportLabel = new System.Windows.Forms.Label();
            this.paypalDonateButton = new System.Windows.Forms.Button();
            this.usdLabel = new System.Windows.Forms.Label();
            this.individualPaymentLabel = new System.Windows.Forms.Label();
            this.individualPaymentTextBox = new System.Windows.Forms.TextBox();
            this.descriptionTextBox = new System.Windows.Forms.RichTextBox();
            this.preSupportLabel = new System.Windows.Forms.Label();
            this.fullAppNameLabel = new System.Windows.Forms.Label();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.reservedLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.appNameLabel = new System.Windows.Forms.Label();
            this.settingsTab = new System.Windows.Forms.TabPage();
            this.settingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.defaultButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.directoriesArchiveCompressionLevelLabel = new System.Windows.Forms.Label();
            this.directoriesCompressionLevelComboBox = new System.Windows.Forms.ComboBox();
            this.showHiddenFoldersCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.minimizeOnStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.startOnStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.startOnSystemStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.statusTab = new System.Windows.Forms.TabPage();
            this.updateStatusButton = new System.Windows.Forms.Button();
            this.connectedGroupBox = new System.Windows.Forms.GroupBox();
            this.connectedUsersDgv = new System.Windows.Forms.DataGridView();
            this.usersTab = new System.Windows.Forms.TabPage();
            this.userActionsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.addUserButton = new System.Windows.Forms.Button();
            this.editUserButton = new System.Windows.Forms.Button();
            this.deleteUserButton = new System.Windows.Forms.Button();
            this.usersDgv = new System.Windows.Forms.DataGridView();
            this.generalTab = new System.Windows.Forms.TabPage();
            this.checkInBrowserButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.directoriesGroupBox = new System.Windows.Forms.GroupBox();
            this.directoriesListBox = new System.Windows.Forms.CheckedListBox();
            this.addDirectoryButton = new System.Windows.Forms.Button();
            this.addDirectoryTextBox = new System.Windows.Forms.TextBox();
            this.configGroupBox = new System.Windows.Forms.GroupBox();
            this.portSelector = new System.Windows.Forms.NumericUpDown();
            this.addressComboBox = new System.Windows.Forms.ComboBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.usersContextMenuStrip.SuspendLayout();
            this.directoriesContextMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.trayContextMenuStrip.SuspendLayout();
            this.aboutTab.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.paypalGroupBox.SuspendLayout();
            this.paypalTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.settingsTab.SuspendLayout();
            this.settingsTableLayoutPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusTab.SuspendLayout();
            this.connectedGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectedUsersDgv)).BeginInit();
            this.usersTab.SuspendLayout();
            this.userActionsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usersDgv)).BeginInit();
            this.generalTab.SuspendLayout();
            this.directoriesGroupBox.SuspendLayout();
            this.configGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portSelector)).BeginInit();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // usersContextMenuStrip
            // 
            this.usersContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showPasswordUsersMenuItem});
            this.usersContextMenuStrip.Name = "usersContextMenuStrip";
            this.usersContextMenuStrip.Size = new System.Drawing.Size(162, 26);
            // 
            // showPasswordUsersMenuItem
            // 
            this.showPasswordUsersMenuItem.Name = "showPasswordUsersMenuItem";
            this.showPasswordUsersMenuItem.Size = new System.Drawing.Size(161, 22);
            this.showPasswordUsersMenuItem.Text = "Show passwords";
            this.showPasswordUsersMenuItem.Click += new System.EventHandler(this.showPasswordUsersMenuItem_Click);
            // 
            // directoriesContextMenuStrip
            // 
            this.directoriesContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeDirectoriesMenuItem,
            this.deleteDirectoriesMenuItem,
            this.deleteAllToolStripMenuItem});
            this.directoriesContextMenuStrip.Name = "directoriesContextMenuStrip";
            this.directoriesContextMenuStrip.Size = new System.Drawing.Size(123, 70);
            // 
            // changeDirectoriesMenuItem
            // 
            this.changeDirectoriesMenuItem.Name = "changeDirectoriesMenuItem";
            this.changeDirectoriesMenuItem.Size = new System.Drawing.Size(122, 22);
            this.changeDirectoriesMenuItem.Text = "Change";
            this.changeDirectoriesMenuItem.Click += new System.EventHandler(this.changeDirectoriesMenuItem_Click);
            // 
            // deleteDirectoriesMenuItem
            // 
            this.deleteDirectoriesMenuItem.Name = "deleteDirectoriesMenuItem";
            this.deleteDirectoriesMenuItem.Size = new System.Drawing.Size(122, 22);
            this.deleteDirectoriesMenuItem.Text = "Delete";
            this.deleteDirectoriesMenuItem.Click += new System.EventHandler(this.deleteDirectoriesMenuItem_Click);
            // 
            // deleteAllToolStripMenuItem
            // 
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.deleteAllToolStripMenuItem.Text = "Delete all";
            this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 539);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(412, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(61, 17);
            this.statusLabel.Text = "info string";
            // 
            // directoryBrowserDialog
            // 
            this.directoryBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // serverLabel
            // 
            this.serverLabel.AutoSize = true;
            this.serverLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serverLabel.Location = new System.Drawing.Point(284, 540);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Size = new System.Drawing.Size(80, 15);
            this.serverLabel.TabIndex = 2;
            this.serverLabel.Text = "Server status:";
            // 
            // serverStatusLabel
            // 
            this.serverStatusLabel.AutoSize = true;
            this.serverStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serverStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.serverStatusLabel.Location = new System.Drawing.Point(367, 540);
            this.serverStatusLabel.Margin = new System.Windows.Forms.Padding(0);
            this.serverStatusLabel.Name = "serverStatusLabel";
            this.serverStatusLabel.Size = new System.Drawing.Size(23, 15);
            this.serverStatusLabel.TabIndex = 3;
            this.serverStatusLabel.Text = "On";
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.ContextMenuStrip = this.trayContextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "HomeServer";
            this.notifyIcon.Visible = true;
            // 
            // trayContextMenuStrip
            // 
            this.trayContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showWindowTrayMenuItem,
            this.toolStripSeparator1,
            this.startServerTrayMenuItem,
            this.stopServerTrayMenuItem,
            this.toolStripSeparator2,
            this.aboutTrayMenuItem,
            this.toolStripSeparator3,
            this.exitTrayMenuItem});
            this.trayContextMenuStrip.Name = "trayContextMenuStrip";
            this.trayContextMenuStrip.Size = new System.Drawing.Size(133, 132);
            // 
            // showWindowTrayMenuItem
            // 
            this.showWindowTrayMenuItem.Name = "showWindowTrayMenuItem";
            this.showWindowTrayMenuItem.Size = new System.Drawing.Size(132, 22);
            this.showWindowTrayMenuItem.Text = "Show";
            this.showWindowTrayMenuItem.Click += new System.EventHandler(this.showWindowTrayMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(129, 6);
            // 
            // startServerTrayMenuItem
            // 
            this.startServerTrayMenuItem.Name = "startServerTrayMenuItem";
            this.startServerTrayMenuItem.Size = new System.Drawing.Size(132, 22);
            this.startServerTrayMenuItem.Text = "Start server";
            this.startServerTrayMenuItem.Click += new System.EventHandler(this.startServerTrayMenuItem_Click);
            // 
            // stopServerTrayMenuItem
            // 
            this.stopServerTrayMenuItem.Name = "stopServerTrayMenuItem";
            this.stopServerTrayMenuItem.Size = new System.Drawing.Size(132, 22);
            this.stopServerTrayMenuItem.Text = "Stop server";
            this.stopServerTrayMenuItem.Click += new System.EventHandler(this.stopServerTrayMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(129, 6);
            // 
            // aboutTrayMenuItem
            // 
            this.aboutTrayMenuItem.Name = "aboutTrayMenuItem";
            this.aboutTrayMenuItem.Size = new System.Drawing.Size(132, 22);
            this.aboutTrayMenuItem.Text = "About";
            this.aboutTrayMenuItem.Click += new System.EventHandler(this.aboutTrayMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(129, 6);
            // 
            // exitTrayMenuItem
            // 
            this.exitTrayMenuItem.Name = "exitTrayMenuItem";
            this.exitTrayMenuItem.Size = new System.Drawing.Size(132, 22);
            this.exitTrayMenuItem.Text = "Exit";
            this.exitTrayMenuItem.Click += new System.EventHandler(this.exitTrayMenuItem_Click);
            // 
            // aboutTab
            // 
            this.aboutTab.Controls.Add(this.groupBox3);
            this.aboutTab.Controls.Add(this.paypalGroupBox);
            this.aboutTab.Controls.Add(this.descriptionTextBox);
            this.aboutTab.Controls.Add(this.preSupportLabel);
            this.aboutTab.Controls.Add(this.fullAppNameLabel);
            this.aboutTab.Controls.Add(this.copyrightLabel);
            this.aboutTab.Controls.Add(this.reservedLabel);
            this.aboutTab.Controls.Add(this.tableLayoutPanel1);
            this.aboutTab.Location = new System.Drawing.Point(4, 22);
            this.aboutTab.Name = "aboutTab";
            this.aboutTab.Padding = new System.Windows.Forms.Padding(3);
            this.aboutTab.Size = new System.Drawing.Size(404, 510);
            this.aboutTab.TabIndex = 5;
            this.aboutTab.Text = "About";
            this.aboutTab.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.commercialMailLabel);
            this.groupBox3.Controls.Add(this.commercialUseLabel);
            this.groupBox3.Controls.Add(this.personalUseLabel);
            this.groupBox3.Controls.Add(this.facebookButton);
            this.groupBox3.Controls.Add(this.websiteButton);
            this.groupBox3.Location = new System.Drawing.Point(6, 431);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(392, 76);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            // 
            // commercialMailLabel
            // 
            this.commercialMailLabel.AutoSize = true;
            this.commercialMailLabel.Location = new System.Drawing.Point(222, 55);
            this.commercialMailLabel.Name = "commercialMailLabel";
            this.commercialMailLabel.Size = new System.Drawing.Size(97, 13);
            this.commercialMailLabel.TabIndex = 12;
            this.commercialMailLabel.TabStop = true;
            this.commercialMailLabel.Text = "sales@vendor.example";
            // 
            // commercialUseLabel
            // 
            this.commercialUseLabel.AutoSize = true;
            this.commercialUseLabel.Location = new System.Drawing.Point(69, 55);
            this.commercialUseLabel.Margin = new System.Windows.Forms.Padding(3);
            this.commercialUseLabel.Name = "commercialUseLabel";
            this.commercialUseLabel.Size = new System.Drawing.Size(140, 13);
            this.commercialUseLabel.TabIndex = 11;
            this.commercialUseLabel.Text = "For commercial use contact:";
            // 
            // personalUseLabel
            // 
            this.personalUseLabel.AutoSize = true;
            this.personalUseLabel.Location = new System.Drawing.Point(103, 28);
            this.personalUseLabel.Margin = new System.Windows.Forms.Padding(3);
            this.personalUseLabel.Name = "personalUseLabel";
            this.personalUseLabel.Size = new System.Drawing.Size(182, 13);
            this.personalUseLabel.TabIndex = 10;
            this.personalUseLabel.Text = "This product is for personal use only. ";
            // 
            // facebookButton
            // 
            this.facebookButton.Location = new System.Drawing.Point(301, 19);
            this.facebookButton.Name = "facebookButton";
            this.facebookButton.Size = new System.Drawing.Size(85, 30);
            this.facebookButton.TabIndex = 9;
            this.facebookButton.Text = "Facebook";
            this.facebookButton.UseVisualStyleBackColor = true;
            this.facebookButton.Click += new System.EventHandler(this.facebookButton_Click);
            // 
            // websiteButton
            // 
            this.websiteButton.Location = new System.Drawing.Point(6, 19);
            this.websiteButton.Name = "websiteButton";
            this.websiteButton.Size = new System.Drawing.Size(85, 30);
            this.websiteButton.TabIndex = 8;
            this.websiteButton.Text = "Website";
            this.websiteButton.UseVisualStyleBackColor = true;
            this.websiteButton.Click += new System.EventHandler(this.websiteButton_Click);
            // 
            // paypalGroupBox
            // 
            this.paypalGroupBox.Controls.Add(this.paypalTableLayoutPanel);
            this.paypalGroupBox.Controls.Add(this.paypalDonateButton);
            this.paypalGroupBox.Controls.Add(this.usdLabel);
            this.paypalGroupBox.Controls.Add(this.individualPaymentLabel);
            this.paypalGroupBox.Controls.Add(this.individualPaymentTextBox);
            this.paypalGroupBox.Location = new System.Drawing.Point(6, 307);
            this.paypalGroupBox.Name = "paypalGroupBox";
            this.paypalGroupBox.Size = new System.Drawing.Size(392, 118);
            this.paypalGroupBox.TabIndex = 15;
            this.paypalGroupBox.TabStop = false;
            // 
            // paypalTableLayoutPanel
            // 
            this.paypalTableLayoutPanel.ColumnCount = 3;
            this.paypalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.paypalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.paypalTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.paypalTableLayoutPanel.Controls.Add(this.paypalOneButton, 0, 1);
            this.paypalTableLayoutPanel.Controls.Add(this.paypalFiveButton, 1, 1);
            this.paypalTableLayoutPanel.Controls.Add(this.paypalTenButton, 2, 1);
            this.paypalTableLayoutPanel.Controls.Add(this.supportLabel, 0, 0);
            this.paypalTableLayoutPanel.Controls.Add(this.superSupportLabel, 0, 0);
            this.paypalTableLayoutPanel.Controls.Add(this.megaSupportLabel, 2, 0);
            this.paypalTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.paypalTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.paypalTableLayoutPanel.Name = "paypalTableLayoutPanel";
            this.paypalTableLayoutPanel.RowCount = 2;
            this.paypalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.paypalTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.paypalTableLayoutPanel.Size = new System.Drawing.Size(386, 58);
            this.paypalTableLayoutPanel.TabIndex = 8;
            // 
            // paypalOneButton
            // 
            this.paypalOneButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paypalOneButton.Location = new System.Drawing.Point(3, 25);
            this.paypalOneButton.Name = "paypalOneButton";
            this.paypalOneButton.Size = new System.Drawing.Size(122, 30);
            this.paypalOneButton.TabIndex = 0;
            this.paypalOneButton.Text = "$1.00 USD";
            this.paypalOneButton.UseVisualStyleBackColor = true;
            // 
            // paypalFiveButton
            // 
            this.paypalFiveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paypalFiveButton.Location = new System.Drawing.Point(131, 25);
            this.paypalFiveButton.Name = "paypalFiveButton";
            this.paypalFiveButton.Size = new System.Drawing.Size(122, 30);
            this.paypalFiveButton.TabIndex = 1;
            this.paypalFiveButton.Text = "$5.00 USD";
            this.paypalFiveButton.UseVisualStyleBackColor = true;
            // 
            // paypalTenButton
            // 
            this.paypalTenButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paypalTenButton.Location = new System.Drawing.Point(259, 25);
            this.paypalTenButton.Name = "paypalTenButton";
            this.paypalTenButton.Size = new System.Drawing.Size(124, 30);
            this.paypalTenButton.TabIndex = 2;
            this.paypalTenButton.Text = "$10.00 USD";
            this.paypalTenButton.UseVisualStyleBackColor = true;
            // 
            // supportLabel
            // 
            this.supportLabel.AutoSize = true;
            this.supportLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.supportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.supportLabel.Location = new System.Drawing.Point(3, 0);
            this.supportLabel.Name = "supportLabel";
            this.supportLabel.Size = new System.Drawing.Size(122, 22);
            this.supportLabel.TabIndex = 3;
            this.supportLabel.Text = "Support:";
            this.supportLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // superSupportLabel
            // 
            this.superSupportLabel.AutoSize = true;
            this.superSupportLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superSupportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superSupportLabel.Location = new System.Drawing.Point(131, 0);
            this.superSupportLabel.Name = "superSupportLabel";
            this.superSupportLabel.Size = new System.Drawing.Size(122, 22);
            this.superSupportLabel.TabIndex = 4;
            this.superSupportLabel.Text = "Super Support:";
            this.superSupportLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // megaSupportLabel
            // 
            this.megaSupportLabel.AutoSize = true;
            this.megaSupportLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.megaSupportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.megaSupportLabel.Location = new System.Drawing.Point(259, 0);
            this.megaSupportLabel.Name = "megaSupportLabel";
            this.megaSupportLabel.Size = new System.Drawing.Size(124, 22);
            this.megaSupportLabel.TabIndex = 5;
            this.megaSupportLabel.Text = "Mega Support:";
            this.megaSupportLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // paypalDonateButton
            // 
            this.paypalDonateButton.Location = new System.Drawing.Point(291, 80);
            this.paypalDonateButton.Name = "paypalDonateButton";
            this.paypalDonateButton.Size = new System.Drawing.Size(95, 30);
            this.paypalDonateButton.TabIndex = 13;
            this.paypalDonateButton.Text = "Donate!";
            this.paypalDonateButton.UseVisualStyleBackColor = true;
            // 
            // usdLabel
            // 
            this.usdLabel.AutoSize = true;
            this.usdLabel.Location = new System.Drawing.Point(255, 89);
            this.usdLabel.Name = "usdLabel";
            this.usdLabel.Size = new System.Drawing.Size(30, 13);
            this.usdLabel.TabIndex = 14;
            this.usdLabel.Text = "USD";
            // 
            // individualPaymentLabel
            // 
            this.individualPaymentLabel.AutoSize = true;
            this.individualPaymentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.individualPaymentLabel.Location = new System.Drawing.Point(6, 85);
            this.individualPaymentLabel.Name = "individualPaymentLabel";
            this.individualPaymentLabel.Size = new System.Drawing.Size(131, 18);
            this.individualPaymentLabel.TabIndex = 11;
            this.individualPaymentLabel.Text = "Individual payment:";
            // 
            // individualPaymentTextBox
            // 
            this.individualPaymentTextBox.Location = new System.Drawing.Point(143, 86);
            this.individualPaymentTextBox.Name = "individualPaymentTextBox";
            this.individualPaymentTextBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.individualPaymentTextBox.Size = new System.Drawing.Size(106, 20);
            this.individualPaymentTextBox.TabIndex = 12;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.descriptionTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptionTextBox.Location = new System.Drawing.Point(75, 205);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(285, 53);
            this.descriptionTextBox.TabIndex = 9;
            this.descriptionTextBox.Text = "Cyrelix software are hobby developments.\nOur products are free of cost and ads.\nO" +
    "ur pricing is based on \"pay-if-you-like\" model.";
            // 
            // preSupportLabel
            // 
            this.preSupportLabel.AutoSize = true;
            this.preSupportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.preSupportLabel.Location = new System.Drawing.Point(25, 276);
            this.preSupportLabel.Name = "preSupportLabel";
            this.preSupportLabel.Size = new System.Drawing.Size(361, 16);
            this.preSupportLabel.TabIndex = 10;
            this.preSupportLabel.Text = "You can pay any amount you like after you use our software.";
            // 
            // fullAppNameLabel
            // 
            this.fullAppNameLabel.AutoSize = true;
            this.fullAppNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fullAppNameLabel.Location = new System.Drawing.Point(109, 90);
            this.fullAppNameLabel.Margin = new System.Windows.Forms.Padding(3);
            this.fullAppNameLabel.Name = "fullAppNameLabel";
            this.fullAppNameLabel.Size = new System.Drawing.Size(196, 18);
            this.fullAppNameLabel.TabIndex = 3;
            this.fullAppNameLabel.Text = "Cyrelix HomeServer 1.0.0.1";
            this.fullAppNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // copyrightLabel
            // 
            this.copyrightLabel.AutoSize = true;
            this.copyrightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.copyrightLabel.Location = new System.Drawing.Point(137, 114);
            this.copyrightLabel.Margin = new System.Windows.Forms.Padding(3);
            this.copyrightLabel.Name = "copyrightLabel";
            this.copyrightLabel.Size = new System.Drawing.Size(134, 18);
            this.copyrightLabel.TabIndex = 4;
            this.copyrightLabel.Text = "© 2017 Cyrelix Inc.";
            this.copyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reservedLabel
            // 
            this.reservedLabel.AutoSize = true;
            this.reservedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reservedLabel.Location = new System.Drawing.Point(134, 138);
            this.reservedLabel.Margin = new System.Windows.Forms.Padding(3);
            this.reservedLabel.Name = "reservedLabel";
            this.reservedLabel.Size = new System.Drawing.Size(140, 18);
            this.reservedLabel.TabIndex = 5;
            this.reservedLabel.Text = "All Rights Reserved.";
            this.reservedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.appNameLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.logoPictureBox, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(78, 28);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(285, 56);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // appNameLabel
            // 
            this.appNameLabel.AutoSize = true;
            this.appNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.appNameLabel.Location = new System.Drawing.Point(57, 0);
            this.appNameLabel.Name = "appNameLabel";
            this.appNameLabel.Size = new System.Drawing.Size(225, 56);
            this.appNameLabel.TabIndex = 1;
            this.appNameLabel.Text = "HomeServer";
            this.appNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // settingsTab
            // 
            this.settingsTab.Controls.Add(this.settingsTableLayoutPanel);
            this.settingsTab.Controls.Add(this.groupBox2);
            this.settingsTab.Controls.Add(this.groupBox1);
            this.settingsTab.Location = new System.Drawing.Point(4, 22);
            this.settingsTab.Name = "settingsTab";
            this.settingsTab.Size = new System.Drawing.Size(404, 510);
            this.settingsTab.TabIndex = 4;
            this.settingsTab.Text = "Settings";
            this.settingsTab.UseVisualStyleBackColor = true;
            // 
            // settingsTableLayoutPanel
            // 
            this.settingsTableLayoutPanel.ColumnCount = 3;
            this.settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.settingsTableLayoutPanel.Controls.Add(this.defaultButton, 0, 0);
            this.settingsTableLayoutPanel.Controls.Add(this.applyButton, 1, 0);
            this.settingsTableLayoutPanel.Controls.Add(this.cancelButton, 2, 0);
            this.settingsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.settingsTableLayoutPanel.Location = new System.Drawing.Point(0, 471);
            this.settingsTableLayoutPanel.Name = "settingsTableLayoutPanel";
            this.settingsTableLayoutPanel.RowCount = 1;
            this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.settingsTableLayoutPanel.Size = new System.Drawing.Size(404, 39);
            this.settingsTableLayoutPanel.TabIndex = 4;
            // 
            // defaultButton
            // 
            this.defaultButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.defaultButton.Location = new System.Drawing.Point(3, 3);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(128, 33);
            this.defaultButton.TabIndex = 0;
            this.defaultButton.Text = "Default";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applyButton.Location = new System.Drawing.Point(137, 3);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(128, 33);
            this.applyButton.TabIndex = 1;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelButton.Location = new System.Drawing.Point(271, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(130, 33);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.directoriesArchiveCompressionLevelLabel);
            this.groupBox2.Controls.Add(this.directoriesCompressionLevelComboBox);
            this.groupBox2.Controls.Add(this.showHiddenFoldersCheckBox);
            this.groupBox2.Location = new System.Drawing.Point(8, 103);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(388, 362);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Advanced";
            // 
            // directoriesArchiveCompressionLevelLabel
            // 
            this.directoriesArchiveCompressionLevelLabel.AutoSize = true;
            this.directoriesArchiveCompressionLevelLabel.Location = new System.Drawing.Point(3, 42);
            this.directoriesArchiveCompressionLevelLabel.Margin = new System.Windows.Forms.Padding(3);
            this.directoriesArchiveCompressionLevelLabel.Name = "directoriesArchiveCompressionLevelLabel";
            this.directoriesArchiveCompressionLevelLabel.Size = new System.Drawing.Size(247, 13);
            this.directoriesArchiveCompressionLevelLabel.TabIndex = 4;
            this.directoriesArchiveCompressionLevelLabel.Text = "Directories compression level for archive operation:";
            // 
            // directoriesCompressionLevelComboBox
            // 
            this.directoriesCompressionLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.directoriesCompressionLevelComboBox.FormattingEnabled = true;
            this.directoriesCompressionLevelComboBox.Location = new System.Drawing.Point(256, 39);
            this.directoriesCompressionLevelComboBox.Name = "directoriesCompressionLevelComboBox";
            this.directoriesCompressionLevelComboBox.Size = new System.Drawing.Size(126, 21);
            this.directoriesCompressionLevelComboBox.TabIndex = 3;
            // 
            // showHiddenFoldersCheckBox
            // 
            this.showHiddenFoldersCheckBox.AutoSize = true;
            this.showHiddenFoldersCheckBox.Location = new System.Drawing.Point(6, 19);
            this.showHiddenFoldersCheckBox.Name = "showHiddenFoldersCheckBox";
            this.showHiddenFoldersCheckBox.Size = new System.Drawing.Size(164, 17);
            this.showHiddenFoldersCheckBox.TabIndex = 2;
            this.showHiddenFoldersCheckBox.Text = "Show hidden files and folders";
            this.showHiddenFoldersCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.minimizeOnStartupCheckBox);
            this.groupBox1.Controls.Add(this.startOnStartupCheckBox);
            this.groupBox1.Controls.Add(this.startOnSystemStartupCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(8, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(388, 94);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "System";
            // 
            // minimizeOnStartupCheckBox
            // 
            this.minimizeOnStartupCheckBox.AutoSize = true;
            this.minimizeOnStartupCheckBox.Location = new System.Drawing.Point(6, 65);
            this.minimizeOnStartupCheckBox.Name = "minimizeOnStartupCheckBox";
            this.minimizeOnStartupCheckBox.Size = new System.Drawing.Size(116, 17);
            this.minimizeOnStartupCheckBox.TabIndex = 2;
            this.minimizeOnStartupCheckBox.Text = "Minimize on startup";
            this.minimizeOnStartupCheckBox.UseVisualStyleBackColor = true;
            // 
            // startOnStartupCheckBox
            // 
            this.startOnStartupCheckBox.AutoSize = true;
            this.startOnStartupCheckBox.Location = new System.Drawing.Point(6, 42);
            this.startOnStartupCheckBox.Name = "startOnStartupCheckBox";
            this.startOnStartupCheckBox.Size = new System.Drawing.Size(135, 17);
            this.startOnStartupCheckBox.TabIndex = 1;
            this.startOnStartupCheckBox.Text = "Start sharing on startup";
            this.startOnStartupCheckBox.UseVisualStyleBackColor = true;
            // 
            // startOnSystemStartupCheckBox
            // 
            this.startOnSystemStartupCheckBox.AutoSize = true;
            this.startOnSystemStartupCheckBox.Location = new System.Drawing.Point(6, 19);
            this.startOnSystemStartupCheckBox.Name = "startOnSystemStartupCheckBox";
            this.startOnSystemStartupCheckBox.Size = new System.Drawing.Size(195, 17);
            this.startOnSystemStartupCheckBox.TabIndex = 0;
            this.startOnSystemStartupCheckBox.Text = "Start HomeServer on system startup";
            this.startOnSystemStartupCheckBox.UseVisualStyleBackColor = true;
            // 
            // statusTab
            // 
            this.statusTab.Controls.Add(this.updateStatusButton);
            this.statusTab.Controls.Add(this.connectedGroupBox);
            this.statusTab.Location = new System.Drawing.Point(4, 22);
            this.statusTab.Name = "statusTab";
            this.statusTab.Size = new System.Drawing.Size(404, 510);
            this.statusTab.TabIndex = 2;
            this.statusTab.Text = "Status";
            this.statusTab.UseVisualStyleBackColor = true;
            // 
            // updateStatusButton
            // 
            this.updateStatusButton.Location = new System.Drawing.Point(111, 471);
            this.updateStatusButton.Name = "updateStatusButton";
            this.updateStatusButton.Size = new System.Drawing.Size(170, 33);
            this.updateStatusButton.TabIndex = 2;
            this.updateStatusButton.Text = "Update!";
            this.updateStatusButton.UseVisualStyleBackColor = true;
            this.updateStatusButton.Click += new System.EventHandler(this.updateStatusButton_Click);
            // 
            // connectedGroupBox
            // 
            this.connectedGroupBox.Controls.Add(this.connectedUsersDgv);
            this.connectedGroupBox.Location = new System.Drawing.Point(0, 3);
            this.connectedGroupBox.Name = "connectedGroupBox";
            this.connectedGroupBox.Size = new System.Drawing.Size(400, 465);
            this.connectedGroupBox.TabIndex = 1;
            this.connectedGroupBox.TabStop = false;
            this.connectedGroupBox.Text = "Connected users:";
            // 
            // connectedUsersDgv
            // 
            this.connectedUsersDgv.AllowUserToAddRows = false;
            this.connectedUsersDgv.AllowUserToDeleteRows = false;
            this.connectedUsersDgv.AllowUserToResizeColumns = false;
            this.connectedUsersDgv.AllowUserToResizeRows = false;
            this.connectedUsersDgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.connectedUsersDgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.connectedUsersDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.connectedUsersDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectedUsersDgv.Location = new System.Drawing.Point(3, 16);
            this.connectedUsersDgv.MultiSelect = false;
            this.connectedUsersDgv.Name = "connectedUsersDgv";
            this.connectedUsersDgv.ReadOnly = true;
            this.connectedUsersDgv.RowHeadersVisible = false;
            this.connectedUsersDgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.connectedUsersDgv.Size = new System.Drawing.Size(394, 446);
            this.connectedUsersDgv.TabIndex = 0;
            // 
            // usersTab
            // 
            this.usersTab.Controls.Add(this.userActionsTableLayoutPanel);
            this.usersTab.Controls.Add(this.usersDgv);
            this.usersTab.Location = new System.Drawing.Point(4, 22);
            this.usersTab.Name = "usersTab";
            this.usersTab.Padding = new System.Windows.Forms.Padding(3);
            this.usersTab.Size = new System.Drawing.Size(404, 510);
            this.usersTab.TabIndex = 1;
            this.usersTab.Text = "Users";
            this.usersTab.UseVisualStyleBackColor = true;
            // 
            // userActionsTableLayoutPanel
            // 
            this.userActionsTableLayoutPanel.ColumnCount = 3;
            this.userActionsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.userActionsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.userActionsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.userActionsTableLayoutPanel.Controls.Add(this.addUserButton, 0, 0);
            this.userActionsTableLayoutPanel.Controls.Add(this.editUserButton, 1, 0);
            this.userActionsTableLayoutPanel.Controls.Add(this.deleteUserButton, 2, 0);
            this.userActionsTableLayoutPanel.Location = new System.Drawing.Point(0, 471);
            this.userActionsTableLayoutPanel.Name = "userActionsTableLayoutPanel";
            this.userActionsTableLayoutPanel.RowCount = 1;
            this.userActionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.userActionsTableLayoutPanel.Size = new System.Drawing.Size(400, 39);
            this.userActionsTableLayoutPanel.TabIndex = 1;
            // 
            // addUserButton
            // 
            this.addUserButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addUserButton.Location = new System.Drawing.Point(3, 3);
            this.addUserButton.Name = "addUserButton";
            this.addUserButton.Size = new System.Drawing.Size(127, 33);
            this.addUserButton.TabIndex = 0;
            this.addUserButton.Text = "Add user";
            this.addUserButton.UseVisualStyleBackColor = true;
            this.addUserButton.Click += new System.EventHandler(this.addUserButton_Click);
            // 
            // editUserButton
            // 
            this.editUserButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editUserButton.Location = new System.Drawing.Point(136, 3);
            this.editUserButton.Name = "editUserButton";
            this.editUserButton.Size = new System.Drawing.Size(127, 33);
            this.editUserButton.TabIndex = 1;
            this.editUserButton.Text = "Edit user";
            this.editUserButton.UseVisualStyleBackColor = true;
            this.editUserButton.Click += new System.EventHandler(this.editUserButton_Click);
            // 
            // deleteUserButton
            // 
            this.deleteUserButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteUserButton.Location = new System.Drawing.Point(269, 3);
            this.deleteUserButton.Name = "deleteUserButton";
            this.deleteUserButton.Size = new System.Drawing.Size(128, 33);
            this.deleteUserButton.TabIndex = 2;
            this.deleteUserButton.Text = "Delete user";
            this.deleteUserButton.UseVisualStyleBackColor = true;
            this.deleteUserButton.Click += new System.EventHandler(this.deleteUserButton_Click);
            // 
            // usersDgv
            // 
            this.usersDgv.AllowUserToAddRows = false;
            this.usersDgv.AllowUserToDeleteRows = false;
            this.usersDgv.AllowUserToResizeColumns = false;
            this.usersDgv.AllowUserToResizeRows = false;
            this.usersDgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.usersDgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.usersDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.usersDgv.ContextMenuStrip = this.usersContextMenuStrip;
            this.usersDgv.Location = new System.Drawing.Point(0, 0);
            this.usersDgv.MultiSelect = false;
            this.usersDgv.Name = "usersDgv";
            this.usersDgv.ReadOnly = true;
            this.usersDgv.RowHeadersVisible = false;
            this.usersDgv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.usersDgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.usersDgv.Size = new System.Drawing.Size(400, 468);
            this.usersDgv.TabIndex = 0;
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.checkInBrowserButton);
            this.generalTab.Controls.Add(this.stopButton);
            this.generalTab.Controls.Add(this.startButton);
            this.generalTab.Controls.Add(this.directoriesGroupBox);
            this.generalTab.Controls.Add(this.configGroupBox);
            this.generalTab.Location = new System.Drawing.Point(4, 22);
            this.generalTab.Name = "generalTab";
            this.generalTab.Padding = new System.Windows.Forms.Padding(3);
            this.generalTab.Size = new System.Drawing.Size(404, 510);
            this.generalTab.TabIndex = 0;
            this.generalTab.Text = "General";
            this.generalTab.UseVisualStyleBackColor = true;
            // 
            // checkInBrowserButton
            // 
            this.checkInBrowserButton.Location = new System.Drawing.Point(307, 13);
            this.checkInBrowserButton.Name = "checkInBrowserButton";
            this.checkInBrowserButton.Size = new System.Drawing.Size(90, 67);
            this.checkInBrowserButton.TabIndex = 8;
            this.checkInBrowserButton.Text = "Check in Browser";
            this.checkInBrowserButton.UseVisualStyleBackColor = true;
            this.checkInBrowserButton.Click += new System.EventHandler(this.checkInBrowserButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(226, 50);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 30);
            this.stopButton.TabIndex = 7;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(226, 13);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 30);
            this.startButton.TabIndex = 6;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // directoriesGroupBox
            // 
            this.directoriesGroupBox.Controls.Add(this.directoriesListBox);
            this.directoriesGroupBox.Controls.Add(this.addDirectoryButton);
            this.directoriesGroupBox.Controls.Add(this.addDirectoryTextBox);
            this.directoriesGroupBox.Location = new System.Drawing.Point(6, 86);
            this.directoriesGroupBox.Name = "directoriesGroupBox";
            this.directoriesGroupBox.Size = new System.Drawing.Size(391, 418);
            this.directoriesGroupBox.TabIndex = 1;
            this.directoriesGroupBox.TabStop = false;
            this.directoriesGroupBox.Text = "Directories";
            // 
            // directoriesListBox
            // 
            this.directoriesListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.directoriesListBox.CheckOnClick = true;
            this.directoriesListBox.ContextMenuStrip = this.directoriesContextMenuStrip;
            this.directoriesListBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.directoriesListBox.FormattingEnabled = true;
            this.directoriesListBox.Location = new System.Drawing.Point(3, 16);
            this.directoriesListBox.MultiColumn = true;
            this.directoriesListBox.Name = "directoriesListBox";
            this.directoriesListBox.Size = new System.Drawing.Size(385, 362);
            this.directoriesListBox.TabIndex = 0;
            // 
            // addDirectoryButton
            // 
            this.addDirectoryButton.Location = new System.Drawing.Point(325, 389);
            this.addDirectoryButton.Name = "addDirectoryButton";
            this.addDirectoryButton.Size = new System.Drawing.Size(55, 20);
            this.addDirectoryButton.TabIndex = 1;
            this.addDirectoryButton.Text = "Ok";
            this.addDirectoryButton.UseVisualStyleBackColor = true;
            this.addDirectoryButton.Click += new System.EventHandler(this.addDirectoryButton_Click);
            // 
            // addDirectoryTextBox
            // 
            this.addDirectoryTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addDirectoryTextBox.Location = new System.Drawing.Point(6, 389);
            this.addDirectoryTextBox.Name = "addDirectoryTextBox";
            this.addDirectoryTextBox.Size = new System.Drawing.Size(313, 20);
            this.addDirectoryTextBox.TabIndex = 2;
            this.addDirectoryTextBox.Text = "Choose Directory...";
            // 
            // configGroupBox
            // 
            this.configGroupBox.Controls.Add(this.portSelector);
            this.configGroupBox.Controls.Add(this.addressComboBox);
            this.configGroupBox.Controls.Add(this.portLabel);
            this.configGroupBox.Controls.Add(this.addressLabel);
            this.configGroupBox.Location = new System.Drawing.Point(6, 6);
            this.configGroupBox.Name = "configGroupBox";
            this.configGroupBox.Size = new System.Drawing.Size(214, 74);
            this.configGroupBox.TabIndex = 0;
            this.configGroupBox.TabStop = false;
            this.configGroupBox.Text = "Config";
            // 
            // portSelector
            // 
            this.portSelector.Location = new System.Drawing.Point(94, 46);
            this.portSelector.Name = "portSelector";
            this.portSelector.Size = new System.Drawing.Size(109, 20);
            this.portSelector.TabIndex = 3;
            // 
            // addressComboBox
            // 
            this.addressComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.addressComboBox.FormattingEnabled = true;
            this.addressComboBox.Location = new System.Drawing.Point(94, 17);
            this.addressComboBox.Name = "addressComboBox";
            this.addressComboBox.Size = new System.Drawing.Size(109, 21);
            this.addressComboBox.TabIndex = 2;
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(7, 46);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(62, 13);
            this.portLabel.TabIndex = 1;
            this.portLabel.Text = "Server port:";
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(7, 20);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(81, 13);
            this.addressLabel.TabIndex = 0;
            this.addressLabel.Text = "Server address:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.generalTab);
            this.tabControl1.Controls.Add(this.usersTab);
            this.tabControl1.Controls.Add(this.statusTab);
            this.tabControl1.Controls.Add(this.settingsTab);
            this.tabControl1.Controls.Add(this.aboutTab);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(412, 536);
            this.tabControl1.TabIndex = 0;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.logoPictureBox.Image = global::HomeServer.Properties.Resources.home_server_48;
            this.logoPictureBox.Location = new System.Drawing.Point(3, 3);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(48, 50);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.logoPictureBox.TabIndex = 6;
            this.logoPictureBox.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 561);
            this.Controls.Add(this.serverStatusLabel);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HomeServer";
            this.usersContextMenuStrip.ResumeLayout(false);
            this.directoriesContextMenuStrip.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.trayContextMenuStrip.ResumeLayout(false);
            this.aboutTab.ResumeLayout(false);
            this.aboutTab.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.paypalGroupBox.ResumeLayout(false);
            this.paypalGroupBox.PerformLayout();
            this.paypalTableLayoutPanel.ResumeLayout(false);
            this.paypalTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.settingsTab.ResumeLayout(false);
            this.settingsTableLayoutPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusTab.ResumeLayout(false);
            this.connectedGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.connectedUsersDgv)).EndInit();
            this.usersTab.ResumeLayout(false);
            this.userActionsTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.usersDgv)).EndInit();
            this.generalTab.ResumeLayout(false);
            this.directoriesGroupBox.ResumeLayout(false);
            this.directoriesGroupBox.PerformLayout();
            this.configGroupBox.ResumeLayout(false);
            this.configGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portSelector)).EndInit();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
