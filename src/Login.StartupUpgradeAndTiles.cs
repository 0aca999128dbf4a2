/*
 * Finishes start-up of the main POS window and opens its working forms. timer1 counts a progress
 * bar up to 55. At that point it colors the MDI area, assigns menu shortcut keys, reads a
 * purchase-cost attribute and shows the date form. btnReStructure_Click adds columns and two
 * coupon tables to an existing database. The item, discount, sale, modify, operation, order,
 * purchase and entry handlers share one pattern: levels "T" and "Admin" open the form directly,
 * other users are checked against a menu row in APOS_UserPermission, and a refused user is routed
 * to an admin login form. Those handlers reuse the form's con, da, ds and mname fields, and every
 * opener here shows its new instance only when IsFormAlreadyOpen returns null.
 */
using DevComponents.DotNetBar;
using FMLite;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Common.RelativeFileSpecOperations;
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using TextBox = System.Windows.Forms.TextBox;
using Microsoft.SqlServer.Management.Smo.RegSvrEnum;
using System.ServiceProcess;
using System.Data.Linq;
using System.Management;

using System.DirectoryServices.ActiveDirectory;
using System.Media;
using System.Speech.Synthesis;
using System.Speech.AudioFormat;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using System.Resources;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using Message = System.Windows.Forms.Message;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// Drives the startup progress bar: each tick adds one to pBar2.value, and the tick that
        /// brings it to exactly 55 finishes setting up the main window. From 0 that takes 55 ticks.
        /// For example, a value of 54 becomes 55, runs the setup block once and is reset to 0
        /// within the same tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // A value of 55 or more goes to the else branch, which only switches the timer off and
            // runs no setup.
            if (pBar2.value < 55)
            {
                pBar2.value += 1;
                if (pBar2.value == 55)
                {
                    // Disabling timer1 here stops further ticks, so the setup below runs once per
                    // count to 55; the reset to 0 means a restarted timer counts again from the
                    // beginning.
                    pBar2.value = 0;
                    timer1.Enabled = false;
                    MainMenuStrip.Enabled = false;
                    toolStrip1.Enabled = true;

                    // Only the MdiClient among the form's controls accepts the cast. Every other
                    // control throws InvalidCastException, which the empty catch swallows, so the
                    // loop in effect recolors just the MDI background.
                    foreach (Control ctl in this.Controls)
                    {
                        try
                        {
                            ((MdiClient)ctl).BackColor = Color.GhostWhite;
                        }
                        catch
                        {

                        }
                    }

                    createPOSToolStripMenuItem.ShortcutKeys = Keys.NumPad0 | Keys.Control;
                    createSeriesToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
                    createGroupToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Control;
                    createCategoryToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Control;
                    createItemToolStripMenuItem.ShortcutKeys = Keys.N | Keys.Control;
                    createUOMToolStripMenuItem.ShortcutKeys = Keys.U | Keys.Control;
                    saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.NumPad1 | Keys.Control;
                    goodsOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad2 | Keys.Control;
                    billModifyToolStripMenuItem.ShortcutKeys = Keys.NumPad3 | Keys.Control;
                    billOperationToolStripMenuItem4.ShortcutKeys = Keys.NumPad4 | Keys.Control;
                    billRefundToolStripMenuItem2.ShortcutKeys = Keys.R | Keys.Control;
                    billSplitToolStripMenuItem3.ShortcutKeys = Keys.S | Keys.Alt;
                    goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.NumPad5 | Keys.Control;
                    goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.NumPad6 | Keys.Control;
                    goodsWastageToolStripMenuItem.ShortcutKeys = Keys.NumPad7 | Keys.Control;
                    goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.NumPad8 | Keys.Control;
                    transferInternalToolStripMenuItem3.ShortcutKeys = Keys.I | Keys.Control;
                    transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.R | Keys.Alt;
                    transferIssueToolStripMenuItem2.ShortcutKeys = Keys.I | Keys.Alt;
                    createCustomerToolStripMenuItem1.ShortcutKeys = Keys.NumPad9 | Keys.Control;
                    reprintBillToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Control;

                    // Reads the 'Purchase Entry on Different Cost' flag. Fill opens con itself if
                    // it is closed and closes it again afterwards, which is why there is no
                    // explicit Open here.
                    String iss = "select Active from APOS_Attributes where Attributes='Purchase Entry on Different Cost'";
                    da = new SqlDataAdapter(iss, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    // Only the first matching row counts; a missing attribute row is treated as
                    // "False".
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Active is read as text; a DBNull value becomes an empty string, which is
                        // not "False" and so leaves the menu item visible.
                        actPEODC = (ds.Tables[0].Rows[0]["Active"].ToString());
                        
                        
                    }
                    else
                    {
                        actPEODC = "False";
                    }
                    // The comparison is exact and case-sensitive: only the string "False" hides
                    // the item, while "True", "false" or any other text shows it.
                    if (actPEODC == "False")
                    {
                        qOHWithDifferentPurchaseCostToolStripMenuItem.Visible = false;
                    }
                    else
                    {
                        qOHWithDifferentPurchaseCostToolStripMenuItem.Visible = true;

                    }
                    panel2.Visible = false;

                  
                    CurrentDate cuds = new CurrentDate();
                    if (IsFormAlreadyOpen(typeof(CurrentDate)) == null)
                    {
                        // MdiParent = this places CurrentDate inside this form's MDI client area,
                        // the same area just recolored above.
                        cuds.MdiParent = this;
                        cuds.Show();
                    }
                    else
                    {
                        cuds.BringToFront();
                        cuds.Focus();
                    }
                }
                // These two lines sit outside the inner if, so timer3 is stopped and panel6 hidden
                // on every tick below 55, not only on the last one.
                timer3.Stop();
                panel6.Visible = false;

            }
            else
            {
                timer1.Enabled = false;
            }
        }
        /// <summary>
        /// Brings an older database up to the current schema. Each command either adds columns to
        /// an existing table or creates AUTO_COUPON or AUTO_COUPONRANGE, and all of them run in the
        /// order listed over one connection.
        /// </summary>
        private void btnReStructure_Click(object sender, EventArgs e)
        {
            try
            {
                // The commands are only built here; nothing reaches the database until con.Open
                // below.
                SqlCommand addSubItemRemark = new SqlCommand("alter table AUTO_SUBITEM add IREMARK nvarchar(48) NULL", con);

                SqlCommand addSettlementCsaBank = new SqlCommand("alter table APOS_AR_CustSettlement add CSABANK nvarchar(100)", con);

                SqlCommand addDayBookBankColumns = new SqlCommand("alter table APOS_DayBook_Management add ChequeNo nvarchar(20),ChequeBank nvarchar(100),TransferBank nvarchar(100),CSBANK nvarchar(100)", con);

                SqlCommand addReturnBarcode = new SqlCommand("alter table APOS_Return add BARCODE nvarchar(30)", con);

                // Several columns can be added in one ALTER TABLE. If any one of them already
                // exists, the whole statement fails and none of its columns are added.
                SqlCommand addReturnTotalInvoiceColumns = new SqlCommand("alter table APOS_RTotal add [PurInvoice] [nvarchar](33) NULL,[PurInvDate] [date] NULL,[PurInvAmt] [nvarchar](23) NULL,[DNNo] [nvarchar](33) NULL,[Eligible] [nvarchar](10) NULL,[RID] [nvarchar](60) NULL", con);
                
                SqlCommand addSessionFirm = new SqlCommand("alter table AUTO_Session add Firm nvarchar(250)", con);

              

                SqlCommand addPurchaseEntryDiscount = new SqlCommand("alter table APOS_PurchaseEntry add ODDISCPER nvarchar(25),ODDISCAMT nvarchar(25)", con);

                SqlCommand addPeTotalChkod = new SqlCommand("alter table APOS_PETotal add [CHKOD] [nvarchar](10) NULL", con);

                SqlCommand addSupplierStateColumns = new SqlCommand("alter table APOS_Supplier_Master add StateCode nvarchar(12),StateType nvarchar(14),RegType nvarchar(17),SuppType nvarchar(24)", con);

                SqlCommand addEmployeeAddress = new SqlCommand("alter table AUTO_Employee add Address1 nvarchar(40),Address2 nvarchar(40)", con);


                SqlCommand addDayBookTaxColumns = new SqlCommand("alter table APOS_DayBook_Management add NonTaxAmt nvarchar(25),TaxableAmt nvarchar(25),Tax nvarchar(25),VT_Value nvarchar(25),ST_Value nvarchar(25),Cess nvarchar(25)", con);

                SqlCommand addBillPrintCreditNoteCoupon = new SqlCommand("alter table APOS_BillPrint add CNBNo nvarchar(25),CNAmt nvarchar(25),RBillNo nvarchar(25),CouCode nvarchar(30),CouAmt nvarchar(20)", con);

                SqlCommand addCustomerLevelMembership = new SqlCommand("alter table APOS_CustomerLevel add MAmount nvarchar(25),MUPoint nvarchar(20),MDAmt nvarchar(20)", con);

                SqlCommand addDayBookCreditNote = new SqlCommand("alter table APOS_DayBook_Management add CNNo nvarchar(20),CNAmt nvarchar(20)", con);

                SqlCommand addSettlementCreditNote = new SqlCommand("alter table APOS_AR_CustSettlement add CNNo nvarchar(20),CNAmt nvarchar(20)", con);

                // CREATE TABLE raises an SqlException if AUTO_COUPON already exists, just as ALTER
                // TABLE ADD does for a column that is already there.
                SqlCommand createCouponTable = new SqlCommand("CREATE TABLE [dbo].[AUTO_COUPON]([Cust_Code] [nvarchar](20) NULL,[POS_Code] [nvarchar](20) NULL,[DPOS] [nvarchar](20) NULL,[CouponNo] [nvarchar](30) NULL,[BarCouponNo] [nvarchar](30) NULL,[BillNo] [nvarchar](20) NULL,[CouponAmt] [nvarchar](20) NULL,[CouDate] [date] NULL,[GU] [nvarchar](10) NULL,[ABillNo] [nvarchar](30) NULL,[ABillDate] [date] NULL,[Session] [nvarchar](20) NULL,[Firm] [nvarchar](200) NULL)", con);

                SqlCommand addBillingDiscountColumns = new SqlCommand("alter table APOS_Billing add TRDDISCPER nvarchar(20),TRDDISCAMT nvarchar(20),PDISCPER nvarchar(20),PDISCAMT nvarchar(20),COUDISCPER nvarchar(20),COUDISCAMT nvarchar(20)", con);

                SqlCommand addPointCalculationMaximum = new SqlCommand("alter table APOS_PointCalculation add Maximum_Value nvarchar(20)", con);

                SqlCommand createCouponRangeTable = new SqlCommand("CREATE TABLE [dbo].[AUTO_COUPONRANGE]([MinAmount] [nvarchar](20) NULL,[MaxAmount] [nvarchar](20) NULL,[CouAmount] [nvarchar](20) NULL,[Active] [nvarchar](10) NULL)", con);

                SqlCommand addPurchaseEntryArticle = new SqlCommand("alter table APOS_PurchaseEntry add Article nvarchar(25),Size nvarchar(25),Color nvarchar(25)", con);

                SqlCommand addOrderBookingColumns = new SqlCommand("alter table APOS_OrderBooking add MMT nvarchar(30),Sale_Person nvarchar(60),SCommPer nvarchar(20),SCommAmt nvarchar(20),Barcode nvarchar(20),Article nvarchar(20),Size nvarchar(35),Color nvarchar(35)", con);

                SqlCommand addBillingArticle = new SqlCommand("alter table APOS_Billing add Barcode nvarchar(20),Article nvarchar(20),Size nvarchar(35),Color nvarchar(35)", con);

                SqlCommand addSubItemArticle = new SqlCommand("alter table AUTO_SUBITEM add [IART] [nvarchar](50) NULL,[ISIZE] [nvarchar](50) NULL,[ICOLOR] [nvarchar](50) NULL", con);

                SqlCommand addTempSiArticleColumns = new SqlCommand("alter table APOS_TEMPSI add [IARTCOL1] [nvarchar](50) NULL,[IARTCOL2] [nvarchar](50) NULL,[ISIZECOL1] [nvarchar](50) NULL,[ISIZECOL2] [nvarchar](50) NULL,[ICOLORCOL1] [nvarchar](50) NULL,[ICOLORCOL2] [nvarchar](50) NULL", con);

                SqlCommand addBillPrintPaytm = new SqlCommand("alter table APOS_BillPrint add Paytm nvarchar(20)", con);

                SqlCommand addDayBookPaytm = new SqlCommand("alter table APOS_DayBook_Management add Paytm nvarchar(20)", con);

                SqlCommand addSettlementPaytm = new SqlCommand("alter table APOS_AR_CustSettlement add Paytm nvarchar(20)", con);
               
                // The commands run one by one with no transaction. The first one that fails, for
                // instance because its column or table already exists, jumps to a catch. The ones
                // after it never run, while the ones before it stay applied. On a database that
                // already has IREMARK, nothing further is attempted.
                con.Open();
                addSubItemRemark.ExecuteNonQuery();
                addSettlementCsaBank.ExecuteNonQuery();
                addDayBookBankColumns.ExecuteNonQuery();
                addReturnBarcode.ExecuteNonQuery();
                addReturnTotalInvoiceColumns.ExecuteNonQuery();
                addSessionFirm.ExecuteNonQuery();
                
                addPurchaseEntryDiscount.ExecuteNonQuery();
                addPeTotalChkod.ExecuteNonQuery();
                addSupplierStateColumns.ExecuteNonQuery();
                addEmployeeAddress.ExecuteNonQuery();
                addDayBookTaxColumns.ExecuteNonQuery();
                addBillPrintCreditNoteCoupon.ExecuteNonQuery();
                addCustomerLevelMembership.ExecuteNonQuery();
                addDayBookCreditNote.ExecuteNonQuery();
                addSettlementCreditNote.ExecuteNonQuery();
                createCouponTable.ExecuteNonQuery();
                addBillingDiscountColumns.ExecuteNonQuery();
                addPointCalculationMaximum.ExecuteNonQuery();
                createCouponRangeTable.ExecuteNonQuery();
                addPurchaseEntryArticle.ExecuteNonQuery();
                addOrderBookingColumns.ExecuteNonQuery();
                addBillingArticle.ExecuteNonQuery();
                addSubItemArticle.ExecuteNonQuery();
                addTempSiArticleColumns.ExecuteNonQuery();
                addBillPrintPaytm.ExecuteNonQuery();
                addDayBookPaytm.ExecuteNonQuery();
                addSettlementPaytm.ExecuteNonQuery();
                con.Close();
                // Reached only when every statement above succeeded.
                MessageBox.Show("Database Updated Successfully");
            }
            catch (SqlException sqx)
            {
                // Any SQL error, including an object that already exists, is reported under the
                // caption "No Updates Available" with the server's message as text.
                MessageBox.Show(sqx.Message.ToString(), "No Updates Available");
                sqx.ToString();
            }
            catch (Exception exe)
            {
                MessageBox.Show(exe.Message.ToString(), "No Updates Available");
                exe.ToString();
            }
            finally
            {
                // Runs on every path; Close on an SqlConnection that is already closed has no
                // effect, so the earlier Close after success does not conflict with this one.
                con.Close();
            }
        }
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Show();
        }
        /// <summary>
        /// Opens company modification as an owned top-level window rather than an MDI child. With
        /// Owner set, it stays above this form and is minimized and closed along with it. A new
        /// instance is created first and shown only when no CompanyModification is open.
        /// </summary>
        private void companyModificationToolStripMenuItem11_Click(object sender, EventArgs e)
        {
            CompanyModification ccc = new CompanyModification();
            if (IsFormAlreadyOpen(typeof(CompanyModification)) == null)
            {
                ccc.Owner = this;
                ccc.Show();
            }
            else
            {
                ccc.BringToFront();
                ccc.Focus();

            }
        }
        private void itemQuantityReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Same open-once pattern as company modification, applied to SETDISPLAY and again as an
        /// owned window.
        /// </summary>
        private void sETDISPLAYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SETDISPLAY ccc = new SETDISPLAY();
            if (IsFormAlreadyOpen(typeof(SETDISPLAY)) == null)
            {
                ccc.Owner = this;
                ccc.Show();
            }
            else
            {
                ccc.BringToFront();
                ccc.Focus();
            }
        }
        /// <summary>
        /// Opens the point-of-sale information form as an MDI child. Before it is shown, date,
        /// c_name and c_code are handed to it through a delPassData2 delegate bound to its CCDData
        /// method, so the values are in place when Show runs.
        /// </summary>
        private void pbPOS_Click(object sender, EventArgs e)
        {

            PointofSaleInformation cmm = new PointofSaleInformation();
            delPassData2 cmm2 = new delPassData2(cmm.CCDData);
            cmm2(date, c_name, c_code);
            if (IsFormAlreadyOpen(typeof(PointofSaleInformation)) == null)
            {
                cmm.MdiParent = this;
                cmm.Show();

            }
            else
            {
                cmm.BringToFront();
                cmm.Focus();
            }

        }
        /// <summary>
        /// Opens Series_Master as an owned window; this tile makes no user level or permission
        /// check.
        /// </summary>
        private void pbSeries_Click(object sender, EventArgs e)
        {
            Series_Master cmm = new Series_Master();
            if (IsFormAlreadyOpen(typeof(Series_Master)) == null)
            {
                cmm.Owner = this;
                cmm.Show();
            }
            else
            {
                cmm.BringToFront();
                cmm.Focus();

            }

        }
        /// <summary>
        /// Opens the item master. Level "T" or "Admin" bypasses the permission table and sets sname
        /// to "Admin". Any other level looks up the user's 'IM-Item Master' row in
        /// APOS_UserPermission. "Y" opens the form under the user's own name, any other value sends
        /// the request to ADMINSUPERLOGIN, and a missing row does nothing.
        /// </summary>
        private void pbItem_Click(object sender, EventArgs e)
        {
            // The level comparison is exact and case-sensitive, so a level of "admin" takes the
            // permission path.
            if (userlevel == "T" || userlevel == "Admin")
            {
                sname = "Admin";
                ItemMaster cmm = new ItemMaster();

                if (IsFormAlreadyOpen(typeof(ItemMaster)) == null)
                {
                    cmm.MdiParent = this;
                    cmm.Show();
                }
                else
                {
                    cmm.BringToFront();
                    cmm.Focus();

                }
            }
            else
            {
                string sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid" +
                  " and Menu_Name='IM-Item Master'";
                da = new SqlDataAdapter(sql, con);
                // Prepending "" turns uid into a string parameter value; a null uid becomes an
                // empty string.
                da.SelectCommand.Parameters.AddWithValue("@uid", "" + uid);
                ds = new DataSet();
                // con is opened and closed around Fill by hand. da and ds are fields of the form
                // reused by every handler here, so each call replaces what the previous handler
                // left in them.
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // With no permission row the method ends silently: no form opens and no message
                // appears.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];

                    string i = dr["Active"].ToString();
                    // mname keeps the menu name from the row so it can be handed to the login form
                    // if access is refused.
                    mname = dr["Menu_Name"].ToString();

                    // Only the exact value "Y" grants access; "y", "N", an empty value or any
                    // other text goes to the else branch.
                    if (i == "Y")
                    {
                        // Rows[0] assumes a row exists for the user id; with no row it throws
                        // IndexOutOfRangeException.
                        sql = "select UserName from AUTO_DefineUserPassword where UserId=@uid";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@uid", "" + uid);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "AUTO_DefineUserPassword");
                        con.Close();

                        DataRow drr = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
                        // sname is set to the user's own name before the item master is created.
                        sname = drr["UserName"].ToString();


                        ItemMaster cmm = new ItemMaster();
                        if (IsFormAlreadyOpen(typeof(ItemMaster)) == null)
                        {
                            cmm.MdiParent = this;
                            cmm.Show();
                        }
                        else
                        {
                            cmm.BringToFront();
                            cmm.Focus();
                        }

                    }
                    else
                    {
                        // A refused user gets ADMINSUPERLOGIN, which receives uid, userlevel, text
                        // and mname through its ULCode method before it is shown. Unlike the
                        // discount and sale tiles, this path first calls closeAllActiveForm and
                        // KEYNONE.
                        ADMINSUPERLOGIN ccc = new ADMINSUPERLOGIN();
                        delPassData4 cmm2 = new delPassData4(ccc.ULCode);
                        cmm2(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            ccc.Owner = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens the discount master as an owned window, using the same level check as the other
        /// tiles. Non-admin users are checked against the 'PB-POS Billing' row, the same menu name
        /// the sale tile uses. For a given user, both tiles are therefore allowed or refused
        /// together.
        /// </summary>
        private void pbDiscount_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                sname = "Admin";
                Discount_Master cmm = new Discount_Master();

                if (IsFormAlreadyOpen(typeof(Discount_Master)) == null)
                {
                    cmm.Owner = this;
                    cmm.Show();
                }
                else
                {
                    cmm.BringToFront();
                    cmm.Focus();

                }
            }
            else
            {
                string sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PB-POS Billing'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", "" + uid);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];

                    string i = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();

                    if (i == "Y")
                    {
                        sql = "select UserName from AUTO_DefineUserPassword where UserId=@uid";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@uid", "" + uid);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "AUTO_DefineUserPassword");
                        con.Close();

                        DataRow drr = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
                        sname = drr["UserName"].ToString();

                        Discount_Master cmm = new Discount_Master();
                        if (IsFormAlreadyOpen(typeof(Discount_Master)) == null)
                        {
                            cmm.Owner = this;
                            cmm.Show();
                        }
                        else
                        {
                            cmm.BringToFront();
                            cmm.Focus();
                        }

                    }
                    else
                    {
                        // A refused user gets AdminLogin here as an owned window, and no other
                        // forms are closed first.
                        AdminLogin ccc = new AdminLogin();
                        delPassData4 cmm2 = new delPassData4(ccc.ULCode);
                        cmm2(uid, userlevel, text, mname);



                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            ccc.Owner = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens POS billing as an MDI child. The operator name is passed in before Show through a
        /// delSName delegate bound to SNMDATA. That name is "Admin" for level "T" or "Admin";
        /// otherwise it is the UserName stored in AUTO_DefineUserPassword for uid.
        /// </summary>
        private void pbSale_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                sname = "Admin";
                POSBilling cmm = new POSBilling();
                delSName cmm2 = new delSName(cmm.SNMDATA);
                cmm2(sname);
                if (IsFormAlreadyOpen(typeof(POSBilling)) == null)
                {
                    cmm.MdiParent = this;
                    cmm.Show();
                }
                else
                {
                    cmm.BringToFront();
                    cmm.Focus();
                }
            }
            else
            {
                string sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PB-POS Billing'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", "" + uid);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // A user with no 'PB-POS Billing' row gets no response from this tile.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];

                    string i = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();

                    if (i == "Y")
                    {
                        sql = "select UserName from AUTO_DefineUserPassword where UserId=@uid";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@uid", "" + uid);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "AUTO_DefineUserPassword");
                        con.Close();

                        DataRow drr = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
                        sname = drr["UserName"].ToString();

                        POSBilling cmm = new POSBilling();
                        delSName cmm2 = new delSName(cmm.SNMDATA);
                        cmm2(sname);
                        if (IsFormAlreadyOpen(typeof(POSBilling)) == null)
                        {
                            cmm.MdiParent = this;
                            cmm.Show();
                        }
                        else
                        {
                            cmm.BringToFront();
                            cmm.Focus();
                        }

                    }
                    else
                    {
                        // AdminLogin opens as an MDI child here, whereas the discount tile opens
                        // it as an owned window.
                        AdminLogin ccc = new AdminLogin();
                        delPassData4 cmm2 = new delPassData4(ccc.ULCode);
                        cmm2(uid, userlevel, text, mname);



                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            ccc.MdiParent = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Opens bill modify with the operator name passed through SNMDATA before Show. A permitted
        /// non-admin user is also passed the fixed name "Admin" on this path, since this handler
        /// makes no lookup in AUTO_DefineUserPassword.
        /// </summary>
        private void pbModify_Click(object sender, EventArgs e)
        {

            if (userlevel == "T" || userlevel == "Admin")
            {
                sname = "Admin";
                BillModify ccc = new BillModify();
                delSName cmm2 = new delSName(ccc.SNMDATA);
                cmm2(sname);

                if (IsFormAlreadyOpen(typeof(BillModify)) == null)
                {
                    ccc.MdiParent = this;
                    ccc.Show();
                }
                else
                {
                    ccc.BringToFront();
                    ccc.Focus();
                }
            }
            else
            {
                // Access for non-admin levels depends on the 'BE-Bill Edit' row; a missing row
                // leaves the click without effect.
                string sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BE-Bill Edit'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", "" + uid);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];

                    string i = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();

                    if (i == "Y")
                    {
                        sname = "Admin";
                        BillModify ccc = new BillModify();
                        delSName cmm2 = new delSName(ccc.SNMDATA);
                        cmm2(sname);

                        if (IsFormAlreadyOpen(typeof(BillModify)) == null)
                        {
                            ccc.MdiParent = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();
                        }
                    }
                    else
                    {

                        // A refused user goes to AdminLogin as an MDI child, carrying mname
                        // 'BE-Bill Edit' in the delPassData4 call.
                        AdminLogin ccc = new AdminLogin();
                        delPassData4 cmm2 = new delPassData4(ccc.ULCode);
                        cmm2(uid, userlevel, text, mname);



                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            ccc.MdiParent = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Bill operation is handed the admin level before it is shown, which lets it pick other
        /// dates; permitted users open it without a level.
        /// </summary>
        private void pbOpertaion_Click(object sender, EventArgs e)
        {

            if (userlevel == "T" || userlevel == "Admin")
            {
                BillOperation ccc = new BillOperation();
                // BillOperation receives the level by direct field assignment rather than through
                // a delegate, as the billing forms do.
                ccc.userlevel = userlevel;

                if (IsFormAlreadyOpen(typeof(BillOperation)) == null)
                {
                    ccc.MdiParent = this;
                    ccc.Show();
                }
                else
                {
                    ccc.BringToFront();
                    ccc.Focus();
                }
            }
            else
            {
                // Non-admin access uses the 'BO-Bill Operation' row; a missing row leaves the
                // click without effect.
                string sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BO-Bill Operation'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", "" + uid);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];

                    string i = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();

                    if (i == "Y")
                    {
                        BillOperation ccc = new BillOperation();

                        if (IsFormAlreadyOpen(typeof(BillOperation)) == null)
                        {
                            ccc.MdiParent = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();
                        }
                    }
                    else
                    {

                        // A refused user is sent to AdminLogin as an MDI child, with mname holding
                        // 'BO-Bill Operation' for the delPassData4 call.
                        AdminLogin ccc = new AdminLogin();
                        delPassData4 cmm2 = new delPassData4(ccc.ULCode);
                        cmm2(uid, userlevel, text, mname);

                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            ccc.MdiParent = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens order booking as an MDI child. Unlike the billing tiles, no operator name or level
        /// is passed to the form, whether for admins or for permitted users.
        /// </summary>
        private void pbOrder_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                Order_Booking ccc = new Order_Booking();
                if (IsFormAlreadyOpen(typeof(Order_Booking)) == null)
                {
                    ccc.MdiParent = this;
                    ccc.Show();
                }
                else
                {
                    ccc.BringToFront();
                    ccc.Focus();
                }
            }
            else
            {
                // The 'OB-Order Booking' row decides access: "Y" opens the form, any other value
                // goes to AdminLogin, and no row does nothing.
                string sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='OB-Order Booking'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", "" + uid);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];

                    string i = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();

                    if (i == "Y")
                    {
                        Order_Booking ccc = new Order_Booking();
                        if (IsFormAlreadyOpen(typeof(Order_Booking)) == null)
                        {
                            ccc.MdiParent = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();
                        }
                    }
                    else
                    {
                        AdminLogin ccc = new AdminLogin();
                        delPassData4 cmm2 = new delPassData4(ccc.ULCode);
                        cmm2(uid, userlevel, text, mname);


                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            ccc.MdiParent = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens the purchase order form as an owned window. Admin levels open it without passing a
        /// level. A permitted user's userlevel goes through delPassLevel to LevelDATA before Show.
        /// A refused user goes to ADMINSUPERLOGIN after closeAllActiveForm and KEYNONE, the same
        /// route as the item master tile.
        /// </summary>
        private void pbPurchase_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                PurchaseOrder ccc = new PurchaseOrder();

                if (IsFormAlreadyOpen(typeof(PurchaseOrder)) == null)
                {
                    ccc.Owner = this;
                    ccc.Show();
                }
                else
                {
                    ccc.BringToFront();
                    ccc.Focus();

                }
            }
            else
            {
                // Non-admin access depends on the 'PO-Purchase Order' row; a missing row leaves
                // the click without effect.
                string sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PO-Purchase Order'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", "" + uid);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];

                    string i = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();

                    if (i == "Y")
                    {
                        PurchaseOrder ccc = new PurchaseOrder();
                        delPassLevel cmm2 = new delPassLevel(ccc.LevelDATA);
                        cmm2(userlevel);

                        if (IsFormAlreadyOpen(typeof(PurchaseOrder)) == null)
                        {
                            ccc.Owner = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();

                        }
                    }
                    else
                    {

                        ADMINSUPERLOGIN ccc = new ADMINSUPERLOGIN();
                        delPassData4 cmm2 = new delPassData4(ccc.ULCode);
                        cmm2(uid, userlevel, text, mname);

                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            ccc.Owner = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens purchase entry as an MDI child. Admins and permitted users follow the purchase
        /// order pattern, but a refused user goes to AdminLogin instead, and no forms are closed
        /// first.
        /// </summary>
        private void pbEntry_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                PurchaseEntry ccc = new PurchaseEntry();
                if (IsFormAlreadyOpen(typeof(PurchaseEntry)) == null)
                {
                    ccc.MdiParent = this;
                    ccc.Show();
                }
                else
                {
                    ccc.BringToFront();
                    ccc.Focus();
                }
            }
            else
            {
                // The 'PE-Purchase Entry' row decides access for levels other than "T" and
                // "Admin".
                string sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PE-Purchase Entry'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", "" + uid);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];

                    string i = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();

                    if (i == "Y")
                    {
                        PurchaseEntry ccc = new PurchaseEntry();
                        // The permitted user's userlevel reaches purchase entry through LevelDATA
                        // before Show; the admin branch above makes no such call.
                        delPassLevel cmm2 = new delPassLevel(ccc.LevelDATA);
                        cmm2(userlevel);



                        if (IsFormAlreadyOpen(typeof(PurchaseEntry)) == null)
                        {
                            ccc.MdiParent = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();

                        }
                    }
                    else
                    {
                        AdminLogin ccc = new AdminLogin();
                        delPassData4 cmm2 = new delPassData4(ccc.ULCode);
                        cmm2(uid, userlevel, text, mname);

                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            ccc.MdiParent = this;
                            ccc.Show();
                        }
                        else
                        {
                            ccc.BringToFront();
                            ccc.Focus();
                        }
                    }
                }
            }
        }
    }
}
