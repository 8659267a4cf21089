/*
 * Edits a KMConfigurationFile through a WinForms screen. DisplayFile copies a loaded file into the
 * controls, and each control's change handler writes its value back into the shared _file. The
 * signature combo boxes form a chain: key type rebuilds the scheme list, the scheme rebuilds the
 * key size list, and key type, scheme and key size each rebuild the hash list. Every rebuild keeps
 * the old choice if it is still offered. The loadingFile flag stops these rebuilds from picking
 * defaults while a file is being shown. Key entries are added, deleted and selected through
 * cmbKeyNum, with a usage byte kept in step with eight check boxes.
 */
namespace BpmGen2GUI
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;

  using GalnoRex.Common;

  public partial class KMScreen : BaseScreen
  {
    #region Private Members
    /// <summary>
    /// The configuration being edited. It is null while ResetControls runs in the constructor, so
    /// the handlers that test for null skip writing then. DisplayFile replaces it with the file
    /// passed in.
    /// </summary>
    private KMConfigurationFile _file = null;
    private const string RtfDirectory = "KMScreen";
    /// <summary>
    /// The usage byte of the displayed key entry. Each usage check box adds its bit when checked
    /// and subtracts it when unchecked, so the value only matches the boxes while every check is
    /// paired with its uncheck. For example, checking BPM then ACM gives 0x01 + 0x04 = 0x05.
    /// </summary>
    private Byte currentUsage = 0x00;
    /// <summary>
    /// True only inside DisplayFile. While set, UpdateControls keeps the existing key entries, the
    /// Update methods leave their lists unselected, and cmbKeyNum loads entry data even when the
    /// struct version is below 1.
    /// </summary>
    private Boolean loadingFile = false;
    private Boolean updateInProgress = false;
    /// <summary>
    /// UpdateControls returns at once while this is false. The constructor clears it around
    /// ResetControls.
    /// </summary>
    private Boolean updateControls = true;
    /// <summary>
    /// The choices for the external data file context. Index 0 is the fallback that DisplayFile
    /// uses when a file holds an empty or unknown context.
    /// </summary>
    private List<string> DataContexts = new List<string>() { KMConfigurationFile.KmBody, KMConfigurationFile.HashKmBody };
    /// <summary>
    /// Lock objects taken by the Delete and Add button handlers while they change the key list.
    /// </summary>
    private object delLock = new object();
    private object addLock = new object();
    #endregion
    #region Construction
    /// <summary>
    /// Builds the controls, attaches a help page to each group box, and fills the lists.
    /// ResetControls runs before _file exists, so that its selection changes are not written into a
    /// configuration. A fresh empty configuration is created afterwards.
    /// </summary>
    public KMScreen()
      : base("KM Screen")
    {
      InitializeComponent();
      this.SetLocalContextSensitiveHelp(this.gpKMRevision, "KMRevision.rtf");
      this.SetLocalContextSensitiveHelp(this.gpKMSVN, "KMSVN.rtf");
      this.SetLocalContextSensitiveHelp(this.gpKMID, "KMID.rtf");
      this.SetLocalContextSensitiveHelp(this.gpKMPubKeyHashAlg, "KMPubKeyHashAlg.rtf");
      this.SetLocalContextSensitiveHelp(this.gpBPMKeyAuthorized, "BPMKeyAuthorized.rtf");
      this.SetLocalContextSensitiveHelp(this.gpKMSignature, "KMSignature.rtf");
      this.SetLocalContextSensitiveHelp(this.gpKMPublicKey, "KMPublicKey.rtf");
      this.SetLocalContextSensitiveHelp(this.gpKMPrivateKey, "KMPrivateKey.rtf");
      this.SetLocalContextSensitiveHelp(this.gpExternalSigning, "ExternalSigning.rtf");
      this.updateControls = false;
      this.ResetControls();
      this._file = new KMConfigurationFile();
      this.updateControls = true;
    }
    #endregion

    #region Help Helpers
    private void SetLocalContextSensitiveHelp(Control mainControl, string file)
    {
      // The help path is relative, for example KMRevision.rtf becomes KMScreen\KMRevision.rtf
      // under the RtfDirectory folder.
      Utilities.SetContextSensitiveHelp(mainControl, System.IO.Path.Combine(RtfDirectory, file));
    }
    #endregion

    #region Helpers
    /// <summary>
    /// Fills every combo box with its full set of choices, clears the usage state, and disables key
    /// editing. It also attaches the owner-draw handlers. Calling it again would attach each
    /// DrawItem handler a second time.
    /// </summary>
    private void ResetControls()
    {
      cmbKMPubKeyHashAlg.DrawMode = DrawMode.OwnerDrawFixed;
      cmbKMPubKeyHashAlg.DrawItem += new DrawItemEventHandler(this.KMPubKeyHashAlg_DrawItem);
      cmbKMPubKeyHashAlg.Items.Clear();

      // The KM public key hash list starts with every supported algorithm. UpdateKMPubKeyHashAlg
      // later replaces it with a fixed set of five.
      foreach (HashAlgorithm hashAlg in HashAlgorithm.SupportedHashAlgorithms)
      {
        this.cmbKMPubKeyHashAlg.Items.Add(hashAlg);
      }

      cmbKmDataContext.Items.Clear();
      foreach (string dataContext in this.DataContexts)
      {
        this.cmbKmDataContext.Items.Add(dataContext);
      }

      // Resets the usage byte and its text together, so the two agree before any check box event
      // fires.
      this.currentUsage = 0x00;
      this.tbUsage.Text = "0x0000-0000-0000-0000";
      this.ckBPM.Checked = false;
      this.ckFPM.Checked = false;
      this.ckACM.Checked = false;
      this.ckSDEV.Checked = false;
      this.ckBIT4.Checked = false;
      this.ckBIT5.Checked = false;
      this.ckBIT6.Checked = false;
      this.ckBIT7.Checked = false;
      this.btnDelKey.Enabled = false;
      this.ckBPM.Enabled = false;
      this.ckFPM.Enabled = false;
      this.ckACM.Enabled = false;
      this.ckSDEV.Enabled = false;
      this.ckBIT4.Enabled = false;
      this.ckBIT5.Enabled = false;
      this.ckBIT6.Enabled = false;
      this.ckBIT7.Enabled = false;
      this.bffBpmPubKey.Enabled = false;
      this.cmbKeyNum.Items.Clear();
      this.tbNumKeys.Text = "0";

      this.cmbBpmPubKeyHashAlg.DrawMode = DrawMode.OwnerDrawFixed;
      cmbBpmPubKeyHashAlg.DrawItem += new DrawItemEventHandler(this.BpmPubKeyHashAlg_DrawItem);
      cmbBpmPubKeyHashAlg.Items.Clear();
      foreach (HashAlgorithm hashAlg in HashAlgorithm.SupportedHashAlgorithms)
      {
        // Items are matched by their display string, so an algorithm whose ToString differs from
        // these five names is left out.
        if (hashAlg.ToString() == "SHA-1" || hashAlg.ToString() == "SHA-256" || hashAlg.ToString() == "SHA-384" || hashAlg.ToString() == "SHA-512" || hashAlg.ToString() == "SM3")
        {
          this.cmbBpmPubKeyHashAlg.Items.Add(hashAlg);
        }
      }
      // Selects the second filtered entry. The selection handler runs now, but _file is still
      // null, so nothing is stored.
      this.cmbBpmPubKeyHashAlg.SelectedIndex = 1;

      cmbKMSignatureSource.Items.Clear();
      cmbKMSignatureSource.Items.Add(KmSignatureSource.Internal);
      cmbKMSignatureSource.Items.Add(KmSignatureSource.External);

      cmbKMSignatureHashAlg.DrawMode = DrawMode.OwnerDrawFixed;
      cmbKMSignatureHashAlg.DrawItem += new DrawItemEventHandler(this.KMHashAlg_DrawItem);
      cmbKMSignatureHashAlg.Items.Clear();
      foreach (HashAlgorithm hashAlg in HashAlgorithm.SupportedHashAlgorithms)
      {
        if (hashAlg.ToString() == "SHA-1" || hashAlg.ToString() == "SHA-256" || hashAlg.ToString() == "SHA-384" || hashAlg.ToString() == "SHA-512" || hashAlg.ToString() == "SM3")
        {
          this.cmbKMSignatureHashAlg.Items.Add(hashAlg);
        }
      }

      cmbKMSignatureKeyType.Items.Clear();
      cmbKMSignatureKeyType.Items.Add(KmSignatureKeyType.RSA);
      cmbKMSignatureKeyType.Items.Add(KmSignatureKeyType.ECC);

      cmbKMSignatureScheme.Items.Clear();
      cmbKMSignatureScheme.Items.Add(KmSignatureScheme.RSASSA);
      cmbKMSignatureScheme.Items.Add(KmSignatureScheme.ECDSA);

      cmbKMSignatureKeySize.DrawMode = DrawMode.OwnerDrawFixed;
      cmbKMSignatureKeySize.DrawItem += new DrawItemEventHandler(this.KMKeySize_DrawItem);
      cmbKMSignatureKeySize.Items.Clear();
      // Key sizes are stored as boxed Int32 values. Later code compares them with Equals(int) or
      // unboxes them with (Int32), not with a reference test.
      cmbKMSignatureKeySize.Items.Add(2048);
      cmbKMSignatureKeySize.Items.Add(3072);
      cmbKMSignatureKeySize.Items.Add(256);
      cmbKMSignatureKeySize.Items.Add(384);
    }

    /// <summary>
    /// Called by the Framework to draw each item in the combobox
    /// </summary>
    /// <param name="sender">sender in this context is the Combo Box, all standard parts are taken care of</param>
    /// <param name="e">
    /// Add a custom / unique item here if that item should be drawn in a unique way
    /// By default this will be called on every item in the combobox 
    /// </param>
    protected void KMPubKeyHashAlg_DrawItem(object sender, DrawItemEventArgs e)
    {
      // Each item is drawn by matching its display string to a DrawHelpers style. e.Index is -1
      // when there is no item to draw, and then only the background and focus rectangle are drawn.
      e.DrawBackground();

      if (e.Index >= 0 && sender is ComboBox)
      {
        if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-256"))
        {
          DrawHelpers.DrawBold(e, sender as ComboBox);
        }
        else if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-384"))
        {
          DrawHelpers.DrawNs(e, sender as ComboBox);
        }
        else if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-512"))
        {
          DrawHelpers.DrawNs(e, sender as ComboBox);
        }
        else if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-1"))
        {
          DrawHelpers.DrawNr(e, sender as ComboBox);
        }
        else
        {
          DrawHelpers.DrawNormal(e, sender as ComboBox);
        }
      }

      e.DrawFocusRectangle();
    }

    /// <summary>
    /// Called by the Framework to draw each item in the combobox
    /// </summary>
    /// <param name="sender">sender in this context is the Combo Box, all standard parts are taken care of</param>
    /// <param name="e">
    /// Add a custom / unique item here if that item should be drawn in a unique way
    /// By default this will be called on every item in the combobox 
    /// </param>
    protected void BpmPubKeyHashAlg_DrawItem(object sender, DrawItemEventArgs e)
    {
      // Same pattern as the KM public key list, but here SHA-1 gets the DrawNs style, while in
      // that list it gets DrawNr.
      e.DrawBackground();

      if (e.Index >= 0 && sender is ComboBox)
      {
        if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-256"))
        {
          DrawHelpers.DrawBold(e, sender as ComboBox);
        }
        else if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-512"))
        {
          DrawHelpers.DrawNs(e, sender as ComboBox);
        }
        else if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-1"))
        {
          DrawHelpers.DrawNs(e, sender as ComboBox);
        }
        else
        {
          DrawHelpers.DrawNormal(e, sender as ComboBox);
        }
      }

      e.DrawFocusRectangle();
    }

    /// <summary>
    /// Picks item styles from the current key type, scheme and key size. For RSA, or for ECDSA-256,
    /// SHA-256 is bold. For ECDSA-384, SHA-384 is bold. In all three cases SHA-512 uses DrawNs. For
    /// SM2, SM3 is bold. Nothing but the background is drawn until a key size is selected.
    /// </summary>
    protected void KMHashAlg_DrawItem(object sender, DrawItemEventArgs e)
    {
      e.DrawBackground();

      if (e.Index >= 0 && sender is ComboBox && cmbKMSignatureKeySize.SelectedItem != null)
      {
        // This is a reference comparison between the selected object and the static RSA instance.
        // It holds because the list is filled with those same static instances.
        if (cmbKMSignatureKeyType.SelectedItem == KmSignatureKeyType.RSA)
        {
          if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-256"))
          {
            DrawHelpers.DrawBold(e, sender as ComboBox);
          }
          else if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-512"))
          {
            DrawHelpers.DrawNs(e, sender as ComboBox);
          }
          else
          {
            DrawHelpers.DrawNormal(e, sender as ComboBox);
          }
        }
        else if (cmbKMSignatureScheme.SelectedItem.Equals(KmSignatureScheme.ECDSA) && cmbKMSignatureKeySize.SelectedItem.Equals(256))
        {
          if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-256"))
          {
            DrawHelpers.DrawBold(e, sender as ComboBox);
          }
          else if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-512"))
          {
            DrawHelpers.DrawNs(e, sender as ComboBox);
          }
          else
          {
            DrawHelpers.DrawNormal(e, sender as ComboBox);
          }
        }
        else if (cmbKMSignatureScheme.SelectedItem.Equals(KmSignatureScheme.ECDSA) && cmbKMSignatureKeySize.SelectedItem.Equals(384))
        {
          if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-384"))
          {
            DrawHelpers.DrawBold(e, sender as ComboBox);
          }
          else if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-512"))
          {
            DrawHelpers.DrawNs(e, sender as ComboBox);
          }
          else
          {
            DrawHelpers.DrawNormal(e, sender as ComboBox);
          }
        }
        else if (cmbKMSignatureScheme.SelectedItem.Equals(KmSignatureScheme.SM2))
        {
          if ((sender as ComboBox).Items[e.Index].ToString().Equals("SM3"))
          {
            DrawHelpers.DrawBold(e, sender as ComboBox);
          }
          else
          {
            DrawHelpers.DrawNormal(e, sender as ComboBox);
          }
        }
      }

      e.DrawFocusRectangle();
    }

    /// <summary>
    /// For RSA, 2048 is drawn bold. ECDSA draws every size normally. SM2 draws 384 with DrawNs. If
    /// none of these holds, only the background and focus rectangle are drawn.
    /// </summary>
    protected void KMKeySize_DrawItem(object sender, DrawItemEventArgs e)
    {
      e.DrawBackground();

      if (e.Index >= 0 && sender is ComboBox)
      {
        if (cmbKMSignatureKeyType.SelectedItem == KmSignatureKeyType.RSA)
        {
          if ((sender as ComboBox).Items[e.Index].Equals(2048))
          {
            DrawHelpers.DrawBold(e, sender as ComboBox);
          }
          else
          {
            DrawHelpers.DrawNormal(e, sender as ComboBox);
          }
        }
        else if (cmbKMSignatureScheme.SelectedItem == KmSignatureScheme.ECDSA)
        {
          DrawHelpers.DrawNormal(e, sender as ComboBox);
        }
        else if (cmbKMSignatureScheme.SelectedItem == KmSignatureScheme.SM2)
        {
          if ((sender as ComboBox).Items[e.Index].Equals(384))
          {
            DrawHelpers.DrawNs(e, sender as ComboBox);
          }
          else
          {
            DrawHelpers.DrawNormal(e, sender as ComboBox);
          }
        }
      }

      e.DrawFocusRectangle();
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Shows a loaded configuration. The ordering matters. The key list is built and entry 1 is
    /// selected first, which loads its filename, hash and usage boxes. Then the signature values
    /// are applied from source down to hash. Each assignment fires a handler that rebuilds the
    /// lists below it, and loadingFile stops those rebuilds from choosing defaults before the
    /// file's own value is applied.
    /// </summary>
    public override void DisplayFile(ConfigurationFile file)
    {
      this.loadingFile = true;
      // The cast uses as, so a file of another type gives null here, and the next line would then
      // fail.
      this._file = file as KMConfigurationFile;

      // Pushes the file's platform rules and struct version to the main screen. If that raises
      // StructVersionChangedEvent, UpdateControls runs while loadingFile is still true, so the
      // file's key entries are kept.
      MainScreen.Instance.SelectedPlatformRules = this._file.platformRules;
      MainScreen.Instance.SelectedStructVersion = this._file.structVersion;

      // NumericUpDown rejects values above its Maximum of 255 for revision and 15 for ID and SVN,
      // so a file holding larger values stops loading here.
      this.nudKMRevision.Value = this._file.kmRevision;
      this.nudKMID.Value = this._file.kmID;
      this.nudKMSVN.Value = this._file.kmSVN;
      this.cmbKMPubKeyHashAlg.SelectedItem = this._file.kmPubKeyHashAlg;

      this.cmbKeyNum.Items.Clear();
      // Entries are listed as 1-based labels, for example three entries give the items 1, 2 and 3.
      for (int k = 0; k < this._file.KeyEntries.Count; k++)
      {
        cmbKeyNum.Items.Add(k + 1);
      }

      if (cmbKeyNum.Items.Count > 0)
      {
        // Selecting index 0 fires cmbKeyNum_SelectedIndexChanged, which loads the first entry into
        // the key controls.
        cmbKeyNum.SelectedIndex = 0;
        this.EnableKeysEdit();
      }
      else
      {
        this.DisableKeysEdit();
      }

      this.cmbKMSignatureSource.SelectedItem = this._file.kmSigSource;
      this.cmbKMSignatureKeyType.SelectedItem = this._file.kmSigKeyType;
      this.cmbKMSignatureScheme.SelectedItem = this._file.kmSigScheme;
      this.cmbKMSignatureKeySize.SelectedItem = this._file.kmSigKeySize;
      this.cmbKMSignatureHashAlg.SelectedItem = this._file.kmSigHashAlg;
      this.bffKMPublicKey.bffFilename = this._file.kmSigPubKeyFilename;
      this.bffKMPrivateKey.bffFilename = this._file.kmSigPrivateKeyFilename;
      this.bffBatchFile.bffFilename = this._file.kmSigBatchFilename;
      this.bffDataFile.bffFilename = this._file.kmSigDataFilename;
      this.bffSignatureFile.bffFilename = this._file.kmSigSigFilename;
      // Keeps the stored context only if it exactly matches one of DataContexts. An unknown or
      // empty value falls back to index 0 and is written back, so the file always ends with a
      // value from the list.
      if (!string.IsNullOrEmpty(this._file.kmExternalDataContext))
      {
        bool foundIt = false;
        foreach (string ctx in DataContexts)
        {
          if (this._file.kmExternalDataContext.Equals(ctx))
          {
            this.cmbKmDataContext.SelectedItem = ctx;
            foundIt = true;
            break;
          }
        }

        if (!foundIt)
        {
          // Then this is invalid
          this.cmbKmDataContext.SelectedIndex = 0;
          _file.kmExternalDataContext = cmbKmDataContext.SelectedItem.ToString();
        }
      }
      else
      {
        this.cmbKmDataContext.SelectedIndex = 0;
        _file.kmExternalDataContext = cmbKmDataContext.SelectedItem.ToString();
      }

      // The count box shows the file's KeyCount property, not the number of combo items.
      this.tbNumKeys.Text = this._file.KeyCount.ToString();
      this.loadingFile = false;
    }

    public override void LoadScreen()
    {
      // Subscribes to the main screen's change events. UnloadScreen removes them again; removal
      // works with a new delegate because delegates compare equal by target and method.
      MainScreen.Instance.PlatformRulesChangedEvent += new MainScreen.PlatformRulesChangedHandler(Instance_PlatformRulesChangedEvent);
      MainScreen.Instance.StructVersionChangedEvent += new MainScreen.StructVersionChangedHandler(Instance_StructVersionChangedEvent);
    }

    public override void UnloadScreen()
    {
      MainScreen.Instance.PlatformRulesChangedEvent -= new MainScreen.PlatformRulesChangedHandler(Instance_PlatformRulesChangedEvent);
      MainScreen.Instance.StructVersionChangedEvent -= new MainScreen.StructVersionChangedHandler(Instance_StructVersionChangedEvent);
    }

    public override String GetHelpFile()
    {
      // Returns the relative path KMScreen\help.rtf.
      return System.IO.Path.Combine(RtfDirectory, "help.rtf");
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// This method will get called every time the platform rules change
    /// </summary>
    /// <param name="sender">sender is typically the Main Form of the GUI</param>
    /// <param name="platformRule">platformRule is the new selection</param>
    void Instance_PlatformRulesChangedEvent(object sender, PlatformRules platformRule)
    {
    }

    /// <summary>
    /// Stores the new struct version in the file before UpdateControls, because UpdateControls and
    /// EnableKeysEdit branch on _file.structVersion.
    /// </summary>
    void Instance_StructVersionChangedEvent(object sender, Byte structVersion)
    {
      this._file.structVersion = structVersion;

      UpdateControls();
    }

    private void nudKMRevision_ValueChanged(object sender, EventArgs e)
    {
      if (this._file != null)
      {
        // The cast to Byte cannot overflow because the control's Maximum is 255. The ID and SVN
        // handlers below are capped at 15.
        this._file.kmRevision = (Byte)nudKMRevision.Value;
      }
    }

    private void nudKMSVN_ValueChanged(object sender, EventArgs e)
    {
      if (this._file != null)
      {
        this._file.kmSVN = (Byte)nudKMSVN.Value;
      }
    }

    private void nudKMID_ValueChanged(object sender, EventArgs e)
    {
      if (this._file != null)
      {
        this._file.kmID = (Byte)nudKMID.Value;
      }
    }

    private void cmbKMPubKeyHashAlg_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this._file != null)
      {
        // A null selection happens while the list is being rebuilt and is ignored, so the file
        // keeps its last algorithm.
        if (this.cmbKMPubKeyHashAlg.SelectedItem != null)
        {
          this._file.kmPubKeyHashAlg = this.cmbKMPubKeyHashAlg.SelectedItem as HashAlgorithm;

          // The warning appears whenever SHA-1 becomes selected. That includes DisplayFile
          // applying a stored SHA-1 and UpdateKMPubKeyHashAlg restoring it after a rebuild.
          if (this.cmbKMPubKeyHashAlg.SelectedItem == HashAlgorithm.Sha1)
          {
            Utilities.DisplayWarningMessage(this, "SHA1 is not recommended and won’t be valid unless if the platform has a TPM1.2 device");
          }
        }
      }
    }

    private void cmbBpmPubKeyHashAlg_SelectedIndexChanged(object sender, EventArgs e)
    {

      if (this._file != null)
      {
        if (this.cmbBpmPubKeyHashAlg.SelectedItem == HashAlgorithm.Sha1)
        {
          Utilities.DisplayWarningMessage(this, "SHA1 is not recommended and won’t be valid unless if the platform has a TPM1.2 device");
        }

        // Stores the chosen hash on the key entry shown in cmbKeyNum. With no key entries, only
        // the warning applies.
        if (this.cmbKeyNum.Items.Count > 0)
        {
          this._file.KeyEntries.ElementAt(this.cmbKeyNum.SelectedIndex).Hash = this.cmbBpmPubKeyHashAlg.SelectedItem as HashAlgorithm;
        }
      }
    }

    private void cmbKMSignatureSource_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this._file != null)
      {
        // Stores the source, then enables either the private key group or the external signing
        // group.
        this._file.kmSigSource = (KmSignatureSource)cmbKMSignatureSource.SelectedItem;
        UpdateFileBrowseSources();
      }
    }

    private void cmbKMSignatureHashAlg_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this._file != null)
      {
        if (this.cmbKMSignatureHashAlg.SelectedItem != null)
        {
          this._file.kmSigHashAlg = this.cmbKMSignatureHashAlg.SelectedItem as HashAlgorithm;
        }
      }
    }

    /// <summary>
    /// Start of the cascade. A new key type rebuilds the scheme list. Clearing that list fires the
    /// scheme handler, which in turn rebuilds key sizes and hash choices. The hash list is rebuilt
    /// once more here.
    /// </summary>
    private void cmbKMSignatureKeyType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this._file != null)
      {        
        if (this.cmbKMSignatureKeyType.SelectedItem != null)
        {
          this._file.kmSigKeyType = this.cmbKMSignatureKeyType.SelectedItem as KmSignatureKeyType;
        }        
      }

      this.UpdateKMSignatureScheme();
      this.UpdateKMSignatureHashAlg();
    }

    private void cmbKMSignatureScheme_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A null selection, which the scheme rebuild causes by setting SelectedIndex to -1, stores
      // NONE. NONE makes UpdateKMSignatureHashAlg offer no hashes until a scheme is chosen again.
      if (this._file != null && this.cmbKMSignatureScheme.SelectedItem != null)
      {
        this._file.kmSigScheme = this.cmbKMSignatureScheme.SelectedItem as KmSignatureScheme;
      }
      else
      {
        this._file.kmSigScheme = KmSignatureScheme.NONE;
      }

      this.UpdateKMSignatureKeySize();
      this.UpdateKMSignatureHashAlg();
    }

    private void cmbKMSignatureKeySize_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A null selection stores -1. -1 matches no case in UpdateKMSignatureHashAlg, so only
      // SHA-512 is offered for a non-SM2 scheme until a size is picked.
      if (this._file != null && this.cmbKMSignatureKeySize.SelectedItem != null)
      {
        this._file.kmSigKeySize = (Int32)this.cmbKMSignatureKeySize.SelectedItem;
      }
      else
      {
        this._file.kmSigKeySize = -1;
      }

      UpdateKMSignatureHashAlg();
    }

    private void bffBpmPubKey_FileChanged(object sender, EventArgs e)
    {
      // The chosen path is written into the key entry selected in cmbKeyNum. Nothing is stored
      // when no key is selected.
      if (this.cmbKeyNum.SelectedIndex >= 0)
      {
        if (this._file.KeyEntries.ElementAt(this.cmbKeyNum.SelectedIndex) != null)
        {
          if (this.bffBpmPubKey.bffFilename != null)
          {
            this._file.KeyEntries.ElementAt(this.cmbKeyNum.SelectedIndex).Filename = this.bffBpmPubKey.bffFilename;
          }
        }
      }
    }

    private void bffKMPublicKey_FileChanged(object sender, EventArgs e)
    {
      if (this._file != null)
      {
        if (this.bffKMPublicKey.bffFilename != null)
        {
          this._file.kmSigPubKeyFilename = this.bffKMPublicKey.bffFilename;
        }
      }
    }

    private void bffKMPrivateKey_FileChanged(object sender, EventArgs e)
    {
      if (this._file != null)
      {
        if (this.bffKMPrivateKey.bffFilename != null)
        {
          this._file.kmSigPrivateKeyFilename = this.bffKMPrivateKey.bffFilename;
        }
      }
    }

    private void bffBatchFile_FileChanged(object sender, EventArgs e)
    {
      if (this._file != null)
      {
        if (this.bffBatchFile.bffFilename != null)
        {
          this._file.kmSigBatchFilename = this.bffBatchFile.bffFilename;
        }
      }
    }

    private void bffDataFile_FileChanged(object sender, EventArgs e)
    {
      if (this._file != null)
      {
        if (this.bffDataFile.bffFilename != null)
        {
          this._file.kmSigDataFilename = this.bffDataFile.bffFilename;
        }
      }
    }

    private void bffSignatureFile_FileChanged(object sender, EventArgs e)
    {
      if (this._file != null)
      {
        if (this.bffSignatureFile.bffFilename != null)
        {
          this._file.kmSigSigFilename = this.bffSignatureFile.bffFilename;
        }
      }
    }

    private void btnGenerateKM_Click(object sender, EventArgs e)
    {
      if (this._file != null)
      {
        try
        {
          // Build produces the KM from the stored settings. Any failure is logged and shown rather
          // than thrown out of the click handler.
          this._file.Build();
        }
        catch (BpmGen2Exception bgex)
        {
          ErrorLog.LogException(bgex);
          String errorString = bgex.Message;
          if (bgex.InnerException != null)
          {
            // Appends the inner message after a blank line, for example "bad key" and "file
            // missing" become two paragraphs.
            errorString = errorString + Environment.NewLine + Environment.NewLine + bgex.InnerException.Message;
          }
          Utilities.DisplayErrorMessage(this, errorString);
        }
        catch (Exception ex)
        {
          ErrorLog.LogException(ex);
          // Other exceptions get a general prefix. An inner message is appended straight after the
          // outer one, with no separator.
          String errorString = "An error occurred while the tool was attempting to generate the KM. You may have empty or invalid fields or file paths. " + Environment.NewLine + Environment.NewLine + ex.Message;
          if (ex.InnerException != null)
          {
            errorString += ex.InnerException.Message;
          }
          Utilities.DisplayErrorMessage(this, errorString);
        }
      }
    }

    #endregion
    #region Update Methods
    /// <summary>
    /// Refreshes every list after a struct version change. The scheme list is rebuilt from the
    /// current key type before the key type list itself is rebuilt. The hash list is rebuilt last,
    /// so it reflects the final scheme and key size in _file.
    /// </summary>
    private void UpdateControls()
    {
      if (this.updateControls == false)
      {
        return;
      }

      UpdateKMSignatureScheme();
      UpdateBpmPubKeyHashAlg();
      UpdateKMRevision();
      UpdateKMPubKeyHashAlg();
      UpdateBpmPubKeyFilename();
      UpdateKMSignatureKeyType();
      UpdateKMSignatureHashAlg();

      // Below struct version 1, the screen allows exactly one key with BPM usage only. Outside a
      // file load, the existing entries are dropped and a single empty entry is created.
      if (this._file.structVersion < 1)
      {
        if (!this.loadingFile)
        {
          this._file.KeyEntries.Clear();
        }
        // The list was just cleared, so the count test below is always true and the single label 1
        // is always added.
        this.cmbKeyNum.Items.Clear();
        if(this.cmbKeyNum.Items.Count == 0)
        {
          this.cmbKeyNum.Items.Add(1);
          if (this._file.KeyEntries.Count == 0)
          {
            this._file.KeyEntries.Add(new KeyEntry());
          }
        }
        // Selecting index 0 does not load entry data here, because the cmbKeyNum handler only
        // loads when the struct version is at least 1 or a file is loading.
        this.cmbKeyNum.SelectedIndex = 0;
        this.cmbKeyNum.Enabled = false;
        // Forcing the boxes fires their handlers, which adjust currentUsage and write it to entry
        // 1. Starting from an entry with no bits set, this leaves usage 0x01.
        this.ckBPM.Checked = true;
        this.ckFPM.Checked = false;
        this.ckACM.Checked = false;
        this.ckSDEV.Checked = false;
        this.ckBIT4.Checked = false;
        this.ckBIT5.Checked = false;
        this.ckBIT6.Checked = false;
        this.ckBIT7.Checked = false;
        this.ckBPM.Enabled = false;
        this.ckFPM.Enabled = false;
        this.ckACM.Enabled = false;
        this.ckSDEV.Enabled = false;
        this.ckBIT4.Enabled = false;
        this.ckBIT5.Enabled = false;
        this.ckBIT6.Enabled = false;
        this.ckBIT7.Enabled = false;
        this.bffBpmPubKey.Enabled = true;
        this.btnAddKey.Enabled = false;
        this.btnDelKey.Enabled = false;
        this.tbNumKeys.Text = "1";
      }
      else
      {
        // If we've got a key display them otherwise leave disabled / empty
        if (this.cmbKeyNum.Items.Count > 0)
        {
          EnableKeysEdit();
        }
      }
    }

    private void UpdateKMRevision()
    {
      this.nudKMRevision.Enabled = true;
    }

    /// <summary>
    /// Rebuilds the KM public key hash list in the fixed order SHA-256, SHA-1, SHA-384, SHA-512,
    /// SM3, then reselects the previous algorithm. Because the reselect changes the index from -1,
    /// the selection handler runs again and repeats the SHA-1 warning if SHA-1 was chosen.
    /// </summary>
    private void UpdateKMPubKeyHashAlg()
    {
      HashAlgorithm selectedHashAlgorithm = null;

      if (this.cmbKMPubKeyHashAlg.SelectedItem != null)
      {
        selectedHashAlgorithm = this.cmbKMPubKeyHashAlg.SelectedItem as HashAlgorithm;
      }

      if (this.cmbKMPubKeyHashAlg.Items != null)
      {
        this.cmbKMPubKeyHashAlg.Items.Clear();
      }

      this.cmbKMPubKeyHashAlg.Enabled = true;
      this.cmbKMPubKeyHashAlg.Items.Add(HashAlgorithm.Sha256);
      this.cmbKMPubKeyHashAlg.Items.Add(HashAlgorithm.Sha1);
      this.cmbKMPubKeyHashAlg.Items.Add(HashAlgorithm.Sha384);
      this.cmbKMPubKeyHashAlg.Items.Add(HashAlgorithm.Sha512);
      this.cmbKMPubKeyHashAlg.Items.Add(HashAlgorithm.Sm3);

      if (selectedHashAlgorithm != null)
      {
        foreach (object hash in this.cmbKMPubKeyHashAlg.Items)
        {
          if ((HashAlgorithm)hash == selectedHashAlgorithm)
          {
            this.cmbKMPubKeyHashAlg.SelectedItem = selectedHashAlgorithm;
            return;
          }
        }
      }
    }

    private void UpdateBpmPubKeyHashAlg()
    {
      // The list is enabled for struct version 0x20 and above, but EnableKeysEdit later enables it
      // again whenever the struct version is at least 1 and keys exist.
      this.cmbBpmPubKeyHashAlg.Enabled = MainScreen.Instance.SelectedStructVersion >= 0x20;

      HashAlgorithm selectedHashAlgorithm = null;

      if (this.cmbBpmPubKeyHashAlg.SelectedItem != null)
      {
        selectedHashAlgorithm = this.cmbBpmPubKeyHashAlg.SelectedItem as HashAlgorithm;
      }

      if (this.cmbBpmPubKeyHashAlg.Items != null)
      {
        this.cmbBpmPubKeyHashAlg.Items.Clear();
      }

      // With no platform rules, all five algorithms are offered. Under any other rule, only
      // SHA-256 and SHA-384 are offered, so a previous SHA-512 choice is not found below and the
      // list is left without a selection.
      if (MainScreen.Instance.SelectedPlatformRules == PlatformRules.None)
      {
        this.cmbBpmPubKeyHashAlg.Items.Add(HashAlgorithm.Sha1);
      }
      this.cmbBpmPubKeyHashAlg.Items.Add(HashAlgorithm.Sha256);
      this.cmbBpmPubKeyHashAlg.Items.Add(HashAlgorithm.Sha384);
      if (MainScreen.Instance.SelectedPlatformRules == PlatformRules.None)
      {
        this.cmbBpmPubKeyHashAlg.Items.Add(HashAlgorithm.Sha512);
      }

      if (MainScreen.Instance.SelectedPlatformRules == PlatformRules.None)
      {
        this.cmbBpmPubKeyHashAlg.Items.Add(HashAlgorithm.Sm3);
      }

      if (selectedHashAlgorithm != null)
      {
        //This can happen when the platform type changes for ex. from client to server.
        foreach (object hash in this.cmbBpmPubKeyHashAlg.Items)
        {
          if ((HashAlgorithm)hash == selectedHashAlgorithm)
          {
            this.cmbBpmPubKeyHashAlg.SelectedItem = selectedHashAlgorithm;
            return;
          }
        }
      }
    }

    private void UpdateBpmPubKeyFilename()
    {
      this.bffBpmPubKey.FileFilters = "PEM Files(*.pem)|*.pem|BIN Files(*.bin)|*.bin|DAT Files(*.dat)|*.dat|HASH Files(*.hash)|*.hash|All Files(*.*)|*.*";      
    }

    /// <summary>
    /// Offers hashes that depend on the scheme and key size stored in _file, not on the combo
    /// boxes. RSA 2048 or 3072 and ECDSA 256 give SHA-256, SHA-384 and SHA-512. ECDSA 384 gives
    /// SHA-384 and SHA-512. SM2 gives SM3 only. NONE gives nothing.
    /// </summary>
    private void UpdateKMSignatureHashAlg()
    {
      HashAlgorithm selectedHashAlg = null;
      if (this.cmbKMSignatureHashAlg.SelectedItem != null)
      {
        selectedHashAlg = this.cmbKMSignatureHashAlg.SelectedItem as HashAlgorithm;
      }      

      this.cmbKMSignatureHashAlg.Items.Clear();

      if (this._file.kmSigScheme != KmSignatureScheme.NONE && this._file.kmSigScheme != KmSignatureScheme.SM2 && this._file.kmSigKeySize != 384)
      {
        switch (this._file.kmSigKeySize)
        {
          case 2048:
          case 3072:
            this.cmbKMSignatureHashAlg.Items.Add(HashAlgorithm.Sha256);
            break;
          case 256:
            this.cmbKMSignatureHashAlg.Items.Add(HashAlgorithm.Sha256);
            break;
        }
      }

      if (this._file.kmSigScheme != KmSignatureScheme.SM2 && this._file.kmSigScheme != KmSignatureScheme.NONE)
      {
        switch (this._file.kmSigKeySize)
        {
          case 2048:
          case 3072:
            this.cmbKMSignatureHashAlg.Items.Add(HashAlgorithm.Sha384);
            break;
          case 256:
            this.cmbKMSignatureHashAlg.Items.Add(HashAlgorithm.Sha384);
            break;
          case 384:
            this.cmbKMSignatureHashAlg.Items.Add(HashAlgorithm.Sha384);
            break;
        }
      }

      if (this._file.kmSigScheme != KmSignatureScheme.NONE && this._file.kmSigScheme != KmSignatureScheme.SM2)
      {
        this.cmbKMSignatureHashAlg.Items.Add(HashAlgorithm.Sha512);
      }

      if (_file.kmSigScheme == KmSignatureScheme.SM2)
      {
        cmbKMSignatureHashAlg.Items.Add(HashAlgorithm.Sm3);
      }

      // Outside a file load, the previous choice is kept if it is still offered. Otherwise SHA-256
      // is picked if present, then SHA-384 for ECDSA, then SM3. For example, moving from ECDSA 256
      // with SHA-256 to ECDSA 384 selects SHA-384.
      if (!this.loadingFile)
      {
        if (selectedHashAlg != null && this.cmbKMSignatureHashAlg.Items.Contains(selectedHashAlg))
        {
          foreach (object hash in this.cmbKMSignatureHashAlg.Items)
          {
            if ((HashAlgorithm)hash == selectedHashAlg)
            {
              this.cmbKMSignatureHashAlg.SelectedItem = selectedHashAlg;
              return;
            }
          }
        }
        else if (this.cmbKMSignatureHashAlg.Items.Contains(HashAlgorithm.Sha256))
        {
            this.cmbKMSignatureHashAlg.SelectedItem = HashAlgorithm.Sha256;
            return;
        }
        else if (this.cmbKMSignatureScheme.SelectedItem != null && this.cmbKMSignatureScheme.SelectedItem.Equals(KmSignatureScheme.ECDSA) && this.cmbKMSignatureHashAlg.Items.Contains(HashAlgorithm.Sha384))
        {
            this.cmbKMSignatureHashAlg.SelectedItem = HashAlgorithm.Sha384;
            return;
        }
        else if (this.cmbKMSignatureHashAlg.Items.Contains(HashAlgorithm.Sm3))
        {
            this.cmbKMSignatureHashAlg.SelectedItem = HashAlgorithm.Sm3;
        }
      }
    }

    /// <summary>
    /// RSA is always offered. ECC is added only for no rules, client or server platform rules. If
    /// the previous type is gone and only RSA remains, RSA is selected. With two choices and no
    /// previous type, nothing is selected.
    /// </summary>
    private void UpdateKMSignatureKeyType()
    {
      Object selectedKeyType = null;
      if (this.cmbKMSignatureKeyType.SelectedItem != null)
      {
        selectedKeyType = this.cmbKMSignatureKeyType.SelectedItem;
      } 

      if (this.cmbKMSignatureKeyType.Items != null)
      {
        this.cmbKMSignatureKeyType.Items.Clear();
      }

      this.cmbKMSignatureKeyType.Items.Add(KmSignatureKeyType.RSA);
      if (MainScreen.Instance.SelectedPlatformRules == PlatformRules.None ||
          MainScreen.Instance.SelectedPlatformRules == PlatformRules.ClientPlatform || 
          MainScreen.Instance.SelectedPlatformRules == PlatformRules.ServerPlatform)
      {
        this.cmbKMSignatureKeyType.Items.Add(KmSignatureKeyType.ECC);
      }


      if (selectedKeyType != null && this.cmbKMSignatureKeyType.Items.Contains(selectedKeyType))
      {
        cmbKMSignatureKeyType.SelectedItem = selectedKeyType;

      }
      else
      {
        if (cmbKMSignatureKeyType.Items.Count == 1)
        {
          cmbKMSignatureKeyType.SelectedIndex = 0;
        }
      }
    }

    private void UpdateKMSignatureScheme()
    {
      KmSignatureScheme selectedSignatureScheme = KmSignatureScheme.Default;

      if (this.cmbKMSignatureScheme.SelectedItem != null)
      {
        selectedSignatureScheme = this.cmbKMSignatureScheme.SelectedItem as KmSignatureScheme;
      }

      if (this.cmbKMSignatureScheme.Items != null)
      {
        // Clearing the selection before the items fires the scheme handler with a null item. That
        // stores NONE and rebuilds the key size and hash lists, before the new schemes are added.
        this.cmbKMSignatureScheme.SelectedIndex = -1;
        this.cmbKMSignatureScheme.Items.Clear();
      }

      // RSA offers RSASSA and RSAPSS, and ECC offers ECDSA and SM2. With no key type selected,
      // neither branch adds anything and the list stays empty.
      if (this.cmbKMSignatureKeyType.Items != null)
      {
        if (this.cmbKMSignatureKeyType.SelectedItem == KmSignatureKeyType.RSA)
        {
          this.cmbKMSignatureScheme.Items.Add(KmSignatureScheme.RSASSA);
          this.cmbKMSignatureScheme.Items.Add(KmSignatureScheme.RSAPSS);
        }
        else if (cmbKMSignatureKeyType.SelectedItem == KmSignatureKeyType.ECC)
        {
          cmbKMSignatureScheme.Items.Add(KmSignatureScheme.ECDSA);
          cmbKMSignatureScheme.Items.Add(KmSignatureScheme.SM2);
        }
      }
      else
      {
        this.cmbKMSignatureScheme.Items.Add(KmSignatureScheme.RSASSA);
        this.cmbKMSignatureScheme.Items.Add(KmSignatureScheme.ECDSA);
        this.cmbKMSignatureScheme.Items.Add(KmSignatureScheme.SM2);
      }

      if (!this.loadingFile)
      {
        // Outside a file load, the previous scheme is kept if still offered, otherwise the first
        // item is chosen. For example, switching from RSA with RSASSA to ECC selects ECDSA.
        if (selectedSignatureScheme != null && this.cmbKMSignatureScheme.Items.Contains(selectedSignatureScheme))
        {
          this.cmbKMSignatureScheme.SelectedItem = selectedSignatureScheme;
        }
        else
        {
          if (this.cmbKMSignatureScheme.Items.Count >= 1)
          {
            this.cmbKMSignatureScheme.SelectedIndex = 0;
          }
        }
      }
    }

    private void UpdateKMSignatureKeySize()
    {
      Int32 selectedKeySize = 0;

      if (this.cmbKMSignatureKeySize.SelectedItem != null)
      {
        
        selectedKeySize = (Int32)this.cmbKMSignatureKeySize.SelectedItem;
      }
      updateInProgress = true;

      // Setting the index to -1 fires the key size handler, which stores -1 until a size is
      // reselected below.
      this.cmbKMSignatureKeySize.SelectedIndex = -1;
      this.cmbKMSignatureKeySize.Items.Clear();

      // RSA gives 2048 and 3072. Any other type gives 256, plus 384 only when the scheme is ECDSA,
      // so SM2 offers just 256.
      if (cmbKMSignatureKeyType.SelectedItem == KmSignatureKeyType.RSA)
      {
        this.cmbKMSignatureKeySize.Items.Add(2048);
        this.cmbKMSignatureKeySize.Items.Add(3072);
      }
      else
      {
        this.cmbKMSignatureKeySize.Items.Add(256);
        if (cmbKMSignatureScheme.SelectedItem == KmSignatureScheme.ECDSA)
        {
          this.cmbKMSignatureKeySize.Items.Add(384);
        }
      }

      if (!this.loadingFile)
      {
        // Contains and the loop both compare the boxed sizes by value. A previous 384 is therefore
        // kept under ECDSA but replaced by 256, the first item, under SM2.
        if (selectedKeySize != 0 && this.cmbKMSignatureKeySize.Items.Contains(selectedKeySize))
        {
          // Have to do this to get the wanted type conversions to properly work out (so the proper index off of the .Equals happens)
          foreach (object keySize in this.cmbKMSignatureKeySize.Items)
          {
            if ((Int32)keySize == selectedKeySize)
            {
              this.cmbKMSignatureKeySize.SelectedItem = selectedKeySize;
              break;
            }
          }          
        }
        else
        {
          if (this.cmbKMSignatureKeySize.Items.Count >= 1)
          {
            this.cmbKMSignatureKeySize.SelectedIndex = 0;
          }
        }
      }

      updateInProgress = false;
    }

    private void UpdateFileBrowseSources()
    {
      if (this._file != null)
      {
        // Internal signing uses the private key file. Every other source enables the external
        // batch, data and signature files instead.
        if (this._file.kmSigSource == KmSignatureSource.Internal)
        {
          this.gpKMPrivateKey.Enabled = true;
          this.gpExternalSigning.Enabled = false;
        }
        else
        {
          this.gpKMPrivateKey.Enabled = false;
          this.gpExternalSigning.Enabled = true;
        }
      }
    }
    #endregion

    private void ckKMRevision_CheckedChanged(object sender, EventArgs e)
    {
      this._file.kmAutoIncrement = false;
      this.nudKMRevision.Enabled = true;
    }

    /// <summary>
    /// Adds an empty entry with usage 0 and SHA-256, labelled one past the current count, and
    /// selects it. Selecting it loads the entry, which unchecks every usage box. The Add button
    /// turns off once MAX_KEYS entries exist.
    /// </summary>
    private void btnAddKey_Click(object sender, EventArgs e)
    {
      lock (this.addLock)
      {
        if (this.cmbKeyNum.Items.Count < KMConfigurationFile.MAX_KEYS)
        {
          this.cmbKeyNum.Items.Add(cmbKeyNum.Items.Count + 1);
          this._file.KeyEntries.Add(new KeyEntry(0, HashAlgorithm.Sha256, ""));
          this.cmbKeyNum.SelectedIndex = cmbKeyNum.Items.Count - 1;
          this.btnDelKey.Enabled = true;

          if (this.cmbKeyNum.Items.Count >= KMConfigurationFile.MAX_KEYS)
          {
            this.btnAddKey.Enabled = false;
          }

          UpdateKeyCount();
        }
      }
    }

    private void btnDelKey_Click(object sender, EventArgs e)
    {
      lock (this.delLock)
      {
        // The Delete button is turned off before removing the last remaining key, so it cannot be
        // pressed with an empty list.
        if (this.cmbKeyNum.Items.Count <= 1)
        {
          this.btnDelKey.Enabled = false;
        }

        if (cmbKeyNum.Items.Count != 0)
        {
          // The entry is removed from the file before the combo item, because both removals use
          // cmbKeyNum.SelectedIndex, and removing the item first would change that index.
          this._file.KeyEntries.RemoveAt(this.cmbKeyNum.SelectedIndex);
          this.cmbKeyNum.Items.RemoveAt(cmbKeyNum.SelectedIndex);
          // Relabels the remaining items 1..n. For example, deleting key 2 of 1, 2, 3 leaves
          // labels 1 and 3, which become 1 and 2, and the last key is then selected.
          this.ReorderKeys();
          UpdateKeyCount();
          this.btnAddKey.Enabled = true;

          if (this.cmbKeyNum.Items.Count > 0)
          {
            cmbKeyNum.SelectedIndex = cmbKeyNum.Items.Count - 1;
          }
        }
      }
    }

    /// <summary>
    /// Rebuilds the labels from the current item count. This clears the selection, which the caller
    /// restores.
    /// </summary>
    private void ReorderKeys()
    {
      int numOfKeys = this.cmbKeyNum.Items.Count;
      this.cmbKeyNum.Items.Clear();
      for (int i = 0; i < numOfKeys; i++)
      {
        this.cmbKeyNum.Items.Add(i + 1);
      }
    }

    /// <summary>
    /// Keeps the count text, the file's KeyCount and the edit controls in step with the number of
    /// combo items.
    /// </summary>
    private void UpdateKeyCount()
    {
      tbNumKeys.Text = cmbKeyNum.Items.Count.ToString();
      this._file.KeyCount = cmbKeyNum.Items.Count;

      if (cmbKeyNum.Items.Count > 0)
      {
        EnableKeysEdit();
      }
      else
      {
        DisableKeysEdit();
      }
    }

    private void EnableKeysEdit()
    {
      // Key editing is only enabled for struct version 1 and above. Below that, UpdateControls
      // fixes the single key's state itself.
      if (this._file.structVersion >= 0x01)
      {
        if (cmbKeyNum.Items.Count > 0)
        {
          btnDelKey.Enabled = true;          
        }
        if (this.cmbKeyNum.Items.Count < KMConfigurationFile.MAX_KEYS)
        {
          btnAddKey.Enabled = true;
        }
        ckBPM.Enabled = true;
        ckFPM.Enabled = true;
        ckACM.Enabled = true;
        ckSDEV.Enabled = true;
        ckBIT4.Enabled = true;
        ckBIT5.Enabled = true;
        ckBIT6.Enabled = true;
        ckBIT7.Enabled = true;
        bffBpmPubKey.Enabled = true;
        cmbBpmPubKeyHashAlg.Enabled = true;
      }
    }

    /// <summary>
    /// Clears the filename and unchecks every usage box. Each uncheck fires its handler, which
    /// subtracts that bit. currentUsage is then forced to 0, so any drift from unpaired changes is
    /// dropped before the next key is shown.
    /// </summary>
    private void DisableKeysEdit()
    {
      bffBpmPubKey.bffFilename = "";
      ckBPM.Checked = false;
      ckFPM.Checked = false;
      ckACM.Checked = false;
      ckSDEV.Checked = false;
      ckBIT4.Checked = false;
      ckBIT5.Checked = false;
      ckBIT6.Checked = false;
      ckBIT7.Checked = false;
      currentUsage = 0x0000;
      tbUsage.Text = "0x0000-0000-0000-0000";
      ckBPM.Enabled = false;
      ckFPM.Enabled = false;
      ckACM.Enabled = false;
      ckSDEV.Enabled = false;
      ckBIT4.Enabled = false;
      ckBIT5.Enabled = false;
      ckBIT6.Enabled = false;
      ckBIT7.Enabled = false;
      UpdateBpmPubKeyHashAlg();
    }

    /// <summary>
    /// Formats the byte as four hex digits after a fixed prefix, for example 0x05 becomes
    /// "0x0000-0000-0000-0005". It also stores the byte on the selected key entry, when a key is
    /// selected.
    /// </summary>
    private void SetUsage()
    {
      tbUsage.Text = "0x0000-0000-0000-" + currentUsage.ToString("X4");
      if (cmbKeyNum.SelectedItem != null)
      {
        this._file.KeyEntries.ElementAt(this.cmbKeyNum.SelectedIndex).Usage = currentUsage;
      }
    }

    /// <summary>
    /// BPM is bit 0x01. The following handlers use 0x02 for FPM, 0x04 for ACM, 0x08 for SDEV, 0x10
    /// for the box labelled PFR, and 0x20, 0x40 and 0x80 for bits 5 to 7. Checking adds the bit and
    /// unchecking subtracts it, and the byte arithmetic wraps on unpaired changes.
    /// </summary>
    private void ckBPM_CheckedChanged(object sender, EventArgs e)
    {
      if (((CheckBox)sender).Checked)
      {
        currentUsage = (byte)(currentUsage + 0x01);
        SetUsage();
      }
      else
      {
        currentUsage -= 0x01;
        SetUsage();
      }
    }

    private void ckFPM_CheckedChanged(object sender, EventArgs e)
    {
      if (((CheckBox)sender).Checked)
      {
        currentUsage = (byte)(currentUsage + 0x02);
        SetUsage();
      }
      else
      {
        currentUsage -= 0x02;
        SetUsage();
      }
    }

    private void ckACM_CheckedChanged(object sender, EventArgs e)
    {
      if (((CheckBox)sender).Checked)
      {
        currentUsage = (byte)(currentUsage + 0x04);
        SetUsage();
      }
      else
      {
        currentUsage -= 0x04;
        SetUsage();
      }
    }

    private void ckSDEV_CheckedChanged(object sender, EventArgs e)
    {
      if (((CheckBox)sender).Checked)
      {
        currentUsage = (byte)(currentUsage + 0x08);
        SetUsage();
      }
      else
      {
        currentUsage -= 0x08;
        SetUsage();
      }
    }

    /// <summary>
    /// Handles the box named ckBIT4, which the designer labels PFR and wires to this handler, so
    /// its bit is 0x10.
    /// </summary>
    private void ckPFR_CheckedChanged(object sender, EventArgs e)
    {
      if (((CheckBox)sender).Checked)
      {
        currentUsage = (byte)(currentUsage + 0x10);
        SetUsage();
      }
      else
      {
        currentUsage -= 0x10;
        SetUsage();
      }
    }

    private void ckBIT5_CheckedChanged(object sender, EventArgs e)
    {
      if (((CheckBox)sender).Checked)
      {
        currentUsage = (byte)(currentUsage + 0x20);
        SetUsage();
      }
      else
      {
        currentUsage -= 0x20;
        SetUsage();
      }
    }

    private void ckBIT6_CheckedChanged(object sender, EventArgs e)
    {
      if (((CheckBox)sender).Checked)
      {
        currentUsage = (byte)(currentUsage + 0x40);
        SetUsage();
      }
      else
      {
        currentUsage -= 0x40;
        SetUsage();
      }
    }

    private void ckBIT7_CheckedChanged(object sender, EventArgs e)
    {
      if (((CheckBox)sender).Checked)
      {
        currentUsage = (byte)(currentUsage + 0x80);
        SetUsage();
      }
      else
      {
        currentUsage -= 0x80;
        SetUsage();
      }
    }

    /// <summary>
    /// Shows the selected entry's filename, hash and usage. The usage is split from the high bit
    /// down, and each bit found is subtracted before the next test. For example, 0x13 checks PFR
    /// (0x10), then FPM (0x02), then BPM (0x01). Each box that changes adjusts currentUsage through
    /// its handler, so after the last box currentUsage matches the entry's stored usage.
    /// </summary>
    private void cmbKeyNum_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (cmbKeyNum.SelectedIndex >= 0)
      {
        if (this._file.structVersion >= 0x01 || this.loadingFile)
        {
          this.bffBpmPubKey.bffFilename = this._file.KeyEntries.ElementAt(this.cmbKeyNum.SelectedIndex).Filename;
          this.cmbBpmPubKeyHashAlg.SelectedItem = this._file.KeyEntries.ElementAt(this.cmbKeyNum.SelectedIndex).Hash;
          Byte tempUsage = this._file.KeyEntries.ElementAt(this.cmbKeyNum.SelectedIndex).Usage;
          if (tempUsage >= 0x80)
          {
            this.ckBIT7.Checked = true;
            tempUsage -= 0x80;
          }
          else
          {
            this.ckBIT7.Checked = false;
          }
          if (tempUsage >= 0x40)
          {
            this.ckBIT6.Checked = true;
            tempUsage -= 0x40;
          }
          else
          {
            this.ckBIT6.Checked = false;
          }
          if (tempUsage >= 0x20)
          {
            this.ckBIT5.Checked = true;
            tempUsage -= 0x20;
          }
          else
          {
            this.ckBIT5.Checked = false;
          }
          if (tempUsage >= 0x10)
          {
            this.ckBIT4.Checked = true;
            tempUsage -= 0x10;
          }
          else
          {
            this.ckBIT4.Checked = false;
          }
          if (tempUsage >= 0x8)
          {
            this.ckSDEV.Checked = true;
            tempUsage -= 0x08;
          }
          else
          {
            this.ckSDEV.Checked = false;
          }
          if (tempUsage >= 0x4)
          {
            this.ckACM.Checked = true;
            tempUsage -= 0x4;
          }
          else
          {
            this.ckACM.Checked = false;
          }
          if (tempUsage >= 0x2)
          {
            this.ckFPM.Checked = true;
            tempUsage -= 0x2;
          }
          else
          {
            this.ckFPM.Checked = false;
          }
          if (tempUsage >= 0x1)
          {
            this.ckBPM.Checked = true;
            tempUsage -= 0x1;
          }
          else
          {
            this.ckBPM.Checked = false;
          }
        }
      }
    }

    private void cmbKmDataContext_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Stores the chosen context string. DisplayFile relies on this handler as well as its own
      // explicit write-back.
      _file.kmExternalDataContext = cmbKmDataContext.SelectedItem.ToString();
    }
  }
}
