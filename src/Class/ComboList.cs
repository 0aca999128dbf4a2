using System;
using System.Windows.Forms;

namespace POS.Class
{
    /// <summary>
    /// A ComboBox whose Text set to "" also clears the selection, as the .NET Framework's does (its
    /// list follows the text, without raising SelectedIndexChanged). Mono's keeps the selected
    /// item, so once a form has cleared its lists that way, picking the same item again changes
    /// nothing: the box stays blank and SelectedIndexChanged is not raised. Mono also raises no
    /// TextChanged when the item shown before a clearing is picked again (nor any for a
    /// DropDownList), so a change of selection raises it whenever the text differs from the one
    /// TextChanged last reported.
    /// </summary>
    public class ComboList : ComboBox
    {
        bool clearing;
        string reported = "";

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                if (string.IsNullOrEmpty(value) && SelectedIndex != -1)
                {
                    clearing = true;
                    SelectedIndex = -1;
                    clearing = false;
                }
                base.Text = value;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            reported = Text;
            base.OnTextChanged(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (Text != reported)
            {
                OnTextChanged(EventArgs.Empty);
            }
            if (!clearing)
            {
                base.OnSelectedIndexChanged(e);
            }
        }
    }
}
