/*
 * Holds the refund form's shared fields and its start-up steps. The constructor builds con from
 * the terminal settings. Bill_Refund_Load derives the firm from the MDI parent's caption, fills
 * the POS list, and reads the tax-free flag and the rounding values. PassValue then looks up an
 * item's rate using the firm and the POS shown in cmbPOS, so its results depend on Load having run
 * first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class Bill_Refund : Form
    {
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// Each query assigns a new adapter and DataSet here, so after Load these fields hold only
        /// the last query, the round-off one.
        /// </summary>
        private SqlDataAdapter da;
        private SqlCommand cmd;
        private DataSet ds;
        private DataLAccess dlac = new DataLAccess();
        private ToolTip tooltip = new ToolTip();
        public string firm, mname, sname, cashier;
        public string orate, taxenbl, taxtype, taxcode;
        public string taxon, taxon1, taxod, stax, stax1, cumtype, cumtype1, Structaxtype, Structaxtype1, tsn, nontax, subvalue1;
        /// <summary>
        /// roundtax, like taxtype, stays at its default (0 here, null there) when APOS_RoundOff has
        /// no row.
        /// </summary>
        public double roundtax, quantity, rate, discpercentage, vatpercentage;
        public double vat, vat1, vat2, calVAT1, calVAT2, discount1, discount3, caldiscount1, caldiscount2;
        public double value, values, round, round1, round2, round3;
        public double Ostotal, Odiscount, Ototaxamt, Otovat, Onetamount, ononTaxAmt;
        public int rowIndex;

        public Bill_Refund()
        {
            dlac.CreateConnection();
            // CreateConnection must run first, because SqlCon is unset until it does. con gets its
            // own connection built from the same string, replacing the empty one from the field
            // initializer.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Login hands over the name of the user who opens the form. An empty name counts as
        /// "Admin".
        /// </summary>
        public void SNMDATA(string snm)
        {
            sname = snm;
            // Only the empty string maps to "Admin"; a null name reaches the else branch and
            // leaves cashier null.
            if (sname == "")
            {
                cashier = "Admin";
            }
            else
            {
                cashier = sname;
            }
        }

        /// <summary>
        /// Called by the lookup list with the item picked. The code goes in first, because
        /// txtCode_TextChanged clears the description and rate of an unknown code. The item's rate
        /// and its open-rate flag (which lets txtRate be typed into) are then read for this POS.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
            txtDescription.Text = desc;
            try
            {
                string sql = "select Rate,Open_Rate from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm and POS_Code=@POS_Code";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                // Until Load sets firm it is null, so an empty string is sent in its place to keep
                // the parameter supplied.
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                // The rate is read for whichever POS code the combo shows at the moment of the
                // call.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "APOS_Item_Master");
                // With no matching row, txtRate and orate keep their previous values.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtRate.Text = ds.Tables[0].Rows[0]["Rate"].ToString();
                    orate = ds.Tables[0].Rows[0]["Open_Rate"].ToString();
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Reads the firm from the MDI parent's caption, fills the POS list, and reads the
        /// tax-free setting and the rounding rule that the line calculation uses.
        /// </summary>
        private void Bill_Refund_Load(object sender, EventArgs e)
        {
            try
            {
                string text = this.MdiParent.Text;
                // For example, with the caption "POS ->Shop One  x", the start lands just after
                // "->" and the cut stops at the next double space, giving "Shop One" after Trim.
                // If no double space follows, the length is negative, and Substring throws into
                // the catch below.
                int firmStart = text.IndexOf("->") + 2;
                firm = text.Substring(firmStart, text.IndexOf("  ", firmStart) - firmStart).Trim();
                mname = Environment.MachineName;

                // The machine's own POS code is shown when it has one; otherwise the first.
                string assignsql = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                da = new SqlDataAdapter(assignsql, con);
                da.SelectCommand.Parameters.AddWithValue("@IP_OP", mname);
                DataTable assigned = new DataTable();
                da.Fill(assigned);
                string saleinfo = "select POS_Code from APOS_SaleInfo";
                da = new SqlDataAdapter(saleinfo, con);
                DataTable poslist = new DataTable();
                da.Fill(poslist);
                // The list is bound first, so that setting Text afterwards can replace the default
                // first entry with this machine's assigned code.
                if (poslist.Rows.Count > 0)
                {
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.DataSource = poslist;
                    cmbPOS.SelectedIndex = 0;
                }
                if (assigned.Rows.Count > 0)
                {
                    cmbPOS.Text = assigned.Rows[0]["POS_Code"].ToString();
                }

                string strtaxenable = "select Active from APOS_Attributes where Attributes='Enable Tax Free Sale'";
                da = new SqlDataAdapter(strtaxenable, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                // A missing attribute row counts as "False".
                taxenbl = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["Active"].ToString() : "False";

                string sqlroundoff = "select RoundOffTax,Tax_Type from APOS_RoundOff";
                da = new SqlDataAdapter(sqlroundoff, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_RoundOff");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A non-numeric RoundOffTax makes Convert throw, which ends in the error box
                    // below.
                    roundtax = Convert.ToDouble(ds.Tables[0].Rows[0]["RoundOffTax"].ToString());
                    taxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();
                }
                txtSNo.Text = "1";
                this.ActiveControl = txtCode;
            }
            catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40041", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Fill opens and closes con by itself when it starts closed, so this Close only
                // matters if con was left open.
                con.Close();
            }
        }
    }
}
