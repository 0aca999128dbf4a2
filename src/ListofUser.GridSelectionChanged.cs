/*
 * Copies the Code and Description values of the row holding the selected cell in the dgvHELP grid
 * into the form fields cell1 and cell2. The form's Text decides whether anything is copied. Each
 * of the title groups checked below runs the same steps, and a title that matches none of them
 * leaves both fields unchanged. The rbtnDesc radio button decides the field order: when checked,
 * cell1 gets Description and cell2 gets Code; when unchecked, the two are swapped. Any exception
 * raised while reading the row ends the handler without a message, possibly after only cell1 has
 * been updated.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
	public partial class ListofUser : Form
	{
		/// <summary>
		/// The handler returns nothing and does not change the grid, so its only effect is to write
		/// cell1 and cell2. Each call overwrites the values from earlier calls, but only when the
		/// title matches one of the lists and the selection is not empty. Otherwise the fields keep
		/// whatever an earlier call, or other code, left in them.
		/// </summary>
		private void dataGridView1_SelectionChanged(object sender, EventArgs e)
		{
			// One try covers the whole body. A missing column, a null cell value or any other
			// failure inside a block therefore stops the handler rather than leaving the event.
			// The title checks that would have come after the failing block in that branch are
			// skipped.
			try
			{
				// rbtnDesc only controls the order of the two fields. For example, take a row with
				// Code "KG" and Description "Kilogram". When rbtnDesc is checked, this branch sets
				// cell1 to "Kilogram" and cell2 to "KG". When unchecked, the else branch sets
				// cell1 to "KG" and cell2 to "Kilogram". The button is read on every call, so
				// toggling it affects the next call.
				if (this.rbtnDesc.Checked)
				{
					// Customer lookup titles. Titles are compared with ==, an exact,
					// case-sensitive ordinal match. Text must equal one of these strings character
					// for character, including spaces, or this block does not run. The same list
					// appears again in the else branch, so a title added here must also be added
					// there, or the two orders will behave differently.
					if (this.Text == "Customer Profile" || this.Text == "Customer Code Help for AR Settlement" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text == "Customer Ledger Help" || this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT" || this.Text == "Cust Code Help For TCUSTAMT")
					{
						// The variable starts as null so that, after the loop, an empty selection
						// can be told apart from a found cell.
						DataGridViewCell dataGridViewCell = null;
						// The loop keeps only the first element that SelectedCells enumerates and
						// breaks at once. When several cells are selected, the rest are ignored,
						// even if they sit on other rows. An empty collection leaves the variable
						// null.
						foreach (DataGridViewCell selectedCell in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell = selectedCell;
							// Breaking after the first element means the loop runs at most once,
							// however large the selection is.
							break;
						}
						// When nothing is selected, the fields are not cleared; they keep their
						// earlier values.
						if (dataGridViewCell != null)
						{
							// Going through OwningRow lets the selected cell sit in any column.
							// Both values are then read from that row by column name, not from the
							// selected cell itself.
							DataGridViewRow owningRow = dataGridViewCell.OwningRow;
							// Reading Cells by column name requires columns named exactly
							// "Description" and "Code"; otherwise the indexer throws an
							// ArgumentException, which the general catch below handles. A null
							// Value throws a NullReferenceException on ToString, while a DBNull
							// value turns into an empty string.
							this.cell1 = owningRow.Cells["Description"].Value.ToString();
							// This is assigned after cell1. If this read throws, cell1 already
							// holds the new row's Description while cell2 keeps its previous
							// value.
							this.cell2 = owningRow.Cells["Code"].Value.ToString();
						}
					}
					// Billing, party ledger, bill modify and bill operation titles, plus "SR
					// CUST". The steps are the same as in the customer block: take the first
					// selected cell, go to its row, put Description in cell1 and Code in cell2.
					if (this.Text == "POS Billing" || this.Text == "PARTY LEDGER HELP" || this.Text == "Customer Code for Bill Modify" || this.Text == "Customer Code for Bill Operation" || this.Text == "SR CUST")
					{
						// A separate local for each block keeps the blocks independent. Any block
						// can run alone for its own titles without depending on another block's
						// result.
						DataGridViewCell dataGridViewCell2 = null;
						foreach (DataGridViewCell selectedCell2 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell2 = selectedCell2;
							break;
						}
						if (dataGridViewCell2 != null)
						{
							DataGridViewRow owningRow2 = dataGridViewCell2.OwningRow;
							this.cell1 = owningRow2.Cells["Description"].Value.ToString();
							this.cell2 = owningRow2.Cells["Code"].Value.ToString();
						}
					}
					// The "Order Booking" title. Every block in this branch writes the same two
					// fields in the same way, so the title lists only decide whether the copy
					// happens at all.
					if (this.Text == "Order Booking")
					{
						DataGridViewCell dataGridViewCell3 = null;
						foreach (DataGridViewCell selectedCell3 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell3 = selectedCell3;
							break;
						}
						if (dataGridViewCell3 != null)
						{
							DataGridViewRow owningRow3 = dataGridViewCell3.OwningRow;
							this.cell1 = owningRow3.Cells["Description"].Value.ToString();
							this.cell2 = owningRow3.Cells["Code"].Value.ToString();
						}
					}
					// Item code lookup titles, including the From and To pairs and "SR Code". This
					// is the longest list, and matching is exact, so trailing spaces in an entry
					// are part of the title that Text must equal. This list is repeated in the
					// else branch and must be changed in both places.
					if (this.Text == "Code" || this.Text == "Item Code" || this.Text == "Item Code Help" || this.Text == "Item Code Help Combo" || this.Text == "Item Code for Bill Modify" || this.Text == "Item Code for Bill Refund" || this.Text == "Help for Change Item Code" || this.Text == "Help for From Item" || this.Text == "Help for To Item" || this.Text == "Help for Physical Stock" || this.Text == "Help for MRN" || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return" || this.Text == "Help for From Item Code" || this.Text == "Help for To Item Code" || this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code" || this.Text == "Help RI From Item Code" || this.Text == "Help RI To Item Code" || this.Text == "Help for Bar Printing" || this.Text == "Help for Transfer Internal" || this.Text == "Help for Transfer Receipt" || this.Text == "Help for Transfer Issue" || this.Text == "Item Help for Purchase Order" || this.Text == "Item Help for Purchase Entry" || this.Text == "Item Help for Purchase Non Entry" || this.Text == "From Item Help for Item Code" || this.Text == "To Item Help for Item Code" || this.Text == "From Item Help for Stock Status" || this.Text == "To Item Help for Stock Status" || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand" || this.Text == "From Code Help for Stock Item" || this.Text == "To Code Help for Stock Item" || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register" || this.Text == "From Item Code Help For Sale/Purchase" || this.Text == "To Item Code Help For Sale/Purchase " || this.Text == "From Item Code Help For CheckList" || this.Text == "To Item Code Help For CheckList" || this.Text == "From Code Help for Item Wise Ledger" || this.Text == "To Code Help for Item Wise Ledger" || this.Text == "From Code Help for Stock Status on Date" || this.Text == "To Code Help for Stock Status on Date" || this.Text == "From Item Help for Item Quantity" || this.Text == "To Item Help for Item Quantity" || this.Text == "Help on From Item Supplier Wise Code" || this.Text == "Help on To Item Supplier Wise Code" || this.Text == "SR Code")
					{
						DataGridViewCell dataGridViewCell4 = null;
						// The same rule as in the other blocks: only the first enumerated selected
						// cell counts, and its row supplies both values.
						foreach (DataGridViewCell selectedCell4 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell4 = selectedCell4;
							break;
						}
						if (dataGridViewCell4 != null)
						{
							DataGridViewRow owningRow4 = dataGridViewCell4.OwningRow;
							// For item titles, Description goes to cell1 and Code to cell2, just
							// as in every other block of this branch. The row must have both named
							// columns, or the read fails and the handler stops.
							this.cell1 = owningRow4.Cells["Description"].Value.ToString();
							this.cell2 = owningRow4.Cells["Code"].Value.ToString();
						}
					}
					// Category titles. The copy is the same: Description first, then Code, from
					// the row of the first selected cell.
					if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help for Category Code")
					{
						DataGridViewCell dataGridViewCell5 = null;
						foreach (DataGridViewCell selectedCell5 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell5 = selectedCell5;
							break;
						}
						if (dataGridViewCell5 != null)
						{
							DataGridViewRow owningRow5 = dataGridViewCell5.OwningRow;
							this.cell1 = owningRow5.Cells["Description"].Value.ToString();
							// As in every block, the Code read comes second, so a failure here
							// leaves cell1 updated and cell2 stale.
							this.cell2 = owningRow5.Cells["Code"].Value.ToString();
						}
					}
					// The settlement mode title. The grid must still carry columns named "Code"
					// and "Description" for this title, since the same column names are read.
					if (this.Text == "Help on Settlement Mode")
					{
						DataGridViewCell dataGridViewCell6 = null;
						foreach (DataGridViewCell selectedCell6 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell6 = selectedCell6;
							break;
						}
						if (dataGridViewCell6 != null)
						{
							DataGridViewRow owningRow6 = dataGridViewCell6.OwningRow;
							this.cell1 = owningRow6.Cells["Description"].Value.ToString();
							this.cell2 = owningRow6.Cells["Code"].Value.ToString();
						}
					}
					// The UOM title. The same extraction; an empty selection leaves both fields
					// unchanged.
					if (this.Text == "Help on UOM Code")
					{
						DataGridViewCell dataGridViewCell7 = null;
						foreach (DataGridViewCell selectedCell7 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell7 = selectedCell7;
							break;
						}
						if (dataGridViewCell7 != null)
						{
							DataGridViewRow owningRow7 = dataGridViewCell7.OwningRow;
							this.cell1 = owningRow7.Cells["Description"].Value.ToString();
							this.cell2 = owningRow7.Cells["Code"].Value.ToString();
						}
					}
					// Supplier titles, including the From and To supplier pairs and the
					// supplier-wise pairs. The same extraction; the list is repeated in the else
					// branch.
					if (this.Text == "Help on Supplier Code" || this.Text == "Supplier Code Help for AR Settlement" || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry" || this.Text == "From Supplier Code Help For CheckList" || this.Text == "To Supplier Code Help For CheckList" || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code" || this.Text == "Help on From Supplier Wise Code" || this.Text == "Help on To Supplier Wise Code")
					{
						DataGridViewCell dataGridViewCell8 = null;
						foreach (DataGridViewCell selectedCell8 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell8 = selectedCell8;
							break;
						}
						if (dataGridViewCell8 != null)
						{
							DataGridViewRow owningRow8 = dataGridViewCell8.OwningRow;
							this.cell1 = owningRow8.Cells["Description"].Value.ToString();
							this.cell2 = owningRow8.Cells["Code"].Value.ToString();
						}
					}
					// The reference number title. The row's Description column still goes to cell1
					// and Code to cell2, so a grid shown under this title must use those column
					// names too.
					if (this.Text == "Help for Reference No")
					{
						DataGridViewCell dataGridViewCell9 = null;
						foreach (DataGridViewCell selectedCell9 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell9 = selectedCell9;
							break;
						}
						if (dataGridViewCell9 != null)
						{
							DataGridViewRow owningRow9 = dataGridViewCell9.OwningRow;
							this.cell1 = owningRow9.Cells["Description"].Value.ToString();
							this.cell2 = owningRow9.Cells["Code"].Value.ToString();
						}
					}
					// Employee titles, plus "Received Help for Transfer Internal". The same
					// first-cell extraction.
					if (this.Text == "Help for Employee" || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" || this.Text == "Employee Help for Purchase Non Entry" || this.Text == "Received Help for Transfer Internal")
					{
						DataGridViewCell dataGridViewCell10 = null;
						foreach (DataGridViewCell selectedCell10 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell10 = selectedCell10;
							break;
						}
						if (dataGridViewCell10 != null)
						{
							DataGridViewRow owningRow10 = dataGridViewCell10.OwningRow;
							this.cell1 = owningRow10.Cells["Description"].Value.ToString();
							this.cell2 = owningRow10.Cells["Code"].Value.ToString();
						}
					}
					// Each of the following reference number titles has its own block with a
					// single title. The blocks differ only in the string they compare against.
					if (this.Text == "Help Ref No for Transfer Issue")
					{
						DataGridViewCell dataGridViewCell11 = null;
						foreach (DataGridViewCell selectedCell11 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell11 = selectedCell11;
							break;
						}
						if (dataGridViewCell11 != null)
						{
							DataGridViewRow owningRow11 = dataGridViewCell11.OwningRow;
							this.cell1 = owningRow11.Cells["Description"].Value.ToString();
							this.cell2 = owningRow11.Cells["Code"].Value.ToString();
						}
					}
					// The same single-title pattern: the first selected cell's row, then
					// Description into cell1 and Code into cell2.
					if (this.Text == "Help Ref No for Transfer Receipt")
					{
						DataGridViewCell dataGridViewCell12 = null;
						foreach (DataGridViewCell selectedCell12 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell12 = selectedCell12;
							break;
						}
						if (dataGridViewCell12 != null)
						{
							DataGridViewRow owningRow12 = dataGridViewCell12.OwningRow;
							this.cell1 = owningRow12.Cells["Description"].Value.ToString();
							this.cell2 = owningRow12.Cells["Code"].Value.ToString();
						}
					}
					// The single-title block for the internal transfer reference title. It does
					// the same copy.
					if (this.Text == "Reference No Help for Transfer Internal")
					{
						DataGridViewCell dataGridViewCell13 = null;
						foreach (DataGridViewCell selectedCell13 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell13 = selectedCell13;
							break;
						}
						if (dataGridViewCell13 != null)
						{
							DataGridViewRow owningRow13 = dataGridViewCell13.OwningRow;
							this.cell1 = owningRow13.Cells["Description"].Value.ToString();
							this.cell2 = owningRow13.Cells["Code"].Value.ToString();
						}
					}
					// The same copy for the purchase entry reference title. This title and the
					// report title in the next block are different strings and are matched
					// separately.
					if (this.Text == "Reference No Help for Purchase Entry")
					{
						DataGridViewCell dataGridViewCell14 = null;
						foreach (DataGridViewCell selectedCell14 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell14 = selectedCell14;
							break;
						}
						if (dataGridViewCell14 != null)
						{
							DataGridViewRow owningRow14 = dataGridViewCell14.OwningRow;
							this.cell1 = owningRow14.Cells["Description"].Value.ToString();
							this.cell2 = owningRow14.Cells["Code"].Value.ToString();
						}
					}
					// The report variant of the purchase entry reference title. It matches only
					// this exact string.
					if (this.Text == "Reference No Help for Purchase Entry Report")
					{
						DataGridViewCell dataGridViewCell15 = null;
						foreach (DataGridViewCell selectedCell15 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell15 = selectedCell15;
							break;
						}
						if (dataGridViewCell15 != null)
						{
							DataGridViewRow owningRow15 = dataGridViewCell15.OwningRow;
							this.cell1 = owningRow15.Cells["Description"].Value.ToString();
							this.cell2 = owningRow15.Cells["Code"].Value.ToString();
						}
					}
					// The single-title block for the purchase non entry reference title. It does
					// the same copy.
					if (this.Text == "Reference No Help for Purchase Non Entry")
					{
						DataGridViewCell dataGridViewCell16 = null;
						foreach (DataGridViewCell selectedCell16 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell16 = selectedCell16;
							break;
						}
						if (dataGridViewCell16 != null)
						{
							DataGridViewRow owningRow16 = dataGridViewCell16.OwningRow;
							this.cell1 = owningRow16.Cells["Description"].Value.ToString();
							this.cell2 = owningRow16.Cells["Code"].Value.ToString();
						}
					}
					// The single-title block for the wastage reference title. It does the same
					// copy.
					if (this.Text == "Reference No Help for Wastage")
					{
						DataGridViewCell dataGridViewCell17 = null;
						foreach (DataGridViewCell selectedCell17 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell17 = selectedCell17;
							break;
						}
						if (dataGridViewCell17 != null)
						{
							DataGridViewRow owningRow17 = dataGridViewCell17.OwningRow;
							this.cell1 = owningRow17.Cells["Description"].Value.ToString();
							this.cell2 = owningRow17.Cells["Code"].Value.ToString();
						}
					}
					// The single-title block for the purchase order reference title. It does the
					// same copy.
					if (this.Text == "Reference No Help for Purchase Order")
					{
						DataGridViewCell dataGridViewCell18 = null;
						foreach (DataGridViewCell selectedCell18 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell18 = selectedCell18;
							break;
						}
						if (dataGridViewCell18 != null)
						{
							DataGridViewRow owningRow18 = dataGridViewCell18.OwningRow;
							this.cell1 = owningRow18.Cells["Description"].Value.ToString();
							this.cell2 = owningRow18.Cells["Code"].Value.ToString();
						}
					}
					// This is the last title check in the Description-first branch. A title
					// matched neither here nor above leaves both fields unchanged for this call.
					if (this.Text == "Reference No Help for Return")
					{
						DataGridViewCell dataGridViewCell19 = null;
						foreach (DataGridViewCell selectedCell19 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell19 = selectedCell19;
							break;
						}
						if (dataGridViewCell19 != null)
						{
							DataGridViewRow owningRow19 = dataGridViewCell19.OwningRow;
							this.cell1 = owningRow19.Cells["Description"].Value.ToString();
							this.cell2 = owningRow19.Cells["Code"].Value.ToString();
						}
					}
				}
				else
				{
					// rbtnDesc is unchecked. The same title groups appear in the same order, but
					// each block writes Code into cell1 and Description into cell2, the reverse of
					// the branch above. Any change to a title list above needs the same change
					// here.
					if (this.Text == "Customer Profile" || this.Text == "Customer Code Help for AR Settlement" || this.Text == "Customer Code for Bill Cancellation" || this.Text == "Customer Code help for Undo Bill" || this.Text == "From Customer Help" || this.Text == "To Customer Help" || this.Text == "Customer Ledger Help" || this.Text == "Cust Code Help For GC" || this.Text == "Cust Code Help For ToGC" || this.Text == "Cust Code Help For FCUSTAMT" || this.Text == "Cust Code Help For TCUSTAMT")
					{
						DataGridViewCell dataGridViewCell20 = null;
						// Only the first enumerated selected cell counts; an empty selection
						// leaves both fields as they were.
						foreach (DataGridViewCell selectedCell20 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell20 = selectedCell20;
							break;
						}
						if (dataGridViewCell20 != null)
						{
							DataGridViewRow owningRow20 = dataGridViewCell20.OwningRow;
							// Code is read first here. A failure on the Description read that
							// follows leaves cell1 holding the new Code and cell2 holding its
							// previous value.
							this.cell1 = owningRow20.Cells["Code"].Value.ToString();
							this.cell2 = owningRow20.Cells["Description"].Value.ToString();
						}
					}
					// Billing, party ledger and bill operation titles, with the fields in reverse
					// order: Code, then Description.
					if (this.Text == "POS Billing" || this.Text == "PARTY LEDGER HELP" || this.Text == "Customer Code for Bill Modify" || this.Text == "Customer Code for Bill Operation" || this.Text == "SR CUST")
					{
						DataGridViewCell dataGridViewCell21 = null;
						foreach (DataGridViewCell selectedCell21 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell21 = selectedCell21;
							break;
						}
						if (dataGridViewCell21 != null)
						{
							DataGridViewRow owningRow21 = dataGridViewCell21.OwningRow;
							this.cell1 = owningRow21.Cells["Code"].Value.ToString();
							this.cell2 = owningRow21.Cells["Description"].Value.ToString();
						}
					}
					// "Order Booking" with the fields reversed. Otherwise it is the same as its
					// counterpart above.
					if (this.Text == "Order Booking")
					{
						DataGridViewCell dataGridViewCell22 = null;
						foreach (DataGridViewCell selectedCell22 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell22 = selectedCell22;
							break;
						}
						if (dataGridViewCell22 != null)
						{
							DataGridViewRow owningRow22 = dataGridViewCell22.OwningRow;
							this.cell1 = owningRow22.Cells["Code"].Value.ToString();
							this.cell2 = owningRow22.Cells["Description"].Value.ToString();
						}
					}
					// Item code titles with the fields reversed. This list must stay in step with
					// the one in the checked branch; a title missing from either makes that order
					// a no-op.
					if (this.Text == "Code" || this.Text == "Item Code" || this.Text == "Item Code Help" || this.Text == "Item Code Help Combo" || this.Text == "Item Code for Bill Modify" || this.Text == "Item Code for Bill Refund" || this.Text == "Help for Change Item Code" || this.Text == "Help for From Item" || this.Text == "Help for To Item" || this.Text == "Help for Physical Stock" || this.Text == "Help for MRN" || this.Text == "Help for Gate Entry" || this.Text == "Help for Wastage" || this.Text == "Help for Return" || this.Text == "Help for From Item Code" || this.Text == "Help for To Item Code" || this.Text == "Help Purchase From Item Code" || this.Text == "Help Purchase To Item Code" || this.Text == "Help RI From Item Code" || this.Text == "Help RI To Item Code" || this.Text == "Help for Bar Printing" || this.Text == "Help for Transfer Internal" || this.Text == "Help for Transfer Receipt" || this.Text == "Help for Transfer Issue" || this.Text == "Item Help for Purchase Order" || this.Text == "Item Help for Purchase Entry" || this.Text == "Item Help for Purchase Non Entry" || this.Text == "From Item Help for Item Code" || this.Text == "To Item Help for Item Code" || this.Text == "From Item Help for Stock Status" || this.Text == "To Item Help for Stock Status" || this.Text == "From Code Help for Quantity on Hand" || this.Text == "To Code Help for Quantity on Hand" || this.Text == "From Code Help for Stock Item" || this.Text == "To Code Help for Stock Item" || this.Text == "From Code Help for Stock Register" || this.Text == "To Code Help for Stock Register" || this.Text == "From Item Code Help For Sale/Purchase" || this.Text == "To Item Code Help For Sale/Purchase " || this.Text == "From Item Code Help For CheckList" || this.Text == "To Item Code Help For CheckList" || this.Text == "From Code Help for Item Wise Ledger" || this.Text == "To Code Help for Item Wise Ledger" || this.Text == "From Code Help for Stock Status on Date" || this.Text == "To Code Help for Stock Status on Date" || this.Text == "From Item Help for Item Quantity" || this.Text == "To Item Help for Item Quantity" || this.Text == "Help on From Item Supplier Wise Code" || this.Text == "Help on To Item Supplier Wise Code" || this.Text == "SR Code")
					{
						DataGridViewCell dataGridViewCell23 = null;
						foreach (DataGridViewCell selectedCell23 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell23 = selectedCell23;
							break;
						}
						if (dataGridViewCell23 != null)
						{
							DataGridViewRow owningRow23 = dataGridViewCell23.OwningRow;
							// Code goes to cell1 for item titles in this branch. A missing "Code"
							// column throws before either field changes.
							this.cell1 = owningRow23.Cells["Code"].Value.ToString();
							this.cell2 = owningRow23.Cells["Description"].Value.ToString();
						}
					}
					// Category titles with Code first.
					if (this.Text == "Category" || this.Text == "Help on Category Code" || this.Text == "Help for Category Code")
					{
						DataGridViewCell dataGridViewCell24 = null;
						foreach (DataGridViewCell selectedCell24 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell24 = selectedCell24;
							break;
						}
						if (dataGridViewCell24 != null)
						{
							DataGridViewRow owningRow24 = dataGridViewCell24.OwningRow;
							this.cell1 = owningRow24.Cells["Code"].Value.ToString();
							this.cell2 = owningRow24.Cells["Description"].Value.ToString();
						}
					}
					// The settlement mode title with Code first.
					if (this.Text == "Help on Settlement Mode")
					{
						DataGridViewCell dataGridViewCell25 = null;
						foreach (DataGridViewCell selectedCell25 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell25 = selectedCell25;
							break;
						}
						if (dataGridViewCell25 != null)
						{
							DataGridViewRow owningRow25 = dataGridViewCell25.OwningRow;
							this.cell1 = owningRow25.Cells["Code"].Value.ToString();
							this.cell2 = owningRow25.Cells["Description"].Value.ToString();
						}
					}
					// The UOM title with Code first.
					if (this.Text == "Help on UOM Code")
					{
						DataGridViewCell dataGridViewCell26 = null;
						foreach (DataGridViewCell selectedCell26 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell26 = selectedCell26;
							break;
						}
						if (dataGridViewCell26 != null)
						{
							DataGridViewRow owningRow26 = dataGridViewCell26.OwningRow;
							this.cell1 = owningRow26.Cells["Code"].Value.ToString();
							this.cell2 = owningRow26.Cells["Description"].Value.ToString();
						}
					}
					// Supplier titles with Code first; the same list as in the checked branch.
					if (this.Text == "Help on Supplier Code" || this.Text == "Supplier Code Help for AR Settlement" || this.Text == "Help for Supplier" || this.Text == "Supplier Help for Purchase Order" || this.Text == "Supplier Help for Purchase Entry" || this.Text == "From Supplier Code Help For CheckList" || this.Text == "To Supplier Code Help For CheckList" || this.Text == "Help on From Supplier Code" || this.Text == "Help on To Supplier Code" || this.Text == "Help on From Supplier Wise Code" || this.Text == "Help on To Supplier Wise Code")
					{
						DataGridViewCell dataGridViewCell27 = null;
						foreach (DataGridViewCell selectedCell27 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell27 = selectedCell27;
							break;
						}
						if (dataGridViewCell27 != null)
						{
							DataGridViewRow owningRow27 = dataGridViewCell27.OwningRow;
							this.cell1 = owningRow27.Cells["Code"].Value.ToString();
							this.cell2 = owningRow27.Cells["Description"].Value.ToString();
						}
					}
					// The reference number title with Code first.
					if (this.Text == "Help for Reference No")
					{
						DataGridViewCell dataGridViewCell28 = null;
						foreach (DataGridViewCell selectedCell28 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell28 = selectedCell28;
							break;
						}
						if (dataGridViewCell28 != null)
						{
							DataGridViewRow owningRow28 = dataGridViewCell28.OwningRow;
							this.cell1 = owningRow28.Cells["Code"].Value.ToString();
							this.cell2 = owningRow28.Cells["Description"].Value.ToString();
						}
					}
					// Employee titles and the internal transfer received title, with Code first.
					if (this.Text == "Help for Employee" || this.Text == "Employee Help for Purchase Order" || this.Text == "Employee Help for Purchase Entry" || this.Text == "Employee Help for Purchase Non Entry" || this.Text == "Received Help for Transfer Internal")
					{
						DataGridViewCell dataGridViewCell29 = null;
						foreach (DataGridViewCell selectedCell29 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell29 = selectedCell29;
							break;
						}
						if (dataGridViewCell29 != null)
						{
							DataGridViewRow owningRow29 = dataGridViewCell29.OwningRow;
							this.cell1 = owningRow29.Cells["Code"].Value.ToString();
							this.cell2 = owningRow29.Cells["Description"].Value.ToString();
						}
					}
					// The transfer issue reference title with Code first.
					if (this.Text == "Help Ref No for Transfer Issue")
					{
						DataGridViewCell dataGridViewCell30 = null;
						foreach (DataGridViewCell selectedCell30 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell30 = selectedCell30;
							break;
						}
						if (dataGridViewCell30 != null)
						{
							DataGridViewRow owningRow30 = dataGridViewCell30.OwningRow;
							this.cell1 = owningRow30.Cells["Code"].Value.ToString();
							this.cell2 = owningRow30.Cells["Description"].Value.ToString();
						}
					}
					// The transfer receipt reference title with Code first.
					if (this.Text == "Help Ref No for Transfer Receipt")
					{
						DataGridViewCell dataGridViewCell31 = null;
						foreach (DataGridViewCell selectedCell31 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell31 = selectedCell31;
							break;
						}
						if (dataGridViewCell31 != null)
						{
							DataGridViewRow owningRow31 = dataGridViewCell31.OwningRow;
							this.cell1 = owningRow31.Cells["Code"].Value.ToString();
							this.cell2 = owningRow31.Cells["Description"].Value.ToString();
						}
					}
					// The internal transfer reference title with Code first.
					if (this.Text == "Reference No Help for Transfer Internal")
					{
						DataGridViewCell dataGridViewCell32 = null;
						foreach (DataGridViewCell selectedCell32 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell32 = selectedCell32;
							break;
						}
						if (dataGridViewCell32 != null)
						{
							DataGridViewRow owningRow32 = dataGridViewCell32.OwningRow;
							this.cell1 = owningRow32.Cells["Code"].Value.ToString();
							this.cell2 = owningRow32.Cells["Description"].Value.ToString();
						}
					}
					// The purchase entry reference title with Code first.
					if (this.Text == "Reference No Help for Purchase Entry")
					{
						DataGridViewCell dataGridViewCell33 = null;
						foreach (DataGridViewCell selectedCell33 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell33 = selectedCell33;
							break;
						}
						if (dataGridViewCell33 != null)
						{
							DataGridViewRow owningRow33 = dataGridViewCell33.OwningRow;
							this.cell1 = owningRow33.Cells["Code"].Value.ToString();
							this.cell2 = owningRow33.Cells["Description"].Value.ToString();
						}
					}
					// The purchase entry report reference title with Code first.
					if (this.Text == "Reference No Help for Purchase Entry Report")
					{
						DataGridViewCell dataGridViewCell34 = null;
						foreach (DataGridViewCell selectedCell34 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell34 = selectedCell34;
							break;
						}
						if (dataGridViewCell34 != null)
						{
							DataGridViewRow owningRow34 = dataGridViewCell34.OwningRow;
							this.cell1 = owningRow34.Cells["Code"].Value.ToString();
							this.cell2 = owningRow34.Cells["Description"].Value.ToString();
						}
					}
					// The purchase non entry reference title with Code first.
					if (this.Text == "Reference No Help for Purchase Non Entry")
					{
						DataGridViewCell dataGridViewCell35 = null;
						foreach (DataGridViewCell selectedCell35 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell35 = selectedCell35;
							break;
						}
						if (dataGridViewCell35 != null)
						{
							DataGridViewRow owningRow35 = dataGridViewCell35.OwningRow;
							this.cell1 = owningRow35.Cells["Code"].Value.ToString();
							this.cell2 = owningRow35.Cells["Description"].Value.ToString();
						}
					}
					// The wastage reference title with Code first.
					if (this.Text == "Reference No Help for Wastage")
					{
						DataGridViewCell dataGridViewCell36 = null;
						foreach (DataGridViewCell selectedCell36 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell36 = selectedCell36;
							break;
						}
						if (dataGridViewCell36 != null)
						{
							DataGridViewRow owningRow36 = dataGridViewCell36.OwningRow;
							this.cell1 = owningRow36.Cells["Code"].Value.ToString();
							this.cell2 = owningRow36.Cells["Description"].Value.ToString();
						}
					}
					// The purchase order reference title with Code first.
					if (this.Text == "Reference No Help for Purchase Order")
					{
						DataGridViewCell dataGridViewCell37 = null;
						foreach (DataGridViewCell selectedCell37 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell37 = selectedCell37;
							break;
						}
						if (dataGridViewCell37 != null)
						{
							DataGridViewRow owningRow37 = dataGridViewCell37.OwningRow;
							this.cell1 = owningRow37.Cells["Code"].Value.ToString();
							this.cell2 = owningRow37.Cells["Description"].Value.ToString();
						}
					}
					// This is the last title check in the Code-first branch. A title matched
					// nowhere leaves both fields unchanged for this call.
					if (this.Text == "Reference No Help for Return")
					{
						DataGridViewCell dataGridViewCell38 = null;
						foreach (DataGridViewCell selectedCell38 in this.dgvHELP.SelectedCells)
						{
							dataGridViewCell38 = selectedCell38;
							break;
						}
						if (dataGridViewCell38 != null)
						{
							DataGridViewRow owningRow38 = dataGridViewCell38.OwningRow;
							this.cell1 = owningRow38.Cells["Code"].Value.ToString();
							this.cell2 = owningRow38.Cells["Description"].Value.ToString();
						}
					}
				}
			}
			catch (SqlException ex)
			{
				// The ToString result is not kept, so a SqlException ends the handler with no
				// message, no log and no rethrow. Whatever was assigned before the throw stays in
				// place.
				ex.ToString();
			}
			catch (Exception ex2)
			{
				// This clause takes every other exception type, including the ArgumentException
				// from a missing column and the NullReferenceException from a null cell value, so
				// none of them leaves the handler. It does the same as the clause above.
				ex2.ToString();
			}
		}
	}
}
