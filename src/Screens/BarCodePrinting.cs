using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class BarCodePrinting : Form
    {
        public System.Windows.Forms.TextBox textBox1;

        public BarCodePrinting()
        {
            InitializeComponent();
        }

        public void PassValue(string id, string nm)
        {
            textBox1.Text = id;
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Name = "textBox1";
            this.Controls.Add(this.textBox1);
            this.Name = "BarCodePrinting";
            this.Text = "BarCodePrinting";
            this.ResumeLayout(false);
        }
    }
}
