/*
 * Declares four delegate types nested in the order booking form, each taking strings together with
 * WinForms TextBox or ComboBox controls for a handler to receive.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic;

namespace POS
{
    public partial class Order_Booking : Form
    {
        public delegate void delPassData(string str1, ComboBox pos, string fm, string ssn);
        public delegate void delPassMRP(TextBox code, String pcode, string loc, string fm, string text);
        /// <summary>
        /// Unlike delPassMRP, this signature takes two TextBox arguments before its string
        /// parameters.
        /// </summary>
        public delegate void delPassRate(TextBox code, TextBox mrp, String pcode, string loc, string fm, string rtext);
        public delegate void delSubItem(TextBox text, string date, string frmtype, ComboBox cmb, string defloc, string firm);
    }
}
