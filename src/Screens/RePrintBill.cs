using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class RePrintBill : Form
    {
        private string uid;

        public RePrintBill()
        {
            InitializeComponent();
        }

        public void UCode(string uid)
        {
            this.uid = uid;
        }

        private void InitializeComponent()
        {
            this.Name = "RePrintBill";
            this.Text = "RePrintBill";
        }
    }
}
