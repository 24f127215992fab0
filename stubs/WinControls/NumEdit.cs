// Stand-in for System.Windows.Forms.NumEdit (a third-party numeric TextBox), which no NuGet
// registry serves. Only the members the ServerSide files use: the InputType property and its
// NumEditType values Integer and Currency. Typing and pasting are filtered so that only a number
// of that type can be entered (digits, one leading minus sign and, for Currency, one decimal
// separator). Text set by code is taken as given.
using System;
using System.Globalization;
using System.Text;

namespace System.Windows.Forms
{
    public class NumEdit : TextBox
    {
        public enum NumEditType
        {
            Currency,
            Integer
        }

        private NumEditType inputType = NumEditType.Integer;

        public NumEdit()
        {
        }

        /// <summary>The kind of number the box accepts from the keyboard.</summary>
        public NumEditType InputType
        {
            get { return inputType; }
            set { inputType = value; }
        }

        private static string DecimalSeparator
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ReadOnly)
            {
                return;
            }
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!Accepts(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!ReadOnly && (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert)))
            {
                PasteFiltered();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void PasteFiltered()
        {
            string clip;
            try
            {
                clip = Clipboard.GetText();
            }
            catch (Exception)
            {
                return;
            }
            if (string.IsNullOrEmpty(clip))
            {
                return;
            }
            // Insert the pasted characters one by one, keeping those a keystroke would accept.
            string text = Text;
            int start = Math.Min(SelectionStart, text.Length);
            int length = Math.Min(SelectionLength, text.Length - start);
            string rest = text.Substring(0, start) + text.Substring(start + length);
            StringBuilder accepted = new StringBuilder();
            foreach (char c in clip.Trim())
            {
                string current = rest.Insert(start, accepted.ToString());
                if (Accepts(current, start + accepted.Length, c))
                {
                    accepted.Append(c);
                }
            }
            if (accepted.Length > 0)
            {
                SelectedText = accepted.ToString();
            }
        }

        /// <summary>Whether the typed character may replace the current selection.</summary>
        private bool Accepts(char c)
        {
            string text = Text;
            int start = Math.Min(SelectionStart, text.Length);
            int length = Math.Min(SelectionLength, text.Length - start);
            return Accepts(text.Substring(0, start) + text.Substring(start + length), start, c);
        }

        /// <summary>
        /// Whether <paramref name="c"/> may go into <paramref name="rest"/> (the text without the
        /// selection) at <paramref name="position"/>: any digit; a minus sign only first and only
        /// once; for Currency, one decimal separator.
        /// </summary>
        private bool Accepts(string rest, int position, char c)
        {
            if (c >= '0' && c <= '9')
            {
                return !(position == 0 && rest.StartsWith("-"));
            }
            if (c == '-')
            {
                return position == 0 && rest.IndexOf('-') < 0;
            }
            string sep = DecimalSeparator;
            if (inputType == NumEditType.Currency && sep.Length == 1 && c == sep[0])
            {
                return rest.IndexOf(sep, StringComparison.Ordinal) < 0 && !(position == 0 && rest.StartsWith("-"));
            }
            return false;
        }
    }
}
