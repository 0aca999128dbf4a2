/*
 * Declares delegate types nested in the Login form, defining method signatures that take strings
 * and, for three of them, a TextBox; no delegate instances or handlers are created here.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        public delegate void delSName(String name);
        public delegate void delULEVEL(String lel);

        /// <summary>
        /// TextBox is a reference type, so a handler matching this signature receives the control
        /// itself and can read or change it directly, not just a copy of its text.
        /// </summary>
        public delegate void delPassData(TextBox text, String userlevel, string uid);
        public delegate void delPassData1(String pwd, TextBox text1, String userlevel);
        public delegate void delPassData2(String date, String cname, String ccode);
        public delegate void delPassData3(String txtuid, String ulevel, TextBox Text1);
        public delegate void delPassData4(String uid, String level, String CCode, String mname);
        public delegate void delPassData5(String uid, String userlevel, String text, String str);
        public delegate void delPassData6(String Text);
        public delegate void delPassLevel(String level);
    }
}
