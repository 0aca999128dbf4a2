using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class PointofSaleInformation : Form
    {
        private string date;
        private string cname;
        private string ccode;

        public PointofSaleInformation()
        {
            InitializeComponent();
        }

        public void CCDData(string date, string cname, string ccode)
        {
            this.date = date;
            this.cname = cname;
            this.ccode = ccode;
        }

        private void InitializeComponent()
        {
            this.Name = "PointofSaleInformation";
            this.Text = "PointofSaleInformation";
        }
    }
}
