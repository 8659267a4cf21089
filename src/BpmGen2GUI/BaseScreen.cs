/*
 * Serves as the shared base for the application's Windows Forms screens: each subclass must
 * override DisplayFile, LoadScreen, UnloadScreen and GetHelpFile, because the base versions throw
 * NotImplementedException. Subclasses mark controls red for errors or reset them to black with a
 * regular font, and send help through SetScreenHelp to the MainScreen singleton. Also defines
 * BpmGen2Exception, which carries a message and an optional inner exception.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace BpmGen2GUI {
    public class BaseScreen : UserControl, IScreen {

        private System.ComponentModel.IContainer components;
        private Color DEFAULT_COLOR = Color.Black;
        private Color ERROR_COLOR = Color.Red;


        /// <summary>
        /// The parameterless constructor leaves ScreenName null.
        /// </summary>
        public BaseScreen ()
            : base () {
            InitializeComponent ();
        }

        public BaseScreen (string name) {
            InitializeComponent ();
            ScreenName = name;
        }

        // Call either SetDefaultStyle or SetErrorStyle on every element when the screen is displayed.
        protected void SetErrorStyle (Control ctrl)
        {
            // Only the colour changes, so a bold or italic font stays until SetDefaultStyle runs.
            ctrl.ForeColor = ERROR_COLOR;
        }

        protected void SetDefaultStyle (Control ctrl)
        {
            ctrl.ForeColor = DEFAULT_COLOR;
            // A new Font built from the current one keeps its family and size but clears bold,
            // italic and other styles.
            ctrl.Font = new Font(ctrl.Font, FontStyle.Regular);
        }

		protected void SetCheckBoxStyle(CheckBox cb, bool error)
        {
            if (error) {
                SetErrorStyle(cb);
                return;
            }
            SetDefaultStyle(cb);
        }

		public string ScreenName { get; protected set; }

		public virtual void  DisplayFile (ConfigurationFile file) {
            throw new System.NotImplementedException("A subclass of BaseScreen must override DisplayFile");
		}

        public virtual void LoadScreen() {
            throw new System.NotImplementedException("A subclass of BaseScreen must override LoadScreen");
		}

        public virtual void UnloadScreen() {
            throw new System.NotImplementedException("A subclass of BaseScreen must override UnloadScreen");
        }

        public virtual String GetHelpFile() {
            throw new System.NotImplementedException("A subclass of BaseScreen must override GetHelpFile");
		}

        /// <summary>
        /// Set the screen's help text.
        /// </summary>
        /// <param name="title">The string to be displayed in the upper left panel as the title of the help.</param>
        /// <param name="file">An rtf file containning the beginning of the help text</param>
        protected void SetScreenHelp(String title, String file){
            if (this.Visible)
            {
                // Paths are relative to an "rtf" folder, so "setup.rtf" becomes "rtf\setup.rtf" on
                // Windows, resolved against the working directory.
                file = Path.Combine("rtf", file);
                MainScreen.Instance.SetScreenHelpFile(title, file);
            }
        }

		#region Component Designer generated code
		protected override void Dispose (bool disposing) {
			// Managed components are released only on explicit disposal, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}
		private void InitializeComponent () {
			this.components = new System.ComponentModel.Container ();
		    this.AutoScaleMode = AutoScaleMode.Font;
		}
		#endregion
	}

	#region BpmGen2Exception
	public class BpmGen2Exception : Exception {
		/// <summary>
		/// The inner exception defaults to null, so a message alone is enough.
		/// </summary>
		public BpmGen2Exception (string message, Exception ex = null)
			: base (message, ex) {
		}
	}
	#endregion
}
