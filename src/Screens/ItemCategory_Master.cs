/*
 * Holds an item category code in a text box that callers fill through PassValue, and keeps the
 * string handed over by ICDATA.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class ItemCategory_Master : Form
    {
        private string cg;
        public System.Windows.Forms.TextBox txtCode;

        public ItemCategory_Master()
        {
            InitializeComponent();
        }

        public ItemCategory_Master(ItemMaster ownerForm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only id reaches the screen, and it replaces whatever txtCode held.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            txtCode.Text = id;
        }

        public void ICDATA(string cg)
        {
            this.cg = cg;
        }

        private void InitializeComponent()
        {
            this.txtCode = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtCode.Location = new System.Drawing.Point(12, 12);
            this.txtCode.Name = "txtCode";
            this.Controls.Add(this.txtCode);
            this.Name = "ItemCategory_Master";
            this.Text = "ItemCategory_Master";
            this.ResumeLayout(false);
        }
    }
}
