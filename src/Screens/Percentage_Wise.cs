using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class Percentage_Wise : Form
    {
        public Percentage_Wise()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "Percentage_Wise";
            this.Text = "Percentage_Wise";
        }
    }
}
