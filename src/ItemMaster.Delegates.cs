/*
 * Declares callback delegate types nested in the ItemMaster form; each takes strings, and two also
 * hand the handler a ComboBox reference alongside them.
 */
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace POS
{
    public partial class ItemMaster : Form
    {
        public delegate void delItemList(string fm);
        public delegate void delPassCG(string str);
        public delegate void delPassCHILD(string ctype, string fm);
        public delegate void delPassData(string str);
        public delegate void delPassData2(string str, ComboBox brand);
        public delegate void delPassData3(string str1, ComboBox group, string fm, string ssn);
    }
}
