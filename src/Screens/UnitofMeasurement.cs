using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class UnitofMeasurement : Form
    {
        public System.Windows.Forms.ComboBox cmbUOMCode;

        public UnitofMeasurement()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            cmbUOMCode.Text = id;
        }

        private void InitializeComponent()
        {
            this.cmbUOMCode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.cmbUOMCode.Location = new System.Drawing.Point(12, 12);
            this.cmbUOMCode.Name = "cmbUOMCode";
            this.Controls.Add(this.cmbUOMCode);
            this.Name = "UnitofMeasurement";
            this.Text = "UnitofMeasurement";
            this.ResumeLayout(false);
        }
    }
}
