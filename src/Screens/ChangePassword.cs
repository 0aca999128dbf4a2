using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ChangePassword : Form
    {
        private TextBox text1;
        private string userlevel;
        private string uid;

        public ChangePassword()
        {
            InitializeComponent();
        }

        public void CCData(TextBox text1, string userlevel, string uid)
        {
            this.text1 = text1;
            this.userlevel = userlevel;
            this.uid = uid;
        }

        private void InitializeComponent()
        {
            this.Name = "ChangePassword";
            this.Text = "ChangePassword";
        }
    }
}
