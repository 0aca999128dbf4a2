using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class CreateCompany : Form
    {
        private ComboBox cmbDrive;
        private string mscheck;

        public CreateCompany()
        {
            InitializeComponent();
        }

        public void GETDRIVE(ComboBox cmbDrive, string mscheck)
        {
            this.cmbDrive = cmbDrive;
            this.mscheck = mscheck;
        }

        private void InitializeComponent()
        {
            this.Name = "CreateCompany";
            this.Text = "CreateCompany";
        }
    }
}
