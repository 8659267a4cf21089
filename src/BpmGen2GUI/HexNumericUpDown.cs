/*
 * Keeps Value and Text in step in hexadecimal. Typed text is parsed as hex, clamped to
 * Minimum..Maximum and written back as uppercase hex digits with no prefix.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace BpmGen2GUI
{
    /// <summary>
    /// A NumericUpDown that shows and takes hexadecimal values up to 0xFFFFFFFF.
    /// </summary>
    public class HexNumericUpDown : NumericUpDown
    {
        public HexNumericUpDown()
        {
            Hexadecimal = true;
        }

        protected override void ValidateEditText()
        {
            ParseHexText();
            UpdateEditText();
        }

        protected override void UpdateEditText()
        {
            if (UserEdit)
            {
                ParseHexText();
            }
            // Tells NumericUpDown that this Text change comes from code, so it is not counted as a
            // user edit.
            ChangingText = true;
            // The cast drops any fraction of the decimal Value, e.g. 255 shows as "FF".
            Text = ((ulong)Value).ToString("X");
        }

        private void ParseHexText()
        {
            // Cleared before Value is set because setting Value calls UpdateEditText, which would
            // otherwise parse the text again.
            UserEdit = false;
            ulong value;
            if (ulong.TryParse(Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            {
                // Out-of-range input is clamped, e.g. "1FFFFFFFF" with Maximum 0xFFFFFFFF gives
                // FFFFFFFF; unparsable text leaves Value as it was, so the old value is shown
                // again.
                Value = Math.Min(Math.Max(value, Minimum), Maximum);
            }
        }
    }
}
