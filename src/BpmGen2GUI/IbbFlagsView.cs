/*
 * A fixed dialog edits the IBB flag bits of one BpmParams.IbbSetParams entry. The constructor
 * copies IbbSet.IbbFlags into a private uint, enables or disables controls by struct version, then
 * sets each checkbox from its bit; each checkbox's CheckedChanged handler sets or clears its bit
 * through UpdateIbbFlags. OK stores the edited value back into IbbSet, while Cancel closes without
 * touching it. Bits 1 to 9 each have a checkbox; bit 0 and bits above 9 have none and keep the
 * values they were loaded with.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace BpmGen2GUI
{
	public class IbbFlagsView : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox gbIbbFlags;
		private System.Windows.Forms.TableLayoutPanel tlpIBBSetsSub3;
		private System.Windows.Forms.CheckBox cbIbbTpmStartup;
		private System.Windows.Forms.Label lblIbbTpmStartup;
		private System.Windows.Forms.CheckBox cbIbbExtendIntoAuthorityPcr;
		private System.Windows.Forms.Label lblIbbExtendIntoAuthorityPcr;
		private System.Windows.Forms.CheckBox cbIbbLeaveTpmEnabled;
		private System.Windows.Forms.Label lblIbbLeaveTpmEnabled;
		private System.Windows.Forms.CheckBox cbIbbTopSwap;
		private System.Windows.Forms.Label lblIbbBit4;
		private System.Windows.Forms.CheckBox cbIbbBit5;
		private System.Windows.Forms.Label lblIbbBit5;
		private System.Windows.Forms.CheckBox cbIbbSpiralCse;
		private System.Windows.Forms.Label lblSpiralCse;
		private System.Windows.Forms.CheckBox cbSrtmAc;
		private System.Windows.Forms.Label lblSrtmAc;
		private System.Windows.Forms.CheckBox cbForceCnb;
		private System.Windows.Forms.Label lblForceCnb;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private uint ibbFlags;

		/// <summary>
		/// Each mask selects one bit, matching the bit number its checkbox handler passes to
		/// UpdateIbbFlags.
		/// </summary>
		private uint TpmStartupMask = 1U << 1;
		private uint ExtendPcrMask = 1U << 2;
		private uint LeaveTpmEnabledMask = 1U << 3;
		private uint TopSwapMask = 1U << 4;
		private uint IbbBit5Mask = 1U << 5;
		private uint SpiralCseMask = 1U << 6;
		private uint SrtmAcMask = 1U << 7;
		private uint ForceCnbMask = 1U << 8;
		private uint SvnOvrMask = 1U << 9;
		private System.Windows.Forms.CheckBox cbSvnOvr;
		private System.Windows.Forms.Label lblSvnOvr;
		private const string RtfDirectory = "BPMScreen1/IbbFlags";
		private BpmParams.IbbSetParams IbbSet;

		public IbbFlagsView(byte structver, BpmParams.IbbSetParams IbbSet)
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;

			this.IbbSet = IbbSet;
			ibbFlags = IbbSet.IbbFlags;

			// InitializeComponent wires the CheckedChanged handlers, so every Checked assignment
			// below also updates ibbFlags.
			InitializeComponent();

			// Checking the box here fires its handler and sets bit 1 in the copy, so the later
			// load from ibbFlags finds bit 1 set and the box stays checked and disabled.
			if (structver > 0)
			{
				cbIbbTpmStartup.Checked = true;
				cbIbbTpmStartup.Enabled = false;
				lblIbbTpmStartup.Enabled = false;
			}
			else
			{
				cbIbbTpmStartup.Enabled = true;
				lblIbbTpmStartup.Enabled = true;
			}

			if (structver >= 4)
			{
				cbForceCnb.Enabled = true;
				lblForceCnb.Enabled = true;
				cbIbbSpiralCse.Enabled = true;
				lblSpiralCse.Enabled = true;
				cbIbbBit5.Enabled = true;
				lblIbbBit5.Enabled = true;
				cbSrtmAc.Enabled = true;
				lblSrtmAc.Enabled = true;
				lblSvnOvr.Enabled = true;
				cbSvnOvr.Enabled = true;
			}
			else
			{
				// For struct versions below 4, bits 5 to 8 are cleared in the copy before the
				// checkboxes are loaded; bit 9 is not cleared, so a set bit 9 stays set while its
				// box is only disabled.
				ibbFlags &= ~(IbbBit5Mask | SpiralCseMask | SrtmAcMask | ForceCnbMask);
				cbForceCnb.Enabled = false;
				cbForceCnb.Checked = false;
				lblForceCnb.Enabled = false;
				cbIbbSpiralCse.Enabled = false;
				cbIbbSpiralCse.Checked = false;
				lblSpiralCse.Enabled = false;
				cbIbbBit5.Enabled = false;
				cbIbbBit5.Checked = false;
				lblIbbBit5.Enabled = false;
				cbSrtmAc.Enabled = false;
				cbSrtmAc.Checked = false;
				lblSrtmAc.Enabled = false;
				lblSvnOvr.Enabled = false;
				cbSvnOvr.Enabled = false;
			}

			// Context-sensitive help

			Utilities.SetContextSensitiveHelp(lblIbbTpmStartup, Path.Combine(RtfDirectory, "IbbTpmStartup.rtf"));
			// Each label, and the group box below, is linked to its own RTF help topic under
			// RtfDirectory.
			Utilities.SetContextSensitiveHelp(lblIbbExtendIntoAuthorityPcr, Path.Combine(RtfDirectory, "IbbExtendIntoAuthorityPcr.rtf"));
			Utilities.SetContextSensitiveHelp(lblIbbLeaveTpmEnabled, Path.Combine(RtfDirectory, "IbbLeaveTpmEnabled.rtf"));
			Utilities.SetContextSensitiveHelp(lblIbbBit4, Path.Combine(RtfDirectory, "IbbBit4.rtf"));
			Utilities.SetContextSensitiveHelp(lblIbbBit5, Path.Combine(RtfDirectory, "IbbBit5.rtf"));
			Utilities.SetContextSensitiveHelp(lblSrtmAc, Path.Combine(RtfDirectory, "SrtmAc.rtf"));
			Utilities.SetContextSensitiveHelp(lblForceCnb, Path.Combine(RtfDirectory, "ForceCnb.rtf"));
			Utilities.SetContextSensitiveHelp(lblSpiralCse, Path.Combine(RtfDirectory, "IbbForceSpiralCse.rtf"));
			Utilities.SetContextSensitiveHelp(lblSvnOvr, Path.Combine(RtfDirectory, "IbbSvnOvr.rtf"));

			Utilities.SetContextSensitiveHelp(gbIbbFlags, Path.Combine(RtfDirectory, "IbbFlags.rtf"));

			// Runs after the version checks, so the boxes show the adjusted flags; a box that
			// turns checked here raises its handler, which sets a bit that is already set and
			// leaves ibbFlags unchanged.
			cbIbbTpmStartup.Checked = (ibbFlags & TpmStartupMask) != 0 ? true : false;
			cbIbbExtendIntoAuthorityPcr.Checked = (ibbFlags & ExtendPcrMask) != 0 ? true : false;
			cbIbbLeaveTpmEnabled.Checked = (ibbFlags & LeaveTpmEnabledMask) != 0 ? true : false;
			cbIbbTopSwap.Checked = (ibbFlags & TopSwapMask) != 0 ? true : false;
			cbIbbBit5.Checked = (ibbFlags & IbbBit5Mask) != 0 ? true : false;
			cbIbbSpiralCse.Checked = (ibbFlags & SpiralCseMask) != 0 ? true : false;
			cbSrtmAc.Checked = (ibbFlags & SrtmAcMask) != 0 ? true : false;
			cbForceCnb.Checked = (ibbFlags & ForceCnbMask) != 0 ? true : false;
			cbSvnOvr.Checked = (ibbFlags & SvnOvrMask) != 0 ? true : false;
		}

		/// <summary>
		/// Sets or clears one bit of the edited copy; for example bit 3 with value true ORs in 8.
		/// The shift count is taken modulo 32 for a uint, so only 0 to 31 address distinct bits.
		/// </summary>
		public void UpdateIbbFlags(int bit, bool value)
		{
			if (value == true)
			{
				ibbFlags |= (((uint)1) << bit);
			}
			else
			{
				ibbFlags &= ~(((uint)1) << bit);
			}
		}

		private void cbIbbTpmStartup_CheckedChanged(object sender, EventArgs e)
		{
			UpdateIbbFlags(1, cbIbbTpmStartup.Checked);
		}

		private void cbIbbExtendIntoAuthorityPcr_CheckedChanged(object sender, EventArgs e)
		{
			UpdateIbbFlags(2, cbIbbExtendIntoAuthorityPcr.Checked);
		}

		private void cbIbbLeaveTpmEnabled_CheckedChanged(object sender, EventArgs e)
		{
			UpdateIbbFlags(3, cbIbbLeaveTpmEnabled.Checked);
		}

		private void cbIbbTopSwap_CheckedChanged(object sender, EventArgs e)
		{
			UpdateIbbFlags(4, cbIbbTopSwap.Checked);
		}

		private void cbIbbBit5_CheckedChanged(object sender, EventArgs e)
		{
			UpdateIbbFlags(5, cbIbbBit5.Checked);
		}

		private void cbIbbSpiralCse_CheckedChanged(object sender, EventArgs e)
		{
			UpdateIbbFlags(6, cbIbbSpiralCse.Checked);
		}

		private void cbSrtmAc_CheckedChanged(object sender, EventArgs e)
		{
			UpdateIbbFlags(7, cbSrtmAc.Checked);
		}

		private void cbForceCnb_CheckedChanged(object sender, EventArgs e)
		{
			UpdateIbbFlags(8, cbForceCnb.Checked);
		}

		/// <summary>
		/// Only here does the edited value reach IbbSet; closing by any other route leaves it as it
		/// was.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			IbbSet.IbbFlags = ibbFlags;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void cbSvnOvr_CheckedChanged(object sender, EventArgs e)
		{
			UpdateIbbFlags(9, cbSvnOvr.Checked);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the nine checkbox and label pairs in a three-row, six-column table in bit order
		/// from 1 to 9, and places OK and Cancel in a panel docked at the bottom.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbIbbFlags = new System.Windows.Forms.GroupBox();
			this.tlpIBBSetsSub3 = new System.Windows.Forms.TableLayoutPanel();
			this.cbIbbTpmStartup = new System.Windows.Forms.CheckBox();
			this.lblIbbTpmStartup = new System.Windows.Forms.Label();
			this.cbIbbExtendIntoAuthorityPcr = new System.Windows.Forms.CheckBox();
			this.lblIbbExtendIntoAuthorityPcr = new System.Windows.Forms.Label();
			this.cbIbbLeaveTpmEnabled = new System.Windows.Forms.CheckBox();
			this.lblIbbLeaveTpmEnabled = new System.Windows.Forms.Label();
			this.cbIbbTopSwap = new System.Windows.Forms.CheckBox();
			this.lblIbbBit4 = new System.Windows.Forms.Label();
			this.cbIbbBit5 = new System.Windows.Forms.CheckBox();
			this.lblIbbBit5 = new System.Windows.Forms.Label();
			this.cbIbbSpiralCse = new System.Windows.Forms.CheckBox();
			this.lblSpiralCse = new System.Windows.Forms.Label();
			this.cbSrtmAc = new System.Windows.Forms.CheckBox();
			this.lblSrtmAc = new System.Windows.Forms.Label();
			this.cbForceCnb = new System.Windows.Forms.CheckBox();
			this.lblForceCnb = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cbSvnOvr = new System.Windows.Forms.CheckBox();
			this.lblSvnOvr = new System.Windows.Forms.Label();
			this.gbIbbFlags.SuspendLayout();
			this.tlpIBBSetsSub3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbIbbFlags
			// 
			this.gbIbbFlags.AutoSize = true;
			this.gbIbbFlags.Controls.Add(this.tlpIBBSetsSub3);
			this.gbIbbFlags.Location = new System.Drawing.Point(12, 12);
			this.gbIbbFlags.Name = "gbIbbFlags";
			this.gbIbbFlags.Size = new System.Drawing.Size(525, 104);
			this.gbIbbFlags.TabIndex = 2;
			this.gbIbbFlags.TabStop = false;
			this.gbIbbFlags.Text = "Flags";
			// 
			// tlpIBBSetsSub3
			// 
			this.tlpIBBSetsSub3.AutoSize = true;
			this.tlpIBBSetsSub3.ColumnCount = 6;
			this.tlpIBBSetsSub3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpIBBSetsSub3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpIBBSetsSub3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpIBBSetsSub3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpIBBSetsSub3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpIBBSetsSub3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpIBBSetsSub3.Controls.Add(this.cbIbbTpmStartup, 0, 0);
			this.tlpIBBSetsSub3.Controls.Add(this.lblIbbTpmStartup, 1, 0);
			this.tlpIBBSetsSub3.Controls.Add(this.cbIbbExtendIntoAuthorityPcr, 2, 0);
			this.tlpIBBSetsSub3.Controls.Add(this.lblIbbExtendIntoAuthorityPcr, 3, 0);
			this.tlpIBBSetsSub3.Controls.Add(this.cbIbbLeaveTpmEnabled, 4, 0);
			this.tlpIBBSetsSub3.Controls.Add(this.lblIbbLeaveTpmEnabled, 5, 0);
			this.tlpIBBSetsSub3.Controls.Add(this.cbIbbTopSwap, 0, 1);
			this.tlpIBBSetsSub3.Controls.Add(this.lblIbbBit4, 1, 1);
			this.tlpIBBSetsSub3.Controls.Add(this.cbIbbBit5, 2, 1);
			this.tlpIBBSetsSub3.Controls.Add(this.lblIbbBit5, 3, 1);
			this.tlpIBBSetsSub3.Controls.Add(this.cbIbbSpiralCse, 4, 1);
			this.tlpIBBSetsSub3.Controls.Add(this.lblSpiralCse, 5, 1);
			this.tlpIBBSetsSub3.Controls.Add(this.cbSrtmAc, 0, 2);
			this.tlpIBBSetsSub3.Controls.Add(this.lblSrtmAc, 1, 2);
			this.tlpIBBSetsSub3.Controls.Add(this.cbForceCnb, 2, 2);
			this.tlpIBBSetsSub3.Controls.Add(this.lblForceCnb, 3, 2);
			this.tlpIBBSetsSub3.Controls.Add(this.cbSvnOvr, 4, 2);
			this.tlpIBBSetsSub3.Controls.Add(this.lblSvnOvr, 5, 2);
			this.tlpIBBSetsSub3.Location = new System.Drawing.Point(6, 19);
			this.tlpIBBSetsSub3.Name = "tlpIBBSetsSub3";
			this.tlpIBBSetsSub3.RowCount = 3;
			this.tlpIBBSetsSub3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpIBBSetsSub3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpIBBSetsSub3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpIBBSetsSub3.Size = new System.Drawing.Size(513, 66);
			this.tlpIBBSetsSub3.TabIndex = 2;
			// 
			// cbIbbTpmStartup
			// 
			this.cbIbbTpmStartup.AutoSize = true;
			this.cbIbbTpmStartup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbIbbTpmStartup.Location = new System.Drawing.Point(3, 3);
			this.cbIbbTpmStartup.Name = "cbIbbTpmStartup";
			this.cbIbbTpmStartup.Size = new System.Drawing.Size(15, 20);
			this.cbIbbTpmStartup.TabIndex = 6;
			this.cbIbbTpmStartup.UseVisualStyleBackColor = true;
			this.cbIbbTpmStartup.CheckedChanged += new System.EventHandler(this.cbIbbTpmStartup_CheckedChanged);
			// 
			// lblIbbTpmStartup
			// 
			this.lblIbbTpmStartup.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblIbbTpmStartup.AutoSize = true;
			this.lblIbbTpmStartup.Location = new System.Drawing.Point(24, 6);
			this.lblIbbTpmStartup.Name = "lblIbbTpmStartup";
			this.lblIbbTpmStartup.Size = new System.Drawing.Size(138, 13);
			this.lblIbbTpmStartup.TabIndex = 18;
			this.lblIbbTpmStartup.Text = "TPM Startup from Locality 3";
			// 
			// cbIbbExtendIntoAuthorityPcr
			// 
			this.cbIbbExtendIntoAuthorityPcr.AutoSize = true;
			this.cbIbbExtendIntoAuthorityPcr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbIbbExtendIntoAuthorityPcr.Location = new System.Drawing.Point(168, 3);
			this.cbIbbExtendIntoAuthorityPcr.Name = "cbIbbExtendIntoAuthorityPcr";
			this.cbIbbExtendIntoAuthorityPcr.Size = new System.Drawing.Size(15, 20);
			this.cbIbbExtendIntoAuthorityPcr.TabIndex = 7;
			this.cbIbbExtendIntoAuthorityPcr.UseVisualStyleBackColor = true;
			this.cbIbbExtendIntoAuthorityPcr.CheckedChanged += new System.EventHandler(this.cbIbbExtendIntoAuthorityPcr_CheckedChanged);
			// 
			// lblIbbExtendIntoAuthorityPcr
			// 
			this.lblIbbExtendIntoAuthorityPcr.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblIbbExtendIntoAuthorityPcr.AutoSize = true;
			this.lblIbbExtendIntoAuthorityPcr.Location = new System.Drawing.Point(189, 6);
			this.lblIbbExtendIntoAuthorityPcr.Name = "lblIbbExtendIntoAuthorityPcr";
			this.lblIbbExtendIntoAuthorityPcr.Size = new System.Drawing.Size(129, 13);
			this.lblIbbExtendIntoAuthorityPcr.TabIndex = 17;
			this.lblIbbExtendIntoAuthorityPcr.Text = "Extend into Authority PCR";
			// 
			// cbIbbLeaveTpmEnabled
			// 
			this.cbIbbLeaveTpmEnabled.AutoSize = true;
			this.cbIbbLeaveTpmEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbIbbLeaveTpmEnabled.Location = new System.Drawing.Point(324, 3);
			this.cbIbbLeaveTpmEnabled.MinimumSize = new System.Drawing.Size(0, 20);
			this.cbIbbLeaveTpmEnabled.Name = "cbIbbLeaveTpmEnabled";
			this.cbIbbLeaveTpmEnabled.Size = new System.Drawing.Size(15, 20);
			this.cbIbbLeaveTpmEnabled.TabIndex = 15;
			this.cbIbbLeaveTpmEnabled.UseVisualStyleBackColor = true;
			this.cbIbbLeaveTpmEnabled.CheckedChanged += new System.EventHandler(this.cbIbbLeaveTpmEnabled_CheckedChanged);
			// 
			// lblIbbLeaveTpmEnabled
			// 
			this.lblIbbLeaveTpmEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblIbbLeaveTpmEnabled.AutoSize = true;
			this.lblIbbLeaveTpmEnabled.Location = new System.Drawing.Point(345, 6);
			this.lblIbbLeaveTpmEnabled.Name = "lblIbbLeaveTpmEnabled";
			this.lblIbbLeaveTpmEnabled.Size = new System.Drawing.Size(156, 13);
			this.lblIbbLeaveTpmEnabled.TabIndex = 20;
			this.lblIbbLeaveTpmEnabled.Text = "Leave TPM enabled on BtG fail";
			// 
			// cbIbbTopSwap
			// 
			this.cbIbbTopSwap.AutoSize = true;
			this.cbIbbTopSwap.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbIbbTopSwap.Location = new System.Drawing.Point(3, 29);
			this.cbIbbTopSwap.Name = "cbIbbTopSwap";
			this.cbIbbTopSwap.Size = new System.Drawing.Size(15, 14);
			this.cbIbbTopSwap.TabIndex = 14;
			this.cbIbbTopSwap.UseVisualStyleBackColor = true;
			this.cbIbbTopSwap.CheckedChanged += new System.EventHandler(this.cbIbbTopSwap_CheckedChanged);
			// 
			// lblIbbBit4
			// 
			this.lblIbbBit4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblIbbBit4.AutoSize = true;
			this.lblIbbBit4.Location = new System.Drawing.Point(24, 29);
			this.lblIbbBit4.Name = "lblIbbBit4";
			this.lblIbbBit4.Size = new System.Drawing.Size(106, 13);
			this.lblIbbBit4.TabIndex = 19;
			this.lblIbbBit4.Text = "Top Swap supported";
			// 
			// cbIbbBit5
			// 
			this.cbIbbBit5.AutoSize = true;
			this.cbIbbBit5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbIbbBit5.Location = new System.Drawing.Point(168, 29);
			this.cbIbbBit5.Name = "cbIbbBit5";
			this.cbIbbBit5.Size = new System.Drawing.Size(15, 14);
			this.cbIbbBit5.TabIndex = 16;
			this.cbIbbBit5.UseVisualStyleBackColor = true;
			this.cbIbbBit5.CheckedChanged += new System.EventHandler(this.cbIbbBit5_CheckedChanged);
			// 
			// lblIbbBit5
			// 
			this.lblIbbBit5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblIbbBit5.AutoSize = true;
			this.lblIbbBit5.Location = new System.Drawing.Point(189, 29);
			this.lblIbbBit5.Name = "lblIbbBit5";
			this.lblIbbBit5.Size = new System.Drawing.Size(60, 13);
			this.lblIbbBit5.TabIndex = 21;
			this.lblIbbBit5.Text = "Force TME";
			// 
			// cbIbbSpiralCse
			// 
			this.cbIbbSpiralCse.AutoSize = true;
			this.cbIbbSpiralCse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbIbbSpiralCse.Location = new System.Drawing.Point(324, 29);
			this.cbIbbSpiralCse.Name = "cbIbbSpiralCse";
			this.cbIbbSpiralCse.Size = new System.Drawing.Size(15, 14);
			this.cbIbbSpiralCse.TabIndex = 22;
			this.cbIbbSpiralCse.UseVisualStyleBackColor = true;
			this.cbIbbSpiralCse.CheckedChanged += new System.EventHandler(this.cbIbbSpiralCse_CheckedChanged);
			// 
			// lblSpiralCse
			// 
			this.lblSpiralCse.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSpiralCse.AutoSize = true;
			this.lblSpiralCse.Location = new System.Drawing.Point(345, 29);
			this.lblSpiralCse.Name = "lblSpiralCse";
			this.lblSpiralCse.Size = new System.Drawing.Size(114, 13);
			this.lblSpiralCse.TabIndex = 23;
			this.lblSpiralCse.Text = "Force SPIRAL for CSE";
			// 
			// cbSrtmAc
			// 
			this.cbSrtmAc.AutoSize = true;
			this.cbSrtmAc.Location = new System.Drawing.Point(3, 49);
			this.cbSrtmAc.Name = "cbSrtmAc";
			this.cbSrtmAc.Size = new System.Drawing.Size(15, 14);
			this.cbSrtmAc.TabIndex = 24;
			this.cbSrtmAc.UseVisualStyleBackColor = true;
			this.cbSrtmAc.CheckedChanged += new System.EventHandler(this.cbSrtmAc_CheckedChanged);
			// 
			// lblSrtmAc
			// 
			this.lblSrtmAc.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSrtmAc.AutoSize = true;
			this.lblSrtmAc.Location = new System.Drawing.Point(24, 49);
			this.lblSrtmAc.Name = "lblSrtmAc";
			this.lblSrtmAc.Size = new System.Drawing.Size(91, 13);
			this.lblSrtmAc.TabIndex = 25;
			this.lblSrtmAc.Text = "SRTM Attestation";
			// 
			// cbForceCnb
			// 
			this.cbForceCnb.AutoSize = true;
			this.cbForceCnb.Location = new System.Drawing.Point(168, 49);
			this.cbForceCnb.Name = "cbForceCnb";
			this.cbForceCnb.Size = new System.Drawing.Size(15, 14);
			this.cbForceCnb.TabIndex = 26;
			this.cbForceCnb.UseVisualStyleBackColor = true;
			this.cbForceCnb.CheckedChanged += new System.EventHandler(this.cbForceCnb_CheckedChanged);
			// 
			// lblForceCnb
			// 
			this.lblForceCnb.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblForceCnb.AutoSize = true;
			this.lblForceCnb.Location = new System.Drawing.Point(189, 49);
			this.lblForceCnb.Name = "lblForceCnb";
			this.lblForceCnb.Size = new System.Drawing.Size(59, 13);
			this.lblForceCnb.TabIndex = 27;
			this.lblForceCnb.Text = "Force CNB";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.btnOk, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 138);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(601, 35);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnOk.Location = new System.Drawing.Point(218, 6);
			this.btnOk.Margin = new System.Windows.Forms.Padding(3, 3, 7, 3);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnCancel.Location = new System.Drawing.Point(307, 6);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cbSvnOvr
			// 
			this.cbSvnOvr.AutoSize = true;
			this.cbSvnOvr.Location = new System.Drawing.Point(324, 49);
			this.cbSvnOvr.Name = "cbSvnOvr";
			this.cbSvnOvr.Size = new System.Drawing.Size(15, 14);
			this.cbSvnOvr.TabIndex = 28;
			this.cbSvnOvr.UseVisualStyleBackColor = true;
			this.cbSvnOvr.CheckedChanged += new System.EventHandler(this.cbSvnOvr_CheckedChanged);
			// 
			// lblSvnOvr
			// 
			this.lblSvnOvr.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSvnOvr.AutoSize = true;
			this.lblSvnOvr.Location = new System.Drawing.Point(345, 49);
			this.lblSvnOvr.Name = "lblSvnOvr";
			this.lblSvnOvr.Size = new System.Drawing.Size(136, 13);
			this.lblSvnOvr.TabIndex = 29;
			this.lblSvnOvr.Text = "SVN Override Authorization";
			// 
			// IbbFlagsView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(601, 173);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.gbIbbFlags);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IbbFlagsView";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "IBB Flags";
			this.gbIbbFlags.ResumeLayout(false);
			this.gbIbbFlags.PerformLayout();
			this.tlpIBBSetsSub3.ResumeLayout(false);
			this.tlpIBBSetsSub3.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
