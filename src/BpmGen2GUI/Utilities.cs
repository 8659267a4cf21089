using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using GalnoRex.Common;
using BpmGen2GUI.Properties;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BpmGen2GUI
{
    public static class Utilities
    {
        /// <summary>
        /// Exception handler helper that accommodates GUI applications or Command line applications
        /// </summary>
        /// <param name="win"></param>
        /// <param name="ex"></param>
        public static void HandleException(Form win, Exception ex, bool displayError = true)
        {
            // Log Exception to file
            ErrorLog.LogException(ex);

            if (displayError)
            {
                // Invoke is synchronous, so the calling thread waits until the user has closed
                // both dialogs. win's handle must already exist.
                win.Invoke((MethodInvoker)(() =>
                 {
                     string msg = "Unexpected Error Occured:\n" + ex.Message;
                     // Only one level of inner exception is added to the message.
                     if (ex.InnerException != null)
                         msg += ("\n" + ex.InnerException.Message);
                     msg += "\n\nAfter clicking OK, a prompt will appear to save this error report.\nPlease save the report and submit it to the appropriate contact for the application.\nIt may provide details that are critical to resolving this error.";

                     // Must run on this thread right before MessageBox.Show, because the hook it
                     // installs repositions the next window that activates here.
                     DialogBoxHelper.PrepToCenterDialogBoxOnForm(win);

                     System.Windows.Forms.MessageBox.Show(
                        win,
                        msg,
                        "BpmGen2GUI Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                     // In the event they click ok, lets save off the log
                     SaveFileDialog sd = new SaveFileDialog();
                     sd.Filter = "Text Files (*.txt)|*.txt";
                     // The name uses two-digit year, month, day, hour and minute, so errors within
                     // the same minute propose the same name.
                     sd.FileName = "log_" + DateTime.Now.ToString("yyMMddHHmm") + ".txt";

                     if (sd.ShowDialog() == DialogResult.OK)
                     {
                         // Overwrite is allowed because the save dialog has already let the user
                         // choose the target.
                         File.Copy(ErrorLog.LogFilePath, sd.FileName, true);
                     }
                 }));
            }
        }

        // Shorthand  for most common message box type
        public static void DisplayErrorMessage(IWin32Window win, string msg)
        {
            System.Windows.Forms.MessageBox.Show(
                win,
                msg,
                "BPMGen2GUI",
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
        }

        // Shorthand  for most common message box type
        public static void DisplayWarningMessage(IWin32Window win, string msg)
        {
            System.Windows.Forms.MessageBox.Show(
                win,
                msg,
                "BPMGen2GUI",
                MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Generalized method to display a yes/no question message box to the user
        /// </summary>
        /// <param name="message"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public static bool GetUserInput(string message, string caption)
        {
            // Any result other than No counts as yes.
            if (System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
                return false;

            return true;
        }

        /// <summary>
        /// Show the dialog box and have the user browse for a file
        /// </summary>
        /// <param name="filter">File filter; ie "Text Files (*.txt)|*.txt"</param>
        /// <returns>The absolute path of the selected file</returns>
        public static string BrowseForFile(IWin32Window win, string filter, string initialDirectory = "", bool expectThatFileExists = true)
        {
            // Create a new OpenFileDialog object and assign the values
            OpenFileDialog fd = new OpenFileDialog();
            fd.CheckFileExists = expectThatFileExists;
            fd.Filter = filter;

            // Only an exact empty string falls back to the working directory. A null
            // initialDirectory takes the else branch.
            if (initialDirectory == string.Empty)
            {
                fd.InitialDirectory = Global.ApplicationSettings.WorkingDirectory;
            }
            else
            {
                fd.InitialDirectory = initialDirectory;
            }


            // Open the dialog box and return the selected file
            if (fd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    return fd.FileName;
                }
                catch (Exception ex)
                {
                    DisplayErrorMessage(win, "File Error: " + fd.FileName + "\n\n" + ex.Message);
                    return null;
                }
            }

            // Cancelling the dialog gives null, so callers must check for it.
            return null;
        }

        public static string ChooseFileForSave(IWin32Window win, string filter, string filename, string initialDirectory = "")
        {
            // Create a new SaveFileDialog object and assign the values
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = filter;
            fd.FileName = filename;
            // Same fallback rule as BrowseForFile: only "" selects the working directory.
            if (initialDirectory == string.Empty)
            {
                fd.InitialDirectory = Global.ApplicationSettings.WorkingDirectory;
            }
            else
            {
                fd.InitialDirectory = initialDirectory;
            }


            // Open the dialog box and return the selected file
            if (fd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    return fd.FileName;
                }
                catch (Exception ex)
                {
                    DisplayErrorMessage(win, "File Error: " + fd.FileName + "\n\n" + ex.Message);
                    return null;
                }
            }

            return null;
        }

        public static string ReadBinaryDataFromFileToString(string filename)
        {
            string data = "";
            using (var stream = File.Open(filename, FileMode.Open))
            {
                using (var reader = new BinaryReader(stream))
                {
                    // Each byte becomes two uppercase hex digits, so bytes 0x0A 0xFF give "0AFF".
                    // A missing file throws, because FileMode.Open does not create one.
                    int len = (int)reader.BaseStream.Length;
                    for (int i = 0; i < len; i++)
                    {
                        byte b = reader.ReadByte();
                        data += b.ToString("X2");
                    }
                }
            }

            return data;
        }

        public static string BinaryDataToString(byte[] bin)
        {
            string data = "";
            for (int i = 0; i < bin.Length; i++)
            {
                // Same format as ReadBinaryDataFromFileToString. An empty array gives "".
                data += bin[i].ToString("X2");
            }

            return data;
        }

        public static byte[] HexStringToByteArray(string hexStr)
        {
            List<byte> bytes = new List<byte>();
            // The inverse of the hex output above: "0AFF" gives {0x0A, 0xFF}, and either letter
            // case is accepted. Input must have even length, or Substring throws on the last
            // character. An empty string gives an empty array.
            for (int i = 0; i < hexStr.Length; i+= 2)
            {
                bytes.Add(Convert.ToByte(hexStr.Substring(i, 2), 16));
            }

            return bytes.ToArray();
        }

        public static UInt32 ConvertStringToDecOrHexUInt32(string txt)
        {
            try
            {
                // Decimal is tried first, so "10" is ten, never sixteen. Only a FormatException
                // falls back to hex, so "1A" gives 26. A decimal string too large for the type
                // throws OverflowException rather than being retried as hex.
                return Convert.ToUInt32(txt, 10);
            }
            catch (System.FormatException)
            {
            }

            return Convert.ToUInt32(txt, 16);
        }

        public static UInt16 ConvertStringToDecOrHexUInt16(string txt)
        {
            try
            {
                // Same rule as the UInt32 version, limited to 0 through 65535.
                return Convert.ToUInt16(txt, 10);
            }
            catch (System.FormatException)
            {
            }

            return Convert.ToUInt16(txt, 16);
        }


        /// <summary>
        /// Helper method to load a combo box with the list of supported Hash Algorithms
        /// And selects the default one based on the settings in the config file.
        /// </summary>
        /// <param name="cbNameAlg"></param>
        public static void LoadComboBoxWithHashAlgorithms(ComboBox cbNameAlg)
        {
            // DataSource is set before SelectedItem so the list exists when the default is chosen.
            // If no default hash is configured, the binding's own initial selection stays.
            cbNameAlg.DataSource = HashAlgorithm.SupportedHashAlgorithms;
            if (Global.ApplicationSettings != null &&
                Global.ApplicationSettings.Defaults != null &&
                Global.ApplicationSettings.Defaults.Hash != null)
            {
                cbNameAlg.SelectedItem = HashAlgorithm.FromId(Global.ApplicationSettings.Defaults.Hash.Id);
            }
        }

        /// <summary>
        /// TPM_ALG_NULL and any id not listed both display as "Any". Keep this list in step with
        /// StrToTpmAlg so every name shown here parses back to the same id.
        /// </summary>
        public static string TpmAlgToString(TPM_ALG_ID id)
        {
            string s = "Any";
            switch (id)
            {
                case TPM_ALG_ID.TPM_ALG__3DES:
                    s = "3DES";
                    break;
                case TPM_ALG_ID.TPM_ALG_AES:
                    s = "AES";
                    break;
                case TPM_ALG_ID.TPM_ALG_CBC:
                    s = "CBC";
                    break;
                case TPM_ALG_ID.TPM_ALG_CFB:
                    s = "CFB";
                    break;
                case TPM_ALG_ID.TPM_ALG_CTR:
                    s = "CTR";
                    break;
                case TPM_ALG_ID.TPM_ALG_DES:
                    s = "DES";
                    break;
                case TPM_ALG_ID.TPM_ALG_ECB:
                    s = "ECB";
                    break;
                case TPM_ALG_ID.TPM_ALG_ECC:
                    s = "ECC";
                    break;
                case TPM_ALG_ID.TPM_ALG_ECDAA:
                    s = "ECDAA";
                    break;
                case TPM_ALG_ID.TPM_ALG_ECDH:
                    s = "ECDH";
                    break;
                case TPM_ALG_ID.TPM_ALG_ECDSA:
                    s = "ECDSA";
                    break;
                case TPM_ALG_ID.TPM_ALG_ECMQV:
                    s = "ECMQV";
                    break;
                case TPM_ALG_ID.TPM_ALG_ECSCHNORR:
                    s = "ECSCHNORR";
                    break;
                case TPM_ALG_ID.TPM_ALG_ERROR:
                    s = "ERROR";
                    break;
                case TPM_ALG_ID.TPM_ALG_HMAC:
                    s = "HMAC";
                    break;
                case TPM_ALG_ID.TPM_ALG_KDF1_SP80008:
                    s = "KDF1_SP80008";
                    break;
                case TPM_ALG_ID.TPM_ALG_KDF1_SP800_56a:
                    s = "KDF1_SP800_56a";
                    break;
                case TPM_ALG_ID.TPM_ALG_KDF2:
                    s = "KDF2";
                    break;
                case TPM_ALG_ID.TPM_ALG_KEYEDHASH:
                    s = "KEYEDHASH";
                    break;
                case TPM_ALG_ID.TPM_ALG_MGF1:
                    s = "MGF1";
                    break;
                case TPM_ALG_ID.TPM_ALG_OAEP:
                    s = "OAEP";
                    break;
                case TPM_ALG_ID.TPM_ALG_OFB:
                    s = "OFB";
                    break;
                case TPM_ALG_ID.TPM_ALG_RSA:
                    s = "RSA";
                    break;
                case TPM_ALG_ID.TPM_ALG_RSAES:
                    s = "RSAES";
                    break;
                case TPM_ALG_ID.TPM_ALG_RSAPSS:
                    s = "RSAPSS";
                    break;
                case TPM_ALG_ID.TPM_ALG_RSASSA:
                    s = "RSASSA";
                    break;
                case TPM_ALG_ID.TPM_ALG_SHA1:
                    s = "SHA1";
                    break;
                case TPM_ALG_ID.TPM_ALG_SHA256:
                    s = "SHA256";
                    break;
                case TPM_ALG_ID.TPM_ALG_SHA384:
                    s = "SHA384";
                    break;
                case TPM_ALG_ID.TPM_ALG_SHA512:
                    s = "SHA512";
                    break;
                case TPM_ALG_ID.TPM_ALG_SM2:
                    s = "SM2";
                    break;
                case TPM_ALG_ID.TPM_ALG_SM3_256:
                    s = "SM3_256";
                    break;
                case TPM_ALG_ID.TPM_ALG_SM4:
                    s = "SM4";
                    break;
                case TPM_ALG_ID.TPM_ALG_SYMCIPHER:
                    s = "SYMCIPHER";
                    break;
                case TPM_ALG_ID.TPM_ALG_WHIRLPOOL512:
                    s = "WHIRLPOOL512";
                    break;
                case TPM_ALG_ID.TPM_ALG_XOR:
                    s = "XOR";
                    break;
                case TPM_ALG_ID.TPM_ALG_NULL:
                default:
                    s = "Any";
                    break;
            }

            return s;
        }

        /// <summary>
        /// The inverse of TpmAlgToString, plus the extra label "ECC/SM2" for ECC. Matching is
        /// case-sensitive, and any unknown text, including "Any", gives TPM_ALG_NULL.
        /// </summary>
        public static TPM_ALG_ID StrToTpmAlg(string str)
        {
            TPM_ALG_ID id = TPM_ALG_ID.TPM_ALG_NULL;
            switch (str)
            {
                case "3DES":
                    id = TPM_ALG_ID.TPM_ALG__3DES;
                    break;

                case "AES":
                    id = TPM_ALG_ID.TPM_ALG_AES;
                    break;

                case "CBC":
                    id = TPM_ALG_ID.TPM_ALG_CBC;
                    break;

                case "CFB":
                    id = TPM_ALG_ID.TPM_ALG_CFB;
                    break;

                case "CTR":
                    id = TPM_ALG_ID.TPM_ALG_CTR;
                    break;

                case "DES":
                    id = TPM_ALG_ID.TPM_ALG_DES;
                    break;

                case "ECB":
                    id = TPM_ALG_ID.TPM_ALG_ECB;
                    break;

                case "ECC":
                case "ECC/SM2":
                    id = TPM_ALG_ID.TPM_ALG_ECC;
                    break;

                case "ECDAA":
                    id = TPM_ALG_ID.TPM_ALG_ECDAA;
                    break;

                case "ECDH":
                    id = TPM_ALG_ID.TPM_ALG_ECDH;
                    break;

                case "ECDSA":
                    id = TPM_ALG_ID.TPM_ALG_ECDSA;
                    break;

                case "ECMQV":
                    id = TPM_ALG_ID.TPM_ALG_ECMQV;
                    break;

                case "ECSCHNORR":
                    id = TPM_ALG_ID.TPM_ALG_ECSCHNORR;
                    break;

                case "ERROR":
                    id = TPM_ALG_ID.TPM_ALG_ERROR;
                    break;

                case "HMAC":
                    id = TPM_ALG_ID.TPM_ALG_HMAC;
                    break;

                case "KDF1_SP80008":
                    id = TPM_ALG_ID.TPM_ALG_KDF1_SP80008;
                    break;

                case "KDF1_SP800_56a":
                    id = TPM_ALG_ID.TPM_ALG_KDF1_SP800_56a;
                    break;

                case "KDF2":
                    id = TPM_ALG_ID.TPM_ALG_KDF2;
                    break;

                case "KEYEDHASH":
                    id = TPM_ALG_ID.TPM_ALG_KEYEDHASH;
                    break;

                case "MGF1":
                    id = TPM_ALG_ID.TPM_ALG_MGF1;
                    break;

                case "OAEP":
                    id = TPM_ALG_ID.TPM_ALG_OAEP;
                    break;

                case "OFB":
                    id = TPM_ALG_ID.TPM_ALG_OFB;
                    break;

                case "RSA":
                    id = TPM_ALG_ID.TPM_ALG_RSA;
                    break;

                case "RSAES":
                    id = TPM_ALG_ID.TPM_ALG_RSAES;
                    break;

                case "RSAPSS":
                    id = TPM_ALG_ID.TPM_ALG_RSAPSS;
                    break;

                case "RSASSA":
                    id = TPM_ALG_ID.TPM_ALG_RSASSA;
                    break;

                case "SHA1":
                    id = TPM_ALG_ID.TPM_ALG_SHA1;
                    break;

                case "SHA256":
                    id = TPM_ALG_ID.TPM_ALG_SHA256;
                    break;

                case "SHA384":
                    id = TPM_ALG_ID.TPM_ALG_SHA384;
                    break;

                case "SHA512":
                    id = TPM_ALG_ID.TPM_ALG_SHA512;
                    break;

                case "SM2":
                    id = TPM_ALG_ID.TPM_ALG_SM2;
                    break;

                case "SM3_256":
                    id = TPM_ALG_ID.TPM_ALG_SM3_256;
                    break;

                case "SM4":
                    id = TPM_ALG_ID.TPM_ALG_SM4;
                    break;

                case "SYMCIPHER":
                    id = TPM_ALG_ID.TPM_ALG_SYMCIPHER;
                    break;

                case "WHIRLPOOL512":
                    id = TPM_ALG_ID.TPM_ALG_WHIRLPOOL512;
                    break;

                case "XOR":
                    id = TPM_ALG_ID.TPM_ALG_XOR;
                    break;

                case "Any":
                default:
                    id = TPM_ALG_ID.TPM_ALG_NULL;
                    break;
            }

            return id;
        }

        /// <summary>
        /// Takes the basePath and creates a relative address to the path in the absolutePath
        /// </summary>
        /// <param name="basePath"></param>
        /// <param name="absolutePath"></param>
        /// <returns></returns>
        public static string GetRelativePath(this string basePath, string absolutePath)
        {
            var pathSeparator = Path.DirectorySeparatorChar;
            // An empty or whitespace base means the current directory.
            if (String.IsNullOrWhiteSpace(basePath))
            {
                basePath = Directory.GetCurrentDirectory();
            }

            string relativePath = "";
            string matchingSegments = "";
            string[] baseSegments = basePath.Split(pathSeparator);
            string[] absoluteSegments = absolutePath.Split(pathSeparator);

            for (int i = 0; i < baseSegments.Length && i < absoluteSegments.Length; i++)
            {
                // Segments are compared case-insensitively. When nothing matches, no ".." is added
                // and absolutePath comes back unchanged.
                if (baseSegments[i].ToLower() != absoluteSegments[i].ToLower())
                    break;
                matchingSegments += baseSegments[i] + pathSeparator;
            }

            if (matchingSegments.Length > 0)
            {
                // Starting one character early keeps the trailing separator, so the first split
                // segment is empty and skipped. Example: base "C:\a\b" and absolute "C:\a\c\f.txt"
                // match "C:\a\" (length 5). That leaves "\b", one "..\", and the result
                // "..\c\f.txt".
                foreach (string segment in basePath.Substring(matchingSegments.Length - 1).Split(pathSeparator))
                {
                    if (!String.IsNullOrEmpty(segment))
                        relativePath += ".." + pathSeparator;
                }
            }

            // Math.Min covers a path equal to the base. "C:\a" against "C:\a" matches "C:\a\"
            // (length 5) but the path is only 4 long, so the result is "".
            relativePath += absolutePath.Substring(Math.Min(matchingSegments.Length, absolutePath.Length));
            return relativePath;
        }

        public static string GetAbsolutePathFromRelativePath(string relativePath)
        {
            // Use URI to fix up the relative directories if provided.
            return Path.GetFullPath(new Uri(Path.Combine(Global.ApplicationSettings.WorkingDirectory, relativePath)).LocalPath);
        }

        /// <summary>
        /// Simple Helper method to create utf8 output files without BOM and with unix standard line endings regardless of platform.
        /// </summary>
        /// <param name="OutputFilePath"></param>
        /// <returns></returns>
        public static StreamWriter GetEncodedStreamWriter(string OutputFilePath)
        {
            // Output Utf8 encoded files
            // Can do using WriteAllLines override with an Encoding class but that writes out the BOM which we don't want.
            return new StreamWriter(OutputFilePath, false) { NewLine = "\n" };
        }



        /// <summary>
        /// Utility method to create a new subset of the specified array and does not modify the current array.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="array">The array to act upon and its contents remain unchanged.</param>
        /// <param name="startIndex">Where to start copying into the new array created based off the old array.</param>
        /// <param name="length">The number of elements to copy over.</param>
        /// <returns></returns>
        public static T[] RangeSubset<T>(T[] array, int startIndex, int length)
        {
            T[] subset = new T[length];
            // The original array is never modified. A range past the end of the array throws, and
            // a length of 0 gives an empty array.
            Array.Copy(array, startIndex, subset, 0, length);
            return subset;
        }


        /// <summary>
        /// Helper method to convert UInt16 to Big Endian Byte array equivalent
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static byte[] BE16(UInt16 i)
        {
            // BitConverter follows the machine's byte order, so it is reversed on little-endian
            // hosts. 0x1234 gives {0x12, 0x34}.
            byte[] bytes = BitConverter.GetBytes(i);

            if (BitConverter.IsLittleEndian)
                return bytes.Reverse().ToArray();

            return bytes;
        }

        /// <summary>
        /// Helper method to convert UInt32 to Big Endian Byte array equivalent
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static byte[] BE32(UInt32 i)
        {
            // 0x01020304 gives {0x01, 0x02, 0x03, 0x04} on any host.
            byte[] bytes = BitConverter.GetBytes(i);

            if (BitConverter.IsLittleEndian)
                return bytes.Reverse().ToArray();

            return bytes;
        }

        /// <summary>
        /// Helper method to convert UInt64 to Big Endian Byte array equivalent
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static byte[] BE64(UInt64 i)
        {
            byte[] bytes = BitConverter.GetBytes(i);

            if (BitConverter.IsLittleEndian)
                return bytes.Reverse().ToArray();

            return bytes;
        }

        public static byte[] ReverseBytes(byte[] bytes)
        {
            // Returns a new array, and the input keeps its order.
            return bytes.Reverse().ToArray();
        }

        /// <summary>
        /// Helper method to ensure the byte array is in Little Endianness
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static byte[] LE16(UInt16 i)
        {
            // Reversed only on big-endian hosts. 0x1234 gives {0x34, 0x12}.
            byte[] bytes = BitConverter.GetBytes(i);

            if (!BitConverter.IsLittleEndian)
                return bytes.Reverse().ToArray();

            return bytes;
        }

        /// <summary>
        /// Helper method to ensure the byte array is in Little Endianness
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static byte[] LE32(UInt32 i)
        {
            byte[] bytes = BitConverter.GetBytes(i);

            if (!BitConverter.IsLittleEndian)
                return bytes.Reverse().ToArray();

            return bytes;
        }

        /// <summary>
        /// Helper method to ensure the byte array is in Little Endianness
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static byte[] LE64(UInt64 i)
        {
            byte[] bytes = BitConverter.GetBytes(i);

            if (!BitConverter.IsLittleEndian)
                return bytes.Reverse().ToArray();

            return bytes;
        }

        /// <summary>
        /// Helper method to convert a number in string format to ulong.  It takes into account value starting with 0x
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ulong StringToNumber(string value)
        {
            ulong num = 0;

            // Only a lowercase "0x" prefix selects hex. "0X1F" goes to the decimal branch and
            // fails to parse. A null value throws before any parsing.
            if (value.StartsWith("0x"))
            {
                // Must be Hexdecimal Value
                num = Convert.ToUInt64(value.Substring(2), 16);
            }
            else
            {
                // Must be Decimal value
                num = Convert.ToUInt64(value);
            }

            return num;
        }

        public static string StructVersionToDisplayString(int i)
        {
            // The high nibble of the low byte is the major part and the low nibble the minor, both
            // in hex: 0x21 gives "2.1" and 0x1A gives "1.A". Bits above the low byte are ignored.
            return String.Format("{0}.{1}", ((i & 0xF0) >> 4).ToString("X"), (i & 0xF).ToString("X"));
        }

        public static void SetContextSensitiveHelp(Control mainControl, string file)
        {
            // The title is the control's text at the time of this call. Later text changes do not
            // reach the help box.
            SetContextSensitiveHelp(mainControl, mainControl.Text, file);
        }

        public static void SetContextSensitiveHelp(Control mainControl, string title, string file)
        {
            // Make the labels colored and underlined and have hte user be able to click on the label or edit field to get help.
            mainControl.Click += new EventHandler((o, e) => ShowRichMessageBox(title, file));
            Font originalFont = mainControl.Font;
            Color originalColor = mainControl.ForeColor;
            mainControl.ForeColor = Color.Blue;
            mainControl.Font = new Font(mainControl.Font.FontFamily, mainControl.Font.Size, FontStyle.Bold | FontStyle.Underline);

            // Keep the original font and color on all controls under this.
            foreach (Control c in mainControl.Controls)
            {
                c.Font = originalFont;
                c.ForeColor = originalColor;
            }
        }

        public static void ShowRichMessageBox(string title, string file)
        {
            // Removes a single trailing colon, since label text often ends with one.
            if (title.EndsWith(":"))
                title = title.Substring(0, title.Length - 1);   // Remove :

            // The relative "rtf" folder is resolved against the current directory, not the working
            // directory setting.
            file = Path.Combine("rtf", file);

            if (File.Exists(file))
            {
                var msgBox = new RtfHelpBox(title, file);
                msgBox.Text = title;
                msgBox.StartPosition = FormStartPosition.CenterParent;
                msgBox.ShowDialog(MainScreen.Instance);
            }
            else
            {
                MessageBox.Show(MainScreen.Instance, "Unable to open help file: '" + file + "'", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    [System.Security.SecurityCritical]
    internal static class DialogBoxHelper
    {
        /// <summary>
        /// Calculates the Top and Left for a dialogbox window that is about to show up before the DialogBox is created.
        /// We use a system hook to calculate when a message box is opening.
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public static void PrepToCenterDialogBoxOnForm(Form form)
        {
            // Off the UI thread, the hook is installed later and asynchronously through
            // BeginInvoke. It only takes effect for a dialog that activates after that.
            if (form.InvokeRequired)
            {
                // Not on UI Thread, invoke UI thread and do the code there.
                form.BeginInvoke((MethodInvoker)(() => PrepToCenterDialogBoxOnForm(form)));
                return;
            }

            DialogCenterHelper pos = new DialogCenterHelper();
            pos.Prep(form);
        }

        private class DialogCenterHelper
        {
            private int messageHook;
            private IntPtr parentFormHandle;
            private GCHandle callBackHandle;

            public void Prep(Form prepForm)
            {
                NativeMethods.CenterMessageCallBackDelegate callBack = CenterDialogCallBack;
                // The native hook keeps only a function pointer, so the delegate must be pinned
                // against collection until CenterDialogCallBack frees it.
                callBackHandle = GCHandle.Alloc(callBack); // To avoid the callback being garbage collected.
                parentFormHandle = prepForm.Handle;

                // Get the thread ID to hook for the system so we can calculate reposition before the window is even done being created.
                messageHook = (int)NativeMethods.SetWindowsHookEx(
                    NativeMethods.WH_CBT, 
                    callBack, 
                    new IntPtr(NativeMethods.GetWindowLong(parentFormHandle, NativeMethods.GWL_HINSTANCE)), 
                    NativeMethods.GetCurrentThreadId());
            }

            /// <summary>
            /// The hook sees every CBT event on this thread but acts only on the first activation.
            /// It then unhooks itself and frees the callback handle, so each Prep call repositions
            /// exactly one window: whichever dialog activates next on this thread. Returning 0 lets
            /// the activation go ahead.
            /// </summary>
            private int CenterDialogCallBack(int message, int wParam, int lParam)
            {
                if (message == NativeMethods.HCBT_ACTIVATE)
                {
                    // Use WindowRect.
                    NativeMethods.RECT parentRect;
                    NativeMethods.GetWindowRect(parentFormHandle, out parentRect);

                    // Get the dimensions of the new Dialog box.
                    NativeMethods.RECT winBoxRect;
                    NativeMethods.GetWindowRect(new IntPtr(wParam), out winBoxRect);

                    // calculate the new reposition relative to this form's Parent.
                    int left = parentRect.Left + ((parentRect.Right - parentRect.Left) / 2) - ((winBoxRect.Right - winBoxRect.Left) / 2);
                    int top = parentRect.Top + ((parentRect.Bottom - parentRect.Top) / 2) - ((winBoxRect.Bottom - winBoxRect.Top) / 2);

                    // Reposition it to a new form.
                    NativeMethods.SetWindowPos(
                        wParam,                 // handle to window
                        NativeMethods.HWND_TOP, // placement-order handle
                        left,                   // horizontal position
                        top,                    // vertical position
                        0,                      // width
                        0,                      // height
                        NativeMethods.SWP_NOSIZE    // window-positioning options
                        | NativeMethods.SWP_NOZORDER
                        | NativeMethods.SWP_NOACTIVATE);

                    // Remove the system hook.
                    NativeMethods.UnhookWindowsHookEx(messageHook);
                    // Freed only here, after the hook is removed, so the delegate stays alive for
                    // as long as native code can call it. If no activation ever happens, the hook
                    // and handle stay in place.
                    callBackHandle.Free();
                }

                return 0;
            }
        }
    }
}
