using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class BillOperation : Form
    {
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private SqlCommand cmd;
        private DataSet ds;
        private DataLAccess dlac = new DataLAccess();
        private ToolTip tooltip = new ToolTip();
        public string str;
        public string firm, session, date, userlevel, samemrp;
        public string mname, pcpos, operat, mip, assignloc, defloc;
        public string refno, voucher;
        /// <summary>
        /// The settlement mode of the bill chosen on the first tab. Empty until a bill is chosen
        /// there, which the cancel and undo handlers treat like a credit settlement.
        /// </summary>
        public string custsett = "";
        public int no;
        public string rsltqoh, iqoh, iqoh1, ifqty, ifqty1;
        public double qoh, qoh2, iqoh2, ifqty2, trqoh, trfqty;
        public string bdate, cash2, getmemcard, getmemamt;
        public double getmemval, setmemval;

        #region CustomDelegate
        /// <summary>
        /// The three lookups hand their caption and a combo box to ListofUser.TXTData, each
        /// through its own delegate type.
        /// </summary>
        public delegate void delPassData(String str, ComboBox scode);
        public delegate void delPassData1(String str, ComboBox scode);
        public delegate void delPassData2(String str, ComboBox scode);
        #endregion

        public BillOperation()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Called by the lookup list with the customer picked for the bill on the first tab.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            cmbCCode.Text = code;
            txtCName.Text = desc;
        }

        /// <summary>
        /// Called by the lookup list with the customer picked on the cancellation tab.
        /// </summary>
        public void PassValue1(string code, string desc)
        {
            txtBCId.Text = code;
            txtBCustName.Text = desc;
        }

        /// <summary>
        /// Called by the lookup list with the customer picked on the tab that reopens a paid bill.
        /// </summary>
        public void PassCustCode(string code, string desc)
        {
            txtCCode.Text = code;
            txtUCName.Text = desc;
        }

        /// <summary>
        /// Reads firm, session and running date from the MDI parent's caption, the machine's
        /// 'Same MRP' setting, and fills the POS lists of the four tabs the way the sibling forms
        /// do. cmbPOS is bound last: that raises cmbPOS_SelectedIndexChanged, which needs firm and
        /// session and sets the location. Login hands this form the level of T and Admin users
        /// (userlevel), whose bill lists are not held to the running date.
        /// </summary>
        private void Bill_Operation_Load(object sender, EventArgs e)
        {
            try
            {
                string text = this.MdiParent.Text;
                string input = text.Substring(text.IndexOf("--") + 1);
                Regex regex = new Regex(@"(\d+)[-](\d+)");
                session = regex.Match(input).Value;
                int firmStart = text.IndexOf("->") + 2;
                firm = text.Substring(firmStart, text.IndexOf("  ", firmStart) - firmStart).Trim();
                Regex regex3 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                date = regex3.Match(text).Value;
                // Only levels T and Admin may pick another date for the first tab's bills.
                dateTimePicker1.Text = date;
                dateTimePicker1.Enabled = (userlevel == "T" || userlevel == "Admin");

                mname = Environment.MachineName;
                string sqlsamemrp = "select Active from APOS_Attributes where Attributes='Same MRP' and Machine_Name=@MachineName";
                da = new SqlDataAdapter(sqlsamemrp, con);
                da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    samemrp = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    samemrp = "False";
                }

                string pcsql = "select Level from AUTO_PCPOS where System_Name=@System_Name";
                da = new SqlDataAdapter(pcsql, con);
                da.SelectCommand.Parameters.AddWithValue("@System_Name", mname);
                ds = new DataSet();
                da.Fill(ds);
                pcpos = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["Level"].ToString() : "All";

                string opsql = "select Type from AUTO_Operator";
                da = new SqlDataAdapter(opsql, con);
                ds = new DataSet();
                da.Fill(ds);
                operat = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["Type"].ToString() : "Operator";

                // In Operator mode the machine is matched by name among active assignments,
                // otherwise by its first IPv4 address.
                string assignsql = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                string ipop = mname;
                if (operat != "Operator")
                {
                    assignsql = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                    mip = "";
                    foreach (System.Net.IPAddress ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
                    {
                        if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            mip = ip.ToString();
                            break;
                        }
                    }
                    ipop = mip;
                }
                da = new SqlDataAdapter(assignsql, con);
                da.SelectCommand.Parameters.AddWithValue("@IP_OP", ipop);
                DataTable assigned = new DataTable();
                da.Fill(assigned);

                // A Single terminal lists only its own POS codes. Otherwise every POS is listed
                // and the terminal's own code is shown.
                DataTable poslist = assigned;
                if (pcpos != "Single" || assigned.Rows.Count == 0)
                {
                    string saleinfo = "select POS_Code from APOS_SaleInfo";
                    da = new SqlDataAdapter(saleinfo, con);
                    poslist = new DataTable();
                    da.Fill(poslist);
                }
                foreach (ComboBox cmb in new ComboBox[] { cmbBPOS, cmbUBPOS, cmbUPOS, cmbPOS })
                {
                    if (poslist.Rows.Count > 0)
                    {
                        // DisplayMember goes first, so that the SelectedIndexChanged that binding
                        // raises already sees the POS code as the combo's text.
                        cmb.DisplayMember = "POS_Code";
                        cmb.DataSource = poslist.Copy();
                        cmb.SelectedIndex = 0;
                    }
                    if (pcpos != "Single" && assigned.Rows.Count > 0)
                    {
                        cmb.Text = assigned.Rows[0]["POS_Code"].ToString();
                    }
                }
                // The bill lists of the cancel, unsettle and undo tabs, as each operation reloads
                // its own; they need the location that binding cmbPOS set.
                CANCELBILLBIND();
                UNSETTLEBILLBIND();
                UNDOBILLBIND();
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
                con.Close();
            }
        }

        /// <summary>
        /// The bill picked on the cancellation tab: its lines in dataGridView3, which the cancel
        /// loops over.
        /// </summary>
        private void cmbBBillNo_TextChanged(object sender, EventArgs e)
        {
            BILLLINEBIND(cmbBBillNo, cmbBPOS, dataGridView3);
        }

        /// <summary>
        /// The bill picked on the undo tab: its lines in dataGridView4, which the undo loops over.
        /// </summary>
        private void cmbUBBillNo_TextChanged(object sender, EventArgs e)
        {
            BILLLINEBIND(cmbUBBillNo, cmbUBPOS, dataGridView4);
        }

        /// <summary>
        /// Fills a line grid with the bill's lines in the cells the operations read: 0 item code,
        /// 2 quantity, 3 MRP and 8 the line's type ("Billed", or a free line), with description,
        /// rate, discount, tax and net amount between. A bill number that matches no bill leaves
        /// the grid empty.
        /// </summary>
        private void BILLLINEBIND(ComboBox billno, ComboBox pos, DataGridView grid)
        {
            try
            {
                grid.Rows.Clear();
                string lines = "select Item_Code,Item_Description,Quantity,MRP,Rate,Discount,VAT,NetAmount,Type from APOS_Billing where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(lines, con);
                da.SelectCommand.Parameters.AddWithValue("@Bill_No", billno.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Billing");
                foreach (DataRow line in ds.Tables["APOS_Billing"].Rows)
                {
                    grid.Rows.Add(line.ItemArray);
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40047", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40047", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
