using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class SettlementCode_Master : Form
    {
        public System.Windows.Forms.TextBox txtSCode;

        public SettlementCode_Master()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            txtSCode.Text = id;
        }

        private void InitializeComponent()
        {
            this.txtSCode = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtSCode.Location = new System.Drawing.Point(12, 12);
            this.txtSCode.Name = "txtSCode";
            this.Controls.Add(this.txtSCode);
            this.Name = "SettlementCode_Master";
            this.Text = "SettlementCode_Master";
            this.ResumeLayout(false);
        }
    }
}
