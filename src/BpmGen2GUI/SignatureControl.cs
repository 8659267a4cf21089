/*
 * Edits a SignatureConfiguration through a set of combo boxes and file pickers, writing each user
 * choice straight into the configuration object. The key type, scheme, key size and hash combos
 * form a chain: each selection handler sets a modification flag and calls UpdateControls, which
 * rebuilds the lists that depend on the changed one in the order key type, scheme, key size, hash.
 * Rebuilding a list by assigning DataSource or SelectedIndex raises SelectedIndexChanged again, so
 * the updateNone and updateActive flags stop those nested events from starting another cascade.
 * Display pushes a whole configuration into the controls and then forces a full rebuild. Two
 * owner-draw handlers style the hash and key size entries based on the current selections.
 */
namespace BpmGen2GUI
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class SignatureControl : UserControl
    {
        /// <summary>
        /// While true, UpdateControls returns at once and the scheme and key size handlers skip
        /// their fallback values; it is set during the constructor's list filling and while Display
        /// assigns selections.
        /// </summary>
        bool updateNone = false;
        /// <summary>
        /// Forces all four dependent lists to be rebuilt on the next UpdateControls run; Display
        /// and PlatformRulesUpdate set it, and UpdateControls clears it when it finishes.
        /// </summary>
        bool updateAll = false;
        /// <summary>
        /// These three flags record which combo changed since the last cascade; each one pulls in
        /// every list below it in the chain, and all are cleared at the end of UpdateControls.
        /// </summary>
        bool modificationToKeyType = false;
        bool modificationToKeyScheme = false;
        bool modificationToKeySize = false;
        /// <summary>
        /// Re-entrancy guard: it is true while UpdateControls runs, so handlers fired by the list
        /// rebuilds only set their flags and return.
        /// </summary>
        bool updateActive = false;
                
        /// <summary>
        /// Starts with a default instance so handlers have somewhere to write before a caller
        /// assigns Configuration.
        /// </summary>
        private SignatureConfiguration configuration = new SignatureConfiguration();

        public SignatureControl()
        {
            InitializeComponent();
            // Keeps UpdateControls inert while the initial items are added.
            updateNone = true;

            this.cmbSignatureSource.Items.Clear();
            this.cmbSignatureSource.Items.Add(KmSignatureSource.Internal);
            this.cmbSignatureSource.Items.Add(KmSignatureSource.External);          

            // Owner draw hands the painting of each hash entry to HashAlg_DrawItem.
            this.cmbSignatureHashAlg.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSignatureHashAlg.DrawItem += HashAlg_DrawItem;

            this.cmbSignatureHashAlg.Items.Clear();
            this.cmbSignatureHashAlg.Items.Add(HashAlgorithm.Sha256);
            this.cmbSignatureHashAlg.Items.Add(HashAlgorithm.Sha384);
            this.cmbSignatureHashAlg.Items.Add(HashAlgorithm.Sha512);
            this.cmbSignatureHashAlg.Items.Add(HashAlgorithm.Sm3);

            this.cmbSignatureKeyType.Items.Clear();
            this.cmbSignatureKeyType.Items.Add(KmSignatureKeyType.RSA);
            this.cmbSignatureKeyType.Items.Add(KmSignatureKeyType.ECC);

            // Fill the Scheme
            this.cmbSignatureScheme.Items.Clear();
            this.cmbSignatureScheme.Items.Add(KmSignatureScheme.RSASSA);
            this.cmbSignatureScheme.Items.Add(KmSignatureScheme.RSAPSS);
            this.cmbSignatureScheme.Items.Add(KmSignatureScheme.ECDSA);
            this.cmbSignatureScheme.Items.Add(KmSignatureScheme.SM2);

            // Fill the KeySize
            this.cmbSignatureKeySize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSignatureKeySize.DrawItem += KeySize_DrawItem;

            this.cmbSignatureKeySize.Items.Clear();
            // The initial list holds both RSA and ECC sizes; UpdateKeySize later replaces it with
            // only the two sizes that fit the selected key type.
            this.cmbSignatureKeySize.Items.Add(2048);
            this.cmbSignatureKeySize.Items.Add(3072);
            this.cmbSignatureKeySize.Items.Add(256);
            this.cmbSignatureKeySize.Items.Add(384);

            // These strings are what SigDataType stores and what Display selects again, so the
            // configuration value must equal one of them to be shown.
            this.cmbDataFileContent.Items.Add("BPM Body");
            this.cmbDataFileContent.Items.Add("Hash of BPM body");
            this.cmbDataFileContent.SelectedIndexChanged += new System.EventHandler(this.cmbDataFileContent_SelectedIndexChanged);

            updateNone = false;
            
            // With no flag set, this call only resets the flags; the lists are first narrowed when
            // Display or PlatformRulesUpdate sets updateAll or a handler sets a modification flag.
            UpdateControls();
        }

        /// <summary>
        /// Chooses a style for each hash entry by comparing the item's ToString text with
        /// "SHA-256", "SHA-384", "SHA-512" or "SM3", so styling depends on that text. For RSA or
        /// ECDSA 256, SHA-256 is bold; for ECDSA 384, SHA-384 is bold. In all three cases SHA-512
        /// goes through DrawNs. For SM2, SM3 is bold. If no branch matches, only the background and
        /// focus rectangle are drawn.
        /// </summary>
        protected void HashAlg_DrawItem(Object sender, DrawItemEventArgs e)
        {
            // Draw the background of the ListBox control for each item.
            e.DrawBackground();
            
            // Check to make sure there are items in the list, if not we do nothing.
            if (e.Index >= 0 && sender is System.Windows.Forms.ComboBox)
            {
                // In the RSA branch the key size is not consulted, so both RSA sizes style the
                // hash list the same way.
                if (cmbSignatureKeyType.SelectedItem == KmSignatureKeyType.RSA)
                {
                    // use of sender is possible, but cast can fail, as sender is generic
                    if ((sender as System.Windows.Forms.ComboBox).Items[e.Index].ToString().Equals("SHA-256"))
                    {
                        DrawHelpers.DrawBold(e, sender as System.Windows.Forms.ComboBox);
                    }
                    else if ((sender as System.Windows.Forms.ComboBox).Items[e.Index].ToString().Equals("SHA-512"))
                    {
                        DrawHelpers.DrawNs(e, sender as System.Windows.Forms.ComboBox);
                    }
                    else
                    {
                        DrawHelpers.DrawNormal(e, sender as System.Windows.Forms.ComboBox);
                    }

                }
                else if (cmbSignatureScheme.SelectedItem.Equals(KmSignatureScheme.ECDSA) && cmbSignatureKeySize.SelectedItem.Equals(256))
                {
                    // use of sender is possible, but cast can fail, as sender is generic
                    if ((sender as System.Windows.Forms.ComboBox).Items[e.Index].ToString().Equals("SHA-256"))
                    {
                        DrawHelpers.DrawBold(e, sender as System.Windows.Forms.ComboBox);
                    }
                    else if ((sender as System.Windows.Forms.ComboBox).Items[e.Index].ToString().Equals("SHA-512"))
                    {
                        DrawHelpers.DrawNs(e, sender as System.Windows.Forms.ComboBox);
                    }
                    else
                    {
                        DrawHelpers.DrawNormal(e, sender as System.Windows.Forms.ComboBox);
                    }
                }
                else if (cmbSignatureScheme.SelectedItem.Equals(KmSignatureScheme.ECDSA) && cmbSignatureKeySize.SelectedItem.Equals(384))
                {
                    // use of sender is possible, but cast can fail, as sender is generic
                    if ((sender as System.Windows.Forms.ComboBox).Items[e.Index].ToString().Equals("SHA-384"))
                    {
                        DrawHelpers.DrawBold(e, sender as System.Windows.Forms.ComboBox);
                    }
                    else if ((sender as System.Windows.Forms.ComboBox).Items[e.Index].ToString().Equals("SHA-512"))
                    {
                        DrawHelpers.DrawNs(e, sender as System.Windows.Forms.ComboBox);
                    }
                    else
                    {
                        DrawHelpers.DrawNormal(e, sender as System.Windows.Forms.ComboBox);
                    }
                }
                else if (cmbSignatureScheme.SelectedItem.Equals(KmSignatureScheme.SM2))
                {
                    if ((sender as System.Windows.Forms.ComboBox).Items[e.Index].ToString().Equals("SM3"))
                    {
                        DrawHelpers.DrawBold(e, sender as System.Windows.Forms.ComboBox);
                    }
                    else
                    {
                        DrawHelpers.DrawNormal(e, sender as System.Windows.Forms.ComboBox);
                    }
                }

            }
            // If the ListBox has focus, draw a focus rectangle around the selected item.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Styles key size entries by comparing the boxed int items with Equals. With RSA, 2048 is
        /// bold. With ECDSA, every entry is drawn normally. With SM2, 384 goes through DrawNs. With
        /// no match, only the background and focus rectangle are drawn.
        /// </summary>
        protected void KeySize_DrawItem(Object sender, DrawItemEventArgs e)
        {
            // Draw the background of the ListBox control for each item.
            e.DrawBackground();

            // Check to make sure there are items in the list, if not we do nothing.
            if (e.Index >= 0 && sender is System.Windows.Forms.ComboBox)
            {
                if (cmbSignatureKeyType.SelectedItem == KmSignatureKeyType.RSA)
                {
                    // use of sender is possible, but cast can fail, as sender is generic
                    if ((sender as System.Windows.Forms.ComboBox).Items[e.Index].Equals(2048))
                    {
                        DrawHelpers.DrawBold(e, sender as System.Windows.Forms.ComboBox);
                    }
                    else
                    {
                        DrawHelpers.DrawNormal(e, sender as System.Windows.Forms.ComboBox);
                    }

                }
                else if (cmbSignatureScheme.SelectedItem == KmSignatureScheme.ECDSA)
                {
                    DrawHelpers.DrawNormal(e, sender as System.Windows.Forms.ComboBox);
                }
                else if (cmbSignatureScheme.SelectedItem == KmSignatureScheme.SM2)
                {
                    if ((sender as System.Windows.Forms.ComboBox).Items[e.Index].Equals(384))
                    {
                        DrawHelpers.DrawNs(e, sender as System.Windows.Forms.ComboBox);
                    }
                    else
                    {
                        DrawHelpers.DrawNormal(e, sender as System.Windows.Forms.ComboBox);
                    }
                }

            }
            // If the ListBox has focus, draw a focus rectangle around the selected item.
            e.DrawFocusRectangle();
        }


        /// <summary>
        /// Each of these three setters attaches a help file to one group box, so help is tied to
        /// the public key, private key or external signing section.
        /// </summary>
        public void SetPublicKeyHelpFile(string path)
        {
            SetLocalContextSensitiveHelp(this.gpPublicKey, path);
        }

        public void SetPrivateKeyHelpFile(string path)
        {
            SetLocalContextSensitiveHelp(this.gpPrivateKey, path);
        }

        public void SetExternalSigningHelpFile(string path)
        {
            SetLocalContextSensitiveHelp(this.gpExternalSigning, path);
        }

        private void SetLocalContextSensitiveHelp(Control mainControl, string file)
        {
            Utilities.SetContextSensitiveHelp(mainControl, file);
        }



        /// <summary>
        /// The getter returns the live object that the handlers mutate, so a caller holding it sees
        /// every later edit. The setter runs Display, whose cascade can replace values the lists do
        /// not allow with the first allowed entry, and those replacements are written back into the
        /// new object.
        /// </summary>
        public SignatureConfiguration Configuration
        {
            get
            {
                return this.configuration;
            }
            set
            {
                this.configuration = value;
                this.Display(configuration);
            }
        }

        /// <summary>
        /// Forces a full rebuild of all four dependent lists, keeping the current choices where
        /// they are still allowed.
        /// </summary>
        public void PlatformRulesUpdate(PlatformRules rules)
        {
            this.updateAll = true;
            UpdateControls();
        }

        /// <summary>
        /// Assigns selections under updateNone so the handlers copy the values into the
        /// configuration without starting cascades. Flags they set along the way are absorbed by
        /// the single full UpdateControls at the end. That run narrows every list to match the
        /// loaded key type and scheme.
        /// </summary>
        private void Display(SignatureConfiguration cfg)
        {
            this.updateNone = true;
            this.cmbSignatureSource.SelectedItem = cfg.Source;
            this.cmbSignatureHashAlg.SelectedItem = cfg.HashAlg;
            this.cmbSignatureKeyType.SelectedItem = cfg.KeyType;
            this.cmbSignatureScheme.SelectedItem = cfg.Scheme;
            this.cmbSignatureKeySize.SelectedItem = cfg.KeySize;

            this.bffPublicKey.bffFilename = cfg.PublicKeyFilename;
            this.bffPrivateKey.bffFilename = cfg.PrivateKeyFilename;

            this.bffBatchFile.bffFilename = cfg.BatchFilename;
            this.bffDataFile.bffFilename = cfg.DataFilename;
            this.bffSignatureFile.bffFilename = cfg.SignatureFilename;

            this.cmbDataFileContent.SelectedItem = cfg.SigDataType;
            this.updateNone = false;
            this.updateAll = true;
            UpdateControls();
        }

        /// <summary>
        /// The cast assumes a selection exists. Besides storing the source, this handler is the
        /// only place that switches between the private key and external signing sections.
        /// </summary>
        private void cmbSignatureSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Traces the handler's name to the console; the other chained handlers do the same.
            Console.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (this.configuration != null)
            {
                this.configuration.Source = (KmSignatureSource)this.cmbSignatureSource.SelectedItem;
                UpdateFileBrowseSources();
            }
        }


        /// <summary>
        /// The flag is set even when the selection is null, so scheme, key size and hash are
        /// rebuilt either way. When this fires inside a cascade, UpdateControls returns at the
        /// guard and the flag is cleared when the outer run ends.
        /// </summary>
        private void cmbSignatureKeyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Console.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (this.configuration != null && this.cmbSignatureKeyType.SelectedItem != null)
            {
                this.configuration.KeyType = this.cmbSignatureKeyType.SelectedItem as KmSignatureKeyType;
            }
            // don't return distinguish user selection from programmatically forced selection
            this.modificationToKeyType = true; 
            UpdateControls();
        }

        /// <summary>
        /// With no selection and updates not suppressed, the scheme becomes NONE. NONE is never in
        /// the rebuilt list, so the next UpdateScheme falls back to the first entry.
        /// </summary>
        private void cmbSignatureScheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            Console.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (this.configuration != null && this.cmbSignatureScheme.SelectedItem != null)
            {
                this.configuration.Scheme = this.cmbSignatureScheme.SelectedItem as KmSignatureScheme;
            }
            else if (!this.updateNone)
            {
                this.configuration.Scheme = KmSignatureScheme.NONE;
            }
            // don't return distinguish user selection from programmatically forced selection
            this.modificationToKeyScheme = true;
            UpdateControls();
        }

        /// <summary>
        /// -1 marks "no size". It is never in the rebuilt list, so UpdateKeySize selects index 0
        /// for it.
        /// </summary>
        private void cmbSignatureKeySize_SelectedIndexChanged(object sender, EventArgs e)
        {
            Console.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (this.configuration != null && this.cmbSignatureKeySize.SelectedItem != null)
            {
                this.configuration.KeySize = (int)this.cmbSignatureKeySize.SelectedItem;
            }
            else if (!this.updateNone)
            {
                this.configuration.KeySize = -1;
            }
            // don't return distinguish user selection from programmatically forced selection
            this.modificationToKeySize = true;
            UpdateControls();
        }

        /// <summary>
        /// Hash is last in the chain, so no flag is set and no cascade is started.
        /// </summary>
        private void cmbSignatureHashAlg_SelectedIndexChanged(object sender, EventArgs e)
        {
            Console.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (this.configuration != null && this.cmbSignatureHashAlg.SelectedItem != null)
            {
                this.configuration.HashAlg = this.cmbSignatureHashAlg.SelectedItem as HashAlgorithm;
            }
        }

        /// <summary>
        /// Example: the user picks ECC. modificationToKeyType makes the scheme list ECDSA/SM2 and
        /// the size list 256/384, and the hash list is rebuilt too. Picking only a new key size
        /// rebuilds just the hash list.
        /// </summary>
        private void UpdateControls()
        {
            if (this.updateNone || this.updateActive)
            {
                return;
            }
            this.updateActive = true;
            if (this.updateAll)
            {
                this.UpdateKeyType();
            }
            if(this.updateAll || this.modificationToKeyType)
            {
                this.UpdateScheme();
            }
            if (this.updateAll || this.modificationToKeyType || this.modificationToKeyScheme)
            {
                this.UpdateKeySize();
            }
            if (this.updateAll || this.modificationToKeyType || this.modificationToKeyScheme || this.modificationToKeySize)
            {
                this.UpdateHashAlgorithm();
            }
            // Nested handler calls during the rebuilds may have set flags again; clearing them
            // here drops those so they cannot trigger a spurious later cascade.
            this.modificationToKeyType = false;
            this.modificationToKeyScheme = false;
            this.modificationToKeySize = false;
            this.updateAll = false;
            this.updateActive = false;
        }

        /// <summary>
        /// The proposal is read from the combo before DataSource is replaced, because the
        /// assignment can change the selection and fire the handler.
        /// </summary>
        private void UpdateKeyType()
        {
            KmSignatureKeyType keyTypeProposal = this.cmbSignatureKeyType.SelectedItem as KmSignatureKeyType;
            List<KmSignatureKeyType> newList = new List<KmSignatureKeyType>();
            newList.Add(KmSignatureKeyType.RSA);
            newList.Add(KmSignatureKeyType.ECC);
            this.cmbSignatureKeyType.DataSource = newList;
            if (!newList.Contains(keyTypeProposal))
            {
                this.cmbSignatureKeyType.SelectedIndex = 0;
            }
            else
            {
                this.cmbSignatureKeyType.SelectedItem = keyTypeProposal;
            }
        }

        /// <summary>
        /// The proposal comes from the configuration and is read before DataSource is assigned,
        /// because the handler fired by that assignment may overwrite configuration.Scheme with the
        /// first list entry. RSA gives RSASSA/RSAPSS; any other key type gives ECDSA/SM2.
        /// </summary>
        private void UpdateScheme()
        {
            KmSignatureScheme schemeProposal =  this.configuration.Scheme;
            List<KmSignatureScheme> newList = new List<KmSignatureScheme>();
            if (this.cmbSignatureKeyType.SelectedItem == KmSignatureKeyType.RSA)
            {
                newList.Add(KmSignatureScheme.RSASSA);
                newList.Add(KmSignatureScheme.RSAPSS);
            }
            else
            {
                newList.Add(KmSignatureScheme.ECDSA);
                newList.Add(KmSignatureScheme.SM2);
            }
            this.cmbSignatureScheme.DataSource = newList;
            if (!newList.Contains(schemeProposal))
            {
                this.cmbSignatureScheme.SelectedIndex = 0;
            }
            else
            {
                this.cmbSignatureScheme.SelectedItem = schemeProposal;
            }
        }

        /// <summary>
        /// Same capture-before-rebind order as UpdateScheme. RSA gives 2048/3072 and anything else
        /// gives 256/384, so a saved 3072 under ECC falls back to 256.
        /// </summary>
        private void UpdateKeySize()
        {
            int keySizeProposal = this.configuration.KeySize;
            List<int> newList = new List<int>();
            if (this.cmbSignatureKeyType.SelectedItem == KmSignatureKeyType.RSA)
            {
                newList.Add(2048);
                newList.Add(3072);
            }
            else
            {
                newList.Add(256);
                newList.Add(384);
            }            
            this.cmbSignatureKeySize.DataSource = newList;
            if (!newList.Contains(keySizeProposal))
            {
                this.cmbSignatureKeySize.SelectedIndex = 0;
            }
            else
            {
                this.cmbSignatureKeySize.SelectedItem = keySizeProposal;
            }
        }

        /// <summary>
        /// Resulting lists: SM2 gives only SM3, ECDSA 384 gives SHA-384 and SHA-512, and RSA or
        /// ECDSA 256 gives SHA-256, SHA-384 and SHA-512. Example: a saved SHA-256 with ECDSA 384 is
        /// missing from the list, so index 0 picks SHA-384 and the handler stores it.
        /// </summary>
        private void UpdateHashAlgorithm()
        {
            HashAlgorithm proposal = this.configuration.HashAlg;
            List<HashAlgorithm> newList = new List<HashAlgorithm>();

            // SHA-256 is left out for SM2 and for 384-bit keys.
            if (!(this.cmbSignatureScheme.SelectedItem == KmSignatureScheme.SM2 || (int)this.cmbSignatureKeySize.SelectedItem == 384))
                newList.Add(HashAlgorithm.Sha256);
            if (this.cmbSignatureKeyType.SelectedItem == KmSignatureKeyType.RSA || this.cmbSignatureScheme.SelectedItem == KmSignatureScheme.ECDSA)
            {
                newList.Add(HashAlgorithm.Sha384);
            }

            if (!(this.cmbSignatureScheme.SelectedItem == KmSignatureScheme.SM2))
            {
                newList.Add(HashAlgorithm.Sha512);
            }
            if (this.cmbSignatureScheme.SelectedItem == KmSignatureScheme.SM2)
            {
                newList.Add(HashAlgorithm.Sm3);
            }
            this.cmbSignatureHashAlg.DataSource = newList;
            if (!newList.Contains(proposal))
            {
                this.cmbSignatureHashAlg.SelectedIndex = 0;
            }
            else
            {
                this.cmbSignatureHashAlg.SelectedItem = proposal;
            }     
        }




        /// <summary>
        /// Internal enables only the private key section, and any other source enables only
        /// external signing, so exactly one of the two is active.
        /// </summary>
        private void UpdateFileBrowseSources()
        {
            if (this.configuration != null)
            {
                if (this.configuration.Source == KmSignatureSource.Internal)
                {
                    this.gpPrivateKey.Enabled = true;
                    this.gpExternalSigning.Enabled = false;
                }
                else
                {
                    this.gpPrivateKey.Enabled = false;
                    this.gpExternalSigning.Enabled = true;
                }
            }
        }

        /// <summary>
        /// These file handlers copy the picker's path into the configuration through the property
        /// getter and do not start an UpdateControls cascade.
        /// </summary>
        private void bffPublicKey_FileChanged(object sender, System.EventArgs e)
        {
            this.Configuration.PublicKeyFilename = this.bffPublicKey.bffFilename;
        }

        private void bffPrivateKey_FileChanged(object sender, System.EventArgs e)
        {
            this.Configuration.PrivateKeyFilename = this.bffPrivateKey.bffFilename;
        }

        private void bffBatchFile_FileChanged(object sender, System.EventArgs e)
        {
            this.Configuration.BatchFilename = this.bffBatchFile.bffFilename;
        }

        private void bffDataFile_FileChanged(object sender, System.EventArgs e)
        {
            this.Configuration.DataFilename = this.bffDataFile.bffFilename;
        }

        private void bffSignatureFile_FileChanged(object sender, System.EventArgs e)
        {
            this.Configuration.SignatureFilename = this.bffSignatureFile.bffFilename;
        }

        private void cmbDataFileContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the display text itself, which is why Display can restore it by assigning the
            // same string as SelectedItem.
            this.Configuration.SigDataType = this.cmbDataFileContent.SelectedItem.ToString();
        }

    }
}
