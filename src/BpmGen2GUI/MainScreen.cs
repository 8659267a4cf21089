/*
 * Runs the editor's main window. It creates new Key Manifest or Boot Policy Manifest configuration
 * files or reads them from disk, shows each one in a group of screens inside pnlScreen, and saves
 * it after rule checks. Control switches between the single menu screen (ShowMenuScreen) and a
 * file's screen group (ShowScreen). CurrentFile is the state they share, so it must be set before
 * ShowScreen runs, because every screen in the group is filled from it. The platform rules and
 * struct version combo boxes raise events that screens can subscribe to, and every path that would
 * drop a modified file first asks whether to save it. Imports from ippcp.dll and a few helpers
 * build big-number, random generator and elliptic curve contexts in managed byte buffers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GalnoRex.Common;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;

using System.Text;
using System.Security.Cryptography;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Utilities.Encoders;

using sm2cpp;

[assembly: CLSCompliant(true)]

namespace BpmGen2GUI
{
   public partial class MainScreen : System.Windows.Forms.Form
   {
      /// <summary>
      /// Used as the window title, as the caption of message boxes, and by other classes through
      /// MainScreen.APP_NAME.
      /// </summary>
      public const string APP_NAME = "BPMGen2GUI";
      private const string cContextSensitiveHelp_PlatformRules = "PlatformRules.rtf";
      private const string cContextSensitiveHelp_StructVersion = "StructVersion.rtf";
      private const string cBpmGenFileName = "BPMGen2GUI Files";
      /// <summary>
      /// Struct version codes offered in cmbStructVersion. The combo box holds their display
      /// strings, not these bytes, so the selection is read back as a list position.
      /// </summary>
      private const byte STRUCTVER_1_0 = 0x10;
      private const byte STRUCTVER_2_1 = 0x21;
      private const byte STRUCTVER_2_2 = 0x22;
      private const byte STRUCTVER_2_3 = 0x23;
      private const byte STRUCTVER_2_4 = 0x24;
      private const byte STRUCTVER_2_5 = 0x25;
      /// <summary>
      /// Maps each configuration file class to the screen group that edits it. ShowScreen is chosen
      /// through this lookup, and the Open dialog filter is built from its keys.
      /// </summary>
      private readonly Dictionary<Type, ScreenType> typeToScreenTypeDictionary = new Dictionary<Type, ScreenType> {{typeof(KMConfigurationFile), ScreenType.KeyManifest}, {typeof(BPMConfigurationFile), ScreenType.BootPolicyManifest}};
      /// <summary>
      /// Keys are lower-cased extensions without a leading dot, which is the form
      /// PromptToOpenConfigurationFile produces from the chosen path before the lookup.
      /// </summary>
      private readonly Dictionary<string, Type> fileExtensionToTypeDictionary = new Dictionary<string, Type> {{KMConfigurationFile.WorkingFileExtension.ToLower(), typeof(KMConfigurationFile)}, {BPMConfigurationFile.WorkingFileExtension.ToLower(), typeof(BPMConfigurationFile)}};
      /// <summary>
      /// Backing field for the lazily created Instance property.
      /// </summary>
      private static MainScreen instance = null;

      /// <summary>
      /// Created once in the constructor and re-added to pnlScreen each time ShowMenuScreen runs.
      /// </summary>
      private MenuScreen menuScreen;
      /// <summary>
      /// Screen group of the open file. It is replaced in ShowScreen and stays set after the file
      /// is closed.
      /// </summary>
      private ScreenGroup currentScreenGroup;
      /// <summary>
      /// A single dialog instance that is reused for every Hash a file request.
      /// </summary>
      private HashAFile _hashAFile;
      /// <summary>
      /// The file being edited. It is read by every screen load, by the save path and by the
      /// unsaved-changes prompt.
      /// </summary>
      public ConfigurationFile CurrentFile;
      /// <summary>
      /// Last accepted platform rules selection. The selection handler restores it when a change is
      /// reverted.
      /// </summary>
      private PlatformRules currentRules = PlatformRules.None;
      private PlatformRules currentNode = PlatformRules.None;
      private string screenHelpFile;
      private string screenTitle;
      /// <summary>
      /// Toggled by the platform rules handler so that the selection change caused by its own
      /// revert is recognised and not handled again.
      /// </summary>
      private bool revertingRules;
      /// <summary>
      /// True only while PromptToOpenConfigurationFile opens a file, so that selection changes made
      /// during loading skip validation.
      /// </summary>
      private bool openingFile;

      /// <summary>
      /// The following imports use managed byte arrays as opaque ippcp context buffers: each
      /// ...GetSize call reports the byte count, and the matching ...Init call prepares a buffer of
      /// that size.
      /// </summary>
      [DllImport("ippcp.dll", EntryPoint = "ippsPRNGGetSize")]
      public static extern int ippsPRNGGetSize(ref int size);

      [DllImport("ippcp.dll", EntryPoint = "ippsPRNGInit")]
      public static extern int ippsPRNGInit(int seedBits, byte[] pCtx);

      [DllImport("ippcp.dll", EntryPoint = "ippsBigNumGetSize")]
      public static extern int ippsBigNumGetSize(int length, ref int size);

      [DllImport("ippcp.dll", EntryPoint = "ippsBigNumInit")]
      public static extern int ippsBigNumInit(int length, byte[] pBN);

      [DllImport("ippcp.dll", EntryPoint = "ippsSet_BN")]
      public static extern int ippsSet_BN(int sgn, int length, int[] pData, byte[] pBN);

      [DllImport("ippcp.dll", EntryPoint = "ippsPRNGSetSeed")]
      public static extern int ippsPRNGSetSeed(byte[] pSeed, byte[] pCtx);

      [DllImport("ippcp.dll", EntryPoint = "ippsECCPGetSize")]
      public static extern int ippsECCPGetSize(int feBitSize, ref int pSize);

      [DllImport("ippcp.dll", EntryPoint = "ippsECCPInit")]
      public static extern int ippsECCPInit(int feBitSize, byte[] pECC);

      [DllImport("ippcp.dll", EntryPoint = "ippsECCPSetStd")]
      public static extern int ippsECCPSetStd(int flag, byte[] pECC);

      [DllImport("ippcp.dll", EntryPoint = "ippsECCPPointGetSize")]
      public static extern int ippsECCPPointGetSize(int keySizeBits, ref int ctxSize);

      [DllImport("ippcp.dll", EntryPoint = "ippsECCPPointInit")]
      public static extern int ippsECCPPointInit(int keySizeBits, byte[] pPoint);

      /// <summary>
      /// Generates a key pair into two point contexts, drawing random bits through rndFunc with
      /// pRndParam as its context.
      /// </summary>
      [DllImport("ippcp.dll", EntryPoint = "ippsECCPGenKeyPair")]
      public static extern int ippsECCPGenKeyPair(byte[] pPrivate, byte[] pPublic, byte[] pECC, [MarshalAs(UnmanagedType.FunctionPtr)] BitSupplierDelegate rndFunc, byte[] pRndParam);

      /// <summary>
      /// Fills pRand with nBits of output from the generator context pCtx. Its signature matches
      /// BitSupplierDelegate.
      /// </summary>
      [DllImport("ippcp.dll", EntryPoint = "ippsPRNGen")]
      public static extern int ippsPRNGen(ref int pRand, int nBits, byte[] pCtx);

      private delegate int CFuncDelegate(ref int a, int b, byte[] c);

      /// <summary>
      /// Uses the cdecl convention so a managed callback of this shape can be passed as the random
      /// supplier to ippsECCPGenKeyPair.
      /// </summary>
      [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
      public delegate int BitSupplierDelegate(ref int pRand, int nBits, byte[] pCtx);

      /// <summary>
      /// InitializeComponent must run first, because every later step uses controls it creates.
      /// menuScreen must exist before ShowMenuScreen docks it into the panel.
      /// </summary>
      public MainScreen()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         // The menu item is hidden, so its click handler is reachable only if something makes the
         // item visible again.
         embedFirmwareToolStripMenuItem.Visible = false;

         ErrorLog.WriteLine("Application Started: " + System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString());
         this.Text = APP_NAME;

         SetLocalContextSensitiveHelp(this.gbPlatformRules, cContextSensitiveHelp_PlatformRules);
         SetLocalContextSensitiveHelp(this.gbStructVersion, cContextSensitiveHelp_StructVersion);
         menuScreen = new MenuScreen(this);

         // Items are PlatformRules objects. SelectedPlatformRules matches them by their ToString
         // text.
         cmbPlatformRules.Items.Add(PlatformRules.None);
         cmbPlatformRules.Items.Add(PlatformRules.ClientPlatform);
         cmbPlatformRules.Items.Add(PlatformRules.ServerPlatform);

         // The six versions are added in ascending order. ShowScreen removes and re-adds the upper
         // four in the same order, so a given index always refers to the same version.
         cmbStructVersion.Items.Add(Utilities.StructVersionToDisplayString(STRUCTVER_1_0));
         cmbStructVersion.Items.Add(Utilities.StructVersionToDisplayString(STRUCTVER_2_1));
         cmbStructVersion.Items.Add(Utilities.StructVersionToDisplayString(STRUCTVER_2_2));
         cmbStructVersion.Items.Add(Utilities.StructVersionToDisplayString(STRUCTVER_2_3));
         cmbStructVersion.Items.Add(Utilities.StructVersionToDisplayString(STRUCTVER_2_4));
         cmbStructVersion.Items.Add(Utilities.StructVersionToDisplayString(STRUCTVER_2_5));

         _hashAFile = new HashAFile();

         // Shows the stored working directory in the status bar. An empty directory is handled
         // later, in MainScreen_Shown.
         DisplayWorkingDirectory();

         ShowMenuScreen();
      }

      void SetLocalContextSensitiveHelp(Control mainControl, string file)
      {
         Utilities.SetContextSensitiveHelp(mainControl, file);
      }

      /// <summary>
      /// Creates the form on first access and returns that same object afterwards.
      /// </summary>
      public static MainScreen Instance
      {
         get
         {
            if (instance == null)
            {
               instance = new MainScreen();
            }
            return instance;
         }
      }

      /// <summary>
      /// Runs once the window is visible, so the folder prompt appears over it. The prompt loops
      /// until some working directory is chosen.
      /// </summary>
      private void MainScreen_Shown(object sender, EventArgs e)
      {
         if (Global.ApplicationSettings.WorkingDirectory == string.Empty)
         {
            PromptToSetWorkingDirectory();
         }
      }

      /// <summary>
      /// This function attempts to open the file named 'name'. If name is empty, it initializes a new file of the desired type.
      /// </summary>
      /// <param name="name">Name of the file to open. Specify an empty string to create a new file</param>
      /// <param name="t">Type of the file to open or create</param>
      /// <returns></returns>
      private ConfigurationFile OpenConfigurationFile(string name, Type t, List<Type> openTypes = null)
      {
         // Returns the loaded or new file, or null on any failure or when the user rejects the
         // rule violations. Failures are logged and reported here and are not thrown to the
         // caller.
         ErrorLog.TraceEntry(name);
         if (name == string.Empty)
         {
            ErrorLog.WriteLine("Creating new file of type: " + t.ToString());
         }
         else
         {
            ErrorLog.WriteLine("Opening file " + name + " of type " + t.ToString());
         }
         ConfigurationFile tempConfigFile = null;

         if (name == "")
         {
            // new file
            try
            {
               // The type needs a public parameterless constructor. InitializeNewFile then fills
               // in the defaults for a new file.
               tempConfigFile = (ConfigurationFile)Activator.CreateInstance(t);
               tempConfigFile.InitializeNewFile();
            }
            catch (Exception ex)
            {
               ErrorLog.LogException(ex);
               Utilities.DisplayErrorMessage(this, "Could not create file of type " + t.ToString() + "\n\n" + ex.Message);
            }
         }
         else
         {
            // existing file
            try
            {
               // With no openTypes, only t is offered to the reader. A caller can pass several
               // candidate types instead.
               if (openTypes == null)
               {
                  tempConfigFile = ConfigurationFile.ReadFromFile(name, new List<Type>() {t});
               }
               else
               {
                  tempConfigFile = ConfigurationFile.ReadFromFile(name, openTypes);
               }
               // CurrentFile is set before validation because ValidateAfterOpen reads the file
               // from that field.
               CurrentFile = tempConfigFile;

               // If the user chooses Cancel on the violation list, null is returned and the menu
               // screen is shown. The caller then overwrites CurrentFile with that null.
               if (!ValidateAfterOpen())
               {
                  tempConfigFile = null;
                  ShowMenuScreen();
               }
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
               ErrorLog.LogException(ex);
               // Reader errors are seen wrapped in TargetInvocationException, so the inner
               // exception decides the message. A parse error whose text contains "Unexpected
               // Platform Rules" is logged but not shown to the user.
               if (ex.InnerException != null && ex.InnerException is BpmParams.FileParseException)
               {
                  var e = ex.InnerException as BpmParams.FileParseException;
                  if (!e.Message.Contains("Unexpected Platform Rules"))
                  {
                     string msg = string.Format("Parse Error (Line {0}): {1}", e.Line, e.Message);
                     Utilities.DisplayErrorMessage(this, msg);
                  }
               }
               else if ((ex.InnerException != null) && (ex.InnerException is BpmParams.ParameterValidationException))
               {
                  var e = ex.InnerException as BpmParams.ParameterValidationException;
                  string msg = string.Format("Validation Error (Line {0}): {1}", e.Line, e.Message);
                  Utilities.DisplayErrorMessage(this, msg);
               }
               else
               {
                  string msg = "Error reading file: " + name + "\n\n" + ex.Message;
                  if (ex.InnerException != null)
                  {
                     msg += "\n" + ex.InnerException.Message;
                  }
                  Utilities.DisplayErrorMessage(this, msg);
               }

               // After any read error the editor returns to the menu screen.
               ShowMenuScreen();
            }
            catch (Exception ex)
            {
               ErrorLog.LogException(ex);
               Utilities.DisplayErrorMessage(this, "Could not open file: " + name + "\n\n" + ex.Message);
               ShowMenuScreen();
            }
         }

         ErrorLog.TraceExit("");
         return tempConfigFile;
      }

      public void OpenAndDisplayConfigurationFile(Type fileType, string name)
      {
         try
         {
            // A null result means the error was already reported, so no screen is shown. A file
            // type missing from typeToScreenTypeDictionary raises KeyNotFoundException in the
            // lookup, which the catch below reports with the prefix "Error: ".
            CurrentFile = OpenConfigurationFile(name, fileType);
            if (CurrentFile != null)
            {
               ShowScreen(typeToScreenTypeDictionary[fileType]);
            }
         }
         catch (Exception ex)
         {
            ErrorLog.LogException(ex);
            string msg = string.Empty;

            if (ex is BpmParams.FileParseException)
            {
               msg = string.Format("Parse Error (Line {0}): {1}", (ex as BpmParams.FileParseException).Line, ex.Message);
            }
            else
            {
               msg = "Error: " + ex.Message;
            }
            Utilities.DisplayErrorMessage(this, msg);
         }
      }

      /// <summary>
      /// Replaces whatever is in pnlScreen with the shared menu screen. It hides the rules and
      /// version bar and the navigation buttons with it, allows the working directory to be changed
      /// again, and disables Save and Save As because no file is being edited.
      /// </summary>
      public void ShowMenuScreen()
      {
         if (pnlScreen.Controls.Count > 0)
         {
            pnlScreen.Controls.Clear();
         }

         // Hide the platform table layout panel
         tlpTopPanel.Hide();

         // Set up the menu screen to fill the entire screen panel
         menuScreen.Dock = DockStyle.Fill;

         pnlScreen.Controls.Add(menuScreen);

         setWorkingDirectoryToolStripMenuItem.Enabled = true;
         setWorkingDirectoryToolStripMenuItem.ToolTipText = string.Empty;

         saveToolStripMenuItem.Enabled = false;
         saveAsToolStripMenuItem.Enabled = false;
      }

      /// <summary>
      /// The reverse of ShowMenuScreen. It shows the top bar, locks the working directory and
      /// enables saving. The panel is left empty for ShowScreen to fill.
      /// </summary>
      private void LeaveMenuScreen()
      {
         if (pnlScreen.Controls.Count > 0)
         {
            pnlScreen.Controls.Clear();
         }

         // Show the platform table layout panel
         tlpTopPanel.Show();

         // Disable the working directory menu selection, since we cannot change the working directory
         // while editing a file.
         setWorkingDirectoryToolStripMenuItem.Enabled = false;
         setWorkingDirectoryToolStripMenuItem.ToolTipText = "Working directory cannot be changed while editing a file";

         saveToolStripMenuItem.Enabled = true;
         saveAsToolStripMenuItem.Enabled = true;
      }

      /// <summary>
      /// The order is: leave the menu, unload every screen of the previous group, set the version
      /// list for the file kind, build the new group, load all its screens from CurrentFile, and
      /// then show the group's current screen.
      /// </summary>
      public void ShowScreen(ScreenType screen)
      {
         LeaveMenuScreen();
         UnloadCurrentScreenGroup();
         switch (screen)
         {
         // Key manifests only offer versions 1.0 and 2.1, so the four later entries are removed if
         // present.
         case ScreenType.KeyManifest:
            if (cmbStructVersion.Items.Contains(Utilities.StructVersionToDisplayString(STRUCTVER_2_2)))
               cmbStructVersion.Items.Remove(Utilities.StructVersionToDisplayString(STRUCTVER_2_2));
            if (cmbStructVersion.Items.Contains(Utilities.StructVersionToDisplayString(STRUCTVER_2_3)))
               cmbStructVersion.Items.Remove(Utilities.StructVersionToDisplayString(STRUCTVER_2_3));
            if (cmbStructVersion.Items.Contains(Utilities.StructVersionToDisplayString(STRUCTVER_2_4)))
               cmbStructVersion.Items.Remove(Utilities.StructVersionToDisplayString(STRUCTVER_2_4));
            if (cmbStructVersion.Items.Contains(Utilities.StructVersionToDisplayString(STRUCTVER_2_5)))
               cmbStructVersion.Items.Remove(Utilities.StructVersionToDisplayString(STRUCTVER_2_5));
            currentScreenGroup = new KeyManifestScreenGroup();
            break;
         // Boot policy manifests offer all six versions. Missing entries are appended in ascending
         // order, which restores the constructor's order after a key manifest used the list.
         case ScreenType.BootPolicyManifest:
            if (!cmbStructVersion.Items.Contains(Utilities.StructVersionToDisplayString(STRUCTVER_2_2)))
               cmbStructVersion.Items.Add(Utilities.StructVersionToDisplayString(STRUCTVER_2_2));
            if (!cmbStructVersion.Items.Contains(Utilities.StructVersionToDisplayString(STRUCTVER_2_3)))
               cmbStructVersion.Items.Add(Utilities.StructVersionToDisplayString(STRUCTVER_2_3));
            if (!cmbStructVersion.Items.Contains(Utilities.StructVersionToDisplayString(STRUCTVER_2_4)))
               cmbStructVersion.Items.Add(Utilities.StructVersionToDisplayString(STRUCTVER_2_4));
            if (!cmbStructVersion.Items.Contains(Utilities.StructVersionToDisplayString(STRUCTVER_2_5)))
               cmbStructVersion.Items.Add(Utilities.StructVersionToDisplayString(STRUCTVER_2_5));
            currentScreenGroup = new BootPolicyManifestScreenGroup();
            break;
         }

         // currentScreenGroup is null here only if no group was built before and screen matched
         // neither case.
         if (currentScreenGroup != null)
         {
            UnloadCurrentScreen();
            LoadCurrentScreenGroup();

            // Navigation arrows appear only when the group has two or more screens.
            if (currentScreenGroup.ScreenCount > 1)
            {
               tlpNavigationButtons.Show();
            }
            else
            {
               tlpNavigationButtons.Hide();
            }

            LoadCurrentScreen();
            UpdateScreenNavigationButtons();            
         }            

         // The title needs CurrentFile, so this method is only called after a file has been
         // assigned.
         this.Text = "BPMGen2GUI - " + CurrentFile.WorkingFileName;
      }

      /// <summary>
      /// Removes only the group's current screen from pnlScreen. The screen stays loaded and can be
      /// added back later.
      /// </summary>
      private void UnloadCurrentScreen()
      {
         if (currentScreenGroup != null)
         {
            if (pnlScreen.Controls.Count > 0)
            {
               pnlScreen.Controls.Remove(currentScreenGroup.CurrentScreen);
            }
         }
      }

      /// <summary>
      /// Every screen in the group is loaded and filled from CurrentFile up front, not only the
      /// visible one.
      /// </summary>
      private void LoadCurrentScreenGroup()
      {
         // Load up the screen state.
         if (currentScreenGroup != null)
         {
            foreach (BaseScreen screen in currentScreenGroup.Screens)
            {
               screen.LoadScreen();
               screen.DisplayFile(CurrentFile);
            }
         }
      }

      /// <summary>
      /// Unloads every screen of the group. LeaveScreen, by contrast, unloads only the current
      /// screen.
      /// </summary>
      private void UnloadCurrentScreenGroup()
      {
         if (currentScreenGroup != null)
         {
            foreach (BaseScreen screen in currentScreenGroup.Screens)
            {
               screen.UnloadScreen();
            }
         }
      }

      /// <summary>
      /// Refreshes the visible screen from CurrentFile without touching the panel. It is used after
      /// a save.
      /// </summary>
      private void ReloadCurrentScreen()
      {
         currentScreenGroup.CurrentScreen.DisplayFile(CurrentFile);
      }

      /// <summary>
      /// The screen is filled before it is added and docked, so it appears with the file's values
      /// already in place.
      /// </summary>
      private void LoadCurrentScreen()
      {
         // Load up the screen state.         
         currentScreenGroup.CurrentScreen.DisplayFile(CurrentFile);
         lblScreenName.Text = currentScreenGroup.CurrentScreen.ScreenName;
         pnlScreen.Controls.Add(currentScreenGroup.CurrentScreen);
         currentScreenGroup.CurrentScreen.Dock = DockStyle.Fill;
      }

      /// <summary>
      /// Used when closing a file: it empties the panel and unloads the current screen.
      /// currentScreenGroup and CurrentFile keep their values.
      /// </summary>
      private void LeaveScreen()
      {
         // Clear the screen panel
         if (pnlScreen.Controls.Count > 0)
         {
            pnlScreen.Controls.Clear();
         }

         if (currentScreenGroup != null)
         {
            currentScreenGroup.CurrentScreen.UnloadScreen();
         }
      }

      /// <summary>
      /// The arrows are enabled from the group's own bounds, for example Previous is disabled on
      /// its first screen.
      /// </summary>
      private void UpdateScreenNavigationButtons()
      {
         if (currentScreenGroup != null)
         {
            btnPreviousScreen.Enabled = currentScreenGroup.IsPreviousScreenPossible;
            btnNextScreen.Enabled = currentScreenGroup.IsNextScreenPossible;
         }
      }

      private void btnPreviousScreen_Click(object sender, EventArgs e)
      {
         ChangeScreenWithinCurrentGroup( false );
      }

      private void btnNextScreen_Click(object sender, EventArgs e)
      {
         ChangeScreenWithinCurrentGroup( true );
      }

      /// <summary>
      /// A move is made only when the group allows it in that direction. The buttons are refreshed
      /// even when no move happens.
      /// </summary>
      private void ChangeScreenWithinCurrentGroup(bool next)
      {
         if (currentScreenGroup != null)
         {
            if ((!next && currentScreenGroup.IsPreviousScreenPossible) || (next && currentScreenGroup.IsNextScreenPossible))
            {
               UnloadCurrentScreen();
               if (next)
               {
                  currentScreenGroup.NextScreen();
               }
               else
               {
                  currentScreenGroup.PreviousScreen();
               }
               LoadCurrentScreen();      
            }
            UpdateScreenNavigationButtons();
         }
      }

      private void ShowHashAFile()
      {
         // The same dialog instance is re-centred and shown modally each time.
         _hashAFile.CenterToScreen();
         _hashAFile.ShowDialog(this);
      }

      private void exitToolStripMenuItem_Click(object sender, EventArgs e)
      {
         ErrorLog.TraceEntry(string.Empty);
         try
         {
            // Make sure to do file check, before closing window
            this.Close();
         }
         catch (Exception ex)
         {
            Utilities.HandleException(this, ex, true);
         }
         ErrorLog.TraceExit(string.Empty);
      }

      /// <summary>
      /// Stores a title and help file name for the current screen in the form's fields.
      /// </summary>
      public void SetScreenHelpFile(string title, string file)
      {
         this.screenTitle = title;
         this.screenHelpFile = file;
      }

      private void btnHelp_Click(object sender, EventArgs e)
      {
         // The help button sits in the top bar, which is visible only after ShowScreen, so a
         // screen group exists whenever it can be clicked.
         string helpMessage = currentScreenGroup.CurrentScreen.GetHelpFile();
         Utilities.ShowRichMessageBox(currentScreenGroup.CurrentScreen.Name + " Help", helpMessage);
      }

      private void btnClose_Click(object sender, EventArgs e)
      {
         // Returns to the menu only if the user did not cancel the save prompt or a failed save.
         if (AskUserToSaveCurrentFileOrCancel())
         {
            LeaveScreen();
            ShowMenuScreen();
         }
      }

      /// <summary>
      /// Returns true when the caller may go on. Clean files and No go on without saving, Cancel
      /// stops, and Yes goes on only if SaveFile reports a completed save, so a dismissed save
      /// dialog also stops. With no file open it logs and goes on.
      /// </summary>
      private bool AskUserToSaveCurrentFileOrCancel()
      {
         ErrorLog.TraceEntry(string.Empty);
         bool result = true;

         if (CurrentFile != null)
         {
            if (CurrentFile.Dirty)
            {
               string message = "Do you want to save changes to the file " + CurrentFile.WorkingFileName + "?";
               DialogBoxHelper.PrepToCenterDialogBoxOnForm(this);
               // The default button is the third, Cancel, so pressing Enter keeps the file open.
               DialogResult promptResult = MessageBox.Show(this, message, APP_NAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation,  MessageBoxDefaultButton.Button3);
                  
               // Did the user cancel?
               if (promptResult == DialogResult.Cancel)
               {
                  result = false;
               }
               else if (promptResult == DialogResult.Yes)
               {
                  result = SaveFile(false);
               }
            }
         }
         else
         {
            ErrorLog.WriteLine("Unexpected Error: _currentFile is null!");
         }

         ErrorLog.TraceExit(result.ToString());
         return result;
      }

      public delegate void PlatformRulesChangedHandler(object sender, PlatformRules platformRule);

      public event PlatformRulesChangedHandler PlatformRulesChangedEvent;

      /// <summary>
      /// Expects an item to be selected. It maps the selected item's text to the PlatformRules
      /// entry with the same ControlString, or null if none matches.
      /// </summary>
      public PlatformRules SelectedPlatformRules
      {
         get
         {
            string controlString = cmbPlatformRules.SelectedItem.ToString();
            foreach (PlatformRules rule in PlatformRules.AllPlatformRules)
            {
               if (controlString.Equals(rule.ControlString))
               {
                  return rule;
               }
            }

            return null;
         }

         // Selects the combo item whose text equals value.ControlString. With no match the
         // selection is left as it was. A change raises SelectedIndexChanged and so re-enters the
         // handler below.
         set
         {
            foreach (PlatformRules item in cmbPlatformRules.Items)
            {
               if (item.ToString().Equals(value.ControlString))
               {
                  cmbPlatformRules.SelectedItem = item;
                  return;
               }
            }
         }
      }

      /// <summary>
      /// This is the index in cmbStructVersion, not one of the STRUCTVER codes. For a key manifest,
      /// index 1 means 2.1. With nothing selected, SelectedIndex is -1, which an unchecked cast
      /// turns into 255.
      /// </summary>
      public byte SelectedStructVersion
      {
         get
         {
            return (byte)cmbStructVersion.SelectedIndex;
         }

         set
         {
            // Setting an index outside the list's current range makes the ComboBox throw
            // ArgumentOutOfRangeException. Key manifests have only indexes 0 and 1.
            cmbStructVersion.SelectedIndex = value;
         }
      }

      /// <summary>
      /// Numbers the entries from 1 and puts each on its own line. For example, {"a", "b"} gives
      /// "1. a", a newline, then "2. b". An empty array gives an empty string.
      /// </summary>
      private string CreateViolationsString(string[] violations)
      {
         string violationString = string.Empty;
         if (violations.Length != 0)
         {
            for (int i = 0; i < violations.Length; i++)
            {
               string violation = violations[i];

               if (violationString != string.Empty)
               {
                  violationString = violationString + System.Environment.NewLine;
               }

               violationString = violationString + (i + 1).ToString() + ". " + violation;
            }
         }
         return violationString;
      }

      /// <summary>
      /// Returns true without a dialog when there are no violations. Otherwise it lists them under
      /// msg and returns true for OK and false for Cancel.
      /// </summary>
      private bool ReportRulesViolations(string[] violations, string msg)
      {
         if (violations.Length != 0)
         {
            string violationString = CreateViolationsString(violations);
            msg = msg + System.Environment.NewLine + violationString;

            if (MessageBox.Show(this, msg, MainScreen.APP_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
               return true;
            }
            else
            {
               return false;
            }
         }

         return true;
      }
      
      // For some reason, the PlatformRules combo box is a mess. When clicked, it calls validate,
      // which calls ValidatePlatformRules before the combo box is even updated. When cancelling
      // this call, the selectedIndex is still -1, reverting the combo box back to the first item,
      // or None.
      private bool ValidatePlatformRules()
      {
         return true;
      }

      /// <summary>
      /// The current screen's Validate runs first in SaveFile. This check then tests the whole file
      /// against the rules selected in the combo box, and OK saves despite violations.
      /// </summary>
      private bool ValidateBeforeSave()
      {
         string msg = "BPMGen2GUI detected the following problems during the validity check.";
         msg += System.Environment.NewLine + "Choose OK to save the file with invalid parameters.";
         msg += System.Environment.NewLine + "Choose Cancel to edit the parameters";
         msg += System.Environment.NewLine;

         if (CurrentFile != null)
         {
            string[] violations = CurrentFile.CheckRules(SelectedPlatformRules);
            return ReportRulesViolations(violations, msg);
         }

         return true;
      }

      /// <summary>
      /// Unlike ValidateBeforeSave, this checks the rules stored in the file itself. A boot policy
      /// file stores them in Data.PlatformRules and a key manifest in its platformRules field,
      /// because the combo box may not show them yet.
      /// </summary>
      private bool ValidateAfterOpen()
      {
         string msg = "BPMGen2GUI detected the following problems with the file.";
         msg += System.Environment.NewLine;

         if (CurrentFile != null)
         {
            string[] violations = new[] { "" };
            if (this.CurrentFile is BPMConfigurationFile)
               violations = CurrentFile.CheckRules((this.CurrentFile as BPMConfigurationFile).Data.PlatformRules);
            if (this.CurrentFile is KMConfigurationFile)
               violations = CurrentFile.CheckRules((this.CurrentFile as KMConfigurationFile).platformRules);

            return ReportRulesViolations(violations, msg);
         }

         return true;
      }

      // This function also validates
      private void cmbPlatformRules_SelectedIndexChanged(object sender, EventArgs e)
      {
         // With no file open, only currentNode is updated and no event is raised.
         currentNode = cmbPlatformRules.SelectedItem as PlatformRules;

         if (CurrentFile != null)
         {
            if (!openingFile)
            {
               // Revert path: the flag is set and the last accepted rules are reselected. That
               // reselection re-enters this handler, which sees the flag, clears it and returns,
               // so the revert is not processed as a new choice.
               if (revertingRules || !ValidatePlatformRules())
               {
                  revertingRules = !revertingRules;
                  SelectedPlatformRules = currentRules;
                  return;
               }
            }
            
            // Accepting the change stores it as the point to revert to. Key manifest files receive
            // it directly, and other listeners get it through PlatformRulesChangedEvent.
            currentRules = SelectedPlatformRules;
            if (this.CurrentFile is KMConfigurationFile)
               (this.CurrentFile as KMConfigurationFile).platformRules = currentRules;

            if (PlatformRulesChangedEvent != null)
            {
               PlatformRulesChangedEvent(this, SelectedPlatformRules);
            }
         }
      }

      public delegate void StructVersionChangedHandler(object sender, byte structVersion);

      public event StructVersionChangedHandler StructVersionChangedEvent;

      private void cmbStructVersion_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (StructVersionChangedEvent != null)
         {
            // Subscribers receive the list index from SelectedStructVersion, not a STRUCTVER code.
            StructVersionChangedEvent(this, SelectedStructVersion);
         }
      }

      private void hashAFileToolStripMenuItem_Click(object sender, EventArgs e)
      {
         ShowHashAFile();
      }

      private void rSAToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // A new key generation dialog is created for each click and shown modally over this
         // window.
         GenerateRSASigningKey GenRSASignKey = new GenerateRSASigningKey();
         GenRSASignKey.ShowDialog(this);
      }

      public void OpenNewKMConfigurationFile()
      {
         // An empty name tells OpenConfigurationFile to create a new file instead of reading one.
         OpenAndDisplayConfigurationFile(typeof (KMConfigurationFile), string.Empty);
      }

      public void OpenNewBPMConfigurationFile()
      {
         OpenAndDisplayConfigurationFile(typeof(BPMConfigurationFile), string.Empty);
      }

      /// <summary>
      /// The unsaved-changes prompt runs first so a modified file is not silently replaced.
      /// </summary>
      private void keyManifestToolStripMenuItem_Click(object sender, EventArgs e)
      {
         if (AskUserToSaveCurrentFileOrCancel())
         {
            OpenNewKMConfigurationFile();
         }
      }

      private void bootPolicyManifestToolStripMenuItem_Click(object sender, EventArgs e)
      {
         if (AskUserToSaveCurrentFileOrCancel())
         {
            OpenNewBPMConfigurationFile();
         }
      }

      public void PromptToOpenConfigurationFile(string filter, int filterCount)
      {
         OpenFileDialog dlg = new OpenFileDialog();
         dlg.Filter = filter;
         dlg.FilterIndex = filterCount;
         dlg.InitialDirectory = Global.ApplicationSettings.WorkingDirectory;

         if (dlg.ShowDialog() == DialogResult.OK)
         {             
            try
            {
               // Set before opening so the platform rules handler skips validation while the
               // loaded file sets the combo box. The finally block clears it whatever the outcome.
               openingFile = true; //changed when the file has been opened, not when the cmb box changes, so need to manually set here
               // Example: a path ending in ".ABC" becomes the key "abc". An unknown extension
               // makes this lookup throw KeyNotFoundException before the open starts, which the
               // catch below reports as unsupported.
               OpenAndDisplayConfigurationFile(fileExtensionToTypeDictionary[Path.GetExtension(dlg.FileName).TrimStart('.').ToLower()], dlg.FileName);
            }
            catch (KeyNotFoundException)
            {
               MessageBox.Show(this, string.Format("Files of type {0} are not supported by this application", Path.GetExtension(dlg.FileName)),
                               "Unsupported File Type", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
               openingFile = false;
            }
         }
      }

      private void openToolStripMenuItem_Click(object sender, EventArgs e)
      {
         if (AskUserToSaveCurrentFileOrCancel())
         {
            // Builds one filter entry covering every supported type, such as "BPMGen2GUI
            // Files|*.a;*.b" for two types. i ends as the number of types.
            string filter = cBpmGenFileName + "|";
            int i = 0;
            foreach (KeyValuePair<Type, ScreenType> kvp in typeToScreenTypeDictionary)
            {
               if (i > 0)
               {
                  filter += ";";
               }
               filter += "*." + ConfigurationFile.GetWorkingFileExtension(kvp.Key);
               i++;
            }
            PromptToOpenConfigurationFile(filter, i);
         }
      }

      /// <summary>
      /// Asks the visible screen to check its own fields. Only the current screen is checked.
      /// </summary>
      private bool ValidateScreen()
      {
         return currentScreenGroup.CurrentScreen.Validate();
      }

      // This function will not update the working directory if it was explicitly set by the user.
      private void UpdateWorkingDirectoryIfNecessary(string p)
      {
         if (!Global.ApplicationSettings.WorkingDirectoryExplicitSet)
         {
            // For example, saving to C:\work\x.ext makes C:\work the working directory unless the
            // user picked one explicitly.
            Global.ApplicationSettings.WorkingDirectory = Path.GetDirectoryName(p);
         }
      }

      private void DisplayWorkingDirectory()
      {
         toolStripStatusLabel1.Text = "Working Directory: " + Global.ApplicationSettings.WorkingDirectory;
      }

      private void PromptToSetWorkingDirectory()
      {
         try
         {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Please choose a working directory";
            dlg.SelectedPath = Global.ApplicationSettings.WorkingDirectory;
            dlg.ShowNewFolderButton = true;
            // The dialog keeps reappearing while no working directory is stored. Cancel ends the
            // loop only if a directory was already set. Only a confirmed choice is marked explicit
            // and saved to the settings.
            do
            {
               if (dlg.ShowDialog() == DialogResult.OK)
               {
                  Global.ApplicationSettings.WorkingDirectory = dlg.SelectedPath;
                  Global.ApplicationSettings.WorkingDirectoryExplicitSet = true;
                  Global.ApplicationSettings.Save();
               }
               else if (Global.ApplicationSettings.WorkingDirectory == string.Empty)
               {
                  MessageBox.Show(this, "A working directory must be selected!", "Working Directory Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               }
            } while (Global.ApplicationSettings.WorkingDirectory == string.Empty);
            DisplayWorkingDirectory();
         }
         catch (Exception ex)
         {
            Utilities.HandleException(this.FindForm(), ex, true);
         }
      }

      /// <summary>
      /// Always prompt for the filename if requested. Otherwise, prompt for a filename if the file doesn't have one.
      /// </summary>
      /// <param name="alwaysPrompt"></param>
      public bool SaveFile(bool alwaysPrompt = false)
      {
         ErrorLog.TraceEntry(string.Empty);
         // canceled starts true and means "go on and write". It becomes false only when the user
         // dismisses the save dialog. saved is true only after Save succeeds.
         bool canceled = true;
         bool saved = false;

         if (CurrentFile != null)
         {
            if (ValidateScreen() && ValidateBeforeSave())
            {
               ConfigurationFile currFile = CurrentFile;
               // The dialog appears for a file that has never been saved, or when Save As asks for
               // it.
               if (currFile.WorkingFilePath == string.Empty || alwaysPrompt == true)
               {
                  // Always prompt for filename
                  SaveFileDialog saveFileDialog = new SaveFileDialog();
                  saveFileDialog.Filter = CurrentFile.WorkingOpenSaveFilterString;
                  saveFileDialog.InitialDirectory = currFile.WorkingFilePath == string.Empty ? Global.ApplicationSettings.WorkingDirectory : Path.GetDirectoryName(currFile.WorkingFilePath);
                  saveFileDialog.FileName = CurrentFile.WorkingFileName;

                  if (saveFileDialog.ShowDialog() == DialogResult.OK)
                  {
                     // A new working path clears OutputFilePath so it is not carried over from the
                     // previous location.
                     currFile.OutputFilePath = string.Empty; //don't want to keep the same path
                     currFile.WorkingFilePath = saveFileDialog.FileName;
                     UpdateWorkingDirectoryIfNecessary(saveFileDialog.FileName);
                  }
                  else
                  {
                     canceled = false;
                  }
               }

               if (canceled == true)
               {
                  try
                  {
                     currFile.Save();
                     // The screen is refreshed from the file after saving so it shows the values
                     // the file now holds.
                     ReloadCurrentScreen(); //must reload the file to get all of the right rules checked in
                     saved = true;
                  }
                  catch (Exception ex)
                  {
                     ErrorLog.LogException(ex);
                     Utilities.DisplayErrorMessage(this, "An error occured while saving the file: " + ex.Message);
                  }
               }

            }
            else
            {
               ErrorLog.WriteLine("ValidateChildren failed!");
            }
         }
         else
         {
            ErrorLog.WriteLine("Unexpected Error: _currentFile is null!");
         }

         // Always change the title bar even if we weren't able to save the file.
         // Otherwise, we would never be able to create a new file. The user can
         // still decide to create a new file or not if he got an error.
         this.Text = "BPMGen2GUI - " + CurrentFile.WorkingFileName;

         ErrorLog.TraceExit(string.Empty);
         return saved;
      }

      private void saveToolStripMenuItem_Click(object sender, EventArgs e)
      {
         ErrorLog.TraceEntry(string.Empty);
         try
         {
            // Save keeps the current path. Save As passes true to force the file dialog.
            SaveFile(false);
         }
         catch (Exception ex)
         {
            Utilities.HandleException(this, ex, true);
         }

         ErrorLog.TraceExit(string.Empty);
      }

      private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
      {
         ErrorLog.TraceEntry(string.Empty);
         try
         {
            SaveFile(true);
         }
         catch (Exception ex)
         {
            Utilities.HandleException(this, ex, true);
         }
         ErrorLog.TraceExit(string.Empty);
      }

      private void ShowHelp()
      {
         try
         {
            // Errors such as a missing help file are reported through HandleException and not
            // thrown.
            System.Windows.Forms.Help.ShowHelp(this, @"doc\BPMGen2GUI User's Guide.chm");
         }
         catch (Exception excep)
         {
            Utilities.HandleException(this, excep, true);
         }
      }

      private void viewHelpToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            ShowHelp();
         }
         catch (Exception ex)
         {
            Utilities.HandleException(this.FindForm(), ex, true);
         }
      }

      private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            About aboutDialog = new About();
            aboutDialog.ShowDialog(this);
         }
         catch (Exception ex)
         {
            Utilities.HandleException(this.FindForm(), ex, true);
         }
      }

      private void setWorkingDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
      {
         PromptToSetWorkingDirectory();
      }

      private void MainScreen_FormClosing(object sender, FormClosingEventArgs e)
      {
         // Cancelling the close keeps the window open when the user cancels the prompt or the save
         // fails.
         if( AskUserToSaveCurrentFileOrCancel() == false )
         {
            e.Cancel = true;
         }
      }

      private void viewLogFileToolStripMenuItem_Click(object sender, EventArgs e)
      {
         try
         {
            // Mono's shell execute of a document never reaches the desktop's handler: hand it to xdg-open there
            if (Environment.OSVersion.Platform == PlatformID.Unix)
               System.Diagnostics.Process.Start("xdg-open", "\"" + ErrorLog.LogFilePath + "\"");
            else
               System.Diagnostics.Process.Start(ErrorLog.LogFilePath);
         }
         catch (Exception ex)
         {
            Utilities.HandleException(this, ex, true);
         }
      }

      private void MainScreen_FormClosed(object sender, FormClosedEventArgs e)
      {
         try
         {
            // Pairs with the start entry written in the constructor.
            ErrorLog.WriteLine("Application Closed: " + System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString());
         }
         catch (Exception ex)
         {
            Utilities.HandleException(this, ex, true);
         }
      }

      private void cmbPlatformRules_Click(object sender, EventArgs e)
      {
         
      }

      /// <summary>
      /// NumBytes must be a multiple of 4, because the value is sized in 32-bit words, so 20 bytes
      /// give 5 words. The value is set with sign 1 only when pData has at least one word.
      /// Otherwise the number is left as initialised.
      /// </summary>
      private byte[] newBN(int NumBytes, int[] pData)
      {
         int size = 0;

         int result = ippsBigNumGetSize(NumBytes / 4, ref size);
         byte[] bignum = new byte[size];

         result = ippsBigNumInit(NumBytes / 4, bignum);

         if (pData != null)
         {
            if (pData.Length != 0)
            {
               result = ippsSet_BN(1, NumBytes / 4, pData, bignum);
            }
         }

         return bignum;
      }

      /// <summary>
      /// Seeds with 160 bits: 20 bytes from the system RandomNumberGenerator are copied into 5 ints
      /// and passed as a big number. Buffer.BlockCopy copies raw bytes, so each word takes the
      /// machine's byte order.
      /// </summary>
      private byte[] newPRNG()
      {
         int prngSize = 0;
         ippsPRNGGetSize(ref prngSize);
         byte[] pPrng = new byte[prngSize];
         int seedBits = 160;
         ippsPRNGInit(seedBits, pPrng);
         byte[] seedBytes = new byte[seedBits / 8];
         using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
         {
            rng.GetBytes(seedBytes);
         }
         int[] seedWords = new int[seedBits / 32];
         Buffer.BlockCopy(seedBytes, 0, seedWords, 0, seedBytes.Length);
         ippsPRNGSetSeed(newBN(seedBytes.Length, seedWords), pPrng);
         return pPrng;
      }

      /// <summary>
      /// curve is passed straight to ippsECCPSetStd as its selector for a standard curve. The
      /// buffer is sized for keySizeBits.
      /// </summary>
      private byte[] newEccContext(int keySizeBits, int curve)
      {
         // Given a size in bits, get, initialize and create an Ecc context
         int size = 0;
         ippsECCPGetSize(keySizeBits, ref size);
         byte[] ecc = new byte[size];
         ippsECCPInit(keySizeBits, ecc);
         ippsECCPSetStd(curve, ecc);
         return ecc;
      }

      /// <summary>
      /// The point buffer is sized for keySizeBits, so it must match the size of the context it is
      /// used with.
      /// </summary>
      private byte[] newEcc_Point(int keySizeBits)
      {
         // Given a size in bits, get, initialize and create an Ecc Point context
         int point_size = 0;
         ippsECCPPointGetSize(keySizeBits, ref point_size);
         byte[] point = new byte[point_size];
         ippsECCPPointInit(keySizeBits, point);
         return point;
      }
      
      private void sM2ToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // A new SM2 key dialog is created for each click and shown modally over this window.
         GenerateSM2SigningKey GenSM2SignKey = new GenerateSM2SigningKey();
         GenSM2SignKey.ShowDialog(this);
      }

      private void embedFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // The form is given a fixed dialog border and shown modally, without passing this window
         // as owner.
         var embedFirmwareForm = new EmbedFirmware
                                 {
                                     FormBorderStyle = FormBorderStyle.FixedDialog
                                 };
          embedFirmwareForm.ShowDialog();
      }
   }
}
