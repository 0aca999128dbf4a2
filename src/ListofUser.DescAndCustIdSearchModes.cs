/*
 * Fills the shared lookup grid dgvHELP for the two search-mode radio buttons of ListofUser:
 * listing by description (rbtnDesc) or by customer ID (rbtnCustId). Each handler reads the window
 * caption (Text) to pick one SQL query, runs it on the shared connection con, stores the command,
 * adapter and table in the fields cmd, da and dt, then maps grid columns to result columns by
 * setting their header and DataPropertyName. The fields firm, pos, session and searchcustid feed
 * the queries, and textBox1 gets focus and is usually cleared. rbtnCustId_CheckedChanged names
 * grid column 0 "Cust_ID", and the description handler's identifier branch looks that name up.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Lists rows by description when rbtnDesc becomes checked. The caption in Text selects
        /// which table to query, and each matching block replaces dt and rebinds dgvHELP columns 0
        /// and 1 (description-like value first, code second). Captions that match no block leave
        /// the grid as it was.
        /// </summary>
        private void rbtnDesc_CheckedChanged(object sender, EventArgs e)
        {

            // Any failure, such as a SQL error or a missing grid column, is caught below, and
            // ToString's result is discarded, so nothing is shown. Fill runs before any column
            // change in each block, so a failed query leaves the previous binding and headers in
            // place.
            try
            {
                // CheckedChanged fires both when the button gains and when it loses its check, so
                // this guard limits the work to the checked case.
                if (rbtnDesc.Checked)
                {

                    // Moves focus to the search box so the user can type a filter at once.
                    this.ActiveControl = textBox1;

                    // Every caption test below is a separate if, not else-if, so a caption found
                    // in more than one list runs each matching block in order, and the last one to
                    // bind dgvHELP decides what is shown.
                    if (Text == "Order Booking" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" ||
                      Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" ||
                      Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" ||
                      Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT" || Text == "SR CUST")
                    {

                        // Clears any earlier filter text before the full list is loaded.
                        textBox1.Text = "";

                        // Takes every customer with no filter, sorted by name, so the grid starts
                        // in name order.
                        string cmdstr = "select Cust_Name,Cust_Code from APOS_Customer order by Cust_Name ";
                        cmd = new SqlCommand(cmdstr, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        // SqlDataAdapter.Fill opens con if it is closed and closes it again
                        // afterwards; if con is already open it stays open.
                        da.Fill(dt);

                        // Columns are reached by index, so the grid must have at least two
                        // columns; DataPropertyName must match the column names returned by the
                        // SELECT exactly.
                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        // Setting DataSource after the mappings makes the grid bind each column to
                        // the result column already named for it.
                        dgvHELP.DataSource = dt;
                        // Leaves no row selected, so the user must pick a row before a value is
                        // taken.
                        dgvHELP.ClearSelection();
                    }
                    // Unlike most blocks, this one leaves textBox1 as it is; which query runs
                    // depends on the searchcustid setting.
                    if (Text == "POS Billing" || Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement")
                    {
                        // An exact, case-sensitive string test: only "True" adds the identifier
                        // column, while "true", null or any other value takes the two-column
                        // branch.
                        if (searchcustid == "True")
                        {

                            string cmdstr = "select Cust_Name,Cust_Code,Cust_Identifier from APOS_Customer order By Cust_Name";
                            // This adapter is built from the query text, so cmd is left holding
                            // whatever command an earlier call created.
                            da = new SqlDataAdapter(cmdstr, con);
                            dt = new DataTable();
                            da.Fill(dt);

                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            // Found by the column's Name, not its position, so a column with that
                            // name must exist at this point; rbtnCustId_CheckedChanged gives the
                            // name "Cust_ID" to column 0.
                            dgvHELP.Columns["Cust_ID"].HeaderText = "Cust. ID.";
                            dgvHELP.Columns["Cust_ID"].DataPropertyName = "Cust_Identifier";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }
                        else
                        {
                            // Same customer list without Cust_Identifier, for when the identifier
                            // search is not enabled.
                            string cmdstr = "select Cust_Name,Cust_Code from APOS_Customer order By Cust_Name";
                            da = new SqlDataAdapter(cmdstr, con);
                            dt = new DataTable();
                            da.Fill(dt);

                            dgvHELP.Columns[0].HeaderText = "Description";
                            dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                            dgvHELP.Columns[1].HeaderText = "Code";
                            dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                            dgvHELP.DataSource = dt;
                            dgvHELP.ClearSelection();
                        }

                    }

                    // Lists only customers that have rows in the settlement table; distinct folds
                    // repeated name and code pairs into one row. This block does not call
                    // ClearSelection.
                    if (Text == "PARTY LEDGER HELP")
                    {

                        textBox1.Text = "";

                        string cmdstr = "select distinct Cust_Name,Cust_Code from APOS_AR_CustSettlement order By Cust_Name";
                        da = new SqlDataAdapter(cmdstr, con);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        dgvHELP.DataSource = dt;
                    }

                    // Item lookups filtered by firm. "Employee Help for Purchase Entry" and
                    // "Employee Help for Purchase Non Entry" also appear in the employee test
                    // further down, so for those captions this block runs first and the employee
                    // block then replaces dt and the binding.
                    if (Text == "Item Code Help" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" ||
                      Text == "Item Code Help Combo" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" ||
                      Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" ||
                      Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" ||
                      Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" ||
                      Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" ||
                      Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" ||
                      Text == "Item Help for Purchase Entry" || Text == "Item Help for Purchase Non Entry" || Text == "Employee Help for Purchase Entry" ||
                      Text == "Employee Help for Purchase Non Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" ||
                      Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" ||
                      Text == "From Code Help for Stock Status" || Text == "To Code Help for Stock Status" || Text == "From Code Help for Stock Register" || 
                      Text == "To Code Help for Stock Register" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity")
                    {

                        textBox1.Text = "";

                        // Distinct drops duplicate description and code pairs that may repeat
                        // within the firm's items.
                        string cmdstr = "select distinct Description,Item_Code from APOS_Item_Master where Firm=@Firm order by Description";
                        cmd = new SqlCommand(cmdstr, con);
                        // firm is passed as it stands, with no ?? fallback, unlike pos and
                        // session.
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Items are limited to the current POS and to rows with Active='Y', so
                    // inactive items never show here.
                    if (Text == "Code" || Text == "Item Code" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "SR Code")
                    {

                        textBox1.Text = "";

                        string cmdstr = "select distinct Description,Item_Code from APOS_Item_Master where POS_Code=@Pos and Active='Y' order by Description";
                        cmd = new SqlCommand(cmdstr, con);
                        // A null pos becomes an empty string, so the query then matches only items
                        // whose POS_Code is empty.
                        cmd.Parameters.AddWithValue("@Pos", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Category codes come from the category master; its Item_Description column
                    // feeds the Description header.
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help for Category Code")
                    {

                        textBox1.Text = "";

                        // Distinct on the description and code pair; sorted by description.
                        string cmdstr = "select distinct Item_Description,Item_Code from APOS_Item_Category_Master order by Item_Description";
                        cmd = new SqlCommand(cmdstr, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Item_Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Item_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Settlement modes, with no filter.
                    if (Text == "Help on Settlement Mode")
                    {

                        textBox1.Text = "";

                        // Settlement_Code is mapped to the Code column.
                        string cmdstr = "select Description,Settlement_Code from APOS_Settlement_Master order by Description ";
                        cmd = new SqlCommand(cmdstr, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Settlement_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Units of measure from AUTO_UOM, sorted by description.
                    if (Text == "Help on UOM Code")
                    {

                        textBox1.Text = "";

                        string cmdstr = "select Description,UOM_Code from AUTO_UOM order by Description";
                        cmd = new SqlCommand(cmdstr, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Description";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "UOM_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Suppliers for every supplier caption, sorted by name; Supplier_Name fills
                    // the Description column.
                    if (Text == "Help on Supplier Code" || Text == "Supplier Code Help for AR Settlement" || Text == "Help for Supplier" ||
                      Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Entry" || Text == "Help on From Supplier Code" ||
                      Text == "Help on To Supplier Code")
                    {

                        textBox1.Text = "";

                        string cmdstr = "select Supplier_Name,Supplier_Code from APOS_Supplier_Master order by Supplier_Name ";
                        cmd = new SqlCommand(cmdstr, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Supplier_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Supplier_Code";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Day-book references; DayBook_Type fills the Description column and
                    // Reference_No the Code column.
                    if (Text == "Help for Reference No")
                    {

                        textBox1.Text = "";

                        string cmdstr = "select DayBook_Type,Reference_No from APOS_DayBook_Management order by DayBook_Type";
                        cmd = new SqlCommand(cmdstr, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "DayBook_Type";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Employees by name. Because this block comes after the item block, it decides
                    // the final grid for the two purchase-entry employee captions listed in both.
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Entry" || Text == "Employee Help for Purchase Non Entry" || Text == "Received Help for Transfer Internal")
                    {
                        textBox1.Text = "";

                        string cmdstr = "select Employee_Name,Employee_Id from AUTO_Employee order by Employee_Name";
                        cmd = new SqlCommand(cmdstr, con);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Description";
                        dgvHELP.Columns[0].DataPropertyName = "Employee_Name";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Employee_Id";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Headers change to Date and Reference No. here, so column 0 now shows a date
                    // instead of a description.
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        textBox1.Text = "";

                        // Limited to transfer issues at the current location; distinct keeps one
                        // row for each date and reference pair, ordered by date.
                        string cmdstr = "select distinct Date,Reference_No from APOS_Transfer_Issue where Location=@Pos order by Date";
                        cmd = new SqlCommand(cmdstr, con);
                        cmd.Parameters.AddWithValue("@Pos", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Same shape as the transfer-issue block, read from the receipt table.
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        textBox1.Text = "";

                        string cmdstr = "select distinct Date,Reference_No from APOS_Transfer_Receipt where Location=@Pos order by Date";
                        cmd = new SqlCommand(cmdstr, con);
                        cmd.Parameters.AddWithValue("@Pos", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Internal transfers match on From_Location, the sending location, rather than
                    // Location.
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        textBox1.Text = "";

                        string cmdstr = "select distinct Date,Reference_No from APOS_Transfer_Internal where From_Location=@Pos order by Date";
                        cmd = new SqlCommand(cmdstr, con);
                        cmd.Parameters.AddWithValue("@Pos", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Two captions share this block; the purchase-entry list is narrowed by
                    // location, session and firm together.
                    if (Text == "Reference No Help for Purchase Entry" || Text=="Reference No Help for Purchase Entry Report")
                    {
                        textBox1.Text = "";

                        // All three filters must match; a null pos or session becomes an empty
                        // string and so matches only rows where that column is empty.
                        string cmdstr = "select distinct Pur_EntryNo,Reference_No from APOS_PurchaseEntry where Location=@Pos and Session=@Session and Firm=@Firm order by Pur_EntryNo";
                        cmd = new SqlCommand(cmdstr, con);
                        cmd.Parameters.AddWithValue("@Pos", pos ?? "");
                        cmd.Parameters.AddWithValue("@Session", session ?? "");
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Non-entry purchases are filtered by location only, without session or firm.
                    if (Text == "Reference No Help for Purchase Non Entry")
                    {
                        textBox1.Text = "";

                        string cmdstr = "select distinct Pur_EntryNo,Reference_No from APOS_PurchaseNonEntry where Location=@Pos order by Pur_EntryNo";
                        cmd = new SqlCommand(cmdstr, con);
                        cmd.Parameters.AddWithValue("@Pos", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Purchase EntryNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_EntryNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Wastage references for the current POS_Code, one row for each date and
                    // reference pair.
                    if (Text == "Reference No Help for Wastage")
                    {
                        textBox1.Text = "";

                        string cmdstr = "select distinct Date,Reference_No from APOS_Wastage where POS_Code=@Pos order by Date";
                        cmd = new SqlCommand(cmdstr, con);
                        cmd.Parameters.AddWithValue("@Pos", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Purchase orders for the current location, listed by order number.
                    if (Text == "Reference No Help for Purchase Order")
                    {

                        textBox1.Text = "";

                        string cmdstr = "select distinct Pur_OrderNo,Reference_No from APOS_PurchaseOrder where Location=@Pos order by Pur_OrderNo";
                        cmd = new SqlCommand(cmdstr, con);
                        cmd.Parameters.AddWithValue("@Pos", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Purchase OrderNo.";
                        dgvHELP.Columns[0].DataPropertyName = "Pur_OrderNo";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                    // Return references for the current POS_Code, ordered by date.
                    if (Text == "Reference No Help for Return")
                    {
                        textBox1.Text = "";

                        string cmdstr = "select distinct Date,Reference_No from APOS_Return where POS_Code=@Pos order by Date";
                        cmd = new SqlCommand(cmdstr, con);
                        cmd.Parameters.AddWithValue("@Pos", pos ?? "");
                        da = new SqlDataAdapter(cmd);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvHELP.Columns[0].HeaderText = "Date";
                        dgvHELP.Columns[0].DataPropertyName = "Date";
                        dgvHELP.Columns[1].HeaderText = "Reference No.";
                        dgvHELP.Columns[1].DataPropertyName = "Reference_No";
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }

                }
            }
            catch (SqlException de)
            { de.ToString(); }
            catch (Exception di)
            { di.ToString(); }

        }

        /// <summary>
        /// Lists customers by identifier when rbtnCustId becomes checked, only for the three
        /// customer captions below. It binds three columns, so the grid needs at least three, and
        /// it renames columns 0 and 1 so that later lookups by name find them.
        /// </summary>
        private void rbtnCustId_CheckedChanged(object sender, EventArgs e)
        {

            // Errors are caught and dropped just as in the description handler, leaving the grid
            // as it was.
            try
            {

                // Placed before the Checked test, so focus moves to textBox1 both when the button
                // is checked and when it is unchecked.
                this.ActiveControl = textBox1;

                // Only the checked case reloads the grid.
                if (rbtnCustId.Checked == true)
                {

                    // Other captions do nothing here, so the grid keeps its current rows.
                    if (Text == "POS Billing" || Text == "Customer Profile" || Text == "Customer Code Help for AR Settlement")
                    {

                        // Identifier comes first and sets the sort order; the name moves to the
                        // third column.
                        string cmdstr = "select Cust_Identifier,Cust_Code,Cust_Name from APOS_Customer order By Cust_Identifier";
                        da = new SqlDataAdapter(cmdstr, con);
                        dt = new DataTable();
                        da.Fill(dt);

                        // The Name "Cust_ID" is what the description handler's Columns["Cust_ID"]
                        // lookup relies on.
                        dgvHELP.Columns[0].Name = "Cust_ID";
                        dgvHELP.Columns[0].HeaderText = "Cust. ID.";
                        dgvHELP.Columns[0].DataPropertyName = "Cust_Identifier";

                        dgvHELP.Columns[1].Name = "Code";
                        dgvHELP.Columns[1].HeaderText = "Code";
                        dgvHELP.Columns[1].DataPropertyName = "Cust_Code";
                        // This replaces the Name "Code" given two lines up, so column 1's Name
                        // ends as "Description" while its header still reads "Code".
                        dgvHELP.Columns[1].Name = "Description";

                        // Column 2 keeps its existing Name; only its header and binding change.
                        dgvHELP.Columns[2].HeaderText = "Description";
                        dgvHELP.Columns[2].DataPropertyName = "Cust_Name";
                        // Binding the new table fills all three mapped columns; ClearSelection
                        // then leaves no row selected.
                        dgvHELP.DataSource = dt;
                        dgvHELP.ClearSelection();
                    }
                }
            }
            catch (SqlException se)
            { se.ToString(); }
            catch (Exception ex)
            { ex.ToString(); }
        }
    }
}
