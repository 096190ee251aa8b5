namespace DJ_Required_Setup
{
    partial class Main
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            checkBox2 = new System.Windows.Forms.CheckBox();
            notifyIcon1 = new System.Windows.Forms.NotifyIcon(components);
            Console = new System.Windows.Forms.TextBox();
            timer1 = new System.Windows.Forms.Timer(components);
            dataGridView1 = new System.Windows.Forms.DataGridView();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setupSamBroadcasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            startOnSystemBootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveDJResponsesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            changeThemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            donateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            howToUseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            alertOnNewRequestsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            systemInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            changeLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            pDSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            adminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            adminPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            showAllRequestsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            refreshAutoDJToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            timeInESTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            nameHereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            button3 = new System.Windows.Forms.Button();
            MessageBox1 = new System.Windows.Forms.TextBox();
            comboBox1 = new System.Windows.Forms.ComboBox();
            comboBox2 = new System.Windows.Forms.ComboBox();
            comboBox3 = new System.Windows.Forms.ComboBox();
            comboBox4 = new System.Windows.Forms.ComboBox();
            comboBox5 = new System.Windows.Forms.ComboBox();
            checkBox4 = new System.Windows.Forms.CheckBox();
            webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
            notifyIcon2 = new System.Windows.Forms.NotifyIcon(components);
            comboBox6 = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            comboBox7 = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            button5 = new System.Windows.Forms.Button();
            button6 = new System.Windows.Forms.Button();
            Reset = new Microsoft.Web.WebView2.WinForms.WebView2();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            timer2 = new System.Windows.Forms.Timer(components);
            notifyIcon3 = new System.Windows.Forms.NotifyIcon(components);
            notifyIcon4 = new System.Windows.Forms.NotifyIcon(components);
            notifyIcon5 = new System.Windows.Forms.NotifyIcon(components);
            dataGridView2 = new System.Windows.Forms.DataGridView();
            label16 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)webView21).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Reset).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            SuspendLayout();
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(1801, 203);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(170, 59);
            button1.TabIndex = 0;
            button1.Text = "Setup";
            button1.UseVisualStyleBackColor = true;
            button1.Visible = false;
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(594, 169);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(150, 59);
            button2.TabIndex = 1;
            button2.Text = "ReFresh Data";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Location = new System.Drawing.Point(748, 144);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(137, 19);
            checkBox2.TabIndex = 3;
            checkBox2.Text = "Auto Reject Requests";
            checkBox2.UseVisualStyleBackColor = true;
            checkBox2.CheckedChanged += checkBox2_CheckedChanged;
            // 
            // notifyIcon1
            // 
            notifyIcon1.Icon = (System.Drawing.Icon)resources.GetObject("notifyIcon1.Icon");
            notifyIcon1.Text = "notifyIcon1";
            notifyIcon1.MouseDoubleClick += notifyIcon1_MouseDoubleClick;
            // 
            // Console
            // 
            Console.Location = new System.Drawing.Point(12, 218);
            Console.Name = "Console";
            Console.ReadOnly = true;
            Console.ScrollBars = ScrollBars.Vertical;
            Console.Size = new System.Drawing.Size(556, 23);
            Console.TabIndex = 4;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 30000;
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new System.Drawing.Point(12, 27);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.Size = new System.Drawing.Size(576, 150);
            dataGridView1.TabIndex = 10;
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fileToolStripMenuItem, checkForUpdatesToolStripMenuItem, helpToolStripMenuItem, adminToolStripMenuItem, timeInESTToolStripMenuItem, nameHereToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(884, 28);
            menuStrip1.TabIndex = 11;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { setupSamBroadcasterToolStripMenuItem, startOnSystemBootToolStripMenuItem, saveDJResponsesToolStripMenuItem, alwaysOnTopToolStripMenuItem, changeThemeToolStripMenuItem, openConfigToolStripMenuItem, donateToolStripMenuItem, fontToolStripMenuItem, exitToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new System.Drawing.Size(37, 24);
            fileToolStripMenuItem.Text = "File";
            // 
            // setupSamBroadcasterToolStripMenuItem
            // 
            setupSamBroadcasterToolStripMenuItem.Name = "setupSamBroadcasterToolStripMenuItem";
            setupSamBroadcasterToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            setupSamBroadcasterToolStripMenuItem.Text = "Setup Sam Broadcaster";
            setupSamBroadcasterToolStripMenuItem.Click += setupSamBroadcasterToolStripMenuItem_Click;
            // 
            // startOnSystemBootToolStripMenuItem
            // 
            startOnSystemBootToolStripMenuItem.Name = "startOnSystemBootToolStripMenuItem";
            startOnSystemBootToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            startOnSystemBootToolStripMenuItem.Text = "Start On System Boot";
            startOnSystemBootToolStripMenuItem.Click += startOnSystemBootToolStripMenuItem_Click;
            // 
            // saveDJResponsesToolStripMenuItem
            // 
            saveDJResponsesToolStripMenuItem.Name = "saveDJResponsesToolStripMenuItem";
            saveDJResponsesToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            saveDJResponsesToolStripMenuItem.Text = "Save DJ Responses";
            saveDJResponsesToolStripMenuItem.Click += saveDJResponsesToolStripMenuItem_Click;
            // 
            // alwaysOnTopToolStripMenuItem
            // 
            alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            alwaysOnTopToolStripMenuItem.Text = "Always On Top";
            alwaysOnTopToolStripMenuItem.Click += alwaysOnTopToolStripMenuItem_Click;
            // 
            // changeThemeToolStripMenuItem
            // 
            changeThemeToolStripMenuItem.Name = "changeThemeToolStripMenuItem";
            changeThemeToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            changeThemeToolStripMenuItem.Text = "Change Theme";
            changeThemeToolStripMenuItem.Click += changeThemeToolStripMenuItem_Click;
            // 
            // openConfigToolStripMenuItem
            // 
            openConfigToolStripMenuItem.Name = "openConfigToolStripMenuItem";
            openConfigToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            openConfigToolStripMenuItem.Text = "Open Config";
            openConfigToolStripMenuItem.Click += openConfigToolStripMenuItem_Click;
            // 
            // donateToolStripMenuItem
            // 
            donateToolStripMenuItem.Name = "donateToolStripMenuItem";
            donateToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            donateToolStripMenuItem.Text = "Donate";
            donateToolStripMenuItem.Click += donateToolStripMenuItem_Click;
            // 
            // fontToolStripMenuItem
            // 
            fontToolStripMenuItem.Name = "fontToolStripMenuItem";
            fontToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            fontToolStripMenuItem.Text = "Font";
            fontToolStripMenuItem.Click += fontToolStripMenuItem_Click;
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            exitToolStripMenuItem.Text = "Exit";
            exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(118, 24);
            checkForUpdatesToolStripMenuItem.Text = "Check For Updates";
            checkForUpdatesToolStripMenuItem.Click += checkForUpdatesToolStripMenuItem_Click;
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { howToUseToolStripMenuItem, supportToolStripMenuItem, alertOnNewRequestsToolStripMenuItem, systemInformationToolStripMenuItem, openWebsiteToolStripMenuItem, changeLogToolStripMenuItem, aboutToolStripMenuItem1, pDSToolStripMenuItem });
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(44, 24);
            helpToolStripMenuItem.Text = "Help";
            helpToolStripMenuItem.Click += helpToolStripMenuItem_Click;
            // 
            // howToUseToolStripMenuItem
            // 
            howToUseToolStripMenuItem.Name = "howToUseToolStripMenuItem";
            howToUseToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            howToUseToolStripMenuItem.Text = "How To Use";
            howToUseToolStripMenuItem.Click += howToUseToolStripMenuItem_Click;
            // 
            // supportToolStripMenuItem
            // 
            supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            supportToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            supportToolStripMenuItem.Text = "Support And Feedback";
            supportToolStripMenuItem.Click += supportToolStripMenuItem_Click;
            // 
            // alertOnNewRequestsToolStripMenuItem
            // 
            alertOnNewRequestsToolStripMenuItem.Name = "alertOnNewRequestsToolStripMenuItem";
            alertOnNewRequestsToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            alertOnNewRequestsToolStripMenuItem.Text = "Alert On New Requests";
            alertOnNewRequestsToolStripMenuItem.Click += alertOnNewRequestsToolStripMenuItem_Click;
            // 
            // systemInformationToolStripMenuItem
            // 
            systemInformationToolStripMenuItem.Name = "systemInformationToolStripMenuItem";
            systemInformationToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            systemInformationToolStripMenuItem.Text = "System Information";
            systemInformationToolStripMenuItem.Click += systemInformationToolStripMenuItem_Click;
            // 
            // openWebsiteToolStripMenuItem
            // 
            openWebsiteToolStripMenuItem.Name = "openWebsiteToolStripMenuItem";
            openWebsiteToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            openWebsiteToolStripMenuItem.Text = "Open Website";
            openWebsiteToolStripMenuItem.Click += openWebsiteToolStripMenuItem_Click;
            // 
            // changeLogToolStripMenuItem
            // 
            changeLogToolStripMenuItem.Name = "changeLogToolStripMenuItem";
            changeLogToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            changeLogToolStripMenuItem.Text = "Change Log";
            changeLogToolStripMenuItem.Click += changeLogToolStripMenuItem_Click;
            // 
            // aboutToolStripMenuItem1
            // 
            aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            aboutToolStripMenuItem1.Size = new System.Drawing.Size(195, 22);
            aboutToolStripMenuItem1.Text = "About";
            aboutToolStripMenuItem1.Click += aboutToolStripMenuItem1_Click;
            // 
            // pDSToolStripMenuItem
            // 
            pDSToolStripMenuItem.Name = "pDSToolStripMenuItem";
            pDSToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            pDSToolStripMenuItem.Text = "PDS";
            pDSToolStripMenuItem.Click += pDSToolStripMenuItem_Click;
            // 
            // adminToolStripMenuItem
            // 
            adminToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { adminPanelToolStripMenuItem, showAllRequestsToolStripMenuItem, refreshAutoDJToolStripMenuItem });
            adminToolStripMenuItem.Name = "adminToolStripMenuItem";
            adminToolStripMenuItem.Size = new System.Drawing.Size(55, 24);
            adminToolStripMenuItem.Text = "Admin";
            // 
            // adminPanelToolStripMenuItem
            // 
            adminPanelToolStripMenuItem.Name = "adminPanelToolStripMenuItem";
            adminPanelToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            adminPanelToolStripMenuItem.Text = "Admin Panel";
            adminPanelToolStripMenuItem.Click += adminPanelToolStripMenuItem_Click;
            // 
            // showAllRequestsToolStripMenuItem
            // 
            showAllRequestsToolStripMenuItem.Name = "showAllRequestsToolStripMenuItem";
            showAllRequestsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            showAllRequestsToolStripMenuItem.Text = "Show All Requests";
            showAllRequestsToolStripMenuItem.Click += showAllRequestsToolStripMenuItem_Click;
            // 
            // refreshAutoDJToolStripMenuItem
            // 
            refreshAutoDJToolStripMenuItem.Name = "refreshAutoDJToolStripMenuItem";
            refreshAutoDJToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            refreshAutoDJToolStripMenuItem.Text = "Refresh Auto DJ";
            refreshAutoDJToolStripMenuItem.Visible = false;
            refreshAutoDJToolStripMenuItem.Click += refreshAutoDJToolStripMenuItem_Click;
            // 
            // timeInESTToolStripMenuItem
            // 
            timeInESTToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            timeInESTToolStripMenuItem.Name = "timeInESTToolStripMenuItem";
            timeInESTToolStripMenuItem.Size = new System.Drawing.Size(96, 24);
            timeInESTToolStripMenuItem.Text = "TimeInEST";
            // 
            // nameHereToolStripMenuItem
            // 
            nameHereToolStripMenuItem.Name = "nameHereToolStripMenuItem";
            nameHereToolStripMenuItem.Size = new System.Drawing.Size(76, 24);
            nameHereToolStripMenuItem.Text = "NameHere";
            nameHereToolStripMenuItem.Visible = false;
            // 
            // button3
            // 
            button3.Location = new System.Drawing.Point(594, 234);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(150, 59);
            button3.TabIndex = 12;
            button3.Text = "Submit";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // MessageBox1
            // 
            MessageBox1.Location = new System.Drawing.Point(13, 247);
            MessageBox1.Multiline = true;
            MessageBox1.Name = "MessageBox1";
            MessageBox1.ScrollBars = ScrollBars.Vertical;
            MessageBox1.Size = new System.Drawing.Size(576, 44);
            MessageBox1.TabIndex = 13;
            // 
            // comboBox1
            // 
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new System.Drawing.Point(594, 32);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(51, 23);
            comboBox1.TabIndex = 14;
            // 
            // comboBox2
            // 
            comboBox2.AllowDrop = true;
            comboBox2.AutoCompleteCustomSource.AddRange(new string[] { "Played", "Ignored", "Rejected", "Pending" });
            comboBox2.Items.AddRange(new object[] { "Played", "Ignored", "Rejected", "Pending" });
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.Location = new System.Drawing.Point(594, 86);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new System.Drawing.Size(288, 23);
            comboBox2.TabIndex = 15;
            comboBox2.SelectedIndexChanged += comboBox2_SelectedIndexChanged;
            // 
            // comboBox3
            // 
            comboBox3.FormattingEnabled = true;
            comboBox3.Location = new System.Drawing.Point(1833, 496);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new System.Drawing.Size(288, 23);
            comboBox3.TabIndex = 16;
            // 
            // comboBox4
            // 
            comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox4.FormattingEnabled = true;
            comboBox4.Location = new System.Drawing.Point(651, 32);
            comboBox4.Name = "comboBox4";
            comboBox4.Size = new System.Drawing.Size(231, 23);
            comboBox4.TabIndex = 17;
            // 
            // comboBox5
            // 
            comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox5.FormattingEnabled = true;
            comboBox5.Location = new System.Drawing.Point(594, 61);
            comboBox5.Name = "comboBox5";
            comboBox5.Size = new System.Drawing.Size(288, 23);
            comboBox5.TabIndex = 18;
            // 
            // checkBox4
            // 
            checkBox4.AutoSize = true;
            checkBox4.Location = new System.Drawing.Point(594, 144);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new System.Drawing.Size(150, 19);
            checkBox4.TabIndex = 19;
            checkBox4.Text = "Show Previously Played";
            checkBox4.UseVisualStyleBackColor = true;
            checkBox4.CheckedChanged += checkBox4_CheckedChanged;
            // 
            // webView21
            // 
            webView21.AllowExternalDrop = true;
            webView21.CreationProperties = null;
            webView21.DefaultBackgroundColor = System.Drawing.Color.White;
            webView21.Location = new System.Drawing.Point(3, 299);
            webView21.Name = "webView21";
            webView21.Size = new System.Drawing.Size(882, 459);
            webView21.Source = new System.Uri("https://google.com", System.UriKind.Absolute);
            webView21.TabIndex = 20;
            webView21.ZoomFactor = 1D;
            // 
            // notifyIcon2
            // 
            notifyIcon2.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            notifyIcon2.BalloonTipText = "Minimized To System Tray";
            notifyIcon2.Icon = (System.Drawing.Icon)resources.GetObject("notifyIcon2.Icon");
            notifyIcon2.Text = "DJ Requester By Alex";
            notifyIcon2.MouseDoubleClick += notifyIcon2_MouseDoubleClick;
            // 
            // comboBox6
            // 
            comboBox6.AllowDrop = true;
            comboBox6.AutoCompleteCustomSource.AddRange(new string[] { "Played", "Ignored", "Rejected", "Pending" });
            comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox6.Location = new System.Drawing.Point(651, 115);
            comboBox6.Name = "comboBox6";
            comboBox6.Size = new System.Drawing.Size(231, 23);
            comboBox6.TabIndex = 22;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(604, 118);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(35, 15);
            label1.TabIndex = 23;
            label1.Text = "From";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe Print", 14.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            label2.Location = new System.Drawing.Point(1231, 218);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(114, 33);
            label2.TabIndex = 24;
            label2.Text = "FontSetup";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label3.Location = new System.Drawing.Point(13, 189);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(555, 17);
            label3.TabIndex = 25;
            label3.Text = "Key Notes: Hour = Hour of Request in Format DD-MM-HH:00:00, Dedicated Name, Message, Requester.";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(2076, 60);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(41, 15);
            label4.TabIndex = 26;
            label4.Text = "InfoP2";
            label4.Visible = false;
            // 
            // comboBox7
            // 
            comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox7.FormattingEnabled = true;
            comboBox7.Location = new System.Drawing.Point(1833, 467);
            comboBox7.Name = "comboBox7";
            comboBox7.Size = new System.Drawing.Size(288, 23);
            comboBox7.TabIndex = 28;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Segoe Print", 18F);
            label5.Location = new System.Drawing.Point(1989, 42);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(79, 42);
            label5.TabIndex = 29;
            label5.Text = "PKey";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Segoe Print", 18F);
            label7.Location = new System.Drawing.Point(1101, 32);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(124, 42);
            label7.TabIndex = 31;
            label7.Text = "Unused4";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Segoe Print", 18F);
            label8.Location = new System.Drawing.Point(2076, 93);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(62, 42);
            label8.TabIndex = 32;
            label8.Text = "Key";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Segoe Print", 18F);
            label9.Location = new System.Drawing.Point(1801, 42);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(45, 42);
            label9.TabIndex = 33;
            label9.Text = "ID";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Segoe Print", 18F);
            label10.Location = new System.Drawing.Point(1249, 189);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(110, 42);
            label10.TabIndex = 34;
            label10.Text = "Banned";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Segoe Print", 18F);
            label11.Location = new System.Drawing.Point(1852, 42);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(131, 42);
            label11.TabIndex = 35;
            label11.Text = "DJ_Name";
            // 
            // button5
            // 
            button5.Location = new System.Drawing.Point(750, 169);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(132, 124);
            button5.TabIndex = 36;
            button5.Text = "Download Song";
            button5.UseVisualStyleBackColor = true;
            button5.Visible = false;
            button5.Click += button5_Click;
            // 
            // button6
            // 
            button6.Location = new System.Drawing.Point(1797, 138);
            button6.Name = "button6";
            button6.Size = new System.Drawing.Size(132, 59);
            button6.TabIndex = 37;
            button6.Text = "Resetter";
            button6.UseVisualStyleBackColor = true;
            button6.Click += button6_Click;
            // 
            // Reset
            // 
            Reset.AllowExternalDrop = true;
            Reset.CreationProperties = null;
            Reset.DefaultBackgroundColor = System.Drawing.Color.White;
            Reset.Location = new System.Drawing.Point(1231, 31);
            Reset.Name = "Reset";
            Reset.Size = new System.Drawing.Size(310, 161);
            Reset.Source = new System.Uri("https://www.youtube.com", System.UriKind.Absolute);
            Reset.TabIndex = 38;
            Reset.ZoomFactor = 1D;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Segoe Print", 18F);
            label13.Location = new System.Drawing.Point(1932, 93);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(138, 42);
            label13.TabIndex = 39;
            label13.Text = "DJ_NAME";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Segoe Print", 18F);
            label12.Location = new System.Drawing.Point(1793, 93);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(136, 42);
            label12.TabIndex = 40;
            label12.Text = "AllowWeb";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Segoe Print", 18F);
            label14.Location = new System.Drawing.Point(1231, 251);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(148, 42);
            label14.TabIndex = 41;
            label14.Text = "IP Address";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("Segoe Print", 18F);
            label15.Location = new System.Drawing.Point(2172, 93);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(94, 42);
            label15.TabIndex = 42;
            label15.Text = "Expire";
            // 
            // timer2
            // 
            timer2.Tick += timer2_Tick;
            // 
            // notifyIcon3
            // 
            notifyIcon3.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            notifyIcon3.BalloonTipText = "Minimized To System Tray";
            notifyIcon3.Icon = (System.Drawing.Icon)resources.GetObject("notifyIcon3.Icon");
            notifyIcon3.Text = "DJ Requester By Alex";
            // 
            // notifyIcon4
            // 
            notifyIcon4.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            notifyIcon4.BalloonTipText = "Minimized To System Tray";
            notifyIcon4.Icon = (System.Drawing.Icon)resources.GetObject("notifyIcon4.Icon");
            notifyIcon4.Text = "DJ Requester By Alex";
            // 
            // notifyIcon5
            // 
            notifyIcon5.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            notifyIcon5.BalloonTipText = "Minimized To System Tray";
            notifyIcon5.Icon = (System.Drawing.Icon)resources.GetObject("notifyIcon5.Icon");
            notifyIcon5.Text = "DJ Requester By Alex";
            // 
            // dataGridView2
            // 
            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView2.Location = new System.Drawing.Point(1547, 32);
            dataGridView2.Name = "dataGridView2";
            dataGridView2.Size = new System.Drawing.Size(240, 150);
            dataGridView2.TabIndex = 43;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Segoe Print", 18F);
            label16.Location = new System.Drawing.Point(1101, 135);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(124, 42);
            label16.TabIndex = 44;
            label16.Text = "Unused3";
            // 
            // Main
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(884, 295);
            Controls.Add(label16);
            Controls.Add(dataGridView2);
            Controls.Add(label15);
            Controls.Add(label14);
            Controls.Add(label12);
            Controls.Add(label13);
            Controls.Add(Reset);
            Controls.Add(button6);
            Controls.Add(button5);
            Controls.Add(label11);
            Controls.Add(label10);
            Controls.Add(label9);
            Controls.Add(label8);
            Controls.Add(label7);
            Controls.Add(label5);
            Controls.Add(comboBox7);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(comboBox6);
            Controls.Add(webView21);
            Controls.Add(checkBox4);
            Controls.Add(comboBox5);
            Controls.Add(comboBox4);
            Controls.Add(comboBox3);
            Controls.Add(comboBox2);
            Controls.Add(comboBox1);
            Controls.Add(MessageBox1);
            Controls.Add(button3);
            Controls.Add(dataGridView1);
            Controls.Add(Console);
            Controls.Add(checkBox2);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(menuStrip1);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            Name = "Main";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DJ Requester";
            Load += Form1_Load;
            Resize += Form1_Resize;
            FormClosing += Main_FormClosing;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)webView21).EndInit();
            ((System.ComponentModel.ISupportInitialize)Reset).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.TextBox Console;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupSamBroadcasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startOnSystemBootToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveDJResponsesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeThemeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem donateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem howToUseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alertOnNewRequestsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openWebsiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pDSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adminToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adminPanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllRequestsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshAutoDJToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timeInESTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nameHereToolStripMenuItem;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox MessageBox1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView21;
        private System.Windows.Forms.NotifyIcon notifyIcon2;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private Microsoft.Web.WebView2.WinForms.WebView2 Reset;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.NotifyIcon notifyIcon3;
        private System.Windows.Forms.NotifyIcon notifyIcon4;
        private System.Windows.Forms.NotifyIcon notifyIcon5;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Label label16;
    }
}
