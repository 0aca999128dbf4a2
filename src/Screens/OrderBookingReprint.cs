using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class OrderBookingReprint : Form
    {
        public OrderBookingReprint()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "OrderBookingReprint";
            this.Text = "OrderBookingReprint";
        }
    }
}
