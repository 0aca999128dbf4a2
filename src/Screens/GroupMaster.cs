using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class GroupMaster : Form
    {
        private string cg;

        public GroupMaster()
        {
            InitializeComponent();
        }

        public GroupMaster(ItemMaster ownerForm)
        {
            InitializeComponent();
        }

        public void IGDATA(string cg)
        {
            this.cg = cg;
        }

        private void InitializeComponent()
        {
            this.Name = "GroupMaster";
            this.Text = "GroupMaster";
        }
    }
}
