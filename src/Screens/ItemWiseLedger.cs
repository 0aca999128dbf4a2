/*
 * Two public combo boxes take a from code and a to code. PassValue writes the id into the first
 * box and PassValue1 into the second, so callers choose the box by the method they call.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ItemWiseLedger : Form
    {
        public System.Windows.Forms.ComboBox cmbFrmCode;
        public System.Windows.Forms.ComboBox cmbtoCode;

        public ItemWiseLedger()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            cmbFrmCode.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbtoCode.Text = id;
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
            this.Name = "ItemWiseLedger";
            this.Text = "ItemWiseLedger";
            this.ResumeLayout(false);
        }
    }
}
