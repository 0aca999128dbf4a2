/*
 * Menu-click handlers on the Login form that open report, tax and account windows as non-modal
 * forms owned by Login. Most handlers gate access by user level. Levels "T" and "Admin" open the
 * window at once. Any other level looks up one APOS_UserPermission row by the current uid and a
 * fixed Menu_Name key. The window opens when Active is "Y"; otherwise uid, userlevel, text and the
 * stored menu name go to an ADMINSUPERLOGIN form, which is shown instead. The gated handlers share
 * the form's da, ds and con fields and overwrite mname, while handlers with no level test open
 * their window for every user.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        #region AllReports
        /// <summary>
        /// Opens StockStatusOnDate. The level test is an ordinal, case-sensitive comparison, so
        /// "admin" or "t" goes through the permission lookup like any other level. For those users
        /// there are three outcomes: a row with Active "Y" opens the report, a row with any other
        /// Active value routes to ADMINSUPERLOGIN, and no row at all ends the click with no window
        /// and no message.
        /// </summary>
        private void stockStatusOnDateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel=="Admin")
            {
                // The report form is constructed before the open check, so every click builds a
                // new instance whether or not it ends up shown.
                StockStatusOnDate obj1 = new StockStatusOnDate();
                // IsFormAlreadyOpen is asked by type, not by instance. A null result means no
                // StockStatusOnDate is open, and only then is this new instance shown.
                if (IsFormAlreadyOpen(typeof(StockStatusOnDate)) == null)
                {
                    // Setting Owner before Show makes the report an owned window. WinForms keeps
                    // it in front of Login and minimizes and closes it together with Login.
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // The Menu_Name literal must match the stored key character for character. If the
                // key in the table differs, the query returns no row and non-admin users get no
                // response to the click.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SSODR-Stock Status On Date Report'";
                // da and ds are form-level fields reused by every gated handler, so each lookup
                // replaces the adapter and DataSet left by the previous one.
                da = new SqlDataAdapter(s, con);
                // A null uid is sent as an empty string so the parameter always carries a value.
                // Passing a bare null to AddWithValue would leave the parameter unsupplied and the
                // query would fail.
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                // Fill opens and closes a closed connection by itself. Because con is opened here
                // first, Fill leaves it open, and the Close right after it is what releases it.
                ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                // Zero rows means the user has no entry for this menu: nothing opens and nothing
                // is reported. When several rows match, only the first is read.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    // mname is captured before the Active test so that the denial path can hand
                    // the table's own menu name to ADMINSUPERLOGIN.
                    mname = dr1["Menu_Name"].ToString();
                    // The match is exact and case-sensitive. Active "Y" opens the report, while
                    // "y", "N" or any other text takes the ADMINSUPERLOGIN path.
                    if (s1 == "Y")
                    {
                        // This second construction repeats the admin path, so the owned-window and
                        // open-check behaviour is the same for permitted users.
                        StockStatusOnDate obj1 = new StockStatusOnDate();
                        if (IsFormAlreadyOpen(typeof(StockStatusOnDate)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // ADMINSUPERLOGIN replaces the report when the user's row exists but is
                        // not active.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        // The delegate is bound to ULCode on this new obj1, so calling delp equals
                        // calling obj1.ULCode directly. The values reach the form before it is
                        // displayed.
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        // The arguments are uid, userlevel, text and mname, in that order. mname
                        // holds the Menu_Name read from the row just above.
                        delp(uid, userlevel, text, mname);
                        // closeAllActiveForm and KEYNONE both run before ADMINSUPERLOGIN is shown,
                        // so their effects are already in place when it appears.
                        closeAllActiveForm();
                        KEYNONE();
                        // The open check here is on ADMINSUPERLOGIN's type, independent of which
                        // report was requested, so a denial from any menu meets the same test.
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }
        #endregion AllReports


        /// <summary>
        /// Opens SalePurchaseConsolidate through the same gate, keyed on its own permission row.
        /// Example: a user at level "U" whose row has Active "Y" reaches the inner Show. The same
        /// user with Active "N" gets ADMINSUPERLOGIN, carrying the row's menu name.
        /// </summary>
        private void salePurchaseConsolidatedToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel=="Admin")
            {
                // Admin and "T" users skip the database entirely, so this path never touches con,
                // da or ds.
                SalePurchaseConsolidate obj1 = new SalePurchaseConsolidate();
                if (IsFormAlreadyOpen(typeof(SalePurchaseConsolidate)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // Only this key string distinguishes the handler from the other gated ones. The
                // query shape, parameter and row handling are identical.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SPCR-Sale Purchase Consolidate Report'";
                da = new SqlDataAdapter(s, con);
                // uid is a form field read at click time, so the lookup always uses whatever user
                // id is current when the menu item is clicked.
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                // The DataTable name given to Fill is the one the following lines index by, so the
                // two strings must stay identical.
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    // Because mname is a shared field, it keeps the last looked-up menu name after
                    // this handler returns, even when the report opened normally.
                    mname = dr1["Menu_Name"].ToString();
                    if (s1 == "Y")
                    {
                        SalePurchaseConsolidate obj1 = new SalePurchaseConsolidate();
                        if (IsFormAlreadyOpen(typeof(SalePurchaseConsolidate)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        // ULCode receives the data before Show, matching the order used in every
                        // gated handler.
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        // This denial path closes forms through closeAllActiveForm before anything
                        // new is shown, unlike the permitted path, which only adds a window.
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {                      
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens PurchaseSupplier under the permission key for the purchase supplier report. Apart
        /// from the form type and key, the flow matches the other gated handlers.
        /// </summary>
        private void purchaseSupplierWiseToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel=="Admin")
            {
                // The instance is created even when an open PurchaseSupplier already exists, in
                // which case this object is never shown.
                PurchaseSupplier obj1 = new PurchaseSupplier();
                if (IsFormAlreadyOpen(typeof(PurchaseSupplier)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // Changing this literal without changing the stored Menu_Name cuts non-admin users
                // off silently, because a missing row produces no feedback.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PSR-Purchase Supplier Report'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                // con is opened and closed around a single Fill, so the connection is held only
                // for this one query.
                ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                // With a missing row the method returns with ds and mname as the lookup left them.
                // mname is not reset here.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Only the Active column decides the outcome; Menu_Name is read just to
                    // forward it on the denial path.
                    if (s1 == "Y")
                    {
                        PurchaseSupplier obj1 = new PurchaseSupplier();
                        if (IsFormAlreadyOpen(typeof(PurchaseSupplier)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // A denied user is sent to ADMINSUPERLOGIN rather than simply refused, and
                        // the requested menu name travels with the data.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }
        
       
        #region ALL Reports

        /// <summary>
        /// Opens ItemWisePurchaseEntry, gated by the item-wise purchase key. The admin and
        /// permission paths end in the same open check on the same form type.
        /// </summary>
        private void itemWisePurchaseEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {

                // Built before the check, like every handler here, so construction cost is paid on
                // every click.
                ItemWisePurchaseEntry obj1 = new ItemWisePurchaseEntry();
                if (IsFormAlreadyOpen(typeof(ItemWisePurchaseEntry)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // The key names the item-wise purchase report row; the permission lookup depends
                // on the stored value matching it exactly.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='IWPER-Item Wise Purchase Report'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                // If Fill throws, the exception propagates out of the click handler.
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Example: Active "Y" opens ItemWisePurchaseEntry, while Active "N" leads to
                    // ADMINSUPERLOGIN with mname set to this key's stored name.
                    if (s1 == "Y")
                    { 
                        ItemWisePurchaseEntry obj1 = new ItemWisePurchaseEntry();
                        if (IsFormAlreadyOpen(typeof(ItemWisePurchaseEntry)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // The denial path here is identical to every other gated handler's, so any
                        // change to how ADMINSUPERLOGIN is prepared must be made in each copy.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }
        #endregion ALL Reports

        /// <summary>
        /// Opens BILLTYPEMASTER with no level test and no permission lookup, so every user reaches
        /// it. It uses neither con nor mname.
        /// </summary>
        private void billTypeMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {

            BILLTYPEMASTER obj1 = new BILLTYPEMASTER();
            // The open check and owned-window setup match the gated handlers' admin path.
            if (IsFormAlreadyOpen(typeof(BILLTYPEMASTER)) == null)
            {
                obj1.Owner = this;
                obj1.Show();
            }
            else
            {
                obj1.BringToFront();
                obj1.Focus();
            }
        }

        #region AllReports

       

        /// <summary>
        /// Opens TransactionChecklist behind the checklist permission key. Levels other than "T"
        /// and "Admin", checked case by case, reach the form only through a row whose Active is
        /// "Y".
        /// </summary>
        private void transactionCheckListToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            if (userlevel == "T" || userlevel=="Admin")
            {
                // The admin path has no database access and cannot fail on a missing permission
                // row.
                TransactionChecklist obj1 = new TransactionChecklist();
                if (IsFormAlreadyOpen(typeof(TransactionChecklist)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // The key must stay in step with the APOS_UserPermission data, since a mismatch
                // yields zero rows and a silent no-op.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='TCR-Transaction Checklist Report'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                // Rows.Count guards the Rows[0] access below. Without it, an empty result would
                // throw an index error.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Any Active value besides exact "Y" is treated as a denial, including
                    // lowercase "y".
                    if (s1 == "Y")
                    {
                        TransactionChecklist obj1 = new TransactionChecklist();
                        if (IsFormAlreadyOpen(typeof(TransactionChecklist)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // For a denied checklist request, ADMINSUPERLOGIN is prepared with the
                        // same four values as every other gated handler.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }
        #endregion AllReports

        #region AllReports

        /// <summary>
        /// Opens TransactionRegister. The level test lists "Admin" before "T", but with an OR the
        /// order makes no difference to the outcome.
        /// </summary>
        private void transactionRegisterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "Admin" || userlevel=="T")
            {
                // Same unconditional open as the other admin paths, with no lookup and no change
                // to mname.
                TransactionRegister obj1 = new TransactionRegister();
                if (IsFormAlreadyOpen(typeof(TransactionRegister)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // The register has its own key, distinct from the checklist's, so access to the
                // two reports is granted per row.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='TRR-Transaction Register Report'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                // Closing right after Fill means the rest of the handler works only on the
                // in-memory DataSet.
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Active "Y" opens the register; anything else goes to ADMINSUPERLOGIN.
                    if (s1 == "Y")
                    {
                        TransactionRegister obj1 = new TransactionRegister();
                        if (IsFormAlreadyOpen(typeof(TransactionRegister)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // This ADMINSUPERLOGIN instance is new on every denied click. The open
                        // check decides whether it is shown.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }
        #endregion AllReports

        /// <summary>
        /// Opens BelowReorder behind the below-reorder permission key. The flow is the shared
        /// three-way gate: admin level, active row, or ADMINSUPERLOGIN.
        /// </summary>
        private void itemQOHBelowReorderLevelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                // The form opens with no arguments; nothing from the Login form is passed to it.
                BelowReorder obj1 = new BelowReorder();
                if (IsFormAlreadyOpen(typeof(BelowReorder)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // This key is looked up per click, so a change to the user's row takes effect on
                // the next click without restarting.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BRR-Below Reorder Report'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                // A missing row for this key gives no response to a non-admin user.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Only an exact "Y" in Active lets the reorder report open for non-admin
                    // levels.
                    if (s1 == "Y")
                    {
                        BelowReorder obj1 = new BelowReorder();
                        if (IsFormAlreadyOpen(typeof(BelowReorder)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // The denial path forwards the reorder report's menu name through mname,
                        // so ADMINSUPERLOGIN knows which menu was refused.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Opens StockWithSale behind the stock-with-sale key, following the same gate as the other
        /// stock reports.
        /// </summary>
        private void stockStatusWithItemSaleToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel=="Admin")
            {
                // For "T" and "Admin" the report opens without touching the database.
                StockWithSale obj1 = new StockWithSale();
                if (IsFormAlreadyOpen(typeof(StockWithSale)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // The key is specific to this report; granting one stock report does not grant
                // another, because each uses a separate row.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SWSR-Stock With Sale Report'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                // The DataSet is new for this click, so no rows from an earlier lookup remain in
                // the table read below.
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Example: a row with Active "Y" opens StockWithSale; a row with Active "N"
                    // runs closeAllActiveForm and KEYNONE and shows ADMINSUPERLOGIN.
                    if (s1 == "Y")
                    {
                        StockWithSale obj1 = new StockWithSale();
                        if (IsFormAlreadyOpen(typeof(StockWithSale)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // As in the other handlers, the data is handed over through the delegate
                        // before the form is shown.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }



  
        /// <summary>
        /// Opens SupplierWiseItems behind the supplier-wise item key. Its body matches the purchase
        /// supplier handler except for form type and key.
        /// </summary>
        private void supplierWiseItemPurchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                // Unconditional open for the two privileged levels.
                SupplierWiseItems obj1 = new SupplierWiseItems();
                if (IsFormAlreadyOpen(typeof(SupplierWiseItems)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // Lookup by user id and this exact key; at most the first returned row is used.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SWIR-Supplier Wise Item Report'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                // An empty result leaves the click with no visible effect.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Active decides: "Y" opens the supplier report, anything else denies.
                    if (s1 == "Y")
                    {
                        SupplierWiseItems obj1 = new SupplierWiseItems();
                        if (IsFormAlreadyOpen(typeof(SupplierWiseItems)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // The denial path runs the same four steps in the same order: build, hand
                        // over data, closeAllActiveForm, KEYNONE.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }
        #region AllReports

       

        /// <summary>
        /// Opens StockStatusSaleRate behind the stock-status-sale key, using the shared gate.
        /// </summary>
        private void stockStatusOnSaleRateOnDateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel=="Admin")
            {
                // Privileged levels reach the form directly.
                StockStatusSaleRate obj1 = new StockStatusSaleRate();
                if (IsFormAlreadyOpen(typeof(StockStatusSaleRate)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // The key must match the stored Menu_Name exactly for permission to be read at
                // all.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SSSR-Stock Status Sale Report'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                // Zero rows gives no response; one or more rows proceed using the first.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Active "Y" shows StockStatusSaleRate; any other value leads to
                    // ADMINSUPERLOGIN.
                    if (s1 == "Y")
                    {
                        StockStatusSaleRate obj1 = new StockStatusSaleRate();
                        if (IsFormAlreadyOpen(typeof(StockStatusSaleRate)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // The refused menu's stored name reaches ADMINSUPERLOGIN through mname,
                        // set a few lines above.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }
        #endregion AllReports


        /// <summary>
        /// Opens SPTAX behind its own permission key. The flow is the same three-way gate as the
        /// reports above.
        /// </summary>
        private void salePurchaseTaxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel=="Admin")
            {
                // For "T" and "Admin" no permission row is consulted.
                SPTAX obj1 = new SPTAX();
                if (IsFormAlreadyOpen(typeof(SPTAX)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // This key string is the only link between the menu item and its permission row.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SPT-Sale Purchase Tax'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                // Without a matching row a non-admin click does nothing.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Only exact "Y" lets SPTAX open for other levels.
                    if (s1 == "Y")
                    {
                        SPTAX obj1 = new SPTAX();
                        if (IsFormAlreadyOpen(typeof(SPTAX)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // The denied request hands SPTAX's stored menu name to ADMINSUPERLOGIN.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Opens VSSUMMARY, gated by the permission key in the query below, not by a key named
        /// after the menu item.
        /// </summary>
        private void gSTOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                // Privileged levels open VSSUMMARY directly.
                VSSUMMARY obj1 = new VSSUMMARY();
                if (IsFormAlreadyOpen(typeof(VSSUMMARY)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // Permission for VSSUMMARY is read from the row with this exact Menu_Name;
                // renaming either side breaks the link.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='VST-Vat Sat Tax'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                // No row means no window and no message for this user.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Active "Y" opens the summary; any other value denies.
                    if (s1 == "Y")
                    {
                        VSSUMMARY obj1 = new VSSUMMARY();
                        if (IsFormAlreadyOpen(typeof(VSSUMMARY)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // The denial path for VSSUMMARY is the shared ADMINSUPERLOGIN sequence.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }        
        }
        /// <summary>
        /// Opens PARTYLEDGER for every user, with no level test and no permission lookup.
        /// </summary>
        private void partyLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PARTYLEDGER obj1 = new PARTYLEDGER();
            if (IsFormAlreadyOpen(typeof(PARTYLEDGER)) == null)
            {
                obj1.Owner = this;
                obj1.Show();
            }
            else
            {
                obj1.BringToFront();
                obj1.Focus();
            }

        }

        /// <summary>
        /// Opens GSTREPORT for every user. It is not gated, unlike the handler that opens
        /// VSSUMMARY.
        /// </summary>
        private void gSTReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GSTREPORT obj1 = new GSTREPORT();
            if (IsFormAlreadyOpen(typeof(GSTREPORT)) == null)
            {
                obj1.Owner = this;
                obj1.Show();
            }
            else
            {
                obj1.BringToFront();
                obj1.Focus();
            }
        }

        /// <summary>
        /// Opens TAXCOMPUTATION for every user, with no permission lookup.
        /// </summary>
        private void taxComputationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TAXCOMPUTATION obj1 = new TAXCOMPUTATION();
            if (IsFormAlreadyOpen(typeof(TAXCOMPUTATION)) == null)
            {
                obj1.Owner = this;
                obj1.Show();
            }
            else
            {
                obj1.BringToFront();
                obj1.Focus();
            }
        }

        /// <summary>
        /// Opens TRADINGACCOUNT with no level test; it shares only the open check and owner setup
        /// with the gated handlers.
        /// </summary>
        private void tradingAccountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TRADINGACCOUNT obj1 = new TRADINGACCOUNT();
            if (IsFormAlreadyOpen(typeof(TRADINGACCOUNT)) == null)
            {
                obj1.Owner = this;
                obj1.Show();
            }
            else
            {
                obj1.BringToFront();
                obj1.Focus();
            }
        }

        /// <summary>
        /// Opens PROFITLOSS for every user through the plain open check.
        /// </summary>
        private void profitLossAccountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PROFITLOSS obj1 = new PROFITLOSS();
            if (IsFormAlreadyOpen(typeof(PROFITLOSS)) == null)
            {
                obj1.Owner = this;
                obj1.Show();
            }
            else
            {
                obj1.BringToFront();
                obj1.Focus();
            }
        }

        /// <summary>
        /// Opens BALANCESHEET for every user; like the other account windows here, it has no
        /// permission key.
        /// </summary>
        private void balanceSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BALANCESHEET obj1 = new BALANCESHEET();
            if (IsFormAlreadyOpen(typeof(BALANCESHEET)) == null)
            {
                obj1.Owner = this;
                obj1.Show();
            }
            else
            {
                obj1.BringToFront();
                obj1.Focus();
            }
        }
        /// <summary>
        /// Opens CustomerWiseSale behind its own permission key, using the shared gate.
        /// </summary>
        private void customerWiseSaleReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                // "T" and "Admin" users open the report without a lookup.
                CustomerWiseSale obj1 = new CustomerWiseSale();
                if (IsFormAlreadyOpen(typeof(CustomerWiseSale)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // The key is matched exactly; a mismatch means zero rows and a silent click.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='CWSR-Customer Wise Sale Report'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Active "Y" opens CustomerWiseSale; anything else leads to ADMINSUPERLOGIN.
                    if (s1 == "Y")
                    {
                        CustomerWiseSale obj1 = new CustomerWiseSale();
                        if (IsFormAlreadyOpen(typeof(CustomerWiseSale)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // The denial path forwards the customer report's stored menu name.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The customer ledger opens for every user: no permission key names it.
        /// </summary>
        private void customerLedgerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CustomerLedger obj1 = new CustomerLedger();
            // The open check is the same type-based test used by the gated handlers.
            if (IsFormAlreadyOpen(typeof(CustomerLedger)) == null)
            {
                obj1.Owner = this;
                obj1.Show();
            }
            else
            {
                obj1.BringToFront();
                obj1.Focus();
            }
        }

        /// <summary>
        /// The customer group / category report opens for every user: no permission key names it.
        /// </summary>
        private void customerGroupCategoryReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CustomerGC obj1 = new CustomerGC();
            // Same type-based open check and owner setup as every other handler here.
            if (IsFormAlreadyOpen(typeof(CustomerGC)) == null)
            {
                obj1.Owner = this;
                obj1.Show();
            }
            else
            {
                obj1.BringToFront();
                obj1.Focus();
            }
        }
       
        /// <summary>
        /// Opens BillWiseMargin behind the bill-wise margin key, using the shared gate.
        /// </summary>
        private void billWiseMarginReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                // Privileged levels skip the database.
                BillWiseMargin obj1 = new BillWiseMargin();
                if (IsFormAlreadyOpen(typeof(BillWiseMargin)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // Distinct from the lot-margin key below, so the two margin reports are granted
                // separately.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BWMR-Bill Wise Margin Report'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Active "Y" opens the margin report; any other value denies.
                    if (s1 == "Y")
                    {
                        BillWiseMargin obj1 = new BillWiseMargin();
                        if (IsFormAlreadyOpen(typeof(BillWiseMargin)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // The denial path hands the margin report's stored name to
                        // ADMINSUPERLOGIN.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens BillWiseLOTMargin behind its own lot-margin key. The flow is identical to the
        /// bill-wise margin handler.
        /// </summary>
        private void billWiseLOTMarginReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel=="Admin")
            {
                // "T" and "Admin" open the lot-margin report directly.
                BillWiseLOTMargin obj1 = new BillWiseLOTMargin();
                if (IsFormAlreadyOpen(typeof(BillWiseLOTMargin)) == null)
                {
                    obj1.Owner = this;
                    obj1.Show();
                }
                else
                {
                    obj1.BringToFront();
                    obj1.Focus();
                }
            }
            else
            {
                // This key is checked independently of the bill-wise margin key, so a user may
                // hold one without the other.
                string s = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BWLMR-Bill Wise Lot Margin Report'";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);

                ds = new DataSet(); con.Open();
                da.Fill(ds, "APOS_UserPermission"); con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string s1 = dr1["Active"].ToString();
                    mname = dr1["Menu_Name"].ToString();
                    // Only an exact "Y" in Active opens BillWiseLOTMargin for other levels.
                    if (s1 == "Y")
                    {
                        BillWiseLOTMargin obj1 = new BillWiseLOTMargin();
                        if (IsFormAlreadyOpen(typeof(BillWiseLOTMargin)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                    else
                    {
                        // The denial path matches the other gated handlers, including the
                        // closeAllActiveForm and KEYNONE calls before Show.
                        ADMINSUPERLOGIN obj1 = new ADMINSUPERLOGIN();
                        Login.delPassData4 delp = new Login.delPassData4(obj1.ULCode);
                        delp(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            obj1.Owner = this;
                            obj1.Show();
                        }
                        else
                        {
                            obj1.BringToFront();
                            obj1.Focus();
                        }
                    }
                }
            }



        }
        /// <summary>
        /// Opens ANNEXURE for every user, with no level test and no permission lookup.
        /// </summary>
        private void annexureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ANNEXURE obj1 = new ANNEXURE();
            if (IsFormAlreadyOpen(typeof(ANNEXURE)) == null)
            {
                obj1.Owner = this;
                obj1.Show();
            }
            else
            {
                obj1.BringToFront();
                obj1.Focus();
            }
        }
    }
}
