using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ADDVALUE : Form
    {
        private string sname;

        public ADDVALUE()
        {
            InitializeComponent();
        }

        public void SNMDATA(string sname)
        {
            this.sname = sname;
        }

        private void InitializeComponent()
        {
            this.Name = "ADDVALUE";
            this.Text = "ADDVALUE";
        }
    }
}
