using System;
using System.Windows.Forms;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        #region CustomDelegate
        /// <summary>
        /// Hands the lookup caption and the customer code combo to ListofUser.TXTData.
        /// </summary>
        public delegate void delPassData(String str, ComboBox scode);
        /// <summary>
        /// Same signature as delPassData, for Brand.TXTData (the vehicle type lookup).
        /// </summary>
        public delegate void delPassData1(String str, ComboBox scode);
        #endregion
    }
}
