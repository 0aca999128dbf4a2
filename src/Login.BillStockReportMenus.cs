/*
 * Handles the Login form's report, stock and reprint menu clicks, each of which opens one report
 * or utility window. Most handlers let a userlevel of exactly "T" or "Admin" straight through. For
 * any other user they look up the APOS_UserPermission row for the current uid and a fixed menu
 * name. An Active value of "Y" opens the window. Any other value stores the menu name in mname and
 * passes uid, userlevel, text and mname to a new ADMINSUPERLOGIN window after closeAllActiveForm
 * and KEYNONE have run. With no matching row nothing opens. The order reprint, barcode, pending
 * order and purchase report handlers open their windows with no check at all, and pbCLOSE hides
 * the reminder panel. Every lookup shares the form's con, da, ds and mname fields, and each one
 * opens and closes con around its Fill.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// Opens BillModifiedReport from its menu item behind two gates: the user level first, then
        /// a permission row per user. There are three outcomes: open the report, hand off to
        /// ADMINSUPERLOGIN, or do nothing when the user has no permission row for this menu.
        /// </summary>
        private void billModifiedReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The level test is an exact, case-sensitive string comparison. "T" and "Admin" skip
            // the database entirely, while "admin", "Admin " or a null userlevel fall through to
            // the permission lookup.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                // The instance is constructed before the open check, so each click builds a
                // BillModifiedReport object whichever branch then runs.
                BillModifiedReport hostContainer = new BillModifiedReport();
                // The new window gets an owner and is shown only when IsFormAlreadyOpen returns
                // null for this type.
                if (this.IsFormAlreadyOpen(typeof(BillModifiedReport)) == null)
                {
                    // Setting Owner before Show makes the report an owned form of Login, so
                    // WinForms keeps it in front of Login and minimizes or closes it along with
                    // Login.
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // The menu name is fixed in the SQL text, while the user id goes in through a
                // parameter. The query reads only the Active flag and the stored name of this one
                // menu entry.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BMR-Bill Modify Report'";
                // da is a form field shared by every handler here, so each click replaces the
                // adapter built by the previous one.
                this.da = new SqlDataAdapter(selectCommand, this.con);
                // A null uid is sent as an empty string because a SqlParameter whose value is null
                // counts as not supplied, and the command would fail. With "" the query still runs
                // and matches only rows whose User_Id is empty.
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                // A fresh DataSet per click keeps the table to this query's rows. Filling the
                // previous DataSet would append to its existing APOS_UserPermission table, and
                // Rows[0] could then come from an earlier menu's lookup.
                this.ds = new DataSet();
                // con must be closed when a click arrives, since SqlConnection.Open throws when
                // the connection is already open.
                this.con.Open();
                // Because con is already open, Fill leaves it open after reading, which is why the
                // explicit Close follows. The rows land in a table named APOS_UserPermission
                // inside ds.
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // Zero rows means no permission entry for this user and menu, and the handler ends
                // without opening any window or showing a message.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    // Only the first row is used. The query has no ORDER BY, so if several rows
                    // match, the server decides which one comes first.
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    // ToString on a DBNull Active gives an empty string, which fails the "Y" test
                    // below and leads to the admin login path.
                    string str2 = row["Active"].ToString();
                    // mname is a shared form field and takes the value as stored in the row, not
                    // the literal from the query. It is written before the Active test so that the
                    // admin login branch can pass it on.
                    this.mname = row["Menu_Name"].ToString();
                    // Only an exact uppercase "Y" grants access. For example, Active values of
                    // "N", "y" or "" all route to ADMINSUPERLOGIN.
                    if (str2 == "Y")
                    {
                        // Same open sequence as the level branch, reached only after the
                        // permission row allows it.
                        BillModifiedReport report3 = new BillModifiedReport();
                        if (this.IsFormAlreadyOpen(typeof(BillModifiedReport)) == null)
                        {
                            report3.Owner = this;
                            report3.Show();
                        }
                        else
                        {
                            report3.BringToFront();
                            report3.Focus();
                        }
                    }
                    else
                    {
                        // A user whose row exists but is not active is sent here. For example, uid
                        // "12" with Active "N" arrives with mname holding the stored "BMR-Bill
                        // Modify Report" entry.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // The delegate wraps the new form's ULCode and hands it uid, userlevel,
                        // text and mname before the form is shown, so the values are in place when
                        // it first appears.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        // closeAllActiveForm and then KEYNONE run after the values are handed
                        // over. The login window is shown only after both have returned.
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        // ADMINSUPERLOGIN goes through the same IsFormAlreadyOpen test as the
                        // report windows.
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            // Owned by Login in the same way as the report windows.
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens GroupSale through the same level and permission gates as the bill modify report,
        /// keyed on the menu name 'GSR-Group Sale Report'.
        /// </summary>
        private void groupSaleReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Only "T" or "Admin" exactly. Any other level, including null, takes the database
            // path.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                // Constructed on every click, before the open check.
                GroupSale hostContainer = new GroupSale();
                if (this.IsFormAlreadyOpen(typeof(GroupSale)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // This literal decides which APOS_UserPermission row controls access. A row comes
                // back only when a stored Menu_Name equals it under the server's comparison rules.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='GSR-Group Sale Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                // null uid is replaced by "" so the parameter always carries a value.
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                // New DataSet, so no rows from an earlier menu lookup remain in the table read
                // below.
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // No row for this user and menu: nothing opens.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string str2 = row["Active"].ToString();
                    // mname now holds the group sale entry, overwriting whatever an earlier click
                    // stored.
                    this.mname = row["Menu_Name"].ToString();
                    // Exact "Y" only; anything else, an empty or null Active included, goes to the
                    // admin login.
                    if (str2 == "Y")
                    {
                        GroupSale sale2 = new GroupSale();
                        if (this.IsFormAlreadyOpen(typeof(GroupSale)) == null)
                        {
                            sale2.Owner = this;
                            sale2.Show();
                        }
                        else
                        {
                            sale2.BringToFront();
                            sale2.Focus();
                        }
                    }
                    else
                    {
                        // Inactive row: hand-off to ADMINSUPERLOGIN carrying this menu's name.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // ULCode receives the four values before closeAllActiveForm, KEYNONE and
                        // Show run, in that order.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens CategorySale, gated on userlevel and then on the 'CSR-Category Sale Report'
        /// permission row.
        /// </summary>
        private void categorySaleReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Case-sensitive match: a level of "ADMIN" is not let through here and goes on to the
            // permission lookup.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                CategorySale hostContainer = new CategorySale();
                if (this.IsFormAlreadyOpen(typeof(CategorySale)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // Only the CSR entry for the current uid is requested.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='CSR-Category Sale Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                // The parameter is typed from the string value, and a null uid becomes "".
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                this.ds = new DataSet();
                // Open, Fill and Close are strictly paired, so con ends each click closed, as the
                // next handler's Open requires.
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // An empty result ends the click silently.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string str2 = row["Active"].ToString();
                    // Stored before the Active test so that both outcomes leave mname set to this
                    // menu's row.
                    this.mname = row["Menu_Name"].ToString();
                    // Example: Active "Y" opens CategorySale; Active "N" shows the admin login
                    // with mname set to the CSR entry.
                    if (str2 == "Y")
                    {
                        CategorySale sale2 = new CategorySale();
                        if (this.IsFormAlreadyOpen(typeof(CategorySale)) == null)
                        {
                            sale2.Owner = this;
                            sale2.Show();
                        }
                        else
                        {
                            sale2.BringToFront();
                            sale2.Focus();
                        }
                    }
                    else
                    {
                        // A new ADMINSUPERLOGIN is created for each denied click.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // The hand-off happens before the form is shown or any other form is
                        // touched.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens BrandGroup behind the level gate and the 'BGR-Brand Group Report' permission row.
        /// </summary>
        private void brandGroupReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A "T" or "Admin" user never triggers a database round trip for this menu.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                BrandGroup hostContainer = new BrandGroup();
                if (this.IsFormAlreadyOpen(typeof(BrandGroup)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // Menu key for this handler; only rows whose Menu_Name matches this BGR entry are
                // read.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BGR-Brand Group Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                // Replacing ds drops the table filled by any earlier handler.
                this.ds = new DataSet();
                this.con.Open();
                // Fill adds the result as the APOS_UserPermission table that the next lines index
                // by name.
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // With no permission row neither the report nor the admin login appears.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    // Active is read as text, so a bit or numeric column would never equal "Y"
                    // here.
                    string str2 = row["Active"].ToString();
                    // Shared field: the BGR name stays in mname after this click.
                    this.mname = row["Menu_Name"].ToString();
                    if (str2 == "Y")
                    {
                        BrandGroup group2 = new BrandGroup();
                        if (this.IsFormAlreadyOpen(typeof(BrandGroup)) == null)
                        {
                            group2.Owner = this;
                            group2.Show();
                        }
                        else
                        {
                            group2.BringToFront();
                            group2.Focus();
                        }
                    }
                    else
                    {
                        // Denied path: this menu's name travels with uid, userlevel and text to
                        // the admin login form.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // Same four arguments, in the same order, as every other handler's
                        // hand-off.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens BrandSale; the permission lookup uses the 'BSR-Brand Sale Report' entry.
        /// </summary>
        private void brandSaleReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Level gate; any other value is checked against the permission table.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                BrandSale hostContainer = new BrandSale();
                if (this.IsFormAlreadyOpen(typeof(BrandSale)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // Fixed BSR menu key with a parameterised user id.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BSR-Brand Sale Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                // "" stands in for a null uid so the command still executes.
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                // Closing right after Fill returns the connection before any window code runs.
                this.con.Close();
                // Missing row: the click has no visible effect.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string str2 = row["Active"].ToString();
                    // mname is overwritten whether or not access is granted.
                    this.mname = row["Menu_Name"].ToString();
                    // Example: Active "Y" opens BrandSale immediately with no further prompt.
                    if (str2 == "Y")
                    {
                        BrandSale sale2 = new BrandSale();
                        if (this.IsFormAlreadyOpen(typeof(BrandSale)) == null)
                        {
                            sale2.Owner = this;
                            sale2.Show();
                        }
                        else
                        {
                            sale2.BringToFront();
                            sale2.Focus();
                        }
                    }
                    else
                    {
                        // Any Active value other than "Y" ends up here.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // The user's values are given to the admin login before it is displayed.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Menu click that opens the ItemUtilization window. Its permission key is 'IUR-Item
        /// Utilization Report'.
        /// </summary>
        private void billingHistoryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Top level users bypass the IUR permission row.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                // A new ItemUtilization is built on every click.
                ItemUtilization hostContainer = new ItemUtilization();
                if (this.IsFormAlreadyOpen(typeof(ItemUtilization)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // The IUR entry is the one consulted for this menu item.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='IUR-Item Utilization Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                // Fresh DataSet, so Rows[0] below can only come from this query.
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // If the user has no IUR row, the menu item does nothing.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string str2 = row["Active"].ToString();
                    // mname takes the IUR entry's stored name.
                    this.mname = row["Menu_Name"].ToString();
                    // A "Y" flag opens ItemUtilization directly.
                    if (str2 == "Y")
                    {
                        ItemUtilization utilization2 = new ItemUtilization();
                        if (this.IsFormAlreadyOpen(typeof(ItemUtilization)) == null)
                        {
                            utilization2.Owner = this;
                            utilization2.Show();
                        }
                        else
                        {
                            utilization2.BringToFront();
                            utilization2.Focus();
                        }
                    }
                    else
                    {
                        // Inactive IUR row: the user is routed to ADMINSUPERLOGIN.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // Hands over uid, userlevel, text and the IUR name before the other forms
                        // are handled.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens RePrintBill, gated on level and on the 'BP-Bill Reprint' permission row. Only the
        /// level branch passes text to the window.
        /// </summary>
        private void reprintBillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // For "T" and "Admin" the reprint window is opened without a database check.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                // Constructed first so that its UCode can receive a value before it is shown.
                RePrintBill hostContainer = new RePrintBill();
                // Passes this.text to the window's UCode before Show. The permission branch below
                // opens RePrintBill without this call.
                new delPassData6(hostContainer.UCode).Invoke(this.text);
                // Shown only when IsFormAlreadyOpen returns null for RePrintBill.
                if (this.IsFormAlreadyOpen(typeof(RePrintBill)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // Bill reprint access is keyed on the 'BP-Bill Reprint' entry for the current
                // user.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BP-Bill Reprint'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                // A null uid is turned into "" as in the other lookups.
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                this.ds = new DataSet();
                // con has to be closed here, or Open throws before the lookup runs.
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // No BP row: no reprint window and no admin login.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    // An exact "Y" is required; any other text, empty included, denies access.
                    string str2 = row["Active"].ToString();
                    // mname is set to the BP entry's stored name.
                    this.mname = row["Menu_Name"].ToString();
                    if (str2 == "Y")
                    {
                        // The permitted path creates RePrintBill and goes straight to the open
                        // check.
                        RePrintBill bill3 = new RePrintBill();
                        if (this.IsFormAlreadyOpen(typeof(RePrintBill)) == null)
                        {
                            bill3.Owner = this;
                            bill3.Show();
                        }
                        else
                        {
                            bill3.BringToFront();
                            bill3.Focus();
                        }
                    }
                    else
                    {
                        // Denied users get an admin login built for the BP menu.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // ULCode gets the four values before the form is shown.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        // closeAllActiveForm runs before KEYNONE, then the login window is shown.
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens OrderBookingReprint for any user: there is no level test and no permission lookup.
        /// </summary>
        private void reprintOrderEstimateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new instance is created on each click, before the open check.
            OrderBookingReprint hostContainer = new OrderBookingReprint();
            if (this.IsFormAlreadyOpen(typeof(OrderBookingReprint)) == null)
            {
                // Shown as an owned form of Login only when IsFormAlreadyOpen returns null for
                // this type.
                hostContainer.Owner = this;
                hostContainer.Show();
            }
            else
            {
                hostContainer.BringToFront();
                hostContainer.Focus();
            }
        }

        /// <summary>
        /// Opens BarCodePrinting for every user level without touching APOS_UserPermission.
        /// </summary>
        private void printBarCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BarCodePrinting printing = new BarCodePrinting();
            if (this.IsFormAlreadyOpen(typeof(BarCodePrinting)) == null)
            {
                // Owned by Login, so it is closed or minimized together with Login.
                printing.Owner = this;
                printing.Show();
            }
            else
            {
                printing.BringToFront();
                printing.Focus();
            }
        }

        /// <summary>
        /// Opens PENDINGORDER with no level or permission gate.
        /// </summary>
        private void pendingOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PENDINGORDER porder = new PENDINGORDER();
            if (this.IsFormAlreadyOpen(typeof(PENDINGORDER)) == null)
            {
                // Shown only when IsFormAlreadyOpen returns null for PENDINGORDER.
                porder.Owner = this;
                porder.Show();
            }
            else
            {
                porder.BringToFront();
                porder.Focus();
            }
        }

        /// <summary>
        /// Hides the reminder panel by setting Visible to false. The panel stays on the form and
        /// can be made visible again.
        /// </summary>
        private void pbCLOSE_Click(object sender, EventArgs e)
        {
            this.pnlReminder.Visible = false;
        }

        /// <summary>
        /// Opens StockLedger, gated on level and then on the 'SLR-Stock Ledger Report' permission
        /// row.
        /// </summary>
        private void stockLedgerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Only the exact strings "T" and "Admin" skip the lookup.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                StockLedger hostContainer = new StockLedger();
                if (this.IsFormAlreadyOpen(typeof(StockLedger)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // SLR is the key for the stock ledger permission.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SLR-Stock Ledger Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                // The uid parameter never carries null; a null uid becomes "".
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                this.ds = new DataSet();
                // Open, Fill and Close run as a unit, so con is closed again before any form
                // appears.
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // No SLR row for this user: the click does nothing.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string str2 = row["Active"].ToString();
                    // mname records the SLR entry for use by the denied path.
                    this.mname = row["Menu_Name"].ToString();
                    // Example: a row with Active "Y" shows StockLedger; a row with Active "N"
                    // shows the admin login.
                    if (str2 == "Y")
                    {
                        StockLedger ledger2 = new StockLedger();
                        if (this.IsFormAlreadyOpen(typeof(StockLedger)) == null)
                        {
                            ledger2.Owner = this;
                            ledger2.Show();
                        }
                        else
                        {
                            ledger2.BringToFront();
                            ledger2.Focus();
                        }
                    }
                    else
                    {
                        // Denied path for the stock ledger.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // uid, userlevel, text and the SLR name go to ULCode before Show.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens QuantityonHand, gated on level and on the 'QOHR-Quantity On Hand Report' row.
        /// </summary>
        private void quantityOnHandToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Level gate, compared exactly as typed.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                QuantityonHand hostContainer = new QuantityonHand();
                if (this.IsFormAlreadyOpen(typeof(QuantityonHand)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // QOHR entry for the current uid.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='QOHR-Quantity On Hand Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                // ds is recreated so no rows from an earlier lookup remain.
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // An empty table means no window opens.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string str2 = row["Active"].ToString();
                    // mname is overwritten with the QOHR name.
                    this.mname = row["Menu_Name"].ToString();
                    // Only "Y" opens QuantityonHand.
                    if (str2 == "Y")
                    {
                        QuantityonHand hand2 = new QuantityonHand();
                        if (this.IsFormAlreadyOpen(typeof(QuantityonHand)) == null)
                        {
                            hand2.Owner = this;
                            hand2.Show();
                        }
                        else
                        {
                            hand2.BringToFront();
                            hand2.Focus();
                        }
                    }
                    else
                    {
                        // Any other Active value leads to the admin login.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // Values are handed over before closeAllActiveForm and KEYNONE run.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens PurchaseReport for any user; no level or permission check applies.
        /// </summary>
        private void purchaseReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PurchaseReport report = new PurchaseReport();
            if (this.IsFormAlreadyOpen(typeof(PurchaseReport)) == null)
            {
                // Owned by Login and shown only when IsFormAlreadyOpen returns null.
                report.Owner = this;
                report.Show();
            }
            else
            {
                report.BringToFront();
                report.Focus();
            }
        }

        /// <summary>
        /// Opens ItemQuantity from this menu item; its permission key is 'IQR-Item Quantity
        /// Report'.
        /// </summary>
        private void qOHWithDifferentPurchaseCostToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "T" and "Admin" bypass the IQR lookup.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                // A new ItemQuantity is created before the open check.
                ItemQuantity hostContainer = new ItemQuantity();
                if (this.IsFormAlreadyOpen(typeof(ItemQuantity)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // The IQR entry decides access for users below the top levels.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='IQR-Item Quantity Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                // A null uid is sent as "".
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                // Closed right after Fill, ready for the next handler's Open.
                this.con.Close();
                // A missing IQR row makes the click a no-op.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string str2 = row["Active"].ToString();
                    // mname holds the IQR entry's stored name from here on.
                    this.mname = row["Menu_Name"].ToString();
                    // Exact "Y" grants access to ItemQuantity.
                    if (str2 == "Y")
                    {
                        ItemQuantity quantity2 = new ItemQuantity();
                        if (this.IsFormAlreadyOpen(typeof(ItemQuantity)) == null)
                        {
                            quantity2.Owner = this;
                            quantity2.Show();
                        }
                        else
                        {
                            quantity2.BringToFront();
                            quantity2.Focus();
                        }
                    }
                    else
                    {
                        // Inactive IQR row: the user goes to ADMINSUPERLOGIN.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // Same four-value hand-off through ULCode.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens StockItemCheckList behind the level gate and the 'SICR-Stock Item Check Report'
        /// row.
        /// </summary>
        private void stockItemCheckListToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Top levels need no permission row.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                StockItemCheckList hostContainer = new StockItemCheckList();
                if (this.IsFormAlreadyOpen(typeof(StockItemCheckList)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // SICR is the key looked up for this user.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SICR-Stock Item Check Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                // A new DataSet keeps earlier menus' rows out of the table read below.
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // No row: the click ends silently.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    // A DBNull flag reads as "" and is treated as not active.
                    string str2 = row["Active"].ToString();
                    // mname takes the SICR entry's name.
                    this.mname = row["Menu_Name"].ToString();
                    if (str2 == "Y")
                    {
                        StockItemCheckList check2 = new StockItemCheckList();
                        if (this.IsFormAlreadyOpen(typeof(StockItemCheckList)) == null)
                        {
                            check2.Owner = this;
                            check2.Show();
                        }
                        else
                        {
                            check2.BringToFront();
                            check2.Focus();
                        }
                    }
                    else
                    {
                        // Denied users are shown the admin login for SICR.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // ULCode receives the values before the form is displayed.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens StockStatus, gated on level and on the 'SSPR-Stock Status Purchase Report' entry.
        /// </summary>
        private void stockStatusWithPurchaseRateOnDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exact "T" or "Admin" skips the SSPR check.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                StockStatus hostContainer = new StockStatus();
                if (this.IsFormAlreadyOpen(typeof(StockStatus)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // The SSPR permission row for this uid is the only row requested.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SSPR-Stock Status Purchase Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                // "" replaces a null uid so the parameter is always supplied.
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // No SSPR row: no window of any kind opens.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string str2 = row["Active"].ToString();
                    // The stored SSPR name is kept in mname.
                    this.mname = row["Menu_Name"].ToString();
                    // Example: Active "Y" shows StockStatus; "N" leads below to the admin login.
                    if (str2 == "Y")
                    {
                        StockStatus status2 = new StockStatus();
                        if (this.IsFormAlreadyOpen(typeof(StockStatus)) == null)
                        {
                            status2.Owner = this;
                            status2.Show();
                        }
                        else
                        {
                            status2.BringToFront();
                            status2.Focus();
                        }
                    }
                    else
                    {
                        // Denied path for the stock status report.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // Hand-off of uid, userlevel, text and mname before the other steps.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens PhysicalStock behind the level gate and the 'PSR-Physical Stock Report' row.
        /// </summary>
        private void physicalStockToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Only the exact level strings bypass the lookup.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                PhysicalStock hostContainer = new PhysicalStock();
                if (this.IsFormAlreadyOpen(typeof(PhysicalStock)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // PSR key for the physical stock permission.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PSR-Physical Stock Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                this.ds = new DataSet();
                // con must be closed on entry, or Open throws here.
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // An empty result leaves the screen unchanged.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string str2 = row["Active"].ToString();
                    // mname is set to the PSR entry whether or not access is granted.
                    this.mname = row["Menu_Name"].ToString();
                    // "Y" opens PhysicalStock.
                    if (str2 == "Y")
                    {
                        PhysicalStock stock2 = new PhysicalStock();
                        if (this.IsFormAlreadyOpen(typeof(PhysicalStock)) == null)
                        {
                            stock2.Owner = this;
                            stock2.Show();
                        }
                        else
                        {
                            stock2.BringToFront();
                            stock2.Focus();
                        }
                    }
                    else
                    {
                        // Otherwise the user is sent to ADMINSUPERLOGIN.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // The values reach ULCode before closeAllActiveForm runs.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens StockRegister, gated on level and on the 'SRR-Stock Register Report' row.
        /// </summary>
        private void stockRegisterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // "T" and "Admin" go straight to the window.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                StockRegister hostContainer = new StockRegister();
                if (this.IsFormAlreadyOpen(typeof(StockRegister)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // SRR entry requested for the current uid.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='SRR-Stock Register Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                // ds is rebuilt so Rows[0] reflects only this query.
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // No SRR row: nothing happens.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string str2 = row["Active"].ToString();
                    // mname now holds the SRR name.
                    this.mname = row["Menu_Name"].ToString();
                    // Exact "Y" required.
                    if (str2 == "Y")
                    {
                        StockRegister register2 = new StockRegister();
                        if (this.IsFormAlreadyOpen(typeof(StockRegister)) == null)
                        {
                            register2.Owner = this;
                            register2.Show();
                        }
                        else
                        {
                            register2.BringToFront();
                            register2.Focus();
                        }
                    }
                    else
                    {
                        // Denied path: an admin login built for the SRR menu.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // Four-value hand-off before Show.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens DaysStock; the permission key is 'DSR-Day Stock Report'.
        /// </summary>
        private void daysStockToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Level gate, compared exactly as typed.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                DaysStock hostContainer = new DaysStock();
                if (this.IsFormAlreadyOpen(typeof(DaysStock)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // DSR entry for this uid.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='DSR-Day Stock Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                // A null uid becomes "".
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                // Close follows Fill so con is closed before any window opens.
                this.con.Close();
                // With no DSR row the click has no effect.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string str2 = row["Active"].ToString();
                    // mname is overwritten with the DSR name.
                    this.mname = row["Menu_Name"].ToString();
                    // "Y" opens DaysStock.
                    if (str2 == "Y")
                    {
                        DaysStock stock2 = new DaysStock();
                        if (this.IsFormAlreadyOpen(typeof(DaysStock)) == null)
                        {
                            stock2.Owner = this;
                            stock2.Show();
                        }
                        else
                        {
                            stock2.BringToFront();
                            stock2.Focus();
                        }
                    }
                    else
                    {
                        // Other flag values route to the admin login.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // ULCode gets the values first, then closeAllActiveForm, KEYNONE and Show
                        // follow.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens ReceiptIssueSummary, gated on level and on the 'RISR-Receipt Issue Summary Report'
        /// row.
        /// </summary>
        private void receiptIssueSummaryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Top levels skip the RISR lookup.
            if ((this.userlevel == "T") || (this.userlevel == "Admin"))
            {
                ReceiptIssueSummary hostContainer = new ReceiptIssueSummary();
                if (this.IsFormAlreadyOpen(typeof(ReceiptIssueSummary)) == null)
                {
                    hostContainer.Owner = this;
                    hostContainer.Show();
                }
                else
                {
                    hostContainer.BringToFront();
                    hostContainer.Focus();
                }
            }
            else
            {
                // RISR is the menu key checked for this uid.
                string selectCommand = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='RISR-Receipt Issue Summary Report'";
                this.da = new SqlDataAdapter(selectCommand, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@uid", this.uid ?? "");
                // A fresh DataSet holds only this lookup's rows.
                this.ds = new DataSet();
                this.con.Open();
                this.da.Fill(this.ds, "APOS_UserPermission");
                this.con.Close();
                // No RISR row: the click ends with no window.
                if (this.ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow row = this.ds.Tables["APOS_UserPermission"].Rows[0];
                    string str2 = row["Active"].ToString();
                    // mname takes the RISR entry's stored name.
                    this.mname = row["Menu_Name"].ToString();
                    // Example: Active "Y" shows ReceiptIssueSummary; "" or "N" shows the admin
                    // login.
                    if (str2 == "Y")
                    {
                        ReceiptIssueSummary summary2 = new ReceiptIssueSummary();
                        if (this.IsFormAlreadyOpen(typeof(ReceiptIssueSummary)) == null)
                        {
                            summary2.Owner = this;
                            summary2.Show();
                        }
                        else
                        {
                            summary2.BringToFront();
                            summary2.Focus();
                        }
                    }
                    else
                    {
                        // Denied path for the receipt and issue summary.
                        ADMINSUPERLOGIN adminsuperlogin = new ADMINSUPERLOGIN();
                        // Passes uid, userlevel, text and the RISR name to ULCode before the login
                        // window is shown.
                        new delPassData4(adminsuperlogin.ULCode).Invoke(this.uid, this.userlevel, this.text, this.mname);
                        this.closeAllActiveForm();
                        this.KEYNONE();
                        if (this.IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            adminsuperlogin.Owner = this;
                            adminsuperlogin.Show();
                        }
                        else
                        {
                            adminsuperlogin.BringToFront();
                            adminsuperlogin.Focus();
                        }
                    }
                }
            }
        }
    }
}
