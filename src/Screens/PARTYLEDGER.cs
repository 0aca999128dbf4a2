using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class PARTYLEDGER : Form
    {
        public System.Windows.Forms.TextBox txtPARTY;

        public PARTYLEDGER()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            txtPARTY.Text = id;
        }

        private void InitializeComponent()
        {
            this.txtPARTY = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtPARTY.Location = new System.Drawing.Point(12, 12);
            this.txtPARTY.Name = "txtPARTY";
            this.Controls.Add(this.txtPARTY);
            this.Name = "PARTYLEDGER";
            this.Text = "PARTYLEDGER";
            this.ResumeLayout(false);
        }
    }
}
