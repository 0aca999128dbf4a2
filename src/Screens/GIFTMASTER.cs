using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>
    /// The gift master. Of its own code only the report is here: Show opens GIFTMASTERREPORT, the
    /// list of the gifts.
    /// </summary>
    public partial class GIFTMASTER : Form
    {
        private Button btnShow;

        public GIFTMASTER()
        {
            InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            GIFTMASTERREPORT form = new GIFTMASTERREPORT();
            form.Show();
        }

        private void InitializeComponent()
        {
            this.btnShow = new Button { Name = "btnShow" };
            this.SuspendLayout();
            ReportScreen.Layout(this, this.btnShow);
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.Name = "GIFTMASTER";
            this.Text = "GIFT MASTER";
            this.ResumeLayout(false);
        }
    }
}
