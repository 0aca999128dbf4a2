/*
 * Handles clicks on the master, utility, bill and tool menus of the Login window, which acts as
 * MDI parent or owner for the screens it opens. Most handlers build a screen, ask
 * IsFormAlreadyOpen about its type, and then either show it or call BringToFront and Focus. The
 * item, discount and location masters first check access. Levels "T" and "Admin" pass straight
 * through; any other user is looked up in APOS_UserPermission and is either let in under their
 * UserName or sent to a supervisor login form, which receives the user details through a delegate.
 * Logout clears the user's Logged flag, returns the window to its login panel, removes menu
 * shortcuts and restarts timer3, whose ticks scroll two labels across the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Speech.Synthesis;
using System.Management;
using Microsoft.Win32;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// Opens ItemMaster as an MDI child inside this window, gated by user level or by the
        /// 'IM-Item Master' permission row. There are three outcomes: the form opens, a supervisor
        /// login opens, or nothing happens when the user has no permission row.
        /// </summary>
        private void createItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the exact strings "T" and "Admin" skip the database check. Any other level,
            // including null or a different letter case, goes through APOS_UserPermission.
            if (userlevel == "T" || userlevel == "Admin")
            {
                // sname is a shared field on this form. The permission path overwrites it with the
                // user's name, so its value after this handler depends on which branch ran.
                sname = "Admin";
                ItemMaster newMDIChild = new ItemMaster();
                // A null result means no open ItemMaster was found, so the new instance is shown.
                // Otherwise the new instance is not shown.
                if (IsFormAlreadyOpen(typeof(ItemMaster)) == null)
                {
                    // Setting MdiParent places the form inside this window's client area, unlike
                    // most handlers below, which use Owner and give a separate top-level window.
                    newMDIChild.MdiParent = this;
                    newMDIChild.Show();
                }
                else
                {
                    newMDIChild.BringToFront();
                    newMDIChild.Focus();
                }
            }
            else
            {
                // The menu name is matched literally. Changing the text stored in
                // APOS_UserPermission for this menu would make every non-admin click fall through
                // to the empty-result case.
                string sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='IM-Item Master'";
                da = new SqlDataAdapter(sql, con);
                // Coalescing to an empty string keeps the parameter value non-null, because
                // SqlClient treats a null Value as a parameter that was not supplied. An empty id
                // just matches no row.
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);
                ds = new DataSet();
                // con is a shared connection that is opened only around each Fill or
                // ExecuteNonQuery and closed right after. Open throws if the connection is already
                // open, so each query here expects it closed on entry.
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // When the user has no row for this menu, the handler ends silently: no form opens
                // and no message is shown.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    // this.ds is the same field as ds. Only the first row is used, so duplicate
                    // permission rows for one user and menu are ignored beyond the first.
                    DataRow dr2 = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string TYPE = dr2["Active"].ToString();
                    // mname is read before ds is replaced by the next query. The supervisor login
                    // branch passes it on, so it must be set here first.
                    mname = dr2["Menu_Name"].ToString();
                    // Only the exact value "Y" grants access. "N", an empty value, a lowercase "y"
                    // or any other text routes to the login form instead.
                    if (TYPE == "Y")
                    {
                        sql = "select UserName from AUTO_DefineUserPassword where UserId=@uid";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);
                        // Replacing ds drops the permission table from the field. The code after
                        // this point reads only the user table.
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "AUTO_DefineUserPassword");
                        con.Close();
                        // Rows[0] is read without a count check, so this branch requires the user
                        // id to have a row in AUTO_DefineUserPassword.
                        DataRow dr3 = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
                        // The user's stored name replaces "Admin" in sname for this path.
                        sname = dr3["UserName"].ToString();
                        ItemMaster newMDIChild = new ItemMaster();
                        if (IsFormAlreadyOpen(typeof(ItemMaster)) == null)
                        {
                            newMDIChild.MdiParent = this;
                            newMDIChild.Show();
                        }
                        else
                        {
                            newMDIChild.BringToFront();
                            newMDIChild.Focus();
                        }
                    }
                    else
                    {
                        // The user is known but not active for this menu, so an AdminLogin form is
                        // opened and given the context of the denied request.
                        AdminLogin newMDIChild = new AdminLogin();
                        // The delegate is bound to ULCode on this new instance. Invoking it passes
                        // uid, userlevel, text and mname into the form before Show, so the values
                        // are in place when the form appears.
                        delPassData4 passdata = new delPassData4(newMDIChild.ULCode);
                        passdata(uid, userlevel, text, mname);
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            newMDIChild.MdiParent = this;
                            newMDIChild.Show();
                        }
                        else
                        {
                            newMDIChild.BringToFront();
                            newMDIChild.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens Discount_Master through the same gate as the item master. Here access is governed
        /// by the permission row named 'PB-POS Billing', and the form opens as an owned window
        /// rather than an MDI child.
        /// </summary>
        private void configureDiscountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                sname = "Admin";
                Discount_Master newMDIChild = new Discount_Master();
                if (IsFormAlreadyOpen(typeof(Discount_Master)) == null)
                {
                    // With Owner set, the form stays above this window and is minimized and closed
                    // along with it, but it is not confined to the MDI client area.
                    newMDIChild.Owner = this;
                    newMDIChild.Show();
                }
                else
                {
                    newMDIChild.BringToFront();
                    newMDIChild.Focus();
                }
            }
            else
            {
                // Discount access reads the 'PB-POS Billing' row, so any change to that row also
                // changes who can open this screen.
                string sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PB-POS Billing'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr2 = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string TYPE = dr2["Active"].ToString();
                    mname = dr2["Menu_Name"].ToString();
                    // As with the item master, only "Y" opens the screen directly.
                    if (TYPE == "Y")
                    {
                        sql = "select UserName from AUTO_DefineUserPassword where UserId=@uid";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "AUTO_DefineUserPassword");
                        con.Close();
                        // The same precondition applies as in the item master path: the user id
                        // needs a row in AUTO_DefineUserPassword.
                        DataRow dr3 = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
                        sname = dr3["UserName"].ToString();
                        Discount_Master newMDIChild = new Discount_Master();
                        if (IsFormAlreadyOpen(typeof(Discount_Master)) == null)
                        {
                            newMDIChild.Owner = this;
                            newMDIChild.Show();
                        }
                        else
                        {
                            newMDIChild.BringToFront();
                            newMDIChild.Focus();
                        }
                    }
                    else
                    {
                       // A denied user goes to ADMINSUPERLOGIN here, while the item master uses
                       // AdminLogin.
                       ADMINSUPERLOGIN newMDIChild = new ADMINSUPERLOGIN();
                        delPassData4 passdata = new delPassData4(newMDIChild.ULCode);
                        passdata(uid, userlevel, text, mname);
                        // The order is: hand the context to the login form, then run
                        // closeAllActiveForm and KEYNONE, and only then show the login form. This
                        // means the other open screens are handled before the supervisor form
                        // appears.
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            newMDIChild.Owner = this;
                            newMDIChild.Show();
                        }
                        else
                        {
                            newMDIChild.BringToFront();
                            newMDIChild.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Like most handlers below, this one has no user level or permission check. Anyone who can
        /// click the menu item opens the screen as an owned window.
        /// </summary>
        private void createLoyalityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoyalityMaster newMDIChild = new LoyalityMaster();
            if (IsFormAlreadyOpen(typeof(LoyalityMaster)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same open-or-BringToFront pattern with Owner, here for RateCard.
        /// </summary>
        private void createRateCardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RateCard newMDIChild = new RateCard();
            if (IsFormAlreadyOpen(typeof(RateCard)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for EmployeeMaster, with no permission check.
        /// </summary>
        private void createEmployeeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EmployeeMaster newMDIChild = new EmployeeMaster();
            if (IsFormAlreadyOpen(typeof(EmployeeMaster)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for Supplier_Master.
        /// </summary>
        private void createSupplierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Supplier_Master newMDIChild = new Supplier_Master();
            if (IsFormAlreadyOpen(typeof(Supplier_Master)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for BankMaster.
        /// </summary>
        private void createBankToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BankMaster newMDIChild = new BankMaster();
            if (IsFormAlreadyOpen(typeof(BankMaster)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for TaxCodeSetup.
        /// </summary>
        private void createTaxCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TaxCodeSetup newMDIChild = new TaxCodeSetup();
            if (IsFormAlreadyOpen(typeof(TaxCodeSetup)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for TaxStructure.
        /// </summary>
        private void createTaxStructureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TaxStructure newMDIChild = new TaxStructure();
            if (IsFormAlreadyOpen(typeof(TaxStructure)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for GeographyMaster.
        /// </summary>
        private void configureGeographyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeographyMaster newMDIChild = new GeographyMaster();
            if (IsFormAlreadyOpen(typeof(GeographyMaster)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for LocalityMaster.
        /// </summary>
        private void configureLocalityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LocalityMaster newMDIChild = new LocalityMaster();
            if (IsFormAlreadyOpen(typeof(LocalityMaster)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for CurrencyMaster.
        /// </summary>
        private void configureCurrencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrencyMaster newMDIChild = new CurrencyMaster();
            if (IsFormAlreadyOpen(typeof(CurrencyMaster)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for SettlementCode_Master.
        /// </summary>
        private void createSettlementCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettlementCode_Master newMDIChild = new SettlementCode_Master();
            if (IsFormAlreadyOpen(typeof(SettlementCode_Master)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for DayBookMaster.
        /// </summary>
        private void createDayBookHeadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DayBookMaster newMDIChild = new DayBookMaster();
            if (IsFormAlreadyOpen(typeof(DayBookMaster)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for ColorSizeMaster.
        /// </summary>
        private void createSizeColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorSizeMaster newMDIChild = new ColorSizeMaster();
            if (IsFormAlreadyOpen(typeof(ColorSizeMaster)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for UnitofMeasurement.
        /// </summary>
        private void createUOMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UnitofMeasurement newMDIChild = new UnitofMeasurement();
            if (IsFormAlreadyOpen(typeof(UnitofMeasurement)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Opens LocationMaster through the 'LM-Location Master' permission gate. Unlike the other
        /// gated handlers, it also pushes sname into the new form through the delSName delegate.
        /// </summary>
        private void createLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                sname = "Admin";
                LocationMaster newMDIChild = new LocationMaster();
                // On the admin path the delegate hands the literal "Admin" to SNMDATA, because
                // sname was just set to that value.
                delSName pass6 = new delSName(newMDIChild.SNMDATA);
                pass6(sname);
                if (IsFormAlreadyOpen(typeof(LocationMaster)) == null)
                {
                    newMDIChild.Owner = this;
                    newMDIChild.Show();
                }
                else
                {
                    newMDIChild.BringToFront();
                    newMDIChild.Focus();
                }
            }
            else
            {
                // Same lookup as the other gated handlers, keyed on the 'LM-Location Master' menu
                // name.
                string sql = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='LM-Location Master'";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                // When no row is found, the handler ends without opening anything or reporting
                // anything.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr2 = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string TYPE = dr2["Active"].ToString();
                    mname = dr2["Menu_Name"].ToString();
                    if (TYPE == "Y")
                    {
                        sql = "select UserName from AUTO_DefineUserPassword where UserId=@uid";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? string.Empty);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "AUTO_DefineUserPassword");
                        con.Close();
                        // This branch needs a row for the user id, because Rows[0] is read
                        // directly.
                        DataRow dr3 = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
                        sname = dr3["UserName"].ToString();
                        LocationMaster newMDIChild = new LocationMaster();
                        // Here SNMDATA receives the user's stored name instead of "Admin", so
                        // LocationMaster gets whichever name this branch resolved.
                        delSName pass6 = new delSName(newMDIChild.SNMDATA);
                        pass6(sname);
                        if (IsFormAlreadyOpen(typeof(LocationMaster)) == null)
                        {
                            newMDIChild.Owner = this;
                            newMDIChild.Show();
                        }
                        else
                        {
                            newMDIChild.BringToFront();
                            newMDIChild.Focus();
                        }
                    }
                    else
                    {
                        // The denied path matches the discount handler: it passes the context,
                        // closes the other forms, runs KEYNONE and then shows ADMINSUPERLOGIN.
                        ADMINSUPERLOGIN newMDIChild = new ADMINSUPERLOGIN();
                        delPassData4 passdata = new delPassData4(newMDIChild.ULCode);
                        passdata(uid, userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            newMDIChild.Owner = this;
                            newMDIChild.Show();
                        }
                        else
                        {
                            newMDIChild.BringToFront();
                            newMDIChild.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same owned-window pattern for MembershipMaster.
        /// </summary>
        private void configureMembershipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MembershipMaster newMDIChild = new MembershipMaster();
            if (IsFormAlreadyOpen(typeof(MembershipMaster)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Opens DateChange after passing it the current date, c_name and c_code through the
        /// delPassData2 delegate bound to CDData.
        /// </summary>
        private void dateChangeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DateChange newMDIChild = new DateChange();
            delPassData2 passdata = new delPassData2(newMDIChild.CDData);
            // The values are handed over before Show, so the form has them when it first appears.
            passdata(date, c_name, c_code);
            if (IsFormAlreadyOpen(typeof(DateChange)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for DataInitialization.
        /// </summary>
        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataInitialization newMDIChild = new DataInitialization();
            if (IsFormAlreadyOpen(typeof(DataInitialization)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for ChangeTaxStructure.
        /// </summary>
        private void changeItemTaxStructureToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ChangeTaxStructure newMDIChild = new ChangeTaxStructure();
            if (IsFormAlreadyOpen(typeof(ChangeTaxStructure)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for ChangeItemCode.
        /// </summary>
        private void changeItemCodeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ChangeItemCode newMDIChild = new ChangeItemCode();
            if (IsFormAlreadyOpen(typeof(ChangeItemCode)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for LocalPrinterSetup.
        /// </summary>
        private void billPrinterSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LocalPrinterSetup newMDIChild = new LocalPrinterSetup();
            if (IsFormAlreadyOpen(typeof(LocalPrinterSetup)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Every click goes through AdminBackLogin, whatever the user level. The only thing that
        /// tells the login form which bill action was asked for is the str label.
        /// </summary>
        private void billOperationToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // str is a shared field. Each bill handler overwrites it before the delegate call, so
            // the label passed is always the one set in the same handler.
            str = "Bill Operation";
            AdminBackLogin newMDIChild = new AdminBackLogin();
            // delPassData5 is bound to ULCode on the new AdminBackLogin and carries uid,
            // userlevel, text and the operation label.
            delPassData5 passdata = new delPassData5(newMDIChild.ULCode);
            passdata(uid, userlevel, text, str);
            // Other forms are closed and KEYNONE runs before the login form is shown as an MDI
            // child.
            closeAllActiveForm();
            KEYNONE();
            if (IsFormAlreadyOpen(typeof(AdminBackLogin)) == null)
            {
                newMDIChild.MdiParent = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Identical to the bill operation handler except that the label passed is "Bill Edit".
        /// </summary>
        private void billEditToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            str = "Bill Edit";
            AdminBackLogin newMDIChild = new AdminBackLogin();
            delPassData5 passdata = new delPassData5(newMDIChild.ULCode);
            passdata(uid, userlevel, text, str);
            closeAllActiveForm();
            KEYNONE();
            if (IsFormAlreadyOpen(typeof(AdminBackLogin)) == null)
            {
                newMDIChild.MdiParent = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Identical flow with the label "Bill Split".
        /// </summary>
        private void billSplitToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            str = "Bill Split";
            AdminBackLogin newMDIChild = new AdminBackLogin();
            delPassData5 passdata = new delPassData5(newMDIChild.ULCode);
            passdata(uid, userlevel, text, str);
            closeAllActiveForm();
            KEYNONE();
            if (IsFormAlreadyOpen(typeof(AdminBackLogin)) == null)
            {
                newMDIChild.MdiParent = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Identical flow with the label "Bill Refund".
        /// </summary>
        private void billRefundToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            str = "Bill Refund";
            AdminBackLogin newMDIChild = new AdminBackLogin();
            delPassData5 passdata = new delPassData5(newMDIChild.ULCode);
            passdata(uid, userlevel, text, str);
            closeAllActiveForm();
            KEYNONE();
            if (IsFormAlreadyOpen(typeof(AdminBackLogin)) == null)
            {
                newMDIChild.MdiParent = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// SetOpeningBalance opens as an MDI child inside this window, unlike the owned windows
        /// used by most other masters here.
        /// </summary>
        private void setParticularOpeningBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetOpeningBalance newMDIChild = new SetOpeningBalance();
            if (IsFormAlreadyOpen(typeof(SetOpeningBalance)) == null)
            {
                newMDIChild.MdiParent = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for DatabaseBackup.
        /// </summary>
        private void databaseBackupToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            DatabaseBackup newMDIChild = new DatabaseBackup();
            if (IsFormAlreadyOpen(typeof(DatabaseBackup)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for DatabaseRestore.
        /// </summary>
        private void databaseRestoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseRestore newMDIChild = new DatabaseRestore();
            if (IsFormAlreadyOpen(typeof(DatabaseRestore)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }

        /// <summary>
        /// Same owned-window pattern for ImportMenuItems.
        /// </summary>
        private void importMenuItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportMenuItems newMDIChild = new ImportMenuItems();
            if (IsFormAlreadyOpen(typeof(ImportMenuItems)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for ImportCustomerDetail.
        /// </summary>
        private void importCustomerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportCustomerDetail newMDIChild = new ImportCustomerDetail();
            if (IsFormAlreadyOpen(typeof(ImportCustomerDetail)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for ImportCustCreditLimit.
        /// </summary>
        private void importCustomerCreditLimitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ImportCustCreditLimit newMDIChild = new ImportCustCreditLimit();
            if (IsFormAlreadyOpen(typeof(ImportCustCreditLimit)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for Attributes.
        /// </summary>
        private void attributesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Attributes newMDIChild = new Attributes();
            if (IsFormAlreadyOpen(typeof(Attributes)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for Default.
        /// </summary>
        private void defaultToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Default newMDIChild = new Default();
            if (IsFormAlreadyOpen(typeof(Default)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for RefNoSetup.
        /// </summary>
        private void referenceNoSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefNoSetup newMDIChild = new RefNoSetup();
            if (IsFormAlreadyOpen(typeof(RefNoSetup)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for Operator_Set.
        /// </summary>
        private void operationSetToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Operator_Set newMDIChild = new Operator_Set();
            if (IsFormAlreadyOpen(typeof(Operator_Set)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for ExternalDevice.
        /// </summary>
        private void externalDeviceToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExternalDevice newMDIChild = new ExternalDevice();
            if (IsFormAlreadyOpen(typeof(ExternalDevice)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
       
       
        /// <summary>
        /// Same owned-window pattern for ReportSetup.
        /// </summary>
        private void reportSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportSetup newMDIChild = new ReportSetup();
            if (IsFormAlreadyOpen(typeof(ReportSetup)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for DefaultHead.
        /// </summary>
        private void taxDayBookHeadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DefaultHead newMDIChild = new DefaultHead();
            if (IsFormAlreadyOpen(typeof(DefaultHead)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }

       
        /// <summary>
        /// Same owned-window pattern for SystemStatistics.
        /// </summary>
        private void systemStatisticsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SystemStatistics newMDIChild = new SystemStatistics();
            if (IsFormAlreadyOpen(typeof(SystemStatistics)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        private void setTimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inside namespace POS, Timer resolves to the POS form type ahead of
            // System.Windows.Forms.Timer, which is why Owner and Show are available here.
            Timer newMDIChild = new Timer();
            if (IsFormAlreadyOpen(typeof(Timer)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Same owned-window pattern for POSLocationForm.
        /// </summary>
        private void pOSLocationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            POSLocationForm newMDIChild = new POSLocationForm();
            if (IsFormAlreadyOpen(typeof(POSLocationForm)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        /// <summary>
        /// Logs the user out. It clears the user's Logged flag in the database, then returns the
        /// window to its login state and starts the label animation.
        /// </summary>
        private void logoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the row for this user and company is updated. If no row matches, the statement
            // changes nothing and the UI reset still runs.
            string sql = "update AUTO_Login set Logged='0' where User_Id=@uid and Company_Code=@ccode";
            cmd = new SqlCommand(sql, con);
            cmd.Parameters.AddWithValue("@uid", uid ?? string.Empty);
            cmd.Parameters.AddWithValue("@ccode", c_code ?? string.Empty);
            // The UI reset below runs only after ExecuteNonQuery returns. If the update throws,
            // the window stays in its logged-in state.
            con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            // Open child and owned screens are closed first, so nothing stays usable behind the
            // login panel.
            closeAllActiveForm();
            panel3.Visible = true;
            // Disabling MainMenuStrip and toolStrip1 blocks menu clicks until the next login
            // re-enables them.
            MainMenuStrip.Enabled = false;
            toolStrip1.Enabled = false;
            panel1.Visible = false;
            txtUserId.Focus();
            this.Text = "CONTOSO RETAIL SYSTEMS";
            // Clearing ShortcutKeys removes each item's keyboard accelerator, so those key
            // combinations stop opening screens while no one is logged in. These are the same
            // twenty-two items that NONEKEY clears.
            createPOSToolStripMenuItem.ShortcutKeys = Keys.None;
            createSeriesToolStripMenuItem.ShortcutKeys = Keys.None;
            createGroupToolStripMenuItem.ShortcutKeys = Keys.None;
            createCategoryToolStripMenuItem.ShortcutKeys = Keys.None;
            createItemToolStripMenuItem.ShortcutKeys = Keys.None;
            createUOMToolStripMenuItem.ShortcutKeys = Keys.None;
            saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.None;
            goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
            billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
            billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
            billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
            goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
            goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
            transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
            transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
            createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
            goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
            goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
            reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
            printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
            // timer2 is stopped here, and timer3 is started below.
            timer2.Stop();
            // Each label starts from its current X and Y, so scrolling continues from where the
            // labels sit rather than from the left edge.
            xpos = label4.Location.X;
            ypos = label4.Location.Y;
            xpos1 = label27.Location.X;
            ypos1 = label27.Location.Y;
            // timer3_Tick moves a label only when its mode is "Left-to-Right", so both modes are
            // set before the timer starts.
            mode = "Left-to-Right";   
            mode1 = "Left-to-Right";
            this.timer3.Start();
            panel6.Visible = true;
        }

        /// <summary>
        /// Sets ShortcutKeys to Keys.None on twenty-two menu items, the same list that logout
        /// clears inline, so none of them responds to its key combination.
        /// </summary>
        private void NONEKEY()
        {
            createPOSToolStripMenuItem.ShortcutKeys = Keys.None;
            createSeriesToolStripMenuItem.ShortcutKeys = Keys.None;
            createGroupToolStripMenuItem.ShortcutKeys = Keys.None;
            createCategoryToolStripMenuItem.ShortcutKeys = Keys.None;
            createItemToolStripMenuItem.ShortcutKeys = Keys.None;
            createUOMToolStripMenuItem.ShortcutKeys = Keys.None;
            saleOfGoodsToolStripMenuItem.ShortcutKeys = Keys.None;
            goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
            billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
            billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
            billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
            goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
            goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
            transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
            transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
            createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
            goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
            goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
            reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
            printBarCodeToolStripMenuItem.ShortcutKeys = Keys.None;
        }
        private void calendarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same owned-window pattern for Calendar.
            Calendar newMDIChild = new Calendar();
            if (IsFormAlreadyOpen(typeof(Calendar)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        private void calculatorToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Launches the external program named by the calcmnd field as a separate process,
            // without any check on the form-already-open state.
            System.Diagnostics.Process.Start(calcmnd);
        }
        /// <summary>
        /// Scrolls label4 and label27 rightward by 2 pixels per tick and wraps each one back to X 0
        /// once its position reaches the form width. The two labels move independently, each
        /// following its own mode and position fields.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (mode == "Left-to-Right")
            {
                // For example, with Width 800: xpos 798 places the label at 798 and becomes 800.
                // The next tick sees 800 >= 800, moves the label to 0 and resets xpos to 0. The
                // tick after that places it at 0 again and sets xpos to 2.
                if (xpos >= this.Width)
                {
                    label4.Location = new Point(0, ypos);
                    xpos = 0;
                }
                else
                {
                    // The label is placed at the current xpos before the increment, so the
                    // position stored after a tick is always 2 ahead of where the label is drawn.
                    label4.Location = new Point(xpos, ypos);
                    xpos = xpos + 2;
                }
            }
            // The second label uses xpos1 and mode1 in the same way, so it wraps on its own
            // schedule when its start X differs.
            if (mode1 == "Left-to-Right")
            {
                if (xpos1 >= this.Width)
                {
                    label27.Location = new Point(0, ypos1);
                    xpos1 = 0;
                }
                else
                {
                    label27.Location = new Point(xpos1, ypos1);
                    xpos1 = xpos1 + 2;
                }
            }
        }
        
        private void editReportParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same owned-window pattern for SETDISPLAY.
            SETDISPLAY newMDIChild = new SETDISPLAY();
            if (IsFormAlreadyOpen(typeof(SETDISPLAY)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }      
        /// <summary>
        /// Asks for confirmation and closes this window only on OK. Closing it also closes the
        /// forms it owns or hosts as MDI children.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Do You Really Want to Exit ?","Exit",MessageBoxButtons.OKCancel,MessageBoxIcon.Asterisk)==DialogResult.OK)
            {
                this.Close();
            }
        }
        private void editALLReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same owned-window pattern for ALLREPORT.
            ALLREPORT newMDIChild = new ALLREPORT();
            if (IsFormAlreadyOpen(typeof(ALLREPORT)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        private void activeFeatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same owned-window pattern for ACTIVEFEATURES.
            ACTIVEFEATURES newMDIChild = new ACTIVEFEATURES();
            if (IsFormAlreadyOpen(typeof(ACTIVEFEATURES)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        private void manageSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same owned-window pattern for ManageSale.
            ManageSale newMDIChild = new ManageSale();
            if (IsFormAlreadyOpen(typeof(ManageSale)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }

        /// <summary>
        /// The body is empty, so clicking this item runs no code of its own.
        /// </summary>
        private void discountMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty body; clicking the item does nothing here.
        /// </summary>
        private void databaseSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty body; clicking the item does nothing here.
        /// </summary>
        private void masterUtilityToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void billDateChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same owned-window pattern for ChangeBillDate, with no permission check.
            ChangeBillDate newMDIChild = new ChangeBillDate();
            if (IsFormAlreadyOpen(typeof(ChangeBillDate)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }

        private void pCINFOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same owned-window pattern for PCInfo.
            PCInfo newMDIChild = new PCInfo();
            if (IsFormAlreadyOpen(typeof(PCInfo)) == null)
            {
                newMDIChild.Owner = this;
                newMDIChild.Show();
            }
            else
            {
                newMDIChild.BringToFront();
                newMDIChild.Focus();
            }
        }
        
    }
}
