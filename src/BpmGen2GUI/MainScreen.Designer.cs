namespace BpmGen2GUI
{
    partial class MainScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainScreen));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keyManifestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bootPolicyManifestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setWorkingDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hashAFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.embedFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateSigningKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rSAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sM2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eCCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLogFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpTopPanel = new System.Windows.Forms.TableLayoutPanel();
            this.gbPlatformRules = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbPlatformRules = new System.Windows.Forms.ComboBox();
            this.gbStructVersion = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbStructVersion = new System.Windows.Forms.ComboBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.tlpNavigationButtons = new System.Windows.Forms.TableLayoutPanel();
            this.lblScreenName = new System.Windows.Forms.Label();
            this.btnPreviousScreen = new System.Windows.Forms.Button();
            this.btnNextScreen = new System.Windows.Forms.Button();
            this.tlpMainScreen = new System.Windows.Forms.TableLayoutPanel();
            this.pnlScreen = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboTreeBox1 = new System.Windows.Forms.ComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.tlpTopPanel.SuspendLayout();
            this.gbPlatformRules.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbStructVersion.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tlpNavigationButtons.SuspendLayout();
            this.tlpMainScreen.SuspendLayout();
            this.pnlScreen.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(630, 30);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(46, 24);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.keyManifestToolStripMenuItem,
            this.bootPolicyManifestToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(242, 26);
            this.newToolStripMenuItem.Text = "New";
            // 
            // keyManifestToolStripMenuItem
            // 
            this.keyManifestToolStripMenuItem.Name = "keyManifestToolStripMenuItem";
            this.keyManifestToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.keyManifestToolStripMenuItem.Text = "Key Manifest";
            this.keyManifestToolStripMenuItem.Click += new System.EventHandler(this.keyManifestToolStripMenuItem_Click);
            // 
            // bootPolicyManifestToolStripMenuItem
            // 
            this.bootPolicyManifestToolStripMenuItem.Name = "bootPolicyManifestToolStripMenuItem";
            this.bootPolicyManifestToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.bootPolicyManifestToolStripMenuItem.Text = "Boot Policy Manifest";
            this.bootPolicyManifestToolStripMenuItem.Click += new System.EventHandler(this.bootPolicyManifestToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(242, 26);
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(239, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(242, 26);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(242, 26);
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(239, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(242, 26);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setWorkingDirectoryToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(75, 24);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // setWorkingDirectoryToolStripMenuItem
            // 
            this.setWorkingDirectoryToolStripMenuItem.Name = "setWorkingDirectoryToolStripMenuItem";
            this.setWorkingDirectoryToolStripMenuItem.Size = new System.Drawing.Size(246, 26);
            this.setWorkingDirectoryToolStripMenuItem.Text = "Set Working Directory...";
            this.setWorkingDirectoryToolStripMenuItem.Click += new System.EventHandler(this.setWorkingDirectoryToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hashAFileToolStripMenuItem,
            this.embedFirmwareToolStripMenuItem,
            this.generateSigningKeyToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(58, 24);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // hashAFileToolStripMenuItem
            // 
            this.hashAFileToolStripMenuItem.Name = "hashAFileToolStripMenuItem";
            this.hashAFileToolStripMenuItem.Size = new System.Drawing.Size(234, 26);
            this.hashAFileToolStripMenuItem.Text = "Hash a file...";
            this.hashAFileToolStripMenuItem.Click += new System.EventHandler(this.hashAFileToolStripMenuItem_Click);
            // 
            // embedFirmwareToolStripMenuItem
            // 
            this.embedFirmwareToolStripMenuItem.Name = "embedFirmwareToolStripMenuItem";
            this.embedFirmwareToolStripMenuItem.Size = new System.Drawing.Size(234, 26);
            this.embedFirmwareToolStripMenuItem.Text = "Embed Firmware";
            this.embedFirmwareToolStripMenuItem.Click += new System.EventHandler(this.embedFirmwareToolStripMenuItem_Click);
            // 
            // generateSigningKeyToolStripMenuItem
            // 
            this.generateSigningKeyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rSAToolStripMenuItem,
            this.sM2ToolStripMenuItem,
            this.eCCToolStripMenuItem});
            this.generateSigningKeyToolStripMenuItem.Name = "generateSigningKeyToolStripMenuItem";
            this.generateSigningKeyToolStripMenuItem.Size = new System.Drawing.Size(234, 26);
            this.generateSigningKeyToolStripMenuItem.Text = "Generate Signing Key";
            // 
            // rSAToolStripMenuItem
            // 
            this.rSAToolStripMenuItem.Name = "rSAToolStripMenuItem";
            this.rSAToolStripMenuItem.Size = new System.Drawing.Size(121, 26);
            this.rSAToolStripMenuItem.Text = "RSA";
            this.rSAToolStripMenuItem.Click += new System.EventHandler(this.rSAToolStripMenuItem_Click);
            // 
            // sM2ToolStripMenuItem
            // 
            this.sM2ToolStripMenuItem.Name = "sM2ToolStripMenuItem";
            this.sM2ToolStripMenuItem.Size = new System.Drawing.Size(121, 26);
            this.sM2ToolStripMenuItem.Text = "SM2";
            this.sM2ToolStripMenuItem.Click += new System.EventHandler(this.sM2ToolStripMenuItem_Click);
            // 
            // eCCToolStripMenuItem
            // 
            this.eCCToolStripMenuItem.Enabled = false;
            this.eCCToolStripMenuItem.Name = "eCCToolStripMenuItem";
            this.eCCToolStripMenuItem.Size = new System.Drawing.Size(121, 26);
            this.eCCToolStripMenuItem.Text = "ECC";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewHelpToolStripMenuItem,
            this.toolStripSeparator4,
            this.debugToolStripMenuItem,
            this.toolStripSeparator3,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(55, 24);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // viewHelpToolStripMenuItem
            // 
            this.viewHelpToolStripMenuItem.Name = "viewHelpToolStripMenuItem";
            this.viewHelpToolStripMenuItem.Size = new System.Drawing.Size(160, 26);
            this.viewHelpToolStripMenuItem.Text = "View Help";
            this.viewHelpToolStripMenuItem.Click += new System.EventHandler(this.viewHelpToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(157, 6);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewLogFileToolStripMenuItem});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(160, 26);
            this.debugToolStripMenuItem.Text = "Debug";
            // 
            // viewLogFileToolStripMenuItem
            // 
            this.viewLogFileToolStripMenuItem.Name = "viewLogFileToolStripMenuItem";
            this.viewLogFileToolStripMenuItem.Size = new System.Drawing.Size(180, 26);
            this.viewLogFileToolStripMenuItem.Text = "View Log File";
            this.viewLogFileToolStripMenuItem.Click += new System.EventHandler(this.viewLogFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(160, 26);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // tlpTopPanel
            // 
            this.tlpTopPanel.ColumnCount = 6;
            this.tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpTopPanel.Controls.Add(this.gbPlatformRules, 0, 0);
            this.tlpTopPanel.Controls.Add(this.gbStructVersion, 1, 0);
            this.tlpTopPanel.Controls.Add(this.btnHelp, 4, 0);
            this.tlpTopPanel.Controls.Add(this.btnClose, 5, 0);
            this.tlpTopPanel.Controls.Add(this.tlpNavigationButtons, 3, 0);
            this.tlpTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpTopPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpTopPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTopPanel.Name = "tlpTopPanel";
            this.tlpTopPanel.RowCount = 1;
            this.tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTopPanel.Size = new System.Drawing.Size(630, 52);
            this.tlpTopPanel.TabIndex = 1;
            // 
            // gbPlatformRules
            // 
            this.gbPlatformRules.Controls.Add(this.tableLayoutPanel1);
            this.gbPlatformRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPlatformRules.Location = new System.Drawing.Point(3, 3);
            this.gbPlatformRules.Name = "gbPlatformRules";
            this.gbPlatformRules.Size = new System.Drawing.Size(152, 46);
            this.gbPlatformRules.TabIndex = 0;
            this.gbPlatformRules.TabStop = false;
            this.gbPlatformRules.Text = "Platform Rules";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Controls.Add(this.cmbPlatformRules, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(146, 27);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // cmbPlatformRules
            // 
            this.cmbPlatformRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbPlatformRules.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlatformRules.Location = new System.Drawing.Point(2, 2);
            this.cmbPlatformRules.Margin = new System.Windows.Forms.Padding(2);
            this.cmbPlatformRules.Name = "cmbPlatformRules";
            this.cmbPlatformRules.Size = new System.Drawing.Size(142, 21);
            this.cmbPlatformRules.TabIndex = 1;
            this.cmbPlatformRules.SelectedIndexChanged += new System.EventHandler(this.cmbPlatformRules_SelectedIndexChanged);
            // 
            // gbStructVersion
            // 
            this.gbStructVersion.Controls.Add(this.tableLayoutPanel2);
            this.gbStructVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStructVersion.Location = new System.Drawing.Point(161, 3);
            this.gbStructVersion.Name = "gbStructVersion";
            this.gbStructVersion.Size = new System.Drawing.Size(118, 46);
            this.gbStructVersion.TabIndex = 1;
            this.gbStructVersion.TabStop = false;
            this.gbStructVersion.Text = "Struct Version";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.cmbStructVersion, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(112, 27);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // cmbStructVersion
            // 
            this.cmbStructVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbStructVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStructVersion.FormattingEnabled = true;
            this.cmbStructVersion.Location = new System.Drawing.Point(0, 1);
            this.cmbStructVersion.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.cmbStructVersion.Name = "cmbStructVersion";
            this.cmbStructVersion.Size = new System.Drawing.Size(112, 21);
            this.cmbStructVersion.TabIndex = 0;
            this.cmbStructVersion.SelectedIndexChanged += new System.EventHandler(this.cmbStructVersion_SelectedIndexChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.ForeColor = System.Drawing.SystemColors.Control;
            this.btnHelp.ImageIndex = 0;
            this.btnHelp.ImageList = this.imageList1;
            this.btnHelp.Location = new System.Drawing.Point(519, 1);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(1);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(54, 50);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "question-mark-blue.png");
            this.imageList1.Images.SetKeyName(1, "close-blue.png");
            this.imageList1.Images.SetKeyName(2, "back-blue.png");
            this.imageList1.Images.SetKeyName(3, "forward-blue.png");
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.SystemColors.Control;
            this.btnClose.ImageIndex = 1;
            this.btnClose.ImageList = this.imageList1;
            this.btnClose.Location = new System.Drawing.Point(575, 1);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(54, 50);
            this.btnClose.TabIndex = 3;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tlpNavigationButtons
            // 
            this.tlpNavigationButtons.ColumnCount = 4;
            this.tlpNavigationButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpNavigationButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpNavigationButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpNavigationButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tlpNavigationButtons.Controls.Add(this.lblScreenName, 1, 0);
            this.tlpNavigationButtons.Controls.Add(this.btnPreviousScreen, 0, 0);
            this.tlpNavigationButtons.Controls.Add(this.btnNextScreen, 3, 0);
            this.tlpNavigationButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNavigationButtons.Location = new System.Drawing.Point(289, 0);
            this.tlpNavigationButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tlpNavigationButtons.Name = "tlpNavigationButtons";
            this.tlpNavigationButtons.RowCount = 2;
            this.tlpNavigationButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNavigationButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpNavigationButtons.Size = new System.Drawing.Size(229, 52);
            this.tlpNavigationButtons.TabIndex = 4;
            // 
            // lblScreenName
            // 
            this.lblScreenName.AutoSize = true;
            this.tlpNavigationButtons.SetColumnSpan(this.lblScreenName, 2);
            this.lblScreenName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblScreenName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScreenName.Location = new System.Drawing.Point(59, 0);
            this.lblScreenName.Name = "lblScreenName";
            this.lblScreenName.Size = new System.Drawing.Size(108, 52);
            this.lblScreenName.TabIndex = 0;
            this.lblScreenName.Text = "BPM Screen 1";
            this.lblScreenName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPreviousScreen
            // 
            this.btnPreviousScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPreviousScreen.FlatAppearance.BorderSize = 0;
            this.btnPreviousScreen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPreviousScreen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPreviousScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviousScreen.ForeColor = System.Drawing.SystemColors.Control;
            this.btnPreviousScreen.ImageKey = "back-blue.png";
            this.btnPreviousScreen.ImageList = this.imageList1;
            this.btnPreviousScreen.Location = new System.Drawing.Point(1, 1);
            this.btnPreviousScreen.Margin = new System.Windows.Forms.Padding(1);
            this.btnPreviousScreen.Name = "btnPreviousScreen";
            this.btnPreviousScreen.Size = new System.Drawing.Size(54, 50);
            this.btnPreviousScreen.TabIndex = 1;
            this.btnPreviousScreen.UseVisualStyleBackColor = true;
            this.btnPreviousScreen.Click += new System.EventHandler(this.btnPreviousScreen_Click);
            // 
            // btnNextScreen
            // 
            this.btnNextScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNextScreen.FlatAppearance.BorderSize = 0;
            this.btnNextScreen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNextScreen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNextScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextScreen.ForeColor = System.Drawing.SystemColors.Control;
            this.btnNextScreen.ImageKey = "forward-blue.png";
            this.btnNextScreen.ImageList = this.imageList1;
            this.btnNextScreen.Location = new System.Drawing.Point(171, 1);
            this.btnNextScreen.Margin = new System.Windows.Forms.Padding(1);
            this.btnNextScreen.Name = "btnNextScreen";
            this.btnNextScreen.Size = new System.Drawing.Size(57, 50);
            this.btnNextScreen.TabIndex = 2;
            this.btnNextScreen.UseVisualStyleBackColor = true;
            this.btnNextScreen.Click += new System.EventHandler(this.btnNextScreen_Click);
            // 
            // tlpMainScreen
            // 
            this.tlpMainScreen.ColumnCount = 1;
            this.tlpMainScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainScreen.Controls.Add(this.tlpTopPanel, 0, 0);
            this.tlpMainScreen.Controls.Add(this.pnlScreen, 0, 1);
            this.tlpMainScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainScreen.Location = new System.Drawing.Point(0, 30);
            this.tlpMainScreen.Name = "tlpMainScreen";
            this.tlpMainScreen.RowCount = 2;
            this.tlpMainScreen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainScreen.Size = new System.Drawing.Size(630, 705);
            this.tlpMainScreen.TabIndex = 2;
            // 
            // pnlScreen
            // 
            this.pnlScreen.Controls.Add(this.panel1);
            this.pnlScreen.Controls.Add(this.comboTreeBox1);
            this.pnlScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScreen.Location = new System.Drawing.Point(0, 52);
            this.pnlScreen.Margin = new System.Windows.Forms.Padding(0);
            this.pnlScreen.Name = "pnlScreen";
            this.pnlScreen.Size = new System.Drawing.Size(630, 653);
            this.pnlScreen.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(54, 59);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(372, 144);
            this.panel1.TabIndex = 1;
            // 
            // comboTreeBox1
            // 
            this.comboTreeBox1.Location = new System.Drawing.Point(97, 89);
            this.comboTreeBox1.Margin = new System.Windows.Forms.Padding(2);
            this.comboTreeBox1.Name = "comboTreeBox1";
            this.comboTreeBox1.Size = new System.Drawing.Size(6, 21);
            this.comboTreeBox1.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 735);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(630, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 16);
            // 
            // MainScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 757);
            this.Controls.Add(this.tlpMainScreen);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = APP_NAME;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainScreen_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainScreen_FormClosed);
            this.Shown += new System.EventHandler(this.MainScreen_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tlpTopPanel.ResumeLayout(false);
            this.gbPlatformRules.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbStructVersion.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tlpNavigationButtons.ResumeLayout(false);
            this.tlpNavigationButtons.PerformLayout();
            this.tlpMainScreen.ResumeLayout(false);
            this.pnlScreen.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem; 
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hashAFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateSigningKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rSAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eCCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sM2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.TableLayoutPanel tlpTopPanel;
        private System.Windows.Forms.GroupBox gbPlatformRules;
        private System.Windows.Forms.GroupBox gbStructVersion;
        private System.Windows.Forms.ComboBox cmbStructVersion;
        private System.Windows.Forms.TableLayoutPanel tlpMainScreen;
        private System.Windows.Forms.Panel pnlScreen;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolStripMenuItem keyManifestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setWorkingDirectoryToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewLogFileToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tlpNavigationButtons;
        private System.Windows.Forms.Label lblScreenName;
        private System.Windows.Forms.Button btnPreviousScreen;
        private System.Windows.Forms.Button btnNextScreen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ToolStripMenuItem bootPolicyManifestToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbPlatformRules;
        private System.Windows.Forms.ComboBox comboTreeBox1;
        private System.Windows.Forms.ToolStripMenuItem embedFirmwareToolStripMenuItem;
    }
}
