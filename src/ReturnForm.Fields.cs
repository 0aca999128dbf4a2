using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ReturnForm : Form
    {
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataSet ds;
        private DataTable dt;
        private SqlDataReader reader;
        public int no;
        public int Row;
        public int rowIndex;
        public double amt;
        public double calamt;
        public double CalDisc;
        public double caldiscount;
        public double cessamt;
        public double cessper;
        public double ctaxamt;
        public double discount1;
        public double fqoh1;
        public double fqohsref;
        public double gcessamt;
        public double getamt;
        public double getQty;
        public double iqoh2;
        public double itpqoh;
        public double nontaxamt;
        public double qoh;
        public double qohsref;
        public double quantity;
        public double rate1;
        public double roundtax;
        public double roundvalue;
        public double sfqohsref;
        public double sitpqoh;
        public double sqohsref;
        public double subvalue;
        public double tax1;
        public double tax2;
        public double tax3;
        public double taxamt;
        public double TBillAmnt;
        public double total;
        public double totalQty;
        public double totalTax;
        public double trqoh;
        public double value;
        public double values;
        public double vat1;
        public double vat2;
        public double vat;
        public string code;
        public string cumtype1;
        public string cumtype;
        public string date;
        public string defloc;
        public string defpos;
        public string firm;
        public string fqoh;
        public string getposcode;
        public string idesc;
        public string iqoh;
        public string mname;
        public string nontax;
        public string opnrate;
        public string pos;
        public string qoh1;
        public string ratetext;
        public string rcode;
        public string refno;
        public string session;
        public string sfact;
        public string stax1;
        public string stax;
        public string str;
        public string Structaxtype1;
        public string Structaxtype;
        public string tax;
        public string taxenbl;
        public string taxod;
        public string taxon1;
        public string taxon;
        public string taxtype;
        public string tsn;
        public string userlevel;
        public string valuetype;

        /// <summary>
        /// Callback signatures for the pickers this form opens: the MRP list and the rate list are
        /// handed the item box (and the MRP box) with the POS, location, firm and caption; the
        /// return report is handed the session and firm.
        /// </summary>
        public delegate void delPassMRP(TextBox code, String pcode, string loc, string fm, string text);
        public delegate void delPassRate(TextBox code, TextBox mrp, String pcode, string loc, string fm, string rtext);
        public delegate void delPassReturn(string session, string firm);

        /// <summary>
        /// Called from the item list ("Help for Return") with the chosen item. The code goes in
        /// first, because its TextChanged handler clears the item fields for an unknown code; the
        /// description, unit and the stock at the chosen location follow. Without a stock row the
        /// unit and stock stay as they were.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
            txtIDesc.Text = desc;
            try
            {
                string sql = "select UOM,QOH from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_PurchaseMaster");
                con.Close();
                if (ds.Tables["APOS_PurchaseMaster"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_PurchaseMaster"].Rows[0];
                    txtUnit.Text = dr["UOM"].ToString();
                    txtQOH.Text = dr["QOH"].ToString();
                    // An empty QOH counts as 0, as the save does.
                    if (txtQOH.Text == "")
                    {
                        qoh = 0;
                    }
                    else
                    {
                        qoh = Convert.ToDouble(txtQOH.Text);
                    }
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
            finally
            {
                con.Close();
            }
        }
    }
}
