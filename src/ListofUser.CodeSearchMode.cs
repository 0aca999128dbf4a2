/*
 * Fills the lookup grid dgvHELP with code and description rows when the code search mode is chosen
 * on this help form. The form's caption, Text, decides which table is queried, whether rows are
 * filtered by the current POS, session or firm, and how the two visible columns are labelled. Each
 * branch runs its query through the shared con connection into a fresh DataTable. It then remaps
 * the grid's existing columns onto that table's fields, binds the table and clears the selection.
 * The cmd, da and dt fields are overwritten by whichever branch runs, so afterwards they hold the
 * last query's objects.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Runs when rbtnCode changes state. It picks at most one lookup by comparing the caption
        /// against fixed strings. The captions tested in the separate if blocks are all different,
        /// so one call never runs two queries. A caption that matches none of them leaves the grid
        /// exactly as it was.
        /// </summary>
        private void rbtnCode_CheckedChanged(object sender, EventArgs e)
        {
            // Any failure inside is caught below and ends the handler with no message.
            try
            {
                // Unchecking the button also raises CheckedChanged; that case is ignored so the
                // grid only reloads when code mode is switched on.
                if (rbtnCode.Checked)
                {
                    // Moves focus to the search box so the user can type a code straight away.
                    ActiveControl = textBox1;
                    // Captions are compared exactly and case-sensitively, so a caption that
                    // differs only in letter case falls through to no branch.
                    if (Text == "Order Booking" ||
                        Text == "Customer Code for Bill Modify" ||
                        Text == "Customer Code for Bill Operation" ||
                        Text == "Customer Code for Bill Cancellation" ||
                        Text == "Customer Code help for Undo Bill" ||
                        Text == "From Customer Help" || Text == "To Customer Help" ||
                        Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" ||
                        Text == "Cust Code Help For ToGC" || Text == "Cust Code Help For FCUSTAMT" ||
                        Text == "Cust Code Help For TCUSTAMT" || Text == "SR CUST")
                    {
                        // Lists every customer with no filter, sorted by code.
                        string qrycust = "select Cust_Code,Cust_Name from APOS_Customer " +
                          "Order By Cust_Code";
                        // The command is kept in the shared cmd field rather than a local.
                        cmd = new SqlCommand(qrycust, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        // Fill opens con if it is closed and closes it again afterwards, so this
                        // handler needs no explicit Open or Close. Because the grid is only
                        // touched after Fill returns, a failed query leaves the previous rows on
                        // screen.
                        da.Fill(dt);
                        // The first two grid columns are reused by position and re-pointed at this
                        // query's field names before binding, so the grid must already have at
                        // least two columns.
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        // Binding after the DataPropertyName changes makes the existing columns
                        // pick up Cust_Code and Cust_Name from the new table.
                        dgvHELP.DataSource = dt;
                        // Drops the row selection the grid applies on binding, so nothing looks
                        // chosen until the user picks a row.
                        dgvHELP.ClearSelection();
                    }
                    // These three callers can also show a customer identifier column, controlled
                    // by the searchcustid flag.
                    if (Text == "POS Billing" || Text == "Customer Profile" ||
                        Text == "Customer Code Help for AR Settlement")
                    {
                        // The flag is a string compared with "True" exactly; any other value,
                        // including "true", takes the two-column path.
                        if (searchcustid == "True")
                        {
                            string qrycust = "select Cust_Code,Cust_Name,Cust_Identifier from APOS_Customer " +
                                                         "Order By Cust_Code";
                            // This adapter is built straight from the query text and con, so the
                            // cmd field keeps whatever command an earlier call stored.
                            da = new SqlDataAdapter(qrycust, con);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Code";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].HeaderText = "Description";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            // The third column is found by its name, Cust_ID, rather than by
                            // position, and is bound to Cust_Identifier.
                            dgvHELP.Columns["Cust_ID"].HeaderText = "Cust. ID.";
                            dgvHELP.Columns["Cust_ID"].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // Same two-column customer list as the first branch, used when the
                            // identifier column is not wanted.
                            string qrycust = "select Cust_Code,Cust_Name from APOS_Customer " +
                                            "Order By Cust_Code";
                            da = new SqlDataAdapter(qrycust, con);
                            dt = new DataTable();
                            da.Fill(dt);
                            dgvHELP.Columns[0].HeaderText = "Code";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                            dgvHELP.Columns[1].HeaderText = "Description";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                    }
                    // Matches only this upper-case caption.
                    if (Text == "PARTY LEDGER HELP")
                    {
                        // Reads customers from the settlement table, so only customers that have
                        // settlement rows appear. DISTINCT collapses repeats, for example three
                        // settlement rows for one customer give one grid row.
                        string qrycust = "select distinct Cust_Code,Cust_Name " +
                            "from APOS_AR_CustSettlement order By Cust_Code";
                        da = new SqlDataAdapter(qrycust, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Name";
                        dgvHELP.DataSource = dt;
                    }
                    // Every item-code picker caption shares one query, scoped to the current firm.
                    if (Text == "Item Code Help" ||
                        Text == "Help on From Item Supplier Wise Code" ||
                        Text == "Help on To Item Supplier Wise Code" ||
                        Text == "Item Code Help Combo" ||
                        Text == "Help for Change Item Code" || Text == "Help for Physical Stock" ||
                        Text == "Help for MRN" || Text == "Help for Gate Entry" ||
                        Text == "Help for Wastage" ||
                        Text == "Help for Return" ||
                        Text == "Help for From Item Code" || Text == "Help for To Item Code" ||
                        Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" ||
                        Text == "Help RI From Item Code" || Text == "Help RI To Item Code" ||
                        Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" ||
                        Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" ||
                        Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Entry" ||
                        Text == "Item Help for Purchase Non Entry" ||
                        Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" ||
                        Text == "From Code Help for Quantity on Hand" ||
                        Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Status"
                        || Text == "To Code Help for Stock Status" ||
                        Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" ||
                        Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity")
                    {
                        // The order by splits each code at its first digit into a letter prefix
                        // and a numeric tail. It sorts on the prefix first, then on the tail as a
                        // number. For example, IT2, IT10 and IT100 come out in that order rather
                        // than IT10, IT100, IT2. A code with no digit, or with other characters
                        // after its first digit, gets no number; such codes come first within
                        // their prefix and are then ordered by the full code.
                        string qryitemdesc = "select Item_Code,Description from APOS_Item_Master " +
                        "where Firm=@Firm order by LEFT(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0')-1), " +
                        "CASE WHEN SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code)) NOT LIKE '%[^0-9]%' " +
                        "THEN CONVERT(INT,SUBSTRING(Item_Code,PATINDEX('%[0-9]%',Item_Code+'0'),LEN(Item_Code))) END, Item_Code";
                        // The firm value is sent as a parameter rather than joined into the SQL
                        // text.
                        cmd = new SqlCommand(qryitemdesc, con);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Item pickers for billing screens show only the current POS's active items.
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "SR Code")
                    {
                        // Clears any typed search text before the list is reloaded; only this
                        // branch does so.
                        textBox1.Text = "";
                        // DISTINCT removes rows where the same code and description pair occurs
                        // more than once for this POS.
                        string qryitemdesc = "select distinct Item_Code,Description from APOS_Item_Master " +
                            "where POS_Code=@pos and Active='Y' order by Item_Code";
                        cmd = new SqlCommand(qryitemdesc, con);
                        // A null pos is sent as DBNull. Under SQL Server's default ANSI_NULLS
                        // setting, POS_Code = NULL matches no row, so the grid comes back empty
                        // rather than listing every POS.
                        cmd.Parameters.AddWithValue("@pos", (object)pos ?? DBNull.Value);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Category captions read the category master, whose code column is also named
                    // Item_Code.
                    if (Text == "Category" ||
                        Text == "Help on Category Code" ||
                        Text == "Help for Category Code")
                    {
                        // The description field here is Item_Description, which is why column 1 is
                        // bound to a different name than in the item branches.
                        string qrycategory = "select distinct Item_Code,Item_Description " +
                            "from APOS_Item_Category_Master order by Item_Code";
                        cmd = new SqlCommand(qrycategory, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Unfiltered list of settlement modes, sorted by code.
                    if (Text == "Help on Settlement Mode")
                    {
                        string qrysettlemode = "select Settlement_Code,Description from APOS_Settlement_Master order by Settlement_Code";
                        cmd = new SqlCommand(qrysettlemode, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Settlement_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Unfiltered list of units of measure from AUTO_UOM.
                    if (Text == "Help on UOM Code")
                    {
                        string qryuomget = "select UOM_Code,Description from AUTO_UOM order by UOM_Code";
                        cmd = new SqlCommand(qryuomget, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "UOM_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Description";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Seven supplier captions share this unfiltered supplier list. The list is
                    // sorted by the code column as stored, not by the numeric-aware order used for
                    // items.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier"
                        || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry"
                        || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code")
                    {
                        string qrysuppliergetdg = "select Supplier_Code,Supplier_Name from APOS_Supplier_Master order by Supplier_Code";
                        cmd = new SqlCommand(qrysuppliergetdg, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Code";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Reference numbers are listed with their day book type shown under the
                    // Description header.
                    if (Text == "Help for Reference No")
                    {
                        string qrydbm = "select Reference_No, DayBook_Type from APOS_DayBook_Management order by Reference_No";
                        cmd = new SqlCommand(qrydbm, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "DayBook_Type";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Employee pickers, including the receiver picker for internal transfers,
                    // share this unfiltered list.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order"
                        || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry"
                        || Text == "Received Help for Transfer Internal")
                    {
                        string qryemployeegetdg = "select Employee_Id, Employee_Name from AUTO_Employee order by Employee_Id";
                        cmd = new SqlCommand(qryemployeegetdg, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Code";
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Id";
                        dgvHELP.Columns[1].HeaderText = "Description";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Name";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Lists transfer-issue references recorded at the current location. DISTINCT
                    // on Reference_No and Date turns several rows of one reference on one date
                    // into a single grid row.
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        string qrystockissueref = "select distinct Reference_No, Date from APOS_Transfer_Issue where Location=@pos" +
                            " order by Reference_No";
                        cmd = new SqlCommand(qrystockissueref, con);
                        cmd.Parameters.AddWithValue("@pos", (object)pos ?? DBNull.Value);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        // The headers are renamed because column 1 now holds a date instead of a
                        // description.
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Same shape as the issue branch, read from the transfer receipt table.
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        string qrystockreceiptref = "select distinct Reference_No, Date from APOS_Transfer_Receipt where Location=@pos order by Reference_No";

                        cmd = new SqlCommand(qrystockreceiptref, con);
                        cmd.Parameters.AddWithValue("@pos", (object)pos ?? DBNull.Value);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Internal transfers are filtered on From_Location, so only transfers sent
                    // from the current location are offered.
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        string qrystockintref = "select distinct Reference_No, Date from APOS_Transfer_Internal where From_Location=@pos order by Reference_No";
                        cmd = new SqlCommand(qrystockintref, con);
                        cmd.Parameters.AddWithValue("@pos", (object)pos ?? DBNull.Value);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Both purchase entry captions filter on location, session and firm together.
                    // A null pos or session becomes DBNull and so matches no rows.
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                    {
                        string qrystockintref = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseEntry where Location=@pos and Session=@session"
                            + " and Firm=@Firm order by Reference_No";
                        cmd = new SqlCommand(qrystockintref, con);
                        cmd.Parameters.AddWithValue("@pos", (object)pos ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@session", (object)session ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        // Column 1 shows the purchase entry number alongside each reference.
                        dgvHELP.Columns[1].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Unlike the purchase entry branch, this one filters on location only.
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        string qrystockintref = "select distinct Reference_No, Pur_EntryNo from APOS_PurchaseNonEntry where Location=@pos order by Reference_No";
                        cmd = new SqlCommand(qrystockintref, con);
                        cmd.Parameters.AddWithValue("@pos", (object)pos ?? DBNull.Value);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Wastage references are matched on POS_Code instead of Location.
                    if (Text == "Reference No Help for Wastage")
                    {
                        string qrystockintref = "select distinct Reference_No,Date from APOS_Wastage where POS_Code=@pos order by Reference_No";
                        cmd = new SqlCommand(qrystockintref, con);
                        cmd.Parameters.AddWithValue("@pos", (object)pos ?? DBNull.Value);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Purchase orders at the current location, with the order number as the second
                    // column.
                    if (Text == "Reference No Help for Purchase Order")
                    {
                        string qrypurorderintref = "select distinct Reference_No,Pur_OrderNo from APOS_PurchaseOrder where Location=@pos order by Reference_No";
                        cmd = new SqlCommand(qrypurorderintref, con);
                        cmd.Parameters.AddWithValue("@pos", (object)pos ?? DBNull.Value);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Purchase OrderNo.";
                        dgvHELP.Columns[1].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                    // Return references for the current POS, each paired with its date.
                    if (Text == "Reference No Help for Return")
                    {
                        string qryreturnref = "select distinct Reference_No,Date from APOS_Return where POS_Code=@pos order by Reference_No";
                        cmd = new SqlCommand(qryreturnref, con);
                        cmd.Parameters.AddWithValue("@pos", (object)pos ?? DBNull.Value);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);
                        dgvHELP.Columns[0].HeaderText = "Reference No.";
                        dgvHELP.Columns[0].DataPropertyName = "Reference_No";
                        dgvHELP.Columns[1].HeaderText = "Date";
                        dgvHELP.Columns[1].DataPropertyName = "Date";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
            }
            catch (SqlException se1)
            {
                // Database errors are swallowed. The ToString result is discarded, so the user
                // sees no message and the grid keeps its earlier contents.
                se1.ToString();
            }
            catch (Exception ee)
            {
                // Other errors, such as a missing grid column, are swallowed in the same way.
                ee.ToString();
            }
        }
    }
}
