/*
 * Keeps the location, item range, date range, session and firm that a caller passes in through
 * DATA; the form's setup only gives it a name and a caption.
 */
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Placeholder: this screen's own code is not in this source. It has only what its callers
    /// use.
    /// </summary>
    public partial class EXPIREDITEMFORM : Form
    {
        private string location;
        private string fitem;
        private string titem;
        private string fdate;
        private string tdate;
        private string session;
        private string firm;

        public EXPIREDITEMFORM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies each argument into the field of the same name exactly as given, without trimming
        /// or checks, replacing any values from an earlier call.
        /// </summary>
        public void DATA(string location, string fitem, string titem, string fdate, string tdate, string session, string firm)
        {
            this.location = location;
            this.fitem = fitem;
            this.titem = titem;
            this.fdate = fdate;
            this.tdate = tdate;
            this.session = session;
            this.firm = firm;
        }

        private void InitializeComponent()
        {
            this.Name = "EXPIREDITEMFORM";
            this.Text = "EXPIREDITEMFORM";
        }
    }
}
