/*
 * Fills the AR_Settlement form's two tabs with lookup data each time the user switches tabs, after
 * resetting that tab's totals and payment inputs. Both branches run the same chain. They read this
 * PC's Level and the global operator Type, pick a POS code from the machine name or the first IPv4
 * address (or fall back to the firm's full POS list), and derive the location from that POS code.
 * Then they load banks, existing receipt numbers and the next reference number. Later queries read
 * the POS combo's Text and the defloc field, so each step depends on the ones before it. The
 * shared adapter, DataSet and connection fields are replaced or reopened at every step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace POS
{
    /// <summary>
    /// Summary description for AR_Settlement.
    /// </summary>
    public partial class AR_Settlement : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every change of tab; only indices 0 and 1 have work, and any other index does
        /// nothing. Each branch has its own try block, so a failing query shows a message box and
        /// skips the rest of that tab's loading. Fields such as pcpos, defloc, no and sno, and the
        /// combos, then keep whatever values were set before the failure. The firm and session
        /// fields are only read here, so they must be set before the user can switch tabs.
        /// </summary>
        void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 handles the 'AR' receipt side. The three total labels go back to 0.00,
            // chkMSMODE is cleared and all six amount boxes are disabled, so returning to the tab
            // never shows figures from an earlier entry.
            if (tabControl1.SelectedIndex == 0)
            {

                txtCCode.Focus();
                label23.Text = "0.00";
                label24.Text = "0.00";
                label25.Text = "0.00";
                chkMSMODE.Checked = false;
                txtCash.Enabled = false;
                txtCCard.Enabled = false;
                txtCheque.Enabled = false;
                txtCLLCard.Enabled = false;
                txtCMemCredit.Enabled = false;
                txtTAmount.Enabled = false;

                // SqlDataAdapter.Fill opens and closes the connection itself when it finds it
                // closed, so most steps need no explicit Open. Where Open is called, Close follows
                // straight after, and the finally block closes it again if an exception stops a
                // step in between.
                try
                {

                    //Load Settlement Mode
                    string str = "select Description from APOS_Settlement_Master";
                    // Settlement modes come from the whole APOS_Settlement_Master table, and the
                    // first mode is preselected. If the table is empty, cmbSMode keeps whatever
                    // data source it had from an earlier visit.
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str, this.con);
                    ds = new DataSet();
                    this.da.Fill(ds, "APOS_Settlement_Master");
                    if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                    {
                        cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"]; ;
                        cmbSMode.ValueMember = "Description";
                        cmbSMode.SelectedIndex = 0;
                    }


                    // The machine name is the key into AUTO_PCPOS. A PC with no row gets pcpos
                    // "All", which fails every "Single" test below and takes the branch that shows
                    // the firm's full POS list.
                    mname = System.Environment.MachineName;
                    string pcinfo = "select Level from AUTO_PCPOS where System_Name=@System_Name";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(pcinfo, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@System_Name", mname);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "AUTO_PCPOS");
                    if (ds.Tables["AUTO_PCPOS"].Rows.Count > 0)
                    {
                        pcpos = ds.Tables["AUTO_PCPOS"].Rows[0]["Level"].ToString();
                    }
                    else
                    {
                        pcpos = "All";
                    }

                    // Only the first row of AUTO_Operator is read, with no filter, so this Type
                    // applies to every PC. An empty table defaults to "Operator", which looks up
                    // the POS mapping by machine name instead of IP address.
                    string ope = "select Type from AUTO_Operator";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(ope, this.con);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "AUTO_Operator");
                    if (ds.Tables["AUTO_Operator"].Rows.Count > 0)
                    {
                        operat = ds.Tables["AUTO_Operator"].Rows[0]["Type"].ToString();
                    }
                    else
                    {
                        operat = "Operator";
                    }

                    if (operat == "Operator")
                    {

                        // In this branch the combo lists only the active POS codes mapped to this
                        // machine name, with the first one selected. Example: a machine mapped to
                        // two active codes sees just those two. With no mapping, the combo lists
                        // every POS code of the firm and selects the first.
                        if (pcpos == "Single")
                        {
                            string str7 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                            this.da = new System.Data.SqlClient.SqlDataAdapter(str7, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", mname);
                            ds = new System.Data.DataSet();
                            this.da.Fill(ds, "APOS_IPOperator");
                            if (ds.Tables["APOS_IPOperator"].Rows.Count > 0)
                            {
                                cmbPOS1.DataSource = ds.Tables["APOS_IPOperator"]; ;
                                cmbPOS1.DisplayMember = "POS_Code";
                                cmbPOS1.SelectedIndex = 0;
                            }
                            else
                            {

                                string posinfo = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                                this.da = new System.Data.SqlClient.SqlDataAdapter(posinfo, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                this.da.Fill(ds, "APOS_SaleInfo");
                                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                                {
                                    cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"]; ;
                                    cmbPOS1.DisplayMember = "POS_Code";
                                    cmbPOS1.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // The mapping goes into its own DataSet, ds1, because its row is still
                            // needed after ds is reused for the firm's POS list. The user sees the
                            // full firm list but starts on the mapped code.
                            string str7 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                            this.da = new System.Data.SqlClient.SqlDataAdapter(str7, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", mname);
                            System.Data.DataSet ds1 = new DataSet();
                            this.da.Fill(ds1, "APOS_IPOperator");
                            if (ds1.Tables["APOS_IPOperator"].Rows.Count > 0)
                            {
                                string posinfo = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                                this.da = new System.Data.SqlClient.SqlDataAdapter(posinfo, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                this.da.Fill(ds, "APOS_SaleInfo");
                                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                                {
                                    cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"]; ;
                                    cmbPOS1.DisplayMember = "POS_Code";
                                    // The selection is cleared before the mapped code is written
                                    // into Text. When that code is in the list, setting Text makes
                                    // the combo select the matching item. When it is not, the text
                                    // is shown with no item selected.
                                    cmbPOS1.SelectedIndex = -1;
                                }
                                cmbPOS1.Text = ds1.Tables["APOS_IPOperator"].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posinfo = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                                this.da = new System.Data.SqlClient.SqlDataAdapter(posinfo, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                this.da.Fill(ds, "APOS_SaleInfo");
                                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                                {
                                    cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"]; ;
                                    cmbPOS1.DisplayMember = "POS_Code";
                                    cmbPOS1.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only the first IPv4 address in the host's DNS entry is used; IPv6
                        // entries are skipped. If the host has no IPv4 address, mip becomes "",
                        // and the lookups below then match only APOS_IPOperator rows whose IP_OP
                        // is empty.
                        string localIP = "";
                        foreach (System.Net.IPAddress ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
                        {
                            if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                localIP = ip.ToString();
                                break;
                            }
                        }

                        if (localIP == "")
                        {
                            mip = "";
                        }
                        else
                        {
                            mip = localIP;
                        }

                        // Lookups keyed by IP have no Active='Y' filter, so inactive mappings also
                        // count in this branch. In the Single case with a match, only Text is set
                        // and the data source is left as it was. The combo keeps whatever list it
                        // held before and shows the first mapped code.
                        if (pcpos == "Single")
                        {
                            string str7 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                            this.da = new System.Data.SqlClient.SqlDataAdapter(str7, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", mip);
                            ds = new System.Data.DataSet();
                            this.da.Fill(ds, "APOS_IPOperator");
                            if (ds.Tables["APOS_IPOperator"].Rows.Count > 0)
                            {
                                cmbPOS1.Text = ds.Tables["APOS_IPOperator"].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posinfo = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                                this.da = new System.Data.SqlClient.SqlDataAdapter(posinfo, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                this.da.Fill(ds, "APOS_SaleInfo");
                                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                                {
                                    cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"]; ;
                                    cmbPOS1.DisplayMember = "POS_Code";
                                    cmbPOS1.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // Works like the non-Single branch above, but keyed by the IP address:
                            // ds1 holds the mapping, cmbPOS1 is bound to the firm's full list with
                            // no selection, and then the first mapped code is written into Text.
                            string str7 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                            this.da = new System.Data.SqlClient.SqlDataAdapter(str7, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", mip);
                            System.Data.DataSet ds1 = new DataSet();
                            this.da.Fill(ds1, "APOS_IPOperator");
                            if (ds1.Tables["APOS_IPOperator"].Rows.Count > 0)
                            {
                                string posinfo = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                                this.da = new System.Data.SqlClient.SqlDataAdapter(posinfo, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                this.da.Fill(ds, "APOS_SaleInfo");
                                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                                {
                                    cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"]; ;
                                    cmbPOS1.DisplayMember = "POS_Code";
                                    cmbPOS1.SelectedIndex = -1;
                                }
                                cmbPOS1.Text = ds1.Tables["APOS_IPOperator"].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posinfo = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                                this.da = new System.Data.SqlClient.SqlDataAdapter(posinfo, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                this.da.Fill(ds, "APOS_SaleInfo");
                                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                                {
                                    cmbPOS1.DataSource = ds.Tables["APOS_SaleInfo"]; ;
                                    cmbPOS1.DisplayMember = "POS_Code";
                                    cmbPOS1.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                    // assignloc changes only when the firm has a row flagged Default_Set='True'.
                    // Otherwise it keeps its earlier value. If several rows are flagged, the first
                    // one returned wins.
                    string str14 = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str14, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "APOS_DefaultLocation");
                    if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                    {
                        assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                    }

                    // This must run after the POS code is settled, because it reads cmbPOS1.Text.
                    // A location assigned to that POS overrides the firm default. Example: POS
                    // "P01" assigned to location "L2" gives defloc "L2"; a POS with no assignment
                    // gives defloc = assignloc.
                    string str8 = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str8, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "APOS_LocationAssign");
                    if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                    {
                        defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                    }
                    else
                    {
                        defloc = assignloc;
                    }

                    //Load Bank Name 
                    string str4 = "select Bank_Name from AUTO_Bank";
                    // Each of the three bank combos gets its own DataSet and table. Combos bound
                    // to the same DataTable share one CurrencyManager in the form's
                    // BindingContext, so picking a bank in one would move the others too.
                    // SelectedIndex -1 leaves each combo with no bank chosen.
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str4, this.con);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "AUTO_Bank");
                    if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        cmbBName.DataSource = ds.Tables["AUTO_Bank"]; ;
                        cmbBName.DisplayMember = "Bank_Name";
                        cmbBName.SelectedIndex = -1;
                    }

                    string str5 = "select Bank_Name from AUTO_Bank";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str5, this.con);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "AUTO_Bank");
                    if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        cmbTBName.DataSource = ds.Tables["AUTO_Bank"]; ;
                        cmbTBName.DisplayMember = "Bank_Name";
                        cmbTBName.SelectedIndex = -1;
                    }

                    string str6 = "select Bank_Name from AUTO_Bank";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str6, this.con);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "AUTO_Bank");
                    if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        cmbCRBANK.DataSource = ds.Tables["AUTO_Bank"]; ;
                        cmbCRBANK.DisplayMember = "Bank_Name";
                        cmbCRBANK.SelectedIndex = -1;
                    }

                    // Lists the existing distinct 'AR' receipt numbers for this POS, session,
                    // location and firm, so several rows with the same receipt show once. A null
                    // session or location is replaced by "", because a parameter whose value is
                    // null is not sent at all and SQL Server then rejects the query. If nothing
                    // matches, cmbReceipt keeps its earlier list.
                    string str9 = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AR' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str9, con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS1.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    // The connection is opened before Fill, so Fill leaves it open and it has to
                    // be closed explicitly right after.
                    this.con.Open();
                    this.da.Fill(ds, "APOS_AR_CustSettlement");
                    this.con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbReceipt.DataSource = ds.Tables[0]; ;
                        cmbReceipt.DisplayMember = "AR_ReceiptNo";
                        cmbReceipt.SelectedIndex = -1;
                    }


                    //Get RefereceNo
                    string str1 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='AR Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    // The reference settings for 'AR Receipt' are keyed by the POS code, not by
                    // defloc. Ref_Auto goes through a string into ToInt32, so a NULL or
                    // non-numeric value throws a FormatException, which the general catch reports.
                    // If there is no row, no and refno keep their values from an earlier run.
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str1, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS1.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    this.con.Open();
                    this.da.Fill(ds, "APOS_Transaction_Type");
                    this.con.Close();
                    if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                    {
                        System.Data.DataRow dtrow1 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                        no = System.Convert.ToInt32(dtrow1["Ref_Auto"].ToString());
                        refno = dtrow1["Prefix"].ToString();
                    }

                    // When Ref_Auto is 1, the receipt number comes from MAX(Reference_No). An
                    // aggregate without GROUP BY always returns exactly one row, so Read succeeds.
                    // If no rows match, the value is DBNull, ToString gives "", and the user is
                    // asked to define a reference number. Example: prefix "R-" and maximum 1024
                    // give cmbReceipt text "R-1024" and arreceipt "1024".
                    if (no == 1)
                    {

                        string str16 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='AR Receipt' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                        this.cmd = new System.Data.SqlClient.SqlCommand(str16, this.con);
                        this.cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS1.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Session", session ?? "");
                        this.cmd.Parameters.AddWithValue("@Firm", firm);
                        this.con.Open();
                        System.Data.SqlClient.SqlDataReader dr1;
                        dr1 = cmd.ExecuteReader();
                        if (dr1.Read())
                        {
                            string subno = dr1[0].ToString();
                            if (subno == "")
                            {
                                System.Windows.Forms.MessageBox.Show("Please Define Reference No.");
                            }
                            else
                            {
                                arreceipt = subno;
                                cmbReceipt.Text = refno + subno;
                            }
                        }
                        this.con.Close();
                    }
                    else
                    {
                        // With any other Ref_Auto value, no number is fetched. Whatever is already
                        // in the receipt combo is just trimmed and left for the user.
                        cmbReceipt.Text = cmbReceipt.Text.Trim();
                    }

                }
                catch (System.Data.SqlClient.SqlException sq)
                {
                    // SQL errors and all other exceptions, such as a FormatException from Ref_Auto
                    // or a DNS failure, are reported the same way under the same title. After the
                    // message, the rest of the tab's loading is skipped.
                    System.Windows.Forms.MessageBox.Show(sq.Message.ToString(), "RunTime Error 40045", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                catch (System.Exception sq)
                {
                    System.Windows.Forms.MessageBox.Show(sq.Message.ToString(), "RunTime Error 40045", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

                finally
                {
                    // Calling Close on a SqlConnection that is already closed does nothing, so the
                    // finally block can always call it, whichever step failed.
                    this.con.Close();
                }
            }

            // Tab 1 repeats the tab 0 chain for the 'AS' side, using the S-named controls, cmbPOS,
            // Type 'AS', 'AS Payment', and the fields sno, srefno and asreceipt. Because
            // SelectedIndex has a single value, at most one of the two if blocks runs per event.
            if (tabControl1.SelectedIndex == 1)
            {
                // Resets label41 to label43 to 0.00, clears chkSMSMODE and disables the six amount
                // boxes, so a new visit starts from zero.
                txtSCode.Focus();
                label43.Text = "0.00";
                label42.Text = "0.00";
                label41.Text = "0.00";
                chkSMSMODE.Checked = false;
                txtSCash.Enabled = false;
                txtSCCard.Enabled = false;
                txtSCheque.Enabled = false;
                txtSLLCard.Enabled = false;
                txtSMemCredit.Enabled = false;
                txtSTAmt.Enabled = false;

                try
                {
                    // Level and operator Type are read again here instead of being reused from tab
                    // 0. The user may open this tab first, and any change to those tables is
                    // picked up on each visit.
                    mname = System.Environment.MachineName;
                    string pcinfo = "select Level from AUTO_PCPOS where System_Name=@System_Name";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(pcinfo, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@System_Name", mname);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "AUTO_PCPOS");
                    if (ds.Tables["AUTO_PCPOS"].Rows.Count > 0)
                    {
                        pcpos = ds.Tables["AUTO_PCPOS"].Rows[0]["Level"].ToString();
                    }
                    else
                    {
                        pcpos = "All";
                    }

                    string ope = "select Type from AUTO_Operator";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(ope, this.con);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "AUTO_Operator");
                    if (ds.Tables["AUTO_Operator"].Rows.Count > 0)
                    {
                        operat = ds.Tables["AUTO_Operator"].Rows[0]["Type"].ToString();
                    }
                    else
                    {
                        operat = "Operator";
                    }

                    if (operat == "Operator")
                    {

                        // Operator by machine name, Single level: only the active POS codes mapped
                        // to this machine are listed, with the first selected. Without a mapping,
                        // the firm's full POS list is used.
                        if (pcpos == "Single")
                        {
                            string str7 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                            this.da = new System.Data.SqlClient.SqlDataAdapter(str7, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", mname);
                            ds = new System.Data.DataSet();
                            this.da.Fill(ds, "APOS_IPOperator");
                            if (ds.Tables["APOS_IPOperator"].Rows.Count > 0)
                            {
                                cmbPOS.DataSource = ds.Tables["APOS_IPOperator"]; ;
                                cmbPOS.DisplayMember = "POS_Code";
                                cmbPOS.SelectedIndex = 0;
                            }
                            else
                            {
                                string posinfo = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                                this.da = new System.Data.SqlClient.SqlDataAdapter(posinfo, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                this.da.Fill(ds, "APOS_SaleInfo");
                                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                                {
                                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"]; ;
                                    cmbPOS.DisplayMember = "POS_Code";
                                    cmbPOS.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // The mapping is kept in ds1 while ds is reused for the firm's list.
                            // After the list is bound with no selection, the first mapped code is
                            // put into cmbPOS.Text, which selects it when it is in the list.
                            string str7 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP and Active='Y'";
                            this.da = new System.Data.SqlClient.SqlDataAdapter(str7, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", mname);
                            System.Data.DataSet ds1 = new DataSet();
                            this.da.Fill(ds1, "APOS_IPOperator");
                            if (ds1.Tables["APOS_IPOperator"].Rows.Count > 0)
                            {
                                string posinfo = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                                this.da = new System.Data.SqlClient.SqlDataAdapter(posinfo, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                this.da.Fill(ds, "APOS_SaleInfo");
                                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                                {
                                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"]; ;
                                    cmbPOS.DisplayMember = "POS_Code";
                                    cmbPOS.SelectedIndex = -1;
                                }
                                cmbPOS.Text = ds1.Tables["APOS_IPOperator"].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posinfo = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                                this.da = new System.Data.SqlClient.SqlDataAdapter(posinfo, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                // This branch opens the connection around Fill, so Fill keeps it
                                // open and Close follows directly. If Fill throws, the finally
                                // block closes it.
                                this.con.Open();
                                this.da.Fill(ds, "APOS_SaleInfo");
                                this.con.Close();
                                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                                {
                                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"]; ;
                                    cmbPOS.DisplayMember = "POS_Code";
                                    cmbPOS.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // As on tab 0, only the first IPv4 address of the host is used. With none
                        // found, mip is "" and only rows with an empty IP_OP can match.
                        string localIP = "";
                        foreach (System.Net.IPAddress ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
                        {
                            if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                localIP = ip.ToString();
                                break;
                            }
                        }

                        if (localIP == "")
                        {
                            mip = "";
                        }
                        else
                        {
                            mip = localIP;
                        }

                        // Keyed by IP with no Active filter. In the Single case with a match, only
                        // Text is set, so cmbPOS keeps the list it already had and shows the first
                        // mapped code.
                        if (pcpos == "Single")
                        {
                            string str7 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                            this.da = new System.Data.SqlClient.SqlDataAdapter(str7, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", mip);
                            ds = new System.Data.DataSet();
                            this.da.Fill(ds, "APOS_IPOperator");
                            if (ds.Tables["APOS_IPOperator"].Rows.Count > 0)
                            {
                                cmbPOS.Text = ds.Tables["APOS_IPOperator"].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posinfo = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                                this.da = new System.Data.SqlClient.SqlDataAdapter(posinfo, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                this.da.Fill(ds, "APOS_SaleInfo");
                                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                                {
                                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"]; ;
                                    cmbPOS.DisplayMember = "POS_Code";
                                    cmbPOS.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // Shows the firm's full POS list with no selection, then writes the
                            // first code mapped to this IP into Text. Without a mapping, the full
                            // list is shown with the first code selected.
                            string str7 = "select POS_Code from APOS_IPOperator where IP_OP=@IP_OP";
                            this.da = new System.Data.SqlClient.SqlDataAdapter(str7, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@IP_OP", mip);
                            System.Data.DataSet ds1 = new DataSet();
                            this.da.Fill(ds1, "APOS_IPOperator");
                            if (ds1.Tables["APOS_IPOperator"].Rows.Count > 0)
                            {
                                string posinfo = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                                this.da = new System.Data.SqlClient.SqlDataAdapter(posinfo, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                this.da.Fill(ds, "APOS_SaleInfo");
                                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                                {
                                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"]; ;
                                    cmbPOS.DisplayMember = "POS_Code";
                                    cmbPOS.SelectedIndex = -1;
                                }
                                cmbPOS.Text = ds1.Tables["APOS_IPOperator"].Rows[0]["POS_Code"].ToString();
                            }
                            else
                            {
                                string posinfo = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                                this.da = new System.Data.SqlClient.SqlDataAdapter(posinfo, this.con);
                                this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new System.Data.DataSet();
                                this.da.Fill(ds, "APOS_SaleInfo");
                                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                                {
                                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"]; ;
                                    cmbPOS.DisplayMember = "POS_Code";
                                    cmbPOS.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                    // The firm's default location is used only when the chosen POS has no entry in
                    // APOS_LocationAssign. With no default row, assignloc keeps its earlier value.
                    string str6 = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str6, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "APOS_DefaultLocation");
                    if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                    {
                        assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                    }

                    // Reads cmbPOS.Text, so it depends on the POS steps above having run. A
                    // POS-specific assignment wins over the default; otherwise defloc takes
                    // assignloc.
                    string str7a = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str7a, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "APOS_LocationAssign");
                    if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                    {
                        defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                    }
                    else
                    {
                        defloc = assignloc;
                    }

                    //Load Settlement Mode
                    string str = "select Description from APOS_Settlement_Master";
                    // On this tab, settlement modes load after the location and bind through
                    // DisplayMember, with the first mode preselected. An empty table leaves
                    // cmbSSMode unchanged.
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str, this.con);
                    ds = new DataSet();
                    this.da.Fill(ds, "APOS_Settlement_Master");
                    if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                    {
                        cmbSSMode.DataSource = ds.Tables["APOS_Settlement_Master"]; ;
                        cmbSSMode.DisplayMember = "Description";
                        cmbSSMode.SelectedIndex = 0;
                    }

                    //Load Bank Name 
                    string str4 = "select Bank_Name from AUTO_Bank";
                    // Each bank combo again gets its own DataSet, so the three combos do not share
                    // a binding position. Each starts with no bank selected.
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str4, this.con);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "AUTO_Bank");
                    if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        cmbSCBName.DataSource = ds.Tables["AUTO_Bank"]; ;
                        cmbSCBName.DisplayMember = "Bank_Name";
                        cmbSCBName.SelectedIndex = -1;
                    }

                    string str5 = "select Bank_Name from AUTO_Bank";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str5, this.con);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "AUTO_Bank");
                    if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        cmbSTBName.DataSource = ds.Tables["AUTO_Bank"]; ;
                        cmbSTBName.DisplayMember = "Bank_Name";
                        cmbSTBName.SelectedIndex = -1;
                    }

                    string str6a = "select Bank_Name from AUTO_Bank";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str6a, this.con);
                    ds = new System.Data.DataSet();
                    this.da.Fill(ds, "AUTO_Bank");
                    if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        cmbSPBANK.DataSource = ds.Tables["AUTO_Bank"]; ;
                        cmbSPBANK.DisplayMember = "Bank_Name";
                        cmbSPBANK.SelectedIndex = -1;
                    }

                    // Lists the existing distinct 'AS' receipt numbers for this POS, session,
                    // location and firm. Null session or location values are sent as "". If
                    // nothing matches, cmbSRECEIPT keeps its earlier list.
                    string str7i = "select distinct AR_ReceiptNo from APOS_AR_CustSettlement where Type='AS' and POS_Code=@POS_Code and Session=@Session and Location=@Location and Firm=@Firm";
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str7i, con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Location", defloc ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    this.con.Open();
                    this.da.Fill(ds, "APOS_AR_CustSettlement");
                    this.con.Close();
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        cmbSRECEIPT.DataSource = ds.Tables[0]; ;
                        cmbSRECEIPT.DisplayMember = "AR_ReceiptNo";
                        cmbSRECEIPT.SelectedIndex = -1;
                    }


                    //Get RefereceNo
                    string str1 = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='AS Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                    // Reads Ref_Auto and Prefix for 'AS Payment' at this POS. A non-numeric or
                    // NULL Ref_Auto throws a FormatException, which is caught below. With no row,
                    // sno and srefno stay as they were.
                    this.da = new System.Data.SqlClient.SqlDataAdapter(str1, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    this.con.Open();
                    this.da.Fill(ds, "APOS_Transaction_Type");
                    this.con.Close();
                    if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                    {
                        System.Data.DataRow dtrow1 = ds.Tables["APOS_Transaction_Type"].Rows[0];
                        sno = System.Convert.ToInt32(dtrow1["Ref_Auto"].ToString());
                        srefno = dtrow1["Prefix"].ToString();
                    }

                    // When Ref_Auto is 1, the maximum Reference_No becomes the receipt number.
                    // Example: prefix "P" with maximum "57" gives cmbSRECEIPT text "P57" and
                    // asreceipt "57". A DBNull maximum gives "", and the user is prompted to
                    // define a reference number instead.
                    if (sno == 1)
                    {
                        string str16 = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='AS Payment' and Transaction_Location=@Transaction_Location and Session=@Session and Firm=@Firm";
                        this.cmd = new System.Data.SqlClient.SqlCommand(str16, this.con);
                        this.cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Session", session ?? "");
                        this.cmd.Parameters.AddWithValue("@Firm", firm);
                        this.con.Open();
                        System.Data.SqlClient.SqlDataReader dr1;
                        dr1 = cmd.ExecuteReader();
                        if (dr1.Read())
                        {
                            string subno = dr1[0].ToString();
                            if (subno == "")
                            {
                                System.Windows.Forms.MessageBox.Show("Please Define Reference No.");
                            }
                            else
                            {
                                asreceipt = subno;
                                cmbSRECEIPT.Text = srefno + subno;
                            }
                        }
                        this.con.Close();
                    }
                    else
                    {
                        // For manual numbering, the current receipt text is only trimmed.
                        cmbSRECEIPT.Text = cmbSRECEIPT.Text.Trim();
                    }

                }
                catch (System.Data.SqlClient.SqlException sq)
                {
                    // Both catches report under the same title. After the message, the remaining
                    // loads for this tab are skipped.
                    System.Windows.Forms.MessageBox.Show(sq.Message.ToString(), "RunTime Error 40042", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                }
                catch (System.Exception sq)
                {
                    System.Windows.Forms.MessageBox.Show(sq.Message.ToString(), "RunTime Error 40042", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

                finally
                {
                    // Closes the connection whichever step failed. Closing an already closed
                    // connection has no effect.
                    this.con.Close();
                }
            }
        }
    }
}
