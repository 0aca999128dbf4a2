/*
 * Declares delegate types nested in the AR_Settlement form, for callbacks taking a string with a
 * ComboBox, or two strings.
 */
using System;
using System.Windows.Forms;

namespace POS
{
    public partial class AR_Settlement : Form
    {
        #region CustomDelegate
        public delegate void delPassData(String str, ComboBox scode);
        /// <summary>
        /// Same signature as delPassData but a distinct type, so an instance of one cannot be
        /// assigned to the other.
        /// </summary>
        public delegate void delPassData1(String str, ComboBox scode);
        public delegate void delPASSFS(String fm, String ssn);
         #endregion
    }
}
