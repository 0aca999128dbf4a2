/*
 * Menu click handlers on the main Login form that open report, accounting, stock and messaging
 * windows. Two key handlers also stop cmbCCode from being edited by typing. Ungated handlers build
 * the target form, ask IsFormAlreadyOpen about its type and, when the answer is null, make this
 * form the owner and show the new form modelessly. Gated handlers let a userlevel of "T" or
 * "Admin" straight through. For any other user they read the Active flag of one named row in
 * APOS_UserPermission for the current uid: "Y" opens the report, while any other value passes uid,
 * userlevel, text and mname to an ADMINSUPERLOGIN form, closes open forms and shows that form
 * instead. Every check reuses the form-level con, da, ds and mname fields, so each call overwrites
 * what the previous one left there.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using OfflineBilling.Report;


namespace POS
{
    public partial class Login : Form
    {
        /// <summary>
        /// Opens PGMSALE as a modeless window owned by this form, with no user-level or permission
        /// check. A new instance is constructed on every click, before the open check runs.
        /// </summary>
        private void pURCHASEGRAPHMONTHWISEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PGMSALE fr = new PGMSALE();
            // Only a null result from IsFormAlreadyOpen leads to Show. Any other result goes to
            // the else branch, which raises and focuses the instance built on the line above.
            if (IsFormAlreadyOpen(typeof(PGMSALE)) == null)
            {
                // Owner is set before Show, so WinForms keeps this window in front of the Login
                // form and minimizes and closes it together with that form.
                fr.Owner = this;
                // Show is modeless: the click handler returns at once, and the user can keep using
                // the menu while the report is open.
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }

        /// <summary>
        /// Opens SENDCUSTOMERMESSAGE using the same construct, check, then show steps as the other
        /// ungated items. Any user who can reach the menu item can open it.
        /// </summary>
        private void sENDSMSToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            SENDCUSTOMERMESSAGE fr = new SENDCUSTOMERMESSAGE();
            if (IsFormAlreadyOpen(typeof(SENDCUSTOMERMESSAGE)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }

        /// <summary>
        /// Marks Delete and Backspace as handled at KeyDown. Delete raises no KeyPress event, so of
        /// these two handlers only this one sees it. Together with cmbCCode_KeyPress, this keeps
        /// typed keys from changing the text of cmbCCode.
        /// </summary>
        private void cmbCCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marks every character handled, so letters, digits and Backspace typed into cmbCCode are
        /// discarded. Arrow keys raise no KeyPress and are not touched by either handler.
        /// </summary>
        private void cmbCCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Opens ACCGROUP owned by this form, with no permission check. Each click builds a fresh
        /// instance before asking whether one is already open.
        /// </summary>
        private void createAccountGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ACCGROUP fr = new ACCGROUP();
            if (IsFormAlreadyOpen(typeof(ACCGROUP)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }

        /// <summary>
        /// Opens BANKENTRY through the ungated pattern: construct, check with IsFormAlreadyOpen,
        /// then either show as an owned window or raise and focus.
        /// </summary>
        private void bANKENTRYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BANKENTRY fr = new BANKENTRY();
            if (IsFormAlreadyOpen(typeof(BANKENTRY)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }
        
        /// <summary>
        /// Opens CategoryWiseSaleReport without consulting userlevel or APOS_UserPermission. Unlike
        /// the sale reports further down, no user level is required.
        /// </summary>
        private void categoryWiseSaleReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CategoryWiseSaleReport fr = new CategoryWiseSaleReport();
            if (IsFormAlreadyOpen(typeof(CategoryWiseSaleReport)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }

        /// <summary>
        /// Opens the ItemSale report through the ungated pattern. A null answer from
        /// IsFormAlreadyOpen is the only case in which it is shown.
        /// </summary>
        private void itemSalesReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ItemSale fr = new ItemSale();
            if (IsFormAlreadyOpen(typeof(ItemSale)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }

        /// <summary>
        /// Opens ITEMPURCHASE owned by this form, with no permission lookup.
        /// </summary>
        private void itemPurchaseReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ITEMPURCHASE fr = new ITEMPURCHASE();
            if (IsFormAlreadyOpen(typeof(ITEMPURCHASE)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }

        /// <summary>
        /// Opens TopBottomItemSaleReport owned by this form, with no permission lookup.
        /// </summary>
        private void topBottomItemSalesReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TopBottomItemSaleReport fr = new TopBottomItemSaleReport();
            if (IsFormAlreadyOpen(typeof(TopBottomItemSaleReport)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }

        /// <summary>
        /// Opens Margin_Analysis_Report owned by this form. No user-level or permission check is
        /// made, even though it is a margin report.
        /// </summary>
        private void itemSalesMarginAnalysisToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Margin_Analysis_Report fr = new Margin_Analysis_Report();
            if (IsFormAlreadyOpen(typeof(Margin_Analysis_Report)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }

        }

        /// <summary>
        /// Opens DailyGroupWiseItemReport through the ungated pattern used by the stock and item
        /// report items.
        /// </summary>
        private void dailyGroupWiseItemSalesReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DailyGroupWiseItemReport fr = new DailyGroupWiseItemReport();
            if (IsFormAlreadyOpen(typeof(DailyGroupWiseItemReport)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }

        /// <summary>
        /// Opens ItemSizeQuantity owned by this form, with no permission check.
        /// </summary>
        private void itemSizeStockReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ItemSizeQuantity fr = new ItemSizeQuantity();
            if (IsFormAlreadyOpen(typeof(ItemSizeQuantity)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }

          
        }

        /// <summary>
        /// Shows POS.Report.ItemMarginForm with no IsFormAlreadyOpen check and no Owner. Each click
        /// therefore shows another separate window, and that window does not follow the Login form
        /// when it is minimized or closed.
        /// </summary>
        private void itemWiseMarginReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            POS.Report.ItemMarginForm fr=new POS.Report.ItemMarginForm ();

            fr.Show();

        }

        /// <summary>
        /// Opens EXPIREDITEM owned by this form, with no permission check.
        /// </summary>
        private void expiredItemReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EXPIREDITEM fr = new EXPIREDITEM();
            if (IsFormAlreadyOpen(typeof(EXPIREDITEM)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }
        /// <summary>
        /// Opens MINMAXSTOCK owned by this form, with no permission check.
        /// </summary>
        private void minMaxItemStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MINMAXSTOCK fr = new MINMAXSTOCK();
            if (IsFormAlreadyOpen(typeof(MINMAXSTOCK)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }

    

        /// <summary>
        /// Sale Report item. A userlevel of exactly "T" or "Admin" opens DailySaleReport without
        /// touching the database. Every other user is checked against the 'SR-Sale Report' row of
        /// APOS_UserPermission.
        /// </summary>
        private void salesReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Declared without a value because each branch that shows the report creates its own
            // instance.
            DailySaleReport fr;
            // The string comparison is ordinal and case-sensitive: a userlevel of "admin" or
            // "ADMIN" does not match and falls through to the permission query.
            if (userlevel == "T" || userlevel == "Admin")
            {
                fr = new DailySaleReport();
                if (IsFormAlreadyOpen(typeof(DailySaleReport)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // The Menu_Name literal must match the stored row exactly. Whatever Menu_Name the
                // row holds is also copied into mname and later handed to ADMINSUPERLOGIN.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SR-Sale Report'";
                da = new SqlDataAdapter(sql, con);
                // A null uid is sent as an empty string. AddWithValue with null would leave the
                // parameter without a value, and SqlClient rejects a command whose parameter has
                // no value.
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                // A fresh DataSet for each check means the APOS_UserPermission table read below
                // holds only this query's rows, not rows from an earlier menu click.
                ds = new DataSet();
                // Fill restores a connection to the state it found it in, so opening here means
                // Fill leaves it open. The explicit Close two lines down is what returns it to
                // closed.
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // If no row matches, nothing happens at all: no report, no message and no
                // ADMINSUPERLOGIN. If several rows match, only the first is read.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    // Active is compared with "Y" exactly. "y", "N", DBNull (whose ToString gives
                    // an empty string) or any other value takes the ADMINSUPERLOGIN path.
                    string perm = dr["Active"].ToString();
                    // mname is a shared field. It is set here on both paths but is only passed on
                    // when permission is refused.
                    mname = dr["Menu_Name"].ToString();
                    if (perm == "Y")
                    {
                        fr = new DailySaleReport();
                        if (IsFormAlreadyOpen(typeof(DailySaleReport)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                        
                    }
                    else
                    {
                        // Permission refused: an ADMINSUPERLOGIN form is prepared and shown in
                        // place of the report.
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();
                        // The delegate is bound to ULCode on this particular ADMINSUPERLOGIN
                        // instance. Invoking op therefore hands uid, userlevel, text and mname to
                        // frmedit before it is displayed.
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        // closeAllActiveForm and KEYNONE run after the data hand-off and before
                        // Show, so frmedit is not yet on screen while they run.
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Opens EDailySaleReport through the same gate as the Sale Report item. It queries the
        /// same 'SR-Sale Report' row, so one permission setting controls both menu items.
        /// </summary>
        private void saleReportEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EDailySaleReport fr;
            // "T" and "Admin" skip the query entirely. For these levels no row has to exist in
            // APOS_UserPermission.
            if (userlevel == "T" || userlevel == "Admin")
            {
                fr = new EDailySaleReport();
                if (IsFormAlreadyOpen(typeof(EDailySaleReport)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // Same Menu_Name as in salesReportToolStripMenuItem1_Click. Changing Active on
                // that one row grants or denies both reports together.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SR-Sale Report'";
                da = new SqlDataAdapter(sql, con);
                // An empty string replaces a null uid so that the parameter always carries a value
                // when Fill runs.
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // An empty result leaves the click without any visible effect.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    string perm = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();
                    // Only an exact "Y" shows EDailySaleReport. Every other Active value,
                    // including an empty one, leads to ADMINSUPERLOGIN.
                    if (perm == "Y")
                    {
                        fr = new EDailySaleReport();
                        if (IsFormAlreadyOpen(typeof(EDailySaleReport)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                    }
                    else
                    {
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();   
                        // ULCode receives the user's data before frmedit is shown, in the same
                        // order as in the other gated handlers.
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cash/credit sale report item, gated by the 'CCSR-Cash Credit Sale Report' row. For
        /// example, a user whose userlevel is "Cashier" and whose row has Active "N" gets mname set
        /// to that menu name and sees ADMINSUPERLOGIN. With Active "Y" the same user sees
        /// CashCreditSaleReport.
        /// </summary>
        private void cashCreditSaleReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CashCreditSaleReport fr;
            if (userlevel == "T" || userlevel == "Admin")
            {
                fr = new CashCreditSaleReport();
                if (IsFormAlreadyOpen(typeof(CashCreditSaleReport)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // The menu name here must match the stored row character for character, including
                // the prefix and spacing, or the query returns no row and the click does nothing.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='CCSR-Cash Credit Sale Report'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                // Replaces the shared ds field, so any DataSet an earlier handler left there is
                // dropped.
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // Rows.Count of zero is the only guard; the first row is then read without
                // checking its columns for DBNull.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    string perm = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();
                    if (perm == "Y")
                    {
                        fr = new CashCreditSaleReport();
                        if (IsFormAlreadyOpen(typeof(CashCreditSaleReport)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                    }
                    else
                    {
                        // The permission-refused path is identical to the other gated handlers
                        // apart from the menu name carried in mname.
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens SupplierInvoicePaymentEntry owned by this form, with no user-level or permission
        /// check, even though it is a payment entry screen.
        /// </summary>
        private void supplierInvoicePaymentEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SupplierInvoicePaymentEntry fr = new SupplierInvoicePaymentEntry();
            if (IsFormAlreadyOpen(typeof(SupplierInvoicePaymentEntry)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }
      
  
        /// <summary>
        /// Bill history item, gated by the 'BH-Bill History' row for users below "T" or "Admin".
        /// </summary>
        private void itemBillingHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BillHistory fr;
            if (userlevel == "T" || userlevel == "Admin")
            {
               // Privileged users get a new BillHistory instance here, shown only if
               // IsFormAlreadyOpen returns null.
               fr = new BillHistory();
                if (IsFormAlreadyOpen(typeof(BillHistory)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // The lookup uses the shared da and con fields, so this query and any other check
                // in this file use the same connection object.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BH-Bill History'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                // Opening, filling and closing happen back to back on the UI thread, so the menu
                // click waits for the database round trip.
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    // Only row 0 is read. A second matching row, for example a duplicate
                    // permission entry, is ignored whatever its Active value.
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    string perm = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();
                    // Active "Y" shows BillHistory; any other value sends the user to
                    // ADMINSUPERLOGIN with mname set to 'BH-Bill History' as stored.
                    if (perm == "Y")
                    {
                        fr = new BillHistory();
                        if (IsFormAlreadyOpen(typeof(BillHistory)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                    }
                    else
                    {
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();
                        // The delegate call is the only way the user's identity reaches frmedit in
                        // this handler; it happens before the form is owned or shown.
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }

                    }
                }
            }
        }


        /// <summary>
        /// Opens SEARCHSKUBARCODE owned by this form, with no permission check.
        /// </summary>
        private void sEARCHSKUBARCODEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SEARCHSKUBARCODE fr = new SEARCHSKUBARCODE();
            if (IsFormAlreadyOpen(typeof(SEARCHSKUBARCODE)) == null)
            {
                fr.Owner = this;
                fr.Show();
            }
            else
            {
                fr.BringToFront();
                fr.Focus();
            }
        }

        /// <summary>
        /// Sale register item, gated by the 'SR-Sale Register' row. This name differs from the Sale
        /// Report row, so the two are granted separately.
        /// </summary>
        private void salesRegisterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SaleRegister fr;
            if (userlevel == "T" || userlevel == "Admin")
            {
                fr = new SaleRegister();
                if (IsFormAlreadyOpen(typeof(SaleRegister)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // A row stored as 'SR-Sale Report' does not satisfy this query; only the exact
                // 'SR-Sale Register' name counts.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SR-Sale Register'";
                da = new SqlDataAdapter(sql, con);
                // uid ?? "" keeps the parameter from being null when no user id has been set on
                // this form.
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // With no row for this user and menu, nothing is opened and no message is shown.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    string perm = dr["Active"].ToString();
                    // mname is taken from the database row rather than the literal, so it holds
                    // whatever text the stored Menu_Name has.
                    mname = dr["Menu_Name"].ToString();
                    if (perm == "Y")
                    {
                        fr = new SaleRegister();
                        if (IsFormAlreadyOpen(typeof(SaleRegister)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                    }
                    else
                    {
                        // Refused users are routed to ADMINSUPERLOGIN, which receives the user's
                        // data through ULCode before being shown.
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }

                    }
                }
            }

        }

        /// <summary>
        /// Tax sale register item, gated by the 'SR-Sale Register(Tax)' row. This is separate from
        /// the plain Sale Register row.
        /// </summary>
        private void salesRegisterTaxToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SaleRegisterTaxReport fr;
            if (userlevel == "T" || userlevel == "Admin")
            {
                // Privileged levels open SaleRegisterTaxReport directly, skipping the database.
                fr = new SaleRegisterTaxReport();
                if (IsFormAlreadyOpen(typeof(SaleRegisterTaxReport)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // The parentheses are part of the stored menu name and must match exactly.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SR-Sale Register(Tax)'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // As in the other gated handlers, a missing row makes the click do nothing.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    string perm = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();
                    // Only "Y" grants access. A user whose row for 'SR-Sale Register(Tax)' says
                    // "N" lands on ADMINSUPERLOGIN even if their plain Sale Register row says "Y".
                    if (perm == "Y")
                    {
                        fr = new SaleRegisterTaxReport();
                        if (IsFormAlreadyOpen(typeof(SaleRegisterTaxReport)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                    }
                    else
                    {
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();
                        // Binds ULCode on the newly built frmedit; op is then invoked once with
                        // the four values.
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Sale-person report item, gated by the 'SPSR-Sale Person Sale Report' row for users other
        /// than "T" and "Admin".
        /// </summary>
        private void salePersonWiseSalesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SalePersonWiseSaleReport fr;
            if (userlevel == "T" || userlevel == "Admin")
            {
                fr = new SalePersonWiseSaleReport();
                if (IsFormAlreadyOpen(typeof(SalePersonWiseSaleReport)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // The literal must match the stored Menu_Name exactly, including case if the
                // column collation is case-sensitive.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SPSR-Sale Person Sale Report'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                // Fill adds a table named APOS_UserPermission to the new DataSet; the row check
                // below reads that table by name.
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    string perm = dr["Active"].ToString();
                    // Stored in the shared mname field before the Active check, so it is set
                    // whichever branch runs.
                    mname = dr["Menu_Name"].ToString();
                    if (perm == "Y")
                    {
                        fr = new SalePersonWiseSaleReport();
                        if (IsFormAlreadyOpen(typeof(SalePersonWiseSaleReport)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                    }
                    else
                    {
                        // Refused users go to ADMINSUPERLOGIN. closeAllActiveForm runs before it
                        // is shown, so windows opened earlier are dealt with first.
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Discount register item, gated by the 'DR-Discount Register' row.
        /// </summary>
        private void discountRegisterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DiscountRegister fr;
            if (userlevel == "T" || userlevel == "Admin")
            {
                // Direct path for "T" and "Admin": no database access and no mname change.
                fr = new DiscountRegister();
                if (IsFormAlreadyOpen(typeof(DiscountRegister)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // One query per click; the result is not cached, so a permission change in the
                // table takes effect on the next click.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='DR-Discount Register'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // A user with no 'DR-Discount Register' row gets no response from this menu item.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    string perm = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();
                    // An Active value with trailing spaces, such as "Y ", fails the exact
                    // comparison and is treated as refused.
                    if (perm == "Y")
                    {
                        fr = new DiscountRegister();
                        if (IsFormAlreadyOpen(typeof(DiscountRegister)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                    }
                    else
                    {
                        // The ADMINSUPERLOGIN hand-off carries mname = 'DR-Discount Register' as
                        // read from the row.
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tax collection item, gated by the 'TCR-Tax Collection Report' row; it opens
        /// DailyTaxCollection.
        /// </summary>
        private void taxCollectionReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DailyTaxCollection fr;
            if (userlevel == "T" || userlevel == "Admin")
            {
                fr = new DailyTaxCollection();
                if (IsFormAlreadyOpen(typeof(DailyTaxCollection)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // The row named here is the only permission consulted for DailyTaxCollection.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='TCR-Tax Collection Report'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                // If Fill throws, for example on a connection failure, the exception leaves the
                // handler before Close runs.
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    string perm = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();
                    // Exact "Y" opens DailyTaxCollection; every other value diverts to
                    // ADMINSUPERLOGIN.
                    if (perm == "Y")
                    {
                        fr = new DailyTaxCollection();
                        if (IsFormAlreadyOpen(typeof(DailyTaxCollection)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                    }
                    else
                    {
                        // Each refusal builds a fresh ADMINSUPERLOGIN instance, so ULCode always
                        // receives the values for this particular click.
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Time-wise sale register item, gated by the 'SR-Sale Register(Time Wise)' row. This is
        /// independent of the other Sale Register rows.
        /// </summary>
        private void salesRegisterTimeWiseToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SalesRegisterTimeWise fr;
            if (userlevel == "T" || userlevel == "Admin")
            {
                fr = new SalesRegisterTimeWise();
                if (IsFormAlreadyOpen(typeof(SalesRegisterTimeWise)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // The menu name includes the space and parentheses; a stored name that differs in
                // any character yields no row.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SR-Sale Register(Time Wise)'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // No matching row: the handler ends without opening anything.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    string perm = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();
                    // Access requires Active to be exactly "Y" on this time-wise row.
                    if (perm == "Y")
                    {
                        fr = new SalesRegisterTimeWise();
                        if (IsFormAlreadyOpen(typeof(SalesRegisterTimeWise)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                    }
                    else
                    {
                        // The refused path mirrors the other gated items. op must run before Show
                        // so that frmedit holds the user's data when it appears.
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cashier collection summary item, gated by the 'CCS-Cashier Collection Summary' row.
        /// </summary>
        private void cashierCollectionSummaryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CashierCollectionSummary fr;
            if (userlevel == "T" || userlevel == "Admin")
            {
                fr = new CashierCollectionSummary();
                if (IsFormAlreadyOpen(typeof(CashierCollectionSummary)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // This is the only permission row this handler reads.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='CCS-Cashier Collection Summary'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // When the user has no row for this menu, the click has no effect.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    string perm = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();
                    // Exact "Y" opens CashierCollectionSummary; anything else triggers the
                    // ADMINSUPERLOGIN sequence.
                    if (perm == "Y")
                    {
                        fr = new CashierCollectionSummary();
                        if (IsFormAlreadyOpen(typeof(CashierCollectionSummary)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                    }
                    else
                    {
                        // Same hand-off order as elsewhere: build frmedit, pass data through
                        // ULCode, call closeAllActiveForm and KEYNONE, then show.
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancelled bill report item, gated by the 'DCB-Daily Cancelled Bill' row; it opens
        /// DailyCancelledBillReport.
        /// </summary>
        private void cancelledBillReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DailyCancelledBillReport fr;
            if (userlevel == "T" || userlevel == "Admin")
            {
                fr = new DailyCancelledBillReport();
                if (IsFormAlreadyOpen(typeof(DailyCancelledBillReport)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // The stored name for this report starts with 'DCB-'; the query must use that
                // exact text.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='DCB-Daily Cancelled Bill'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // No matching row: nothing opens and no message appears.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    string perm = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();
                    // Only "Y" shows DailyCancelledBillReport; "N", an empty value or DBNull lead
                    // to ADMINSUPERLOGIN.
                    if (perm == "Y")
                    {
                        fr = new DailyCancelledBillReport();
                        if (IsFormAlreadyOpen(typeof(DailyCancelledBillReport)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                    }
                    else
                    {
                        // Refused users get a new ADMINSUPERLOGIN carrying mname = 'DCB-Daily
                        // Cancelled Bill' as read from the row.
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bill operation report item, gated by the 'BOR-Bill Operation Report' row; it opens
        /// BillOperationReport.
        /// </summary>
        private void billOperationToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            BillOperationReport fr;
            if (userlevel == "T" || userlevel == "Admin")
            {
                fr = new BillOperationReport();
                if (IsFormAlreadyOpen(typeof(BillOperationReport)) == null)
                {
                    fr.Owner = this;
                    fr.Show();
                }
                else
                {
                    fr.BringToFront();
                    fr.Focus();
                }
            }
            else
            {
                string sql;
                // As with every gated item, the literal here and the stored Menu_Name must agree
                // exactly for any row to come back.
                sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BOR-Bill Operation Report'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // An empty result ends the handler silently, as in the other gated handlers.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["APOS_UserPermission"].Rows[0];
                    string perm = dr["Active"].ToString();
                    mname = dr["Menu_Name"].ToString();
                    // Exact "Y" shows BillOperationReport; any other Active value takes the
                    // ADMINSUPERLOGIN path below.
                    if (perm == "Y")
                    {
                        fr = new BillOperationReport();
                        if (IsFormAlreadyOpen(typeof(BillOperationReport)) == null)
                        {
                            fr.Owner = this;
                            fr.Show();
                        }
                        else
                        {
                            fr.BringToFront();
                            fr.Focus();
                        }
                    }
                    else
                    {
                        // Final refused path: same steps and order as the earlier gated handlers,
                        // with mname holding 'BOR-Bill Operation Report'.
                        ADMINSUPERLOGIN frmedit = new ADMINSUPERLOGIN();
                        delPassData4 op = new delPassData4(frmedit.ULCode);
                        op(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            frmedit.Owner = this;
                            frmedit.Show();
                        }
                        else
                        {
                            frmedit.BringToFront();
                            frmedit.Focus();
                        }
                    }
                }
            }
        }
    }
}
