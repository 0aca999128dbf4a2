/*
 * Click handlers for the Login form's tiles, toolbar items and user menus, which open the
 * program's other forms or close this one. The gated handlers share one pattern. A userlevel of
 * "T" or "Admin" opens the target form directly. Any other level queries APOS_UserPermission for
 * the current uid and one fixed Menu_Name, and the first row's Active column decides between
 * opening the target ("Y") and showing an admin login form that receives uid, userlevel, the
 * form's text field and the menu name. The handlers share the form's con, da, ds, mname and sname
 * fields; each one overwrites da and ds and opens con only around a single Fill. Report, customer,
 * mail and account-setup items open their forms with no permission check.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS;

public partial class Login : Form, IMessageFilter
{
    /// <summary>
    /// Opens Wastage as an owned window for the 'WS-Wastage' permission row. Only the permitted,
    /// non-admin path hands userlevel to LevelDATA; the admin-level path and
    /// toolStripGoodsWastage_Click never call it.
    /// </summary>
    private void pbWastage_Click(object sender, EventArgs e)
    {
        // The comparison is exact and case-sensitive, so a level of "admin", "ADMIN" or "T " is
        // not matched here and falls through to the database check.
        if (userlevel == "T" || userlevel == "Admin")
        {
            Wastage wastage = new Wastage();
            // A null result from IsFormAlreadyOpen is the case where the newly built form is
            // shown; any other result takes the else branch.
            if (IsFormAlreadyOpen(typeof(Wastage)) == null)
            {
                // Owner, unlike MdiParent, keeps Wastage as a separate top-level window that stays
                // in front of this form and is minimized and closed along with it.
                wastage.Owner = this;
                // Show is modeless, so the handler returns at once and this form stays usable
                // while Wastage is open.
                wastage.Show();
            }
            else
            {
                wastage.BringToFront();
                wastage.Focus();
            }
            return;
        }
        // Only uid is a parameter; the menu name is a literal, and a row comes back only when the
        // stored Menu_Name matches it character for character.
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='WS-Wastage'";
        da = new SqlDataAdapter(selectCommandText, con);
        // The ?? operator turns a null uid into an empty string, so the parameter always carries a
        // value; AddWithValue infers its SQL type from the .NET string.
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        // con is a shared field. It is opened just for this Fill and closed right after, so it is
        // closed again when the next handler calls Open.
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        // With no permission row for this user and menu, the handler ends silently: no form opens
        // and no admin login is offered.
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            // Only the first row is read. If several rows share this uid and menu name, the order
            // the server returns them in decides the outcome.
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            // This local named text shadows the form's text field. That is why the admin-login
            // call below has to write this.text.
            string text = dataRow["Active"].ToString();
            // mname is stored before the branch because the denied path forwards it to ULCode as
            // the menu being requested.
            mname = dataRow["Menu_Name"].ToString();
            // Example: Active "Y" opens Wastage, while "N", "y", "Y " or an empty value all lead
            // to ADMINSUPERLOGIN.
            if (text == "Y")
            {
                Wastage wastage2 = new Wastage();
                // Building the delegate and calling Invoke is the same as calling
                // wastage2.LevelDATA(userlevel) directly. It runs before Show, so whatever
                // LevelDATA sets is in place before the form's Load event.
                new delPassLevel(wastage2.LevelDATA).Invoke(userlevel);
                if (IsFormAlreadyOpen(typeof(Wastage)) == null)
                {
                    wastage2.Owner = this;
                    wastage2.Show();
                }
                else
                {
                    wastage2.BringToFront();
                    wastage2.Focus();
                }
                return;
            }
            // Denied path: ADMINSUPERLOGIN is told who asked, what the form's text field holds and
            // which menu was refused. closeAllActiveForm and KEYNONE then run before it is shown.
            ADMINSUPERLOGIN adminSuperLogin = new ADMINSUPERLOGIN();
            // this.text is the form's field, not the Active value held in the local text declared
            // above.
            new delPassData4(adminSuperLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
            closeAllActiveForm();
            KEYNONE();
            if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
            {
                adminSuperLogin.Owner = this;
                adminSuperLogin.Show();
            }
            else
            {
                adminSuperLogin.BringToFront();
                adminSuperLogin.Focus();
            }
        }
    }

    /// <summary>
    /// Same flow as pbWastage_Click, for ReturnForm and the 'RE-Return' row. The direct path is for
    /// "T"/"Admin", LevelDATA(userlevel) is called only on the permitted path, and ADMINSUPERLOGIN
    /// is shown when Active is anything other than "Y".
    /// </summary>
    private void pbReturn_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            ReturnForm returnForm = new ReturnForm();
            if (IsFormAlreadyOpen(typeof(ReturnForm)) == null)
            {
                returnForm.Owner = this;
                returnForm.Show();
            }
            else
            {
                returnForm.BringToFront();
                returnForm.Focus();
            }
            return;
        }
        // The menu name literal is what separates this query from the sibling handlers; changing
        // it changes which permission row governs the Return tile.
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='RE-Return'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            if (text == "Y")
            {
                ReturnForm returnForm2 = new ReturnForm();
                // The level is passed before Show, as in pbWastage_Click.
                new delPassLevel(returnForm2.LevelDATA).Invoke(userlevel);
                if (IsFormAlreadyOpen(typeof(ReturnForm)) == null)
                {
                    returnForm2.Owner = this;
                    returnForm2.Show();
                }
                else
                {
                    returnForm2.BringToFront();
                    returnForm2.Focus();
                }
                return;
            }
            // On the denied path, the user is routed through the super login with mname
            // "RE-Return" as read back from the row.
            ADMINSUPERLOGIN adminSuperLogin = new ADMINSUPERLOGIN();
            new delPassData4(adminSuperLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
            closeAllActiveForm();
            KEYNONE();
            if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
            {
                adminSuperLogin.Owner = this;
                adminSuperLogin.Show();
            }
            else
            {
                adminSuperLogin.BringToFront();
                adminSuperLogin.Focus();
            }
        }
    }

    /// <summary>
    /// RePrintBill flow for the 'BP-Bill Reprint' row. Unlike its siblings, the admin-level path
    /// passes the form's text field to UCode, while the permitted path passes nothing before Show.
    /// </summary>
    private void pbReprint_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            RePrintBill rePrintBill = new RePrintBill();
            // text here resolves to the form field, because the local named text is declared only
            // inside the permission block further down.
            new delPassData6(rePrintBill.UCode).Invoke(text);
            if (IsFormAlreadyOpen(typeof(RePrintBill)) == null)
            {
                rePrintBill.Owner = this;
                rePrintBill.Show();
            }
            else
            {
                rePrintBill.BringToFront();
                rePrintBill.Focus();
            }
            return;
        }
        // A row with Active "Y" opens RePrintBill; any other Active value sends the user to
        // ADMINSUPERLOGIN; no row does nothing.
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BP-Bill Reprint'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            if (text == "Y")
            {
                RePrintBill rePrintBill2 = new RePrintBill();
                if (IsFormAlreadyOpen(typeof(RePrintBill)) == null)
                {
                    rePrintBill2.Owner = this;
                    rePrintBill2.Show();
                }
                else
                {
                    rePrintBill2.BringToFront();
                    rePrintBill2.Focus();
                }
                return;
            }
            // The text passed here is the form's field, while the Active value sits in the
            // shadowing local.
            ADMINSUPERLOGIN adminSuperLogin = new ADMINSUPERLOGIN();
            new delPassData4(adminSuperLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
            closeAllActiveForm();
            KEYNONE();
            if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
            {
                adminSuperLogin.Owner = this;
                adminSuperLogin.Show();
            }
            else
            {
                adminSuperLogin.BringToFront();
                adminSuperLogin.Focus();
            }
        }
    }

    /// <summary>
    /// No level or permission check, so any user who can click the tile gets DailySaleReport as an
    /// owned window.
    /// </summary>
    private void pbSP_Click(object sender, EventArgs e)
    {
        DailySaleReport dailySaleReport = new DailySaleReport();
        if (IsFormAlreadyOpen(typeof(DailySaleReport)) == null)
        {
            dailySaleReport.Owner = this;
            dailySaleReport.Show();
        }
        else
        {
            dailySaleReport.BringToFront();
            dailySaleReport.Focus();
        }
    }

    /// <summary>
    /// Opens QuantityonHand without a permission check, using the same open-or-raise pattern.
    /// </summary>
    private void pbQOH_Click(object sender, EventArgs e)
    {
        QuantityonHand quantityonHand = new QuantityonHand();
        if (IsFormAlreadyOpen(typeof(QuantityonHand)) == null)
        {
            quantityonHand.Owner = this;
            quantityonHand.Show();
        }
        else
        {
            quantityonHand.BringToFront();
            quantityonHand.Focus();
        }
    }

    /// <summary>
    /// Opens StockStatusSaleRate without a permission check.
    /// </summary>
    private void pbStock_Click(object sender, EventArgs e)
    {
        StockStatusSaleRate stockStatusSaleRate = new StockStatusSaleRate();
        if (IsFormAlreadyOpen(typeof(StockStatusSaleRate)) == null)
        {
            stockStatusSaleRate.Owner = this;
            stockStatusSaleRate.Show();
        }
        else
        {
            stockStatusSaleRate.BringToFront();
            stockStatusSaleRate.Focus();
        }
    }

    /// <summary>
    /// Closing this form also closes the forms opened from it as MDI children or owned windows.
    /// </summary>
    private void toolStripExitPOS_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// CCDData receives date, c_name and c_code before the form is shown. The form then opens as an
    /// MDI child, and this form's client area is resized to fit it.
    /// </summary>
    private void toolStripPOS_Click(object sender, EventArgs e)
    {
        PointofSaleInformation pointofSaleInformation = new PointofSaleInformation();
        new delPassData2(pointofSaleInformation.CCDData).Invoke(date, c_name, c_code);
        if (IsFormAlreadyOpen(typeof(PointofSaleInformation)) == null)
        {
            pointofSaleInformation.MdiParent = this;
            // ClientSize is set from the child's outer Size, so the parent's client area matches
            // the child's full size, border included. This runs only on first open, not when the
            // form is raised again.
            ClientSize = pointofSaleInformation.Size;
            pointofSaleInformation.Show();
        }
        else
        {
            pointofSaleInformation.BringToFront();
            pointofSaleInformation.Focus();
        }
    }

    /// <summary>
    /// Opens ItemCategory_Master as an owned window without a permission check.
    /// </summary>
    private void toolStripCategory_Click(object sender, EventArgs e)
    {
        ItemCategory_Master itemCategory_Master = new ItemCategory_Master();
        if (IsFormAlreadyOpen(typeof(ItemCategory_Master)) == null)
        {
            itemCategory_Master.Owner = this;
            itemCategory_Master.Show();
        }
        else
        {
            itemCategory_Master.BringToFront();
            itemCategory_Master.Focus();
        }
    }

    /// <summary>
    /// Opens ItemMaster as an MDI child, gated by the 'IM-Item Master' row. It also sets the sname
    /// field: "Admin" for admin-level users, otherwise the UserName stored for uid. A denied user
    /// gets AdminLogin as an MDI child, and closeAllActiveForm and KEYNONE are not called.
    /// </summary>
    private void toolStripItem_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            // sname is the shared field; the literal "Admin" stands in for a looked-up name on the
            // admin path.
            sname = "Admin";
            ItemMaster itemMaster = new ItemMaster();
            if (IsFormAlreadyOpen(typeof(ItemMaster)) == null)
            {
                // MdiParent places the form inside this form's MDI client area; WinForms only
                // allows that assignment when this form is an MDI container.
                itemMaster.MdiParent = this;
                itemMaster.Show();
            }
            else
            {
                itemMaster.BringToFront();
                itemMaster.Focus();
            }
            return;
        }
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='IM-Item Master'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            if (text == "Y")
            {
                // A second query reuses da and ds, which drops the permission result already read;
                // only UserName is taken from the new one.
                string selectCommandText2 = "select UserName from AUTO_DefineUserPassword where UserId=@uid";
                da = new SqlDataAdapter(selectCommandText2, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "AUTO_DefineUserPassword");
                con.Close();
                // The first user row returned for uid supplies sname.
                DataRow dataRow2 = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
                sname = dataRow2["UserName"].ToString();
                ItemMaster itemMaster2 = new ItemMaster();
                if (IsFormAlreadyOpen(typeof(ItemMaster)) == null)
                {
                    itemMaster2.MdiParent = this;
                    itemMaster2.Show();
                }
                else
                {
                    itemMaster2.BringToFront();
                    itemMaster2.Focus();
                }
            }
            else
            {
                // AdminLogin receives the same four values that ADMINSUPERLOGIN gets in the tile
                // handlers, but it opens as an MDI child.
                AdminLogin adminLogin = new AdminLogin();
                new delPassData4(adminLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
                if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                {
                    adminLogin.MdiParent = this;
                    adminLogin.Show();
                }
                else
                {
                    adminLogin.BringToFront();
                    adminLogin.Focus();
                }
            }
        }
    }

    /// <summary>
    /// Opens POSBilling for the 'PB-POS Billing' row. Neither path here hands user data to
    /// POSBilling, unlike saleOfGoodsToolStripMenuItem_Click, which gates on the same row. Only the
    /// permitted path hides panel1.
    /// </summary>
    private void toolStripSaleGoods_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            POSBilling posBilling = new POSBilling();
            if (IsFormAlreadyOpen(typeof(POSBilling)) == null)
            {
                posBilling.MdiParent = this;
                posBilling.Show();
            }
            else
            {
                posBilling.BringToFront();
                posBilling.Focus();
            }
            return;
        }
        // This is the same permission row as the sale-of-goods menu item, so one Active value
        // governs both entries.
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PB-POS Billing'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            if (text == "Y")
            {
                POSBilling posBilling2 = new POSBilling();
                // panel1 is hidden before the open-or-raise check, so it is hidden even when
                // POSBilling is already open. The admin-level path leaves it visible.
                panel1.Visible = false;
                if (IsFormAlreadyOpen(typeof(POSBilling)) == null)
                {
                    posBilling2.MdiParent = this;
                    posBilling2.Show();
                }
                else
                {
                    posBilling2.BringToFront();
                    posBilling2.Focus();
                }
            }
            else
            {
                // A denied user is sent to AdminLogin with mname "PB-POS Billing".
                AdminLogin adminLogin = new AdminLogin();
                new delPassData4(adminLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
                if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                {
                    adminLogin.MdiParent = this;
                    adminLogin.Show();
                }
                else
                {
                    adminLogin.BringToFront();
                    adminLogin.Focus();
                }
            }
        }
    }

    /// <summary>
    /// Opens BillModify as an MDI child, gated by the 'BE-Bill Edit' row. It passes no user data to
    /// the form on either path.
    /// </summary>
    private void toolStripBillModify_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            BillModify billModify = new BillModify();
            if (IsFormAlreadyOpen(typeof(BillModify)) == null)
            {
                billModify.MdiParent = this;
                billModify.Show();
            }
            else
            {
                billModify.BringToFront();
                billModify.Focus();
            }
            return;
        }
        // The Menu_Name literal "BE-Bill Edit" differs from the handler name, so the permission
        // table must hold this exact text.
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BE-Bill Edit'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            if (text == "Y")
            {
                BillModify billModify2 = new BillModify();
                if (IsFormAlreadyOpen(typeof(BillModify)) == null)
                {
                    billModify2.MdiParent = this;
                    billModify2.Show();
                }
                else
                {
                    billModify2.BringToFront();
                    billModify2.Focus();
                }
            }
            else
            {
                // When Active is not "Y", AdminLogin gets uid, userlevel, the text field and
                // mname.
                AdminLogin adminLogin = new AdminLogin();
                new delPassData4(adminLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
                if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                {
                    adminLogin.MdiParent = this;
                    adminLogin.Show();
                }
                else
                {
                    adminLogin.BringToFront();
                    adminLogin.Focus();
                }
            }
        }
    }

    /// <summary>
    /// Opens Order_Booking as an MDI child, gated by the 'OB-Order Booking' row.
    /// </summary>
    private void toolStripGoodsOrder_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            Order_Booking order_Booking = new Order_Booking();
            if (IsFormAlreadyOpen(typeof(Order_Booking)) == null)
            {
                order_Booking.MdiParent = this;
                order_Booking.Show();
            }
            else
            {
                order_Booking.BringToFront();
                order_Booking.Focus();
            }
            return;
        }
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='OB-Order Booking'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            if (text == "Y")
            {
                // As in the POS billing handler, panel1 is hidden only on the permitted path and
                // before the open check, while admin-level users keep it visible.
                panel1.Visible = false;
                Order_Booking order_Booking2 = new Order_Booking();
                if (IsFormAlreadyOpen(typeof(Order_Booking)) == null)
                {
                    order_Booking2.MdiParent = this;
                    order_Booking2.Show();
                }
                else
                {
                    order_Booking2.BringToFront();
                    order_Booking2.Focus();
                }
            }
            else
            {
                // The denied path forwards the booking menu name to AdminLogin.
                AdminLogin adminLogin = new AdminLogin();
                new delPassData4(adminLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
                if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                {
                    adminLogin.MdiParent = this;
                    adminLogin.Show();
                }
                else
                {
                    adminLogin.BringToFront();
                    adminLogin.Focus();
                }
            }
        }
    }

    /// <summary>
    /// Opens BillOperation for the 'BO-Bill Operation' row.
    /// </summary>
    private void toolStripBillOperate_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            BillOperation billOperation = new BillOperation();
            // The userlevel field is assigned only on this admin-level path; the permitted path
            // below leaves it unassigned here.
            billOperation.userlevel = userlevel;
            if (IsFormAlreadyOpen(typeof(BillOperation)) == null)
            {
                billOperation.MdiParent = this;
                billOperation.Show();
            }
            else
            {
                billOperation.BringToFront();
                billOperation.Focus();
            }
            return;
        }
        // The permission query is the same shape as the other handlers, with 'BO-Bill Operation'
        // as the fixed menu name.
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BO-Bill Operation'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            if (text == "Y")
            {
                BillOperation billOperation2 = new BillOperation();
                if (IsFormAlreadyOpen(typeof(BillOperation)) == null)
                {
                    billOperation2.MdiParent = this;
                    billOperation2.Show();
                }
                else
                {
                    billOperation2.BringToFront();
                    billOperation2.Focus();
                }
            }
            else
            {
                // A refused user gets AdminLogin as an MDI child.
                AdminLogin adminLogin = new AdminLogin();
                new delPassData4(adminLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
                if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                {
                    adminLogin.MdiParent = this;
                    adminLogin.Show();
                }
                else
                {
                    adminLogin.BringToFront();
                    adminLogin.Focus();
                }
            }
        }
    }

    /// <summary>
    /// Opens BillSplit for the 'BSP-Bill Split' row.
    /// </summary>
    private void toolStripSplitBill_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            BillSplit billSplit = new BillSplit();
            // LData receives userlevel only on the admin-level path; the permitted path shows
            // BillSplit without it.
            new delULEVEL(billSplit.LData).Invoke(userlevel);
            if (IsFormAlreadyOpen(typeof(BillSplit)) == null)
            {
                billSplit.MdiParent = this;
                billSplit.Show();
            }
            else
            {
                billSplit.BringToFront();
                billSplit.Focus();
            }
            return;
        }
        // This menu name carries a three-letter prefix, and it still has to match the stored value
        // exactly.
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BSP-Bill Split'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            if (text == "Y")
            {
                BillSplit billSplit2 = new BillSplit();
                if (IsFormAlreadyOpen(typeof(BillSplit)) == null)
                {
                    billSplit2.MdiParent = this;
                    billSplit2.Show();
                }
                else
                {
                    billSplit2.BringToFront();
                    billSplit2.Focus();
                }
            }
            else
            {
                // When Active is not "Y", the split request is passed to AdminLogin with mname.
                AdminLogin adminLogin = new AdminLogin();
                new delPassData4(adminLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
                if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                {
                    adminLogin.MdiParent = this;
                    adminLogin.Show();
                }
                else
                {
                    adminLogin.BringToFront();
                    adminLogin.Focus();
                }
            }
        }
    }

    /// <summary>
    /// Opens Bill_Refund as an MDI child, gated by the 'BR-Bill Refund' row, with no user data
    /// passed to the form.
    /// </summary>
    private void toolStripRefundBill_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            Bill_Refund bill_Refund = new Bill_Refund();
            if (IsFormAlreadyOpen(typeof(Bill_Refund)) == null)
            {
                bill_Refund.MdiParent = this;
                bill_Refund.Show();
            }
            else
            {
                bill_Refund.BringToFront();
                bill_Refund.Focus();
            }
            return;
        }
        // Rows for other menus or other users are filtered out by the WHERE clause, so only this
        // user's refund permission is read.
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BR-Bill Refund'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            if (text == "Y")
            {
                Bill_Refund bill_Refund2 = new Bill_Refund();
                if (IsFormAlreadyOpen(typeof(Bill_Refund)) == null)
                {
                    bill_Refund2.MdiParent = this;
                    bill_Refund2.Show();
                }
                else
                {
                    bill_Refund2.BringToFront();
                    bill_Refund2.Focus();
                }
            }
            else
            {
                // Denied refund requests go to AdminLogin.
                AdminLogin adminLogin = new AdminLogin();
                new delPassData4(adminLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
                if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                {
                    adminLogin.MdiParent = this;
                    adminLogin.Show();
                }
                else
                {
                    adminLogin.BringToFront();
                    adminLogin.Focus();
                }
            }
        }
    }

    /// <summary>
    /// Opens PurchaseEntry as an MDI child, gated by the 'PE-Purchase Entry' row.
    /// </summary>
    private void toolStripGoodsPE_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            PurchaseEntry purchaseEntry = new PurchaseEntry();
            if (IsFormAlreadyOpen(typeof(PurchaseEntry)) == null)
            {
                purchaseEntry.MdiParent = this;
                purchaseEntry.Show();
            }
            else
            {
                purchaseEntry.BringToFront();
                purchaseEntry.Focus();
            }
            return;
        }
        // The query pattern matches the other handlers; only the menu literal changes.
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PE-Purchase Entry'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            if (text == "Y")
            {
                PurchaseEntry purchaseEntry2 = new PurchaseEntry();
                if (IsFormAlreadyOpen(typeof(PurchaseEntry)) == null)
                {
                    purchaseEntry2.MdiParent = this;
                    purchaseEntry2.Show();
                }
                else
                {
                    purchaseEntry2.BringToFront();
                    purchaseEntry2.Focus();
                }
            }
            else
            {
                // When Active is not "Y", AdminLogin receives the purchase-entry menu name.
                AdminLogin adminLogin = new AdminLogin();
                new delPassData4(adminLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
                if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                {
                    adminLogin.MdiParent = this;
                    adminLogin.Show();
                }
                else
                {
                    adminLogin.BringToFront();
                    adminLogin.Focus();
                }
            }
        }
    }

    /// <summary>
    /// Opens PurchaseOrder as an owned window for the 'PO-Purchase Order' row. There is no
    /// IsFormAlreadyOpen check on either path, so each click creates and shows another instance. A
    /// denied user goes to ADMINSUPERLOGIN.
    /// </summary>
    private void toolStripGoodsPO_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            PurchaseOrder purchaseOrder = new PurchaseOrder();
            // Owner is set before Show so the order form stays in front of this form.
            purchaseOrder.Owner = this;
            purchaseOrder.Show();
            return;
        }
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PO-Purchase Order'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            if (text == "Y")
            {
                PurchaseOrder purchaseOrder2 = new PurchaseOrder();
                purchaseOrder2.Owner = this;
                purchaseOrder2.Show();
                return;
            }
            // The denied path matches the tile handlers: ULCode receives the four values, then
            // closeAllActiveForm and KEYNONE run before the super login is shown.
            ADMINSUPERLOGIN adminSuperLogin = new ADMINSUPERLOGIN();
            new delPassData4(adminSuperLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
            closeAllActiveForm();
            KEYNONE();
            if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
            {
                adminSuperLogin.Owner = this;
                adminSuperLogin.Show();
            }
            else
            {
                adminSuperLogin.BringToFront();
                adminSuperLogin.Focus();
            }
        }
    }

    /// <summary>
    /// Uses the same 'WS-Wastage' row as pbWastage_Click but never calls LevelDATA. It uses if/else
    /// where the tile version uses an early return.
    /// </summary>
    private void toolStripGoodsWastage_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            Wastage wastage = new Wastage();
            if (IsFormAlreadyOpen(typeof(Wastage)) == null)
            {
                wastage.Owner = this;
                wastage.Show();
            }
            else
            {
                wastage.BringToFront();
                wastage.Focus();
            }
            return;
        }
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='WS-Wastage'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            // With Active "Y", Wastage opens with no level passed; any other value reaches
            // ADMINSUPERLOGIN.
            if (text == "Y")
            {
                Wastage wastage2 = new Wastage();
                if (IsFormAlreadyOpen(typeof(Wastage)) == null)
                {
                    wastage2.Owner = this;
                    wastage2.Show();
                }
                else
                {
                    wastage2.BringToFront();
                    wastage2.Focus();
                }
            }
            else
            {
                // The super-login call sequence is identical to the tile handler's, so both entry
                // points refuse access in the same way.
                ADMINSUPERLOGIN adminSuperLogin = new ADMINSUPERLOGIN();
                new delPassData4(adminSuperLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
                closeAllActiveForm();
                KEYNONE();
                if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                {
                    adminSuperLogin.Owner = this;
                    adminSuperLogin.Show();
                }
                else
                {
                    adminSuperLogin.BringToFront();
                    adminSuperLogin.Focus();
                }
            }
        }
    }

    /// <summary>
    /// Opens Mail as an owned window without a permission check.
    /// </summary>
    private void toolStripSMSEmail_Click(object sender, EventArgs e)
    {
        Mail mail = new Mail();
        if (IsFormAlreadyOpen(typeof(Mail)) == null)
        {
            mail.Owner = this;
            mail.Show();
        }
        else
        {
            mail.BringToFront();
            mail.Focus();
        }
    }

    /// <summary>
    /// PWDData receives pwd, cmbCCode and userlevel before Show. This handler performs no
    /// permission check itself.
    /// </summary>
    private void createUserToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        PasswordSecurity passwordSecurity = new PasswordSecurity();
        new delPassData1(passwordSecurity.PWDData).Invoke(pwd, cmbCCode, userlevel);
        if (IsFormAlreadyOpen(typeof(PasswordSecurity)) == null)
        {
            passwordSecurity.Owner = this;
            passwordSecurity.Show();
        }
        else
        {
            passwordSecurity.BringToFront();
            passwordSecurity.Focus();
        }
    }

    /// <summary>
    /// CCData receives cmbCCode, userlevel and uid in that order before ChangePassword is shown.
    /// </summary>
    private void changePasswordToolStripMenuItem11_Click(object sender, EventArgs e)
    {
        ChangePassword changePassword = new ChangePassword();
        new delPassData(changePassword.CCData).Invoke(cmbCCode, userlevel, uid);
        if (IsFormAlreadyOpen(typeof(ChangePassword)) == null)
        {
            changePassword.Owner = this;
            changePassword.Show();
        }
        else
        {
            changePassword.BringToFront();
            changePassword.Focus();
        }
    }

    /// <summary>
    /// Opens UserPermission, which is not gated by the permission table in this handler.
    /// </summary>
    private void userPermissiontoolStripMenuItem11_Click(object sender, EventArgs e)
    {
        UserPermission userPermission = new UserPermission();
        if (IsFormAlreadyOpen(typeof(UserPermission)) == null)
        {
            userPermission.Owner = this;
            userPermission.Show();
        }
        else
        {
            userPermission.BringToFront();
            userPermission.Focus();
        }
    }

    /// <summary>
    /// Opens CompanyInfo as an owned window without a check.
    /// </summary>
    private void companyInfoToolStripMenuItem11_Click(object sender, EventArgs e)
    {
        CompanyInfo companyInfo = new CompanyInfo();
        if (IsFormAlreadyOpen(typeof(CompanyInfo)) == null)
        {
            companyInfo.Owner = this;
            companyInfo.Show();
        }
        else
        {
            companyInfo.BringToFront();
            companyInfo.Focus();
        }
    }

    /// <summary>
    /// CustomerProfile opens as an MDI child, while CustomerInformation below opens as an owned
    /// window.
    /// </summary>
    private void createCustomerToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        CustomerProfile customerProfile = new CustomerProfile();
        if (IsFormAlreadyOpen(typeof(CustomerProfile)) == null)
        {
            customerProfile.MdiParent = this;
            customerProfile.Show();
        }
        else
        {
            customerProfile.BringToFront();
            customerProfile.Focus();
        }
    }

    /// <summary>
    /// Opens CustomerInformation without a permission check.
    /// </summary>
    private void customerInformationToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        CustomerInformation customerInformation = new CustomerInformation();
        if (IsFormAlreadyOpen(typeof(CustomerInformation)) == null)
        {
            customerInformation.Owner = this;
            customerInformation.Show();
        }
        else
        {
            customerInformation.BringToFront();
            customerInformation.Focus();
        }
    }

    /// <summary>
    /// Opens POSBilling with a display name and a level. The admin-level path sends sname "Admin"
    /// and the session userlevel to SNMDATA and SNMLEVEL. The permitted path sends the user's
    /// UserName and Status from AUTO_DefineUserPassword instead.
    /// </summary>
    private void saleOfGoodsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (userlevel == "T" || userlevel == "Admin")
        {
            sname = "Admin";
            POSBilling posBilling = new POSBilling();
            // SNMDATA and SNMLEVEL are both called before Show, so POSBilling has both values
            // before its Load event.
            new delSName(posBilling.SNMDATA).Invoke(sname);
            new delULEVEL(posBilling.SNMLEVEL).Invoke(userlevel);
            if (IsFormAlreadyOpen(typeof(POSBilling)) == null)
            {
                posBilling.MdiParent = this;
                posBilling.Show();
            }
            else
            {
                posBilling.BringToFront();
                posBilling.Focus();
            }
            return;
        }
        // This handler gates on the same 'PB-POS Billing' row as toolStripSaleGoods_Click.
        string selectCommandText = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PB-POS Billing'";
        da = new SqlDataAdapter(selectCommandText, con);
        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
        ds = new DataSet();
        con.Open();
        da.Fill(ds, "APOS_UserPermission");
        con.Close();
        if (ds.Tables["APOS_UserPermission"].Rows.Count != 0)
        {
            DataRow dataRow = ds.Tables["APOS_UserPermission"].Rows[0];
            string text = dataRow["Active"].ToString();
            mname = dataRow["Menu_Name"].ToString();
            if (text == "Y")
            {
                // text2 starts empty and is sent to SNMLEVEL unchanged when no Status is read.
                string text2 = "";
                // The user lookup now reads Status alongside UserName; da and ds are overwritten
                // once more.
                string selectCommandText2 = "select UserName,Status from AUTO_DefineUserPassword where UserId=@uid";
                da = new SqlDataAdapter(selectCommandText2, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "AUTO_DefineUserPassword");
                con.Close();
                DataRow dataRow2 = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
                // sname takes the stored UserName and replaces any earlier value of the shared
                // field.
                sname = dataRow2["UserName"].ToString();
                if (ds.Tables["AUTO_DefineUserPassword"].Rows.Count > 0)
                {
                    // ds was just recreated with only this table, so Tables[0] is the
                    // AUTO_DefineUserPassword table read above.
                    text2 = ds.Tables[0].Rows[0]["Status"].ToString();
                }
                POSBilling posBilling2 = new POSBilling();
                new delSName(posBilling2.SNMDATA).Invoke(sname);
                // On this path, the stored Status rather than the session userlevel becomes the
                // level handed to POSBilling.
                new delULEVEL(posBilling2.SNMLEVEL).Invoke(text2);
                if (IsFormAlreadyOpen(typeof(POSBilling)) == null)
                {
                    posBilling2.MdiParent = this;
                    posBilling2.Show();
                }
                else
                {
                    posBilling2.BringToFront();
                    posBilling2.Focus();
                }
            }
            else
            {
                // A denied user gets AdminLogin with uid, userlevel, the text field and the menu
                // name read from the permission row.
                AdminLogin adminLogin = new AdminLogin();
                new delPassData4(adminLogin.ULCode).Invoke(uid, userlevel, this.text, mname);
                if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                {
                    adminLogin.MdiParent = this;
                    adminLogin.Show();
                }
                else
                {
                    adminLogin.BringToFront();
                    adminLogin.Focus();
                }
            }
        }
    }
}
