using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ItemSale : Form
    {
        public System.Windows.Forms.ComboBox cmbFICode;
        public System.Windows.Forms.ComboBox cmbTICode;

        public ItemSale()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            cmbFICode.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbTICode.Text = id;
        }

        private void InitializeComponent()
        {
            this.cmbFICode = new System.Windows.Forms.ComboBox();
            this.cmbTICode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cmbFICode.Location = new System.Drawing.Point(12, 12);
            this.cmbFICode.Name = "cmbFICode";
            this.Controls.Add(this.cmbFICode);
            this.cmbTICode.Location = new System.Drawing.Point(12, 42);
            this.cmbTICode.Name = "cmbTICode";
            this.Controls.Add(this.cmbTICode);
            this.Name = "ItemSale";
            this.Text = "ItemSale";
            this.ResumeLayout(false);
        }
    }
}
