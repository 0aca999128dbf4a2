using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class AdminLogin : Form
    {
        private string uid;
        private string userlevel;
        private string text;
        private string mname;

        public AdminLogin()
        {
            InitializeComponent();
        }

        public void ULCode(string uid, string userlevel, string text, string mname)
        {
            this.uid = uid;
            this.userlevel = userlevel;
            this.text = text;
            this.mname = mname;
        }

        private void InitializeComponent()
        {
            this.Name = "AdminLogin";
            this.Text = "AdminLogin";
        }
    }
}
