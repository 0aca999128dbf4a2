using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class StockStatusOnDate : Form
    {
        public System.Windows.Forms.ComboBox cmbFrmCode;
        public System.Windows.Forms.ComboBox cmbtoCode;

        public StockStatusOnDate()
        {
            InitializeComponent();
        }

        public void PassValue1(string id, string nm)
        {
            // The From and To lookups both call this; the box that had focus gets the code.
            if (this.ActiveControl == cmbtoCode)
            {
                cmbtoCode.Text = id;
            }
            else
            {
                cmbFrmCode.Text = id;
            }
        }

        private void InitializeComponent()
        {
            this.cmbFrmCode = new System.Windows.Forms.ComboBox();
            this.cmbtoCode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cmbFrmCode.Location = new System.Drawing.Point(12, 12);
            this.cmbFrmCode.Name = "cmbFrmCode";
            this.Controls.Add(this.cmbFrmCode);
            this.cmbtoCode.Location = new System.Drawing.Point(12, 42);
            this.cmbtoCode.Name = "cmbtoCode";
            this.Controls.Add(this.cmbtoCode);
            this.Name = "StockStatusOnDate";
            this.Text = "StockStatusOnDate";
            this.ResumeLayout(false);
        }
    }
}
