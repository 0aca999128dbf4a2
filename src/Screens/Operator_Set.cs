using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class Operator_Set : Form
    {
        public Operator_Set()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "Operator_Set";
            this.Text = "Operator_Set";
        }
    }
}
