using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class MRPLIST : Form
    {
        private TextBox code;
        private string pcode;
        private string loc;
        private string fm;
        private string ratetext;

        public MRPLIST()
        {
            InitializeComponent();
        }

        public MRPLIST(Physical_Stock ownerForm)
        {
            InitializeComponent();
        }

        public MRPLIST(ReturnForm ownerForm)
        {
            InitializeComponent();
        }

        public void DATA(TextBox code, string pcode, string loc, string fm, string ratetext)
        {
            this.code = code;
            this.pcode = pcode;
            this.loc = loc;
            this.fm = fm;
            this.ratetext = ratetext;
        }

        private void InitializeComponent()
        {
            this.Name = "MRPLIST";
            this.Text = "MRPLIST";
        }
    }
}
