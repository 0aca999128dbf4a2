using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class EmployeeMaster : Form
    {
        public EmployeeMaster()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "EmployeeMaster";
            this.Text = "EmployeeMaster";
        }
    }
}
