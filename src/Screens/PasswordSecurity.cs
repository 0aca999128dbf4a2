using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class PasswordSecurity : Form
    {
        private string pwd;
        private TextBox text1;
        private string userlevel;

        public PasswordSecurity()
        {
            InitializeComponent();
        }

        public void PWDData(string pwd, TextBox text1, string userlevel)
        {
            this.pwd = pwd;
            this.text1 = text1;
            this.userlevel = userlevel;
        }

        private void InitializeComponent()
        {
            this.Name = "PasswordSecurity";
            this.Text = "PasswordSecurity";
        }
    }
}
