// Stand-in for System.Windows.Forms.ACComboBox (a third-party auto-complete ComboBox), which no
// NuGet registry serves. The ServerSide files use it only through ComboBox's own members
// (Items, Text, SelectedIndex, SelectedItem, FindStringExact, DropDownStyle, TextChanged, KeyUp,
// SelectedIndexChanged); what it adds is the auto-completion: while typing in an editable box,
// the text is completed with the first item that starts with what was typed, and the completed
// part is left selected so that the next keystroke replaces it. Text also makes TextChanged
// dependable under Mono (see the Text property), since callers fill screens from that event.
namespace System.Windows.Forms
{
    public class ACComboBox : ComboBox
    {
        public ACComboBox()
        {
        }

        private bool swallowTextChanged;
        private string lastText = string.Empty;

        /// <summary>
        /// The text of the edit box. Mono's ComboBox does not always raise TextChanged when the
        /// text changes through Text or SelectedIndex, and keeps the old SelectedIndex when Text
        /// is set to other text (so that choosing that item again changed nothing). Here setting
        /// Text leaves no item selected unless the text is that item's, and TextChanged is raised
        /// once whenever the text has changed.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    base.Text = value;
                    RaiseTextChangedIfChanged();
                    return;
                }
                string newText = value ?? string.Empty;
                if (SelectedIndex >= 0 && !string.Equals(GetItemText(SelectedItem), newText, StringComparison.Ordinal))
                {
                    swallowTextChanged = true;
                    try
                    {
                        SelectedIndex = -1;
                    }
                    finally
                    {
                        swallowTextChanged = false;
                    }
                }
                base.Text = newText;
                RaiseTextChangedIfChanged();
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            RaiseTextChangedIfChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (swallowTextChanged)
            {
                return;
            }
            lastText = base.Text ?? string.Empty;
            base.OnTextChanged(e);
        }

        private void RaiseTextChangedIfChanged()
        {
            if (!swallowTextChanged && !string.Equals(base.Text ?? string.Empty, lastText, StringComparison.Ordinal))
            {
                OnTextChanged(EventArgs.Empty);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || DropDownStyle != ComboBoxStyle.DropDown || char.IsControl(e.KeyChar))
            {
                return;
            }

            string text = Text ?? string.Empty;
            int start = Math.Min(Math.Max(SelectionStart, 0), text.Length);
            int length = Math.Min(Math.Max(SelectionLength, 0), text.Length - start);
            string typed = text.Substring(0, start) + e.KeyChar + text.Substring(start + length);

            // Complete only when typing at the end; editing in the middle is left alone.
            if (start + length != text.Length)
            {
                return;
            }

            int index = FindString(typed);
            if (index < 0)
            {
                return;
            }

            string item = GetItemText(Items[index]);
            e.Handled = true;
            Text = item;
            SelectionStart = typed.Length;
            SelectionLength = Math.Max(item.Length - typed.Length, 0);
        }
    }
}
