namespace BpmGen2GUI
{
  partial class KMScreen
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.tblKMScreen = new System.Windows.Forms.TableLayoutPanel();
      this.gpKMRevision = new System.Windows.Forms.GroupBox();
      this.tblKMRevision = new System.Windows.Forms.TableLayoutPanel();
      this.nudKMRevision = new System.Windows.Forms.NumericUpDown();
      this.gpKMSVN = new System.Windows.Forms.GroupBox();
      this.nudKMSVN = new System.Windows.Forms.NumericUpDown();
      this.gpKMID = new System.Windows.Forms.GroupBox();
      this.nudKMID = new System.Windows.Forms.NumericUpDown();
      this.gpBPMKeyAuthorized = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.cmbBpmPubKeyHashAlg = new System.Windows.Forms.ComboBox();
      this.lblUsage = new System.Windows.Forms.Label();
      this.lblBpmPubKeyHashAlg = new System.Windows.Forms.Label();
      this.tbUsage = new System.Windows.Forms.TextBox();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.ckBPM = new System.Windows.Forms.CheckBox();
      this.ckFPM = new System.Windows.Forms.CheckBox();
      this.ckACM = new System.Windows.Forms.CheckBox();
      this.ckSDEV = new System.Windows.Forms.CheckBox();
      this.ckBIT4 = new System.Windows.Forms.CheckBox();
      this.ckBIT5 = new System.Windows.Forms.CheckBox();
      this.ckBIT6 = new System.Windows.Forms.CheckBox();
      this.ckBIT7 = new System.Windows.Forms.CheckBox();
      this.tblBPMKeyAuthorized = new System.Windows.Forms.TableLayoutPanel();
      this.bffBpmPubKey = new BpmGen2GUI.BrowseForFile();
      this.lblNumKeys = new System.Windows.Forms.Label();
      this.tbNumKeys = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.cmbKeyNum = new System.Windows.Forms.ComboBox();
      this.btnAddKey = new System.Windows.Forms.Button();
      this.btnDelKey = new System.Windows.Forms.Button();
      this.gpKMSignature = new System.Windows.Forms.GroupBox();
      this.tblKMSignature = new System.Windows.Forms.TableLayoutPanel();
      this.gpKMPublicKey = new System.Windows.Forms.GroupBox();
      this.bffKMPublicKey = new BpmGen2GUI.BrowseForFile();
      this.gpKMPrivateKey = new System.Windows.Forms.GroupBox();
      this.bffKMPrivateKey = new BpmGen2GUI.BrowseForFile();
      this.gpExternalSigning = new System.Windows.Forms.GroupBox();
      this.tblExternalSigning = new System.Windows.Forms.TableLayoutPanel();
      this.lblKmDataContext = new System.Windows.Forms.Label();
      this.bffBatchFile = new BpmGen2GUI.BrowseForFile();
      this.bffDataFile = new BpmGen2GUI.BrowseForFile();
      this.bffSignatureFile = new BpmGen2GUI.BrowseForFile();
      this.cmbKmDataContext = new System.Windows.Forms.ComboBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.gpKMSignatureKeySize = new System.Windows.Forms.GroupBox();
      this.cmbKMSignatureKeySize = new System.Windows.Forms.ComboBox();
      this.gpKMSignatureScheme = new System.Windows.Forms.GroupBox();
      this.cmbKMSignatureScheme = new System.Windows.Forms.ComboBox();
      this.gpKMSignatureKeyType = new System.Windows.Forms.GroupBox();
      this.cmbKMSignatureKeyType = new System.Windows.Forms.ComboBox();
      this.gpKMSignatureHashAlg = new System.Windows.Forms.GroupBox();
      this.cmbKMSignatureHashAlg = new System.Windows.Forms.ComboBox();
      this.gpKMSignatureSource = new System.Windows.Forms.GroupBox();
      this.cmbKMSignatureSource = new System.Windows.Forms.ComboBox();
      this.btnGenerateKM = new System.Windows.Forms.Button();
      this.gpKMPubKeyHashAlg = new System.Windows.Forms.GroupBox();
      this.tblKMPubKeyHashAlg = new System.Windows.Forms.TableLayoutPanel();
      this.lblKMPubKeyHashAlg = new System.Windows.Forms.Label();
      this.cmbKMPubKeyHashAlg = new System.Windows.Forms.ComboBox();
      this.tblKMScreen.SuspendLayout();
      this.gpKMRevision.SuspendLayout();
      this.tblKMRevision.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudKMRevision)).BeginInit();
      this.gpKMSVN.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudKMSVN)).BeginInit();
      this.gpKMID.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudKMID)).BeginInit();
      this.gpBPMKeyAuthorized.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.tblBPMKeyAuthorized.SuspendLayout();
      this.gpKMSignature.SuspendLayout();
      this.tblKMSignature.SuspendLayout();
      this.gpKMPublicKey.SuspendLayout();
      this.gpKMPrivateKey.SuspendLayout();
      this.gpExternalSigning.SuspendLayout();
      this.tblExternalSigning.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.gpKMSignatureKeySize.SuspendLayout();
      this.gpKMSignatureScheme.SuspendLayout();
      this.gpKMSignatureKeyType.SuspendLayout();
      this.gpKMSignatureHashAlg.SuspendLayout();
      this.gpKMSignatureSource.SuspendLayout();
      this.gpKMPubKeyHashAlg.SuspendLayout();
      this.tblKMPubKeyHashAlg.SuspendLayout();
      this.SuspendLayout();
      // 
      // tblKMScreen
      // 
      this.tblKMScreen.ColumnCount = 5;
      this.tblKMScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tblKMScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tblKMScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tblKMScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
      this.tblKMScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblKMScreen.Controls.Add(this.gpKMRevision, 0, 0);
      this.tblKMScreen.Controls.Add(this.gpKMSVN, 1, 0);
      this.tblKMScreen.Controls.Add(this.gpKMID, 2, 0);
      this.tblKMScreen.Controls.Add(this.gpBPMKeyAuthorized, 0, 1);
      this.tblKMScreen.Controls.Add(this.gpKMSignature, 0, 2);
      this.tblKMScreen.Controls.Add(this.gpKMPubKeyHashAlg, 3, 0);
      this.tblKMScreen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblKMScreen.Location = new System.Drawing.Point(0, 0);
      this.tblKMScreen.Name = "tblKMScreen";
      this.tblKMScreen.RowCount = 4;
      this.tblKMScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
      this.tblKMScreen.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblKMScreen.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblKMScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblKMScreen.Size = new System.Drawing.Size(624, 661);
      this.tblKMScreen.TabIndex = 0;
      // 
      // gpKMRevision
      // 
      this.gpKMRevision.AutoSize = true;
      this.gpKMRevision.Controls.Add(this.tblKMRevision);
      this.gpKMRevision.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpKMRevision.Location = new System.Drawing.Point(3, 3);
      this.gpKMRevision.Name = "gpKMRevision";
      this.gpKMRevision.Size = new System.Drawing.Size(114, 42);
      this.gpKMRevision.TabIndex = 0;
      this.gpKMRevision.TabStop = false;
      this.gpKMRevision.Text = "KM Revision";
      // 
      // tblKMRevision
      // 
      this.tblKMRevision.AutoSize = true;
      this.tblKMRevision.ColumnCount = 1;
      this.tblKMRevision.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.63158F));
      this.tblKMRevision.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.36842F));
      this.tblKMRevision.Controls.Add(this.nudKMRevision, 0, 0);
      this.tblKMRevision.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblKMRevision.Location = new System.Drawing.Point(3, 16);
      this.tblKMRevision.Name = "tblKMRevision";
      this.tblKMRevision.RowCount = 1;
      this.tblKMRevision.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblKMRevision.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
      this.tblKMRevision.Size = new System.Drawing.Size(108, 23);
      this.tblKMRevision.TabIndex = 1;
      // 
      // nudKMRevision
      // 
      this.nudKMRevision.Dock = System.Windows.Forms.DockStyle.Fill;
      this.nudKMRevision.Location = new System.Drawing.Point(0, 0);
      this.nudKMRevision.Margin = new System.Windows.Forms.Padding(0);
      this.nudKMRevision.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.nudKMRevision.Name = "nudKMRevision";
      this.nudKMRevision.Size = new System.Drawing.Size(108, 20);
      this.nudKMRevision.TabIndex = 1;
      this.nudKMRevision.ValueChanged += new System.EventHandler(this.nudKMRevision_ValueChanged);
      // 
      // gpKMSVN
      // 
      this.gpKMSVN.Controls.Add(this.nudKMSVN);
      this.gpKMSVN.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpKMSVN.Location = new System.Drawing.Point(123, 3);
      this.gpKMSVN.Name = "gpKMSVN";
      this.gpKMSVN.Size = new System.Drawing.Size(114, 42);
      this.gpKMSVN.TabIndex = 1;
      this.gpKMSVN.TabStop = false;
      this.gpKMSVN.Text = "KM SVN";
      // 
      // nudKMSVN
      // 
      this.nudKMSVN.Dock = System.Windows.Forms.DockStyle.Fill;
      this.nudKMSVN.Location = new System.Drawing.Point(3, 16);
      this.nudKMSVN.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
      this.nudKMSVN.Name = "nudKMSVN";
      this.nudKMSVN.Size = new System.Drawing.Size(108, 20);
      this.nudKMSVN.TabIndex = 0;
      this.nudKMSVN.ValueChanged += new System.EventHandler(this.nudKMSVN_ValueChanged);
      // 
      // gpKMID
      // 
      this.gpKMID.Controls.Add(this.nudKMID);
      this.gpKMID.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpKMID.Location = new System.Drawing.Point(243, 3);
      this.gpKMID.Name = "gpKMID";
      this.gpKMID.Size = new System.Drawing.Size(114, 42);
      this.gpKMID.TabIndex = 2;
      this.gpKMID.TabStop = false;
      this.gpKMID.Text = "KM ID";
      // 
      // nudKMID
      // 
      this.nudKMID.Dock = System.Windows.Forms.DockStyle.Fill;
      this.nudKMID.Location = new System.Drawing.Point(3, 16);
      this.nudKMID.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
      this.nudKMID.Name = "nudKMID";
      this.nudKMID.Size = new System.Drawing.Size(108, 20);
      this.nudKMID.TabIndex = 0;
      this.nudKMID.ValueChanged += new System.EventHandler(this.nudKMID_ValueChanged);
      // 
      // gpBPMKeyAuthorized
      // 
      this.tblKMScreen.SetColumnSpan(this.gpBPMKeyAuthorized, 5);
      this.gpBPMKeyAuthorized.Controls.Add(this.tableLayoutPanel3);
      this.gpBPMKeyAuthorized.Controls.Add(this.tableLayoutPanel2);
      this.gpBPMKeyAuthorized.Controls.Add(this.tblBPMKeyAuthorized);
      this.gpBPMKeyAuthorized.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpBPMKeyAuthorized.Location = new System.Drawing.Point(3, 51);
      this.gpBPMKeyAuthorized.MinimumSize = new System.Drawing.Size(0, 137);
      this.gpBPMKeyAuthorized.Name = "gpBPMKeyAuthorized";
      this.gpBPMKeyAuthorized.Size = new System.Drawing.Size(618, 137);
      this.gpBPMKeyAuthorized.TabIndex = 4;
      this.gpBPMKeyAuthorized.TabStop = false;
      this.gpBPMKeyAuthorized.Text = "Key(s) Being Authorized";
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.AutoSize = true;
      this.tableLayoutPanel3.ColumnCount = 4;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tableLayoutPanel3.Controls.Add(this.cmbBpmPubKeyHashAlg, 3, 0);
      this.tableLayoutPanel3.Controls.Add(this.lblUsage, 0, 0);
      this.tableLayoutPanel3.Controls.Add(this.lblBpmPubKeyHashAlg, 2, 0);
      this.tableLayoutPanel3.Controls.Add(this.tbUsage, 1, 0);
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 83);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 1;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.Size = new System.Drawing.Size(612, 28);
      this.tableLayoutPanel3.TabIndex = 2;
      // 
      // cmbBpmPubKeyHashAlg
      // 
      this.cmbBpmPubKeyHashAlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbBpmPubKeyHashAlg.FormattingEnabled = true;
      this.cmbBpmPubKeyHashAlg.Location = new System.Drawing.Point(495, 4);
      this.cmbBpmPubKeyHashAlg.Margin = new System.Windows.Forms.Padding(3, 4, 8, 3);
      this.cmbBpmPubKeyHashAlg.Name = "cmbBpmPubKeyHashAlg";
      this.cmbBpmPubKeyHashAlg.Size = new System.Drawing.Size(109, 21);
      this.cmbBpmPubKeyHashAlg.TabIndex = 3;
      this.cmbBpmPubKeyHashAlg.SelectedIndexChanged += new System.EventHandler(this.cmbBpmPubKeyHashAlg_SelectedIndexChanged);
      // 
      // lblUsage
      // 
      this.lblUsage.AutoSize = true;
      this.lblUsage.Location = new System.Drawing.Point(3, 7);
      this.lblUsage.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
      this.lblUsage.Name = "lblUsage";
      this.lblUsage.Size = new System.Drawing.Size(38, 13);
      this.lblUsage.TabIndex = 0;
      this.lblUsage.Text = "Usage";
      // 
      // lblBpmPubKeyHashAlg
      // 
      this.lblBpmPubKeyHashAlg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.lblBpmPubKeyHashAlg.AutoSize = true;
      this.lblBpmPubKeyHashAlg.Location = new System.Drawing.Point(439, 7);
      this.lblBpmPubKeyHashAlg.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
      this.lblBpmPubKeyHashAlg.Name = "lblBpmPubKeyHashAlg";
      this.lblBpmPubKeyHashAlg.Size = new System.Drawing.Size(50, 13);
      this.lblBpmPubKeyHashAlg.TabIndex = 2;
      this.lblBpmPubKeyHashAlg.Text = "Hash Alg";
      this.lblBpmPubKeyHashAlg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // tbUsage
      // 
      this.tbUsage.Enabled = false;
      this.tbUsage.Location = new System.Drawing.Point(47, 4);
      this.tbUsage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
      this.tbUsage.Name = "tbUsage";
      this.tbUsage.ReadOnly = true;
      this.tbUsage.Size = new System.Drawing.Size(300, 20);
      this.tbUsage.TabIndex = 4;
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.AutoSize = true;
      this.tableLayoutPanel2.ColumnCount = 8;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel2.Controls.Add(this.ckBPM, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.ckFPM, 1, 0);
      this.tableLayoutPanel2.Controls.Add(this.ckACM, 2, 0);
      this.tableLayoutPanel2.Controls.Add(this.ckSDEV, 3, 0);
      this.tableLayoutPanel2.Controls.Add(this.ckBIT4, 4, 0);
      this.tableLayoutPanel2.Controls.Add(this.ckBIT5, 5, 0);
      this.tableLayoutPanel2.Controls.Add(this.ckBIT6, 6, 0);
      this.tableLayoutPanel2.Controls.Add(this.ckBIT7, 7, 0);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 111);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 1;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.Size = new System.Drawing.Size(612, 23);
      this.tableLayoutPanel2.TabIndex = 1;
      // 
      // ckBPM
      // 
      this.ckBPM.Location = new System.Drawing.Point(3, 3);
      this.ckBPM.Name = "ckBPM";
      this.ckBPM.Size = new System.Drawing.Size(55, 17);
      this.ckBPM.TabIndex = 0;
      this.ckBPM.Text = "BPM";
      this.ckBPM.UseVisualStyleBackColor = true;
      this.ckBPM.CheckedChanged += new System.EventHandler(this.ckBPM_CheckedChanged);
      // 
      // ckFPM
      // 
      this.ckFPM.Location = new System.Drawing.Point(64, 3);
      this.ckFPM.Name = "ckFPM";
      this.ckFPM.Size = new System.Drawing.Size(55, 17);
      this.ckFPM.TabIndex = 1;
      this.ckFPM.Text = "FPM";
      this.ckFPM.UseVisualStyleBackColor = true;
      this.ckFPM.CheckedChanged += new System.EventHandler(this.ckFPM_CheckedChanged);
      // 
      // ckACM
      // 
      this.ckACM.Location = new System.Drawing.Point(125, 3);
      this.ckACM.Name = "ckACM";
      this.ckACM.Size = new System.Drawing.Size(55, 17);
      this.ckACM.TabIndex = 2;
      this.ckACM.Text = "ACM";
      this.ckACM.UseVisualStyleBackColor = true;
      this.ckACM.CheckedChanged += new System.EventHandler(this.ckACM_CheckedChanged);
      // 
      // ckSDEV
      // 
      this.ckSDEV.Location = new System.Drawing.Point(186, 3);
      this.ckSDEV.Name = "ckSDEV";
      this.ckSDEV.Size = new System.Drawing.Size(55, 17);
      this.ckSDEV.TabIndex = 3;
      this.ckSDEV.Text = "SDEV";
      this.ckSDEV.UseVisualStyleBackColor = true;
      this.ckSDEV.CheckedChanged += new System.EventHandler(this.ckSDEV_CheckedChanged);
      // 
      // ckBIT4
      // 
      this.ckBIT4.Location = new System.Drawing.Point(247, 3);
      this.ckBIT4.Name = "ckBIT4";
      this.ckBIT4.Size = new System.Drawing.Size(55, 17);
      this.ckBIT4.TabIndex = 4;
      this.ckBIT4.Text = "PFR";
      this.ckBIT4.UseVisualStyleBackColor = true;
      this.ckBIT4.CheckedChanged += new System.EventHandler(this.ckPFR_CheckedChanged);
      // 
      // ckBIT5
      // 
      this.ckBIT5.Location = new System.Drawing.Point(308, 3);
      this.ckBIT5.Name = "ckBIT5";
      this.ckBIT5.Size = new System.Drawing.Size(55, 17);
      this.ckBIT5.TabIndex = 5;
      this.ckBIT5.Text = "BIT 5";
      this.ckBIT5.UseVisualStyleBackColor = true;
      this.ckBIT5.CheckedChanged += new System.EventHandler(this.ckBIT5_CheckedChanged);
      // 
      // ckBIT6
      // 
      this.ckBIT6.Location = new System.Drawing.Point(369, 3);
      this.ckBIT6.Name = "ckBIT6";
      this.ckBIT6.Size = new System.Drawing.Size(55, 17);
      this.ckBIT6.TabIndex = 6;
      this.ckBIT6.Text = "BIT 6";
      this.ckBIT6.UseVisualStyleBackColor = true;
      this.ckBIT6.CheckedChanged += new System.EventHandler(this.ckBIT6_CheckedChanged);
      // 
      // ckBIT7
      // 
      this.ckBIT7.Location = new System.Drawing.Point(430, 3);
      this.ckBIT7.Name = "ckBIT7";
      this.ckBIT7.Size = new System.Drawing.Size(55, 17);
      this.ckBIT7.TabIndex = 7;
      this.ckBIT7.Text = "BIT 7";
      this.ckBIT7.UseVisualStyleBackColor = true;
      this.ckBIT7.CheckedChanged += new System.EventHandler(this.ckBIT7_CheckedChanged);
      // 
      // tblBPMKeyAuthorized
      // 
      this.tblBPMKeyAuthorized.AutoSize = true;
      this.tblBPMKeyAuthorized.ColumnCount = 6;
      this.tblBPMKeyAuthorized.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblBPMKeyAuthorized.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblBPMKeyAuthorized.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblBPMKeyAuthorized.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblBPMKeyAuthorized.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblBPMKeyAuthorized.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblBPMKeyAuthorized.Controls.Add(this.bffBpmPubKey, 0, 1);
      this.tblBPMKeyAuthorized.Controls.Add(this.lblNumKeys, 0, 0);
      this.tblBPMKeyAuthorized.Controls.Add(this.tbNumKeys, 1, 0);
      this.tblBPMKeyAuthorized.Controls.Add(this.label1, 2, 0);
      this.tblBPMKeyAuthorized.Controls.Add(this.cmbKeyNum, 3, 0);
      this.tblBPMKeyAuthorized.Controls.Add(this.btnAddKey, 4, 0);
      this.tblBPMKeyAuthorized.Controls.Add(this.btnDelKey, 5, 0);
      this.tblBPMKeyAuthorized.Dock = System.Windows.Forms.DockStyle.Top;
      this.tblBPMKeyAuthorized.Location = new System.Drawing.Point(3, 16);
      this.tblBPMKeyAuthorized.Name = "tblBPMKeyAuthorized";
      this.tblBPMKeyAuthorized.RowCount = 2;
      this.tblBPMKeyAuthorized.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBPMKeyAuthorized.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblBPMKeyAuthorized.Size = new System.Drawing.Size(612, 67);
      this.tblBPMKeyAuthorized.TabIndex = 0;
      // 
      // bffBpmPubKey
      // 
      this.bffBpmPubKey.bffFilename = "filename path";
      this.tblBPMKeyAuthorized.SetColumnSpan(this.bffBpmPubKey, 6);
      this.bffBpmPubKey.Dock = System.Windows.Forms.DockStyle.Top;
      this.bffBpmPubKey.FileFilters = "PEM Files(*.pem)|*.pem|BIN Files(*.bin)|*.bin|BAT Files(*.bat)|*.bat|DAT Files(*." +
    "dat)|*.dat|HASH Files(*.hash)|*.hash|SIG Files(*.sig)|*.sig|All Files (.*)|*.*";
      this.bffBpmPubKey.lblFName = "Filename";
      this.bffBpmPubKey.Location = new System.Drawing.Point(4, 33);
      this.bffBpmPubKey.Margin = new System.Windows.Forms.Padding(4);
      this.bffBpmPubKey.Name = "bffBpmPubKey";
      this.bffBpmPubKey.Size = new System.Drawing.Size(604, 30);
      this.bffBpmPubKey.TabIndex = 4;
      this.bffBpmPubKey.UseSaveFileDialog = false;
      this.bffBpmPubKey.FileChanged += new System.EventHandler(this.bffBpmPubKey_FileChanged);
      // 
      // lblNumKeys
      // 
      this.lblNumKeys.AutoSize = true;
      this.lblNumKeys.Location = new System.Drawing.Point(3, 7);
      this.lblNumKeys.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
      this.lblNumKeys.Name = "lblNumKeys";
      this.lblNumKeys.Size = new System.Drawing.Size(55, 13);
      this.lblNumKeys.TabIndex = 5;
      this.lblNumKeys.Text = "Num Keys";
      // 
      // tbNumKeys
      // 
      this.tbNumKeys.Enabled = false;
      this.tbNumKeys.Location = new System.Drawing.Point(64, 4);
      this.tbNumKeys.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
      this.tbNumKeys.Name = "tbNumKeys";
      this.tbNumKeys.ReadOnly = true;
      this.tbNumKeys.Size = new System.Drawing.Size(30, 20);
      this.tbNumKeys.TabIndex = 6;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(100, 7);
      this.label1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(85, 13);
      this.label1.TabIndex = 7;
      this.label1.Text = "Display/Edit Key";
      // 
      // cmbKeyNum
      // 
      this.cmbKeyNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbKeyNum.FormattingEnabled = true;
      this.cmbKeyNum.Location = new System.Drawing.Point(191, 4);
      this.cmbKeyNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
      this.cmbKeyNum.Name = "cmbKeyNum";
      this.cmbKeyNum.Size = new System.Drawing.Size(65, 21);
      this.cmbKeyNum.TabIndex = 8;
      this.cmbKeyNum.SelectedIndexChanged += new System.EventHandler(this.cmbKeyNum_SelectedIndexChanged);
      // 
      // btnAddKey
      // 
      this.btnAddKey.Location = new System.Drawing.Point(262, 3);
      this.btnAddKey.Name = "btnAddKey";
      this.btnAddKey.Size = new System.Drawing.Size(75, 23);
      this.btnAddKey.TabIndex = 9;
      this.btnAddKey.Text = "Add";
      this.btnAddKey.UseVisualStyleBackColor = true;
      this.btnAddKey.Click += new System.EventHandler(this.btnAddKey_Click);
      // 
      // btnDelKey
      // 
      this.btnDelKey.Location = new System.Drawing.Point(343, 3);
      this.btnDelKey.Name = "btnDelKey";
      this.btnDelKey.Size = new System.Drawing.Size(75, 23);
      this.btnDelKey.TabIndex = 10;
      this.btnDelKey.Text = "Delete";
      this.btnDelKey.UseVisualStyleBackColor = true;
      this.btnDelKey.Click += new System.EventHandler(this.btnDelKey_Click);
      // 
      // gpKMSignature
      // 
      this.tblKMScreen.SetColumnSpan(this.gpKMSignature, 5);
      this.gpKMSignature.Controls.Add(this.tblKMSignature);
      this.gpKMSignature.Location = new System.Drawing.Point(3, 194);
      this.gpKMSignature.Name = "gpKMSignature";
      this.tblKMScreen.SetRowSpan(this.gpKMSignature, 2);
      this.gpKMSignature.Size = new System.Drawing.Size(618, 355);
      this.gpKMSignature.TabIndex = 5;
      this.gpKMSignature.TabStop = false;
      this.gpKMSignature.Text = "KM Signature";
      // 
      // tblKMSignature
      // 
      this.tblKMSignature.ColumnCount = 2;
      this.tblKMSignature.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblKMSignature.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblKMSignature.Controls.Add(this.gpKMPublicKey, 0, 1);
      this.tblKMSignature.Controls.Add(this.gpKMPrivateKey, 0, 2);
      this.tblKMSignature.Controls.Add(this.gpExternalSigning, 0, 3);
      this.tblKMSignature.Controls.Add(this.tableLayoutPanel1, 0, 0);
      this.tblKMSignature.Controls.Add(this.btnGenerateKM, 1, 4);
      this.tblKMSignature.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblKMSignature.Location = new System.Drawing.Point(3, 16);
      this.tblKMSignature.Name = "tblKMSignature";
      this.tblKMSignature.RowCount = 6;
      this.tblKMSignature.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblKMSignature.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblKMSignature.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblKMSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tblKMSignature.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblKMSignature.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblKMSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tblKMSignature.Size = new System.Drawing.Size(612, 336);
      this.tblKMSignature.TabIndex = 0;
      // 
      // gpKMPublicKey
      // 
      this.tblKMSignature.SetColumnSpan(this.gpKMPublicKey, 2);
      this.gpKMPublicKey.Controls.Add(this.bffKMPublicKey);
      this.gpKMPublicKey.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpKMPublicKey.Location = new System.Drawing.Point(3, 59);
      this.gpKMPublicKey.MinimumSize = new System.Drawing.Size(0, 48);
      this.gpKMPublicKey.Name = "gpKMPublicKey";
      this.gpKMPublicKey.Size = new System.Drawing.Size(606, 48);
      this.gpKMPublicKey.TabIndex = 6;
      this.gpKMPublicKey.TabStop = false;
      this.gpKMPublicKey.Text = "KM Public Key";
      // 
      // bffKMPublicKey
      // 
      this.bffKMPublicKey.bffFilename = "filename path";
      this.bffKMPublicKey.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bffKMPublicKey.FileFilters = "PEM Files(*.pem)|*.pem|All Files (.*)|*.*";
      this.bffKMPublicKey.lblFName = "Filename";
      this.bffKMPublicKey.Location = new System.Drawing.Point(3, 16);
      this.bffKMPublicKey.Margin = new System.Windows.Forms.Padding(4);
      this.bffKMPublicKey.Name = "bffKMPublicKey";
      this.bffKMPublicKey.Size = new System.Drawing.Size(600, 29);
      this.bffKMPublicKey.TabIndex = 0;
      this.bffKMPublicKey.UseSaveFileDialog = false;
      this.bffKMPublicKey.FileChanged += new System.EventHandler(this.bffKMPublicKey_FileChanged);
      // 
      // gpKMPrivateKey
      // 
      this.tblKMSignature.SetColumnSpan(this.gpKMPrivateKey, 2);
      this.gpKMPrivateKey.Controls.Add(this.bffKMPrivateKey);
      this.gpKMPrivateKey.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpKMPrivateKey.Location = new System.Drawing.Point(3, 113);
      this.gpKMPrivateKey.MinimumSize = new System.Drawing.Size(0, 48);
      this.gpKMPrivateKey.Name = "gpKMPrivateKey";
      this.gpKMPrivateKey.Size = new System.Drawing.Size(606, 48);
      this.gpKMPrivateKey.TabIndex = 7;
      this.gpKMPrivateKey.TabStop = false;
      this.gpKMPrivateKey.Text = "KM Private Key";
      // 
      // bffKMPrivateKey
      // 
      this.bffKMPrivateKey.bffFilename = "filename path";
      this.bffKMPrivateKey.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bffKMPrivateKey.FileFilters = "PEM Files(*.pem)|*.pem|All Files (.*)|*.*";
      this.bffKMPrivateKey.lblFName = "Filename";
      this.bffKMPrivateKey.Location = new System.Drawing.Point(3, 16);
      this.bffKMPrivateKey.Margin = new System.Windows.Forms.Padding(4);
      this.bffKMPrivateKey.Name = "bffKMPrivateKey";
      this.bffKMPrivateKey.Size = new System.Drawing.Size(600, 29);
      this.bffKMPrivateKey.TabIndex = 0;
      this.bffKMPrivateKey.UseSaveFileDialog = false;
      this.bffKMPrivateKey.FileChanged += new System.EventHandler(this.bffKMPrivateKey_FileChanged);
      // 
      // gpExternalSigning
      // 
      this.gpExternalSigning.Controls.Add(this.tblExternalSigning);
      this.gpExternalSigning.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpExternalSigning.Location = new System.Drawing.Point(3, 167);
      this.gpExternalSigning.Name = "gpExternalSigning";
      this.tblKMSignature.SetRowSpan(this.gpExternalSigning, 3);
      this.gpExternalSigning.Size = new System.Drawing.Size(500, 166);
      this.gpExternalSigning.TabIndex = 8;
      this.gpExternalSigning.TabStop = false;
      this.gpExternalSigning.Text = "External Signing";
      // 
      // tblExternalSigning
      // 
      this.tblExternalSigning.ColumnCount = 2;
      this.tblExternalSigning.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblExternalSigning.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblExternalSigning.Controls.Add(this.lblKmDataContext, 0, 3);
      this.tblExternalSigning.Controls.Add(this.bffBatchFile, 0, 0);
      this.tblExternalSigning.Controls.Add(this.bffDataFile, 0, 1);
      this.tblExternalSigning.Controls.Add(this.bffSignatureFile, 0, 2);
      this.tblExternalSigning.Controls.Add(this.cmbKmDataContext, 1, 3);
      this.tblExternalSigning.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblExternalSigning.Location = new System.Drawing.Point(3, 16);
      this.tblExternalSigning.Name = "tblExternalSigning";
      this.tblExternalSigning.RowCount = 4;
      this.tblExternalSigning.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblExternalSigning.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblExternalSigning.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblExternalSigning.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tblExternalSigning.Size = new System.Drawing.Size(494, 147);
      this.tblExternalSigning.TabIndex = 0;
      // 
      // lblKmDataContext
      // 
      this.lblKmDataContext.AutoSize = true;
      this.lblKmDataContext.Location = new System.Drawing.Point(7, 119);
      this.lblKmDataContext.Margin = new System.Windows.Forms.Padding(7, 8, 3, 0);
      this.lblKmDataContext.Name = "lblKmDataContext";
      this.lblKmDataContext.Size = new System.Drawing.Size(88, 13);
      this.lblKmDataContext.TabIndex = 3;
      this.lblKmDataContext.Text = "Data File Context";
      // 
      // bffBatchFile
      // 
      this.bffBatchFile.bffFilename = "filename path";
      this.tblExternalSigning.SetColumnSpan(this.bffBatchFile, 2);
      this.bffBatchFile.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bffBatchFile.FileFilters = "BAT Files(*.bat)|*.bat|All Files (.*)|*.*";
      this.bffBatchFile.lblFName = "Batch File";
      this.bffBatchFile.Location = new System.Drawing.Point(4, 4);
      this.bffBatchFile.Margin = new System.Windows.Forms.Padding(4);
      this.bffBatchFile.MinimumSize = new System.Drawing.Size(0, 29);
      this.bffBatchFile.Name = "bffBatchFile";
      this.bffBatchFile.Size = new System.Drawing.Size(486, 29);
      this.bffBatchFile.TabIndex = 0;
      this.bffBatchFile.UseSaveFileDialog = false;
      this.bffBatchFile.FileChanged += new System.EventHandler(this.bffBatchFile_FileChanged);
      // 
      // bffDataFile
      // 
      this.bffDataFile.bffFilename = "filename path";
      this.tblExternalSigning.SetColumnSpan(this.bffDataFile, 2);
      this.bffDataFile.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bffDataFile.FileFilters = "DAT Files(*.dat)|*.dat|BIN Files(*.bin)|*.bin|All Files (.*)|*.*";
      this.bffDataFile.lblFName = "Data File";
      this.bffDataFile.Location = new System.Drawing.Point(4, 41);
      this.bffDataFile.Margin = new System.Windows.Forms.Padding(4);
      this.bffDataFile.MinimumSize = new System.Drawing.Size(0, 29);
      this.bffDataFile.Name = "bffDataFile";
      this.bffDataFile.Size = new System.Drawing.Size(486, 29);
      this.bffDataFile.TabIndex = 1;
      this.bffDataFile.UseSaveFileDialog = true;
      this.bffDataFile.FileChanged += new System.EventHandler(this.bffDataFile_FileChanged);
      // 
      // bffSignatureFile
      // 
      this.bffSignatureFile.bffFilename = "filename path";
      this.tblExternalSigning.SetColumnSpan(this.bffSignatureFile, 2);
      this.bffSignatureFile.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bffSignatureFile.FileFilters = "SIG Files(*.sig)|*.sig|BIN Files(*.bin)|*.bin|All Files (.*)|*.*";
      this.bffSignatureFile.lblFName = "Signature File";
      this.bffSignatureFile.Location = new System.Drawing.Point(4, 78);
      this.bffSignatureFile.Margin = new System.Windows.Forms.Padding(4);
      this.bffSignatureFile.MinimumSize = new System.Drawing.Size(0, 29);
      this.bffSignatureFile.Name = "bffSignatureFile";
      this.bffSignatureFile.Size = new System.Drawing.Size(486, 29);
      this.bffSignatureFile.TabIndex = 2;
      this.bffSignatureFile.UseSaveFileDialog = true;
      this.bffSignatureFile.FileChanged += new System.EventHandler(this.bffSignatureFile_FileChanged);
      // 
      // cmbKmDataContext
      // 
      this.cmbKmDataContext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbKmDataContext.FormattingEnabled = true;
      this.cmbKmDataContext.Location = new System.Drawing.Point(101, 116);
      this.cmbKmDataContext.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
      this.cmbKmDataContext.Name = "cmbKmDataContext";
      this.cmbKmDataContext.Size = new System.Drawing.Size(121, 21);
      this.cmbKmDataContext.TabIndex = 5;
      this.cmbKmDataContext.SelectedIndexChanged += new System.EventHandler(this.cmbKmDataContext_SelectedIndexChanged);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 6;
      this.tblKMSignature.SetColumnSpan(this.tableLayoutPanel1, 2);
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.gpKMSignatureKeySize, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.gpKMSignatureScheme, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.gpKMSignatureKeyType, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.gpKMSignatureHashAlg, 4, 0);
      this.tableLayoutPanel1.Controls.Add(this.gpKMSignatureSource, 0, 0);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
      this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(0, 50);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(606, 50);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // gpKMSignatureKeySize
      // 
      this.gpKMSignatureKeySize.Controls.Add(this.cmbKMSignatureKeySize);
      this.gpKMSignatureKeySize.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpKMSignatureKeySize.Location = new System.Drawing.Point(363, 3);
      this.gpKMSignatureKeySize.Name = "gpKMSignatureKeySize";
      this.gpKMSignatureKeySize.Size = new System.Drawing.Size(114, 44);
      this.gpKMSignatureKeySize.TabIndex = 4;
      this.gpKMSignatureKeySize.TabStop = false;
      this.gpKMSignatureKeySize.Text = "Key Size";
      // 
      // cmbKMSignatureKeySize
      // 
      this.cmbKMSignatureKeySize.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cmbKMSignatureKeySize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbKMSignatureKeySize.FormattingEnabled = true;
      this.cmbKMSignatureKeySize.Location = new System.Drawing.Point(3, 16);
      this.cmbKMSignatureKeySize.Name = "cmbKMSignatureKeySize";
      this.cmbKMSignatureKeySize.Size = new System.Drawing.Size(108, 21);
      this.cmbKMSignatureKeySize.TabIndex = 5;
      this.cmbKMSignatureKeySize.SelectedIndexChanged += new System.EventHandler(this.cmbKMSignatureKeySize_SelectedIndexChanged);
      // 
      // gpKMSignatureScheme
      // 
      this.gpKMSignatureScheme.Controls.Add(this.cmbKMSignatureScheme);
      this.gpKMSignatureScheme.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpKMSignatureScheme.Location = new System.Drawing.Point(243, 3);
      this.gpKMSignatureScheme.Name = "gpKMSignatureScheme";
      this.gpKMSignatureScheme.Size = new System.Drawing.Size(114, 44);
      this.gpKMSignatureScheme.TabIndex = 3;
      this.gpKMSignatureScheme.TabStop = false;
      this.gpKMSignatureScheme.Text = "Scheme";
      // 
      // cmbKMSignatureScheme
      // 
      this.cmbKMSignatureScheme.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cmbKMSignatureScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbKMSignatureScheme.FormattingEnabled = true;
      this.cmbKMSignatureScheme.Location = new System.Drawing.Point(3, 16);
      this.cmbKMSignatureScheme.Name = "cmbKMSignatureScheme";
      this.cmbKMSignatureScheme.Size = new System.Drawing.Size(108, 21);
      this.cmbKMSignatureScheme.TabIndex = 4;
      this.cmbKMSignatureScheme.SelectedIndexChanged += new System.EventHandler(this.cmbKMSignatureScheme_SelectedIndexChanged);
      // 
      // gpKMSignatureKeyType
      // 
      this.gpKMSignatureKeyType.Controls.Add(this.cmbKMSignatureKeyType);
      this.gpKMSignatureKeyType.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpKMSignatureKeyType.Location = new System.Drawing.Point(123, 3);
      this.gpKMSignatureKeyType.Name = "gpKMSignatureKeyType";
      this.gpKMSignatureKeyType.Size = new System.Drawing.Size(114, 44);
      this.gpKMSignatureKeyType.TabIndex = 2;
      this.gpKMSignatureKeyType.TabStop = false;
      this.gpKMSignatureKeyType.Text = "Key Type";
      // 
      // cmbKMSignatureKeyType
      // 
      this.cmbKMSignatureKeyType.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cmbKMSignatureKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbKMSignatureKeyType.FormattingEnabled = true;
      this.cmbKMSignatureKeyType.Location = new System.Drawing.Point(3, 16);
      this.cmbKMSignatureKeyType.Name = "cmbKMSignatureKeyType";
      this.cmbKMSignatureKeyType.Size = new System.Drawing.Size(108, 21);
      this.cmbKMSignatureKeyType.TabIndex = 3;
      this.cmbKMSignatureKeyType.SelectedIndexChanged += new System.EventHandler(this.cmbKMSignatureKeyType_SelectedIndexChanged);
      // 
      // gpKMSignatureHashAlg
      // 
      this.gpKMSignatureHashAlg.Controls.Add(this.cmbKMSignatureHashAlg);
      this.gpKMSignatureHashAlg.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpKMSignatureHashAlg.Location = new System.Drawing.Point(483, 3);
      this.gpKMSignatureHashAlg.Name = "gpKMSignatureHashAlg";
      this.gpKMSignatureHashAlg.Size = new System.Drawing.Size(114, 44);
      this.gpKMSignatureHashAlg.TabIndex = 1;
      this.gpKMSignatureHashAlg.TabStop = false;
      this.gpKMSignatureHashAlg.Text = "Hash Alg";
      // 
      // cmbKMSignatureHashAlg
      // 
      this.cmbKMSignatureHashAlg.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cmbKMSignatureHashAlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbKMSignatureHashAlg.FormattingEnabled = true;
      this.cmbKMSignatureHashAlg.Location = new System.Drawing.Point(3, 16);
      this.cmbKMSignatureHashAlg.Name = "cmbKMSignatureHashAlg";
      this.cmbKMSignatureHashAlg.Size = new System.Drawing.Size(108, 21);
      this.cmbKMSignatureHashAlg.TabIndex = 2;
      this.cmbKMSignatureHashAlg.SelectedIndexChanged += new System.EventHandler(this.cmbKMSignatureHashAlg_SelectedIndexChanged);
      // 
      // gpKMSignatureSource
      // 
      this.gpKMSignatureSource.Controls.Add(this.cmbKMSignatureSource);
      this.gpKMSignatureSource.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpKMSignatureSource.Location = new System.Drawing.Point(3, 3);
      this.gpKMSignatureSource.Name = "gpKMSignatureSource";
      this.gpKMSignatureSource.Size = new System.Drawing.Size(114, 44);
      this.gpKMSignatureSource.TabIndex = 0;
      this.gpKMSignatureSource.TabStop = false;
      this.gpKMSignatureSource.Text = "Source";
      // 
      // cmbKMSignatureSource
      // 
      this.cmbKMSignatureSource.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cmbKMSignatureSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbKMSignatureSource.FormattingEnabled = true;
      this.cmbKMSignatureSource.Location = new System.Drawing.Point(3, 16);
      this.cmbKMSignatureSource.Name = "cmbKMSignatureSource";
      this.cmbKMSignatureSource.Size = new System.Drawing.Size(108, 21);
      this.cmbKMSignatureSource.TabIndex = 1;
      this.cmbKMSignatureSource.SelectedIndexChanged += new System.EventHandler(this.cmbKMSignatureSource_SelectedIndexChanged);
      // 
      // btnGenerateKM
      // 
      this.btnGenerateKM.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnGenerateKM.Location = new System.Drawing.Point(509, 177);
      this.btnGenerateKM.MinimumSize = new System.Drawing.Size(100, 60);
      this.btnGenerateKM.Name = "btnGenerateKM";
      this.btnGenerateKM.Size = new System.Drawing.Size(100, 60);
      this.btnGenerateKM.TabIndex = 9;
      this.btnGenerateKM.Text = "Generate\r\nKM";
      this.btnGenerateKM.UseVisualStyleBackColor = true;
      this.btnGenerateKM.Click += new System.EventHandler(this.btnGenerateKM_Click);
      // 
      // gpKMPubKeyHashAlg
      // 
      this.gpKMPubKeyHashAlg.Controls.Add(this.tblKMPubKeyHashAlg);
      this.gpKMPubKeyHashAlg.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gpKMPubKeyHashAlg.Location = new System.Drawing.Point(363, 3);
      this.gpKMPubKeyHashAlg.Name = "gpKMPubKeyHashAlg";
      this.gpKMPubKeyHashAlg.Size = new System.Drawing.Size(194, 42);
      this.gpKMPubKeyHashAlg.TabIndex = 3;
      this.gpKMPubKeyHashAlg.TabStop = false;
      this.gpKMPubKeyHashAlg.Text = "KM Pub Key Hash Alg";
      // 
      // tblKMPubKeyHashAlg
      // 
      this.tblKMPubKeyHashAlg.ColumnCount = 2;
      this.tblKMPubKeyHashAlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblKMPubKeyHashAlg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tblKMPubKeyHashAlg.Controls.Add(this.lblKMPubKeyHashAlg, 1, 0);
      this.tblKMPubKeyHashAlg.Controls.Add(this.cmbKMPubKeyHashAlg, 0, 0);
      this.tblKMPubKeyHashAlg.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tblKMPubKeyHashAlg.Location = new System.Drawing.Point(3, 16);
      this.tblKMPubKeyHashAlg.Name = "tblKMPubKeyHashAlg";
      this.tblKMPubKeyHashAlg.RowCount = 1;
      this.tblKMPubKeyHashAlg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tblKMPubKeyHashAlg.Size = new System.Drawing.Size(188, 23);
      this.tblKMPubKeyHashAlg.TabIndex = 0;
      // 
      // lblKMPubKeyHashAlg
      // 
      this.lblKMPubKeyHashAlg.AutoSize = true;
      this.lblKMPubKeyHashAlg.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblKMPubKeyHashAlg.Location = new System.Drawing.Point(148, 0);
      this.lblKMPubKeyHashAlg.Name = "lblKMPubKeyHashAlg";
      this.lblKMPubKeyHashAlg.Size = new System.Drawing.Size(37, 23);
      this.lblKMPubKeyHashAlg.TabIndex = 1;
      this.lblKMPubKeyHashAlg.Text = "(FPFs)";
      this.lblKMPubKeyHashAlg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cmbKMPubKeyHashAlg
      // 
      this.cmbKMPubKeyHashAlg.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cmbKMPubKeyHashAlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbKMPubKeyHashAlg.FormattingEnabled = true;
      this.cmbKMPubKeyHashAlg.Location = new System.Drawing.Point(0, 0);
      this.cmbKMPubKeyHashAlg.Margin = new System.Windows.Forms.Padding(0);
      this.cmbKMPubKeyHashAlg.Name = "cmbKMPubKeyHashAlg";
      this.cmbKMPubKeyHashAlg.Size = new System.Drawing.Size(145, 21);
      this.cmbKMPubKeyHashAlg.TabIndex = 0;
      this.cmbKMPubKeyHashAlg.SelectedIndexChanged += new System.EventHandler(this.cmbKMPubKeyHashAlg_SelectedIndexChanged);
      // 
      // KMScreen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tblKMScreen);
      this.Name = "KMScreen";
      this.Size = new System.Drawing.Size(624, 661);
      this.tblKMScreen.ResumeLayout(false);
      this.tblKMScreen.PerformLayout();
      this.gpKMRevision.ResumeLayout(false);
      this.gpKMRevision.PerformLayout();
      this.tblKMRevision.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudKMRevision)).EndInit();
      this.gpKMSVN.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudKMSVN)).EndInit();
      this.gpKMID.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudKMID)).EndInit();
      this.gpBPMKeyAuthorized.ResumeLayout(false);
      this.gpBPMKeyAuthorized.PerformLayout();
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tblBPMKeyAuthorized.ResumeLayout(false);
      this.tblBPMKeyAuthorized.PerformLayout();
      this.gpKMSignature.ResumeLayout(false);
      this.tblKMSignature.ResumeLayout(false);
      this.gpKMPublicKey.ResumeLayout(false);
      this.gpKMPrivateKey.ResumeLayout(false);
      this.gpExternalSigning.ResumeLayout(false);
      this.tblExternalSigning.ResumeLayout(false);
      this.tblExternalSigning.PerformLayout();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.gpKMSignatureKeySize.ResumeLayout(false);
      this.gpKMSignatureScheme.ResumeLayout(false);
      this.gpKMSignatureKeyType.ResumeLayout(false);
      this.gpKMSignatureHashAlg.ResumeLayout(false);
      this.gpKMSignatureSource.ResumeLayout(false);
      this.gpKMPubKeyHashAlg.ResumeLayout(false);
      this.tblKMPubKeyHashAlg.ResumeLayout(false);
      this.tblKMPubKeyHashAlg.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tblKMScreen;
    private System.Windows.Forms.GroupBox gpKMRevision;
    private System.Windows.Forms.TableLayoutPanel tblKMRevision;
    private System.Windows.Forms.NumericUpDown nudKMRevision;
    private System.Windows.Forms.GroupBox gpKMSVN;
    private System.Windows.Forms.NumericUpDown nudKMSVN;
    private System.Windows.Forms.GroupBox gpKMID;
    private System.Windows.Forms.NumericUpDown nudKMID;
    private System.Windows.Forms.ComboBox cmbKMPubKeyHashAlg;
    private System.Windows.Forms.Label lblKMPubKeyHashAlg;
    private System.Windows.Forms.GroupBox gpKMSignature;
    private System.Windows.Forms.TableLayoutPanel tblKMSignature;
    private System.Windows.Forms.GroupBox gpKMSignatureSource;
    private System.Windows.Forms.ComboBox cmbKMSignatureSource;
    private System.Windows.Forms.GroupBox gpKMSignatureHashAlg;
    private System.Windows.Forms.ComboBox cmbKMSignatureHashAlg;
    private System.Windows.Forms.GroupBox gpKMSignatureKeyType;
    private System.Windows.Forms.ComboBox cmbKMSignatureKeyType;
    private System.Windows.Forms.GroupBox gpKMSignatureScheme;
    private System.Windows.Forms.ComboBox cmbKMSignatureScheme;
    private System.Windows.Forms.GroupBox gpKMSignatureKeySize;
    private System.Windows.Forms.ComboBox cmbKMSignatureKeySize;
    private System.Windows.Forms.GroupBox gpKMPrivateKey;
    private BrowseForFile bffKMPrivateKey;
    private System.Windows.Forms.GroupBox gpExternalSigning;
    private System.Windows.Forms.TableLayoutPanel tblExternalSigning;
    private BrowseForFile bffBatchFile;
    private BrowseForFile bffDataFile;
    private BrowseForFile bffSignatureFile;
    private System.Windows.Forms.GroupBox gpBPMKeyAuthorized;
    private System.Windows.Forms.TableLayoutPanel tblBPMKeyAuthorized;
    private System.Windows.Forms.Label lblBpmPubKeyHashAlg;
    private System.Windows.Forms.ComboBox cmbBpmPubKeyHashAlg;
    private BrowseForFile bffBpmPubKey;
    private System.Windows.Forms.GroupBox gpKMPublicKey;
    private BrowseForFile bffKMPublicKey;
    private System.Windows.Forms.Button btnGenerateKM;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.GroupBox gpKMPubKeyHashAlg;
    private System.Windows.Forms.TableLayoutPanel tblKMPubKeyHashAlg;
    private System.Windows.Forms.Label lblNumKeys;
    private System.Windows.Forms.TextBox tbNumKeys;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cmbKeyNum;
    private System.Windows.Forms.Button btnAddKey;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.CheckBox ckBPM;
    private System.Windows.Forms.CheckBox ckFPM;
    private System.Windows.Forms.CheckBox ckACM;
    private System.Windows.Forms.CheckBox ckSDEV;
    private System.Windows.Forms.CheckBox ckBIT4;
    private System.Windows.Forms.CheckBox ckBIT5;
    private System.Windows.Forms.CheckBox ckBIT6;
    private System.Windows.Forms.CheckBox ckBIT7;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.Label lblUsage;
    private System.Windows.Forms.Button btnDelKey;
    private System.Windows.Forms.TextBox tbUsage;
    private System.Windows.Forms.Label lblKmDataContext;
    private System.Windows.Forms.ComboBox cmbKmDataContext;
  }
}
