/*
 * Saves the order-booking screen to SQL Server when the save button is clicked, choosing what to
 * do by the form field type: "N" writes a new order, "M" rewrites an existing one and "C" marks
 * one cancelled. A new order flows from the grid rows into APOS_OrderBooking, then into one
 * APOS_OrderPrint summary row, an APOS_CustOrder row and the APOS_Customer record. After that the
 * order series counter advances, and so does the customer counter for new customers when automatic
 * numbering is on. New and modified orders may then be printed through a Crystal Reports layout
 * chosen from APOS_SaleInfo. Every step shares the form's connection con and the fields cmd, da,
 * ds and dt, and con is opened only around each command and closed again afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

using System.Drawing.Printing;
using System.Text.RegularExpressions;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.ReportSource;

namespace POS
{
    public partial class Order_Booking : Form
    {
        /// <summary>
        /// The three type checks below are separate if statements, so only the block for "N", "M"
        /// or "C" runs, and no block runs for any other value. The payment and transfer flags at
        /// the top are set in every case. A failed check shows a tooltip or message box and returns
        /// to the form with nothing written.
        /// </summary>
        private void btnSaveOrder_Click(object sender, System.EventArgs e)
        {
            // The order date text is used twice. It is parsed with the current culture for the
            // line and summary inserts, and it is placed in the print queries with SQL Server
            // style 103 (dd/mm/yyyy). Both readings must give the same day for the printed report
            // to find the lines just saved.
            date = dateOrder.Text;
            Regex email = new Regex("^[a-zA-Z][\\w\\.-]{2,28}[a-zA-Z0-9]@[a-zA-Z0-9][\\w\\.-]*[a-zA-Z0-9]\\.[a-zA-Z][a-zA-Z\\.]*[a-zA-Z]$");

            //MULTIPLE MODE

            if (chkMSMode.Checked)
            {
                // msmode is stored as the Mul_SettMode flag of the summary row. In the branches
                // below it decides whether the Cash box feeds cashpayment.
                msmode = "Y";
            }

            else
            {
                msmode = "N";
            }

            // cashpayment is chosen from three cases. With no settlement mode, or a mode other
            // than Cash, it takes the Cash box only when multi-mode is on, and "0.00" otherwise.
            // With mode Cash it takes the advance amount. An empty box gives "0.00" in every case.
            // Example: mode Card, multi-mode on and Cash box "250" give "250"; the same entries
            // with multi-mode off give "0.00".
            if (string.IsNullOrEmpty(cmbSettMode.Text.Trim()))
            {
                if (msmode == "Y")
                {
                    // A WinForms text box returns an empty string rather than null, so comparing
                    // the trimmed text with "" acts the same as the IsNullOrEmpty checks used
                    // elsewhere.
                    if (txtCash.Text.Trim() == "")
                    {
                        cashpayment = "0.00";
                    }

                    else
                    {
                        cashpayment = txtCash.Text.Trim();
                    }
                }

                else
                {
                    cashpayment = "0.00";
                }
            }

            else if (cmbSettMode.Text.Trim().Equals("Cash"))
            {
                // Both multi-mode branches under Cash do the same thing, so the check box has no
                // effect on cashpayment for this mode.
                if (msmode == "Y")
                {
                    if (string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()))
                    {
                        cashpayment = "0.00";
                    }

                    else
                    {
                        cashpayment = txtAdvanceAmt.Text.Trim();
                    }

                    // bchand1 is set only in the Cash branch. For other settlement modes it keeps
                    // whatever value the field held before this click.
                    bchand1 = cashpayment;
                }

                else
                {
                    if (string.IsNullOrEmpty(txtAdvanceAmt.Text.Trim()))
                    {
                        cashpayment = "0.00";
                    }

                    else
                    {
                        cashpayment = txtAdvanceAmt.Text.Trim();
                    }

                    bchand1 = cashpayment;
                }
            }

            else
            {

                if (msmode == "Y")
                {
                    if (txtCash.Text.Trim() == "")
                    {
                        cashpayment = "0.00";
                    }

                    else
                    {
                        cashpayment = txtCash.Text.Trim();
                    }
                }

                else
                {
                    cashpayment = "0.00";
                }
            }

            // btransfer is written as the Bank_Transfer flag of a new order's summary row; the
            // modification path does not update that column.
            if (chkBTransfer.Checked)
            {
                btransfer = "Y";
            }

            else
            {
                btransfer = "N";
            }


            //NEW ORDER

            if (type == "N")
            {
                // A new order passes four checks in order and stops at the first failure: POS
                // chosen, email text either empty or matching the pattern, order number present,
                // and booking date not after delivery date. Only when all four pass does anything
                // reach the database.
                if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    // The tooltip is anchored to the control that failed, and focus moves there so
                    // the user can correct it directly.
                    tooltip.Show("Please Select POS Code", cmbPOS);
                    cmbPOS.Focus();
                }

                else
                {
                    // The length test uses the untrimmed text, so a box holding only spaces is
                    // still checked. Its trimmed value is empty, fails the pattern, and blocks the
                    // save.
                    if (txtAddress.Text.Length > 0 && !email.IsMatch(txtAddress.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Wrong Input";
                        tooltip.Show("Please Enter Email ID in correct format", txtAddress);
                        txtAddress.Focus();
                    }

                    else
                    {
                        // Unlike the POS and email checks, a missing order number is reported with
                        // a message box, and focus is not moved.
                        if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                        {
                            MessageBox.Show("ORDER/ESTIMATE NO. SHOULDN'T EMPTY");
                        }

                        else
                        {
                            // Equal dates pass; only a booking date (picker 2) later than the
                            // delivery date (picker 3) is refused. Both are read from the pickers'
                            // displayed text through Convert.ToDateTime, so they depend on the
                            // current culture's date format.
                            if (Convert.ToDateTime(dateTimePicker2.Text) > Convert.ToDateTime(dateTimePicker3.Text))
                            {
                                MessageBox.Show("Order delivery date should not be less than order booking date");
                            }

                            else
                            {
                                // The statements below run one after another as separate commands
                                // with no shared transaction. A failure part-way leaves the rows
                                // written before it in the database, and the catch blocks then
                                // reset the form.
                                try
                                {
                                    // A blank service charge box becomes 0. Any other text must
                                    // parse as a double under the current culture; otherwise the
                                    // FormatException reaches the general catch below before any
                                    // row is inserted.
                                    if (string.IsNullOrEmpty(txtSChrgAmt.Text.Trim()))
                                    {
                                        chrgamt = 0;
                                    }

                                    else
                                    {
                                        chrgamt = Convert.ToDouble(txtSChrgAmt.Text.Trim());
                                    }

                                    if (string.IsNullOrEmpty(txtSChrgPer.Text.Trim()))
                                    {
                                        chrgper = 0;
                                    }

                                    else
                                    {
                                        chrgper = Convert.ToDouble(txtSChrgPer.Text.Trim());
                                    }

                                    // stvalue and vtvalue are form fields, so they are zeroed
                                    // here. Without this, a second save in the same session would
                                    // add onto the previous order's totals.
                                    stvalue = 0;
                                    vtvalue = 0;
                                    // The non-taxable total is summed from the lines saved, as the
                                    // two tax values are (a deleted line left it as it was).
                                    double nontAmt = 0;
                                    // One APOS_OrderBooking row is written per grid row, in grid
                                    // order. Cells are addressed by column index, so the grid's
                                    // column layout is part of the contract: 0 serial, 1 item
                                    // code, 2 description, 3 rate, 4 quantity, 5 subtotal, 6 net
                                    // amount, 14 to 19 discount, VAT and tax code, and 26 to 38
                                    // type, free-with, non-taxable amount, item rate, the VT and
                                    // ST pairs, MRP, item type, sales person and commission.
                                    // Moving a column changes what is saved.
                                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                                    {
                                        //INSERTION IN ORDER BOOKING TABLE

                                        string insertorder = "insert into APOS_OrderBooking(S_No,Order_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,NetAmount,POS_Code,Date,Order_Status,Type,FreeWith,Cust_Code,Item_Rate,Location,Session,Firm,Order_Type,VT,VT_Value,ST,ST_Value,MRP,ITYPE,Sale_Person,SCommPer,SCommAmt)values(@S_No,@Order_No,@Item_Code,@Item_Description,@Quantity,@SubTotal,@Discount_Percentage,@Rate,@VAT_Percentage,@Discount,@VAT,@Taxable_Amt,@NonTax_Amt,@Tax_Code,@NetAmount,@POS_Code,@Date,@Order_Status,@Type,@FreeWith,@Cust_Code,@Item_Rate,@Location,@Session,@Firm,@Order_Type,@VT,@VT_Value,@ST,@ST_Value,@MRP,@ITYPE,@Sale_Person,@SCommPer,@SCommAmt)";
                                        // A fresh SqlCommand is built for each row because each
                                        // row carries its own parameter set; the insert text is
                                        // the same every time.
                                        cmd = new SqlCommand(insertorder, con);
                                        // FormattedValue sends each cell as the text the grid
                                        // displays. SQL Server then converts those strings to the
                                        // column types, and a displayed format it cannot read
                                        // makes the insert fail.
                                        cmd.Parameters.AddWithValue("@S_No", dataGridView1.Rows[i].Cells[0].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Item_Code", dataGridView1.Rows[i].Cells[1].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Item_Description", dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Quantity", dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@SubTotal", dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Discount_Percentage", dataGridView1.Rows[i].Cells[14].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@VAT_Percentage", dataGridView1.Rows[i].Cells[15].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Discount", dataGridView1.Rows[i].Cells[16].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@VAT", dataGridView1.Rows[i].Cells[17].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Taxable_Amt", dataGridView1.Rows[i].Cells[18].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@NonTax_Amt", dataGridView1.Rows[i].Cells[28].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Rate", dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Tax_Code", dataGridView1.Rows[i].Cells[19].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@NetAmount", dataGridView1.Rows[i].Cells[6].FormattedValue.ToString());
                                        // The booking Date comes from the order date box read at
                                        // the top, parsed with the current culture. It is the same
                                        // for every line of the order.
                                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        // Every line starts with status "P". The cancellation path
                                        // later overwrites it with "Cancelled" for the items on
                                        // the grid.
                                        cmd.Parameters.AddWithValue("@Order_Status", "P");
                                        cmd.Parameters.AddWithValue("@Type", dataGridView1.Rows[i].Cells[26].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@FreeWith", dataGridView1.Rows[i].Cells[27].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Item_Rate", dataGridView1.Rows[i].Cells[29].FormattedValue.ToString());
                                        // Location, session and firm come from form fields and
                                        // stamp every line. The modification delete and the
                                        // cancellation update match lines by these same three
                                        // values, so a line saved under other values would not be
                                        // found by them.
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@Session", session);
                                        cmd.Parameters.AddWithValue("@Firm", firm);
                                        // Order_Type is the text of the order-type combo. The
                                        // print step later reads it back from APOS_OrderPrint to
                                        // pick the report heading.
                                        cmd.Parameters.AddWithValue("@Order_Type", cmbOType.Text.Trim());
                                        cmd.Parameters.AddWithValue("@VT", dataGridView1.Rows[i].Cells[30].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@VT_Value", dataGridView1.Rows[i].Cells[31].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@ST", dataGridView1.Rows[i].Cells[32].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@ST_Value", dataGridView1.Rows[i].Cells[33].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@MRP", dataGridView1.Rows[i].Cells[34].FormattedValue.ToString());

                                        cmd.Parameters.AddWithValue("@ITYPE", dataGridView1.Rows[i].Cells[35].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@Sale_Person", dataGridView1.Rows[i].Cells[36].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@SCommPer", dataGridView1.Rows[i].Cells[37].FormattedValue.ToString());
                                        cmd.Parameters.AddWithValue("@SCommAmt", dataGridView1.Rows[i].Cells[38].FormattedValue.ToString());
                                        // con is opened and closed around each command.
                                        // SqlConnection.Open throws if the connection is already
                                        // open, so every path into this loop must leave con
                                        // closed.
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        stvalue += Convert.ToDouble(dataGridView1.Rows[i].Cells[33].Value);
                                        vtvalue += Convert.ToDouble(dataGridView1.Rows[i].Cells[31].Value);
                                        nontAmt += Convert.ToDouble(dataGridView1.Rows[i].Cells[28].Value);

                                    }
                                    // This produces two-decimal text for the summary row:
                                    // non-taxable amounts 12.5 and 3 give "15.50".
                                    nonTaxAmt = nontAmt.ToString("0.00");

                                    //INSERTION IN ORDER PRINT

                                    string insertorderprint = "insert into APOS_OrderPrint(POS_Code,SubTotal,Amount,Discount,VAT,Order_No,Date,Order_Time,Taxable_Amt,NonTax_Amt,Order_Status,Sett_Mode,Mul_SettMode,Cash,Credit_Card,Cust_Credit,Cheque,Bank_Transfer,Transfer_Amt,Bank_Name,Delivery_Message,Billing_Instruction,Advance_Amt,Cust_Code,Location,Session,Firm,Order_Type,Service_ChargeAmt,Service_ChargePer,VT_Value,ST_Value,Round_Value)values(@POS_Code,@SubTotal,@Amount,@Discount,@VAT,@Order_No,@Date,@Order_Time,@Taxable_Amt,@NonTax_Amt,@Order_Status,@Sett_Mode,@Mul_SettMode,@Cash,@Credit_Card,@Cust_Credit,@Cheque,@Bank_Transfer,@Transfer_Amt,@Bank_Name,@Delivery_Message,@Billing_Instruction,@Advance_Amt,@Cust_Code,@Location,@Session,@Firm,@Order_Type,@Service_ChargeAmt,@Service_ChargePer,@VT_Value,@ST_Value,@Round_Value)";
                                    // One summary row per order holds the totals and payment
                                    // details typed on the form. Its totals come from the text
                                    // boxes, while the VT, ST and non-taxable values come from the
                                    // sums just taken from the grid.
                                    cmd = new SqlCommand(insertorderprint, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@SubTotal", txtSTotal.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
                                    cmd.Parameters.AddWithValue("@VAT", txtVAT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                                    // The booking time is taken from the clock at save time in
                                    // 24-hour form, for example "14:05". The modification path
                                    // leaves this column unchanged.
                                    cmd.Parameters.AddWithValue("@Order_Time", DateTime.Now.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@Taxable_Amt", txtTaxAmt.Text.Trim());
                                    cmd.Parameters.AddWithValue("@NonTax_Amt", nonTaxAmt);
                                    cmd.Parameters.AddWithValue("@Order_Status", "P");
                                    // Sett_Mode is the combo text as typed, which may be empty.
                                    // The Cash column gets the Cash box text directly, not the
                                    // cashpayment value chosen at the top.
                                    cmd.Parameters.AddWithValue("@Sett_Mode", cmbSettMode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Mul_SettMode", msmode);
                                    cmd.Parameters.AddWithValue("@Cash", txtCash.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Credit_Card", txtCreditCard.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Credit", txtCustCredit.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cheque", txtCheque.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Bank_Transfer", btransfer);
                                    cmd.Parameters.AddWithValue("@Transfer_Amt", txtTAmount.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Bank_Name", cmbBankName.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Delivery_Message", txtDMsg.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Billing_Instruction", txtBInst.Text.Trim());
                                    // Advance_Amt is stored as the trimmed text of the advance
                                    // box, an empty string included, rather than the "0.00"
                                    // default used for cashpayment.
                                    cmd.Parameters.AddWithValue("@Advance_Amt", txtAdvanceAmt.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.AddWithValue("@Order_Type", cmbOType.Text.Trim());
                                    // Service charge goes in as the doubles parsed at the start of
                                    // the try, so a blank box is stored as 0.
                                    cmd.Parameters.AddWithValue("@Service_ChargeAmt", chrgamt);
                                    cmd.Parameters.AddWithValue("@Service_ChargePer", chrgper);
                                    // The VT and ST values are the grid sums of columns 31 and 33
                                    // taken in the loop.
                                    cmd.Parameters.AddWithValue("@VT_Value", vtvalue);
                                    cmd.Parameters.AddWithValue("@ST_value", stvalue);
                                    // getroundvalue is a form field not set in this method. It is
                                    // stored as two-decimal text, so 0.4 becomes "0.40".
                                    cmd.Parameters.AddWithValue("@Round_Value", getroundvalue.ToString("0.00"));
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();


                                    //INSERTION INTO APOS_CUSTORDER

                                    string insertcust = "insert into APOS_CustOrder(POS_Code,Order_No,Cust_Code,Cust_Name,Address,EmailId,Mobile_No,OB_Date,OB_Time,OD_Date,OD_Time,Location,Session,Firm) values(@POS_Code,@Order_No,@Cust_Code,@Cust_Name,@Address,@EmailId,@Mobile_No,@OB_Date,@OB_Time,@OD_Date,@OD_Time,@Location,@Session,@Firm)";
                                    // APOS_CustOrder links the order number to the customer
                                    // details on the form and to the booking and delivery dates
                                    // and times, which the printed layouts read back.
                                    cmd = new SqlCommand(insertcust, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                                    // The stored name is the title, one space and the name. Title
                                    // "Mr" and name "Test" give "Mr Test"; an empty title leaves a
                                    // leading space, " Test".
                                    cmd.Parameters.AddWithValue("@Cust_Name", cmbTitle.Text.Trim() + " " + txtCustName.Text.Trim());
                                    // The Address column receives the city combo text. EmailId
                                    // receives the txtAddress box, which is the box the email
                                    // pattern checked.
                                    cmd.Parameters.AddWithValue("@Address", cmbCity.Text.Trim());
                                    cmd.Parameters.AddWithValue("@EmailId", txtAddress.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Mobile_No", txtCustPhoneNo.Text.Trim());
                                    // Booking date and time come from pickers 2 and 1, and
                                    // delivery date and time from pickers 3 and 4. The dates are
                                    // parsed to DateTime, while the times are stored as the
                                    // pickers' display text.
                                    cmd.Parameters.AddWithValue("@OB_Date", Convert.ToDateTime(dateTimePicker2.Text));
                                    cmd.Parameters.AddWithValue("@OB_Time", dateTimePicker1.Text);
                                    cmd.Parameters.AddWithValue("@OD_Date", Convert.ToDateTime(dateTimePicker3.Text));
                                    cmd.Parameters.AddWithValue("@OD_Time", dateTimePicker4.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                    // searchcustid is compared with the string "False". In that
                                    // case the phone box is treated as a contact number and cid is
                                    // cleared. Otherwise the phone box is taken as a customer
                                    // identifier and cntno is emptied, so the customer record
                                    // below is saved with a blank mobile number.
                                    if (searchcustid == "False")
                                    {
                                        cntno = txtCustPhoneNo.Text.Trim();
                                        cid = "";
                                    }
                                    else
                                    {
                                        cid = txtCustPhoneNo.Text.Trim();
                                        cntno = "";
                                    }

                                    //UPDATE AND INSERTION OF CUSTOMER

                                    con.Open();
                                    // A customer counts as existing only when both Cust_Code and
                                    // POS_Code match. The same code at another POS takes the
                                    // insert branch.
                                    string checkcustomer = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                                    cmd = new SqlCommand(checkcustomer, con);
                                    cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    // HasRows is read into custexists before the connection
                                    // closes. Closing con also ends this reader, and that must
                                    // happen before the next command runs on the same connection.
                                    reader = cmd.ExecuteReader();
                                    bool custexists = reader != null && reader.HasRows;
                                    con.Close();
                                    if (custexists)
                                    {
                                        // For an existing customer, the stored title, name,
                                        // identifier, email, city and mobile are overwritten with
                                        // the form's values, blanks included.
                                        string updatecustomer = "update APOS_Customer set Title=@Title,Cust_Name=@Cust_Name,Cust_Identifier=@Cust_Identifier,Cust_EmailId=@Cust_EmailId,Cust_City=@Cust_City,Cust_MobileNo=@Cust_MobileNo where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                                        cmd = new SqlCommand(updatecustomer, con);
                                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Cust_Name", txtCustName.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtCard.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Cust_EmailId", txtAddress.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Cust_MobileNo", cntno);
                                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        // Ref_Auto and Prefix for customer codes at this POS are
                                        // read into the fields no and refno. With no matching row,
                                        // both keep whatever they held before, so the check below
                                        // may act on an older setting.
                                        string selectrefcust = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Customer Code' and Transaction_Location=@POS_Code";
                                        da = new SqlDataAdapter(selectrefcust, con);
                                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Transaction_Type");
                                        con.Close();
                                        if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                                        {
                                            DataRow rowa = ds.Tables["APOS_Transaction_Type"].Rows[0];

                                            // Ref_Auto must be stored as an integer string;
                                            // anything else throws FormatException, which the
                                            // general catch reports.
                                            no = Convert.ToInt32(rowa["Ref_Auto"].ToString());
                                            refno = rowa["Prefix"].ToString();
                                        }

                                        // With Ref_Auto 1, the code box is refilled from the
                                        // series: the prefix plus the current Reference_No, so
                                        // prefix "C" and "0042" give "C0042". In this update
                                        // branch the counter is only read; advancing it happens in
                                        // the insert branch.
                                        if (no == 1)
                                        {
                                            string selectreferenceno = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Customer Code' and Transaction_Location=@POS_Code";
                                            cmd = new SqlCommand(selectreferenceno, con);
                                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                            con.Open();
                                            // MAX without GROUP BY always returns exactly one row,
                                            // so Read succeeds even when nothing matches, and the
                                            // value is then NULL.
                                            SqlDataReader read = cmd.ExecuteReader();
                                            if (read.Read())
                                            {
                                                // A NULL from MAX becomes an empty string through
                                                // ToString, which is what the empty check below
                                                // relies on.
                                                string max = read[0].ToString();
                                                if (max == "") //INCASE NOT DEFINE DATA IN TRANSACTION TYPE AND THEN CUSTOMER CODE GENERATE THEN SHOW NOTHING OR EMPTY
                                                {
                                                    MessageBox.Show("Please Define Reference No.");
                                                }

                                                else
                                                {
                                                    // custcode keeps the bare number without the prefix;
                                                    // the insert branch increments it.
                                                    custcode = max;
                                                    txtCustCode.Text = refno + max;
                                                }

                                            }
                                            // Closing con also closes this reader, which is not
                                            // closed separately.
                                            con.Close();
                                        }
                                        else
                                        {
                                            // With automatic numbering off, the box keeps the code
                                            // that was entered, only trimmed.
                                            txtCustCode.Text = txtCustCode.Text.Trim();
                                        }
                                    }


                                    else
                                    {

                                        // A new customer is stored with the form's details, the
                                        // fixed image name "default.png", the form's location and
                                        // this POS.
                                        string insertcustomer = "insert into APOS_Customer(Cust_Code,Title,Cust_Name,Cust_EmailId,Cust_City,Cust_MobileNo,Cust_Identifier,Cust_Image,Location,POS_Code)values(@Cust_Code,@Title,@Cust_Name,@Cust_EmailId,@Cust_City,@Cust_MobileNo,@Cust_Identifier,@Cust_Image,@Location,@POS_Code)";
                                        cmd = new SqlCommand(insertcustomer, con);
                                        cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Title", cmbTitle.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Cust_Name", txtCustName.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Cust_EmailId", txtAddress.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Cust_City", cmbCity.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Cust_MobileNo", cntno);
                                        cmd.Parameters.AddWithValue("@Cust_Identifier", txtCard.Text.Trim());
                                        cmd.Parameters.AddWithValue("@Cust_Image", "default.png");
                                        cmd.Parameters.AddWithValue("@Location", defloc);
                                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();

                                        // no here is the value the field held before this click,
                                        // because this branch does not read the setting first. The
                                        // lookup inside repeats the update branch's logic but
                                        // without the POS filter, so the first 'Customer Code' row
                                        // returned, from any location, decides no and refno.
                                        if (no == 1)
                                        {
                                            string selectref = "select Ref_Auto,Prefix from APOS_Transaction_Type where Transaction_Description='Customer Code'";
                                            da = new SqlDataAdapter(selectref, con);
                                            ds = new DataSet();
                                            con.Open();
                                            da.Fill(ds, "APOS_Transaction_Type");
                                            con.Close();
                                            if (ds.Tables["APOS_Transaction_Type"].Rows.Count > 0)
                                            {
                                                DataRow rowa = ds.Tables["APOS_Transaction_Type"].Rows[0];

                                                no = Convert.ToInt32(rowa["Ref_Auto"].ToString());
                                                refno = rowa["Prefix"].ToString();
                                            }

                                            if (no == 1)
                                            {
                                                string selectreferenceno = "select MAX(Reference_No)from APOS_Transaction_Type where Transaction_Description='Customer Code'";
                                                cmd = new SqlCommand(selectreferenceno, con);
                                                con.Open();
                                                SqlDataReader read = cmd.ExecuteReader();
                                                if (read.Read())
                                                {
                                                    string max = read[0].ToString();
                                                    if (max == "") //INCASE NOT DEFINE DATA IN TRANSACTION TYPE AND THEN CUSTOMER CODE GENERATE THEN SHOW NOTHING OR EMPTY
                                                    {
                                                        MessageBox.Show("Please Define Reference No.");
                                                    }

                                                    else
                                                    {
                                                        custcode = max;
                                                        txtCustCode.Text = refno + max;
                                                    }

                                                }
                                                con.Close();
                                            }
                                            else
                                            {
                                                txtCustCode.Text = txtCustCode.Text.Trim();
                                            }
                                        }

                                        else
                                        {
                                            // When automatic numbering was off, the code box is
                                            // cleared after the insert.
                                            txtCustCode.Text = "";
                                        }

                                        // no is checked again after the refresh above. The numeric
                                        // run of custcode is incremented while keeping its width:
                                        // custcode "0042" gives regnum "0042", count "4" and
                                        // format "0000", so 43 prints as "0043". At "9999" the
                                        // result "10000" grows past the format. If custcode holds
                                        // no digits, regnum is empty and Convert.ToInt32 throws.
                                        if (no == 1)
                                        {

                                            string regnum = Regex.Match(custcode, @"\d+").Value;
                                            string count = regnum.Length.ToString();
                                            char p = '0';
                                            StringBuilder temp = new StringBuilder();
                                            temp.Append(p, Convert.ToInt32(count));

                                            string lastcustregnum = (Convert.ToInt32(regnum) + 1).ToString(temp.ToString());

                                            // The new number is written with no location filter,
                                            // so every 'Customer Code' row in
                                            // APOS_Transaction_Type gets the same Reference_No.
                                            string updatesale1 = "update APOS_Transaction_Type set Reference_No='" + lastcustregnum + "' where Transaction_Description='Customer Code'";
                                            cmd = new SqlCommand(updatesale1, con);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                            // Temporary customer rows for this POS are removed
                                            // only when automatic numbering is on.
                                            string deletetemp = "delete from APOS_TempCustomer where POS_Code=@POS_Code";
                                            cmd = new SqlCommand(deletetemp, con);
                                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }


                                    }

                                    //UPDATING AND INSERTING IN ORDERSERIESMASTER

                                    string regex = Regex.Match(orderNo, @"\d+").Value;
                                    // Get the length of the original number
                                    l = regex.Length.ToString();

                                    // The order series advances the same way. The first digit run
                                    // of orderNo is incremented while keeping its width, and all
                                    // letters of orderNo are put in front. Example: "OR0099" gives
                                    // "0099" with width 4, 100 is formatted as "0100", and with
                                    // letters "OR" the result is "OR0100". Letters are gathered
                                    // from the whole string, so "A12B" becomes "AB13". orderNo is
                                    // a form field set outside this method.
                                    char pad = '0';
                                    StringBuilder sb = new StringBuilder();
                                    sb.Append(pad, Convert.ToInt32(l));

                                    string lastnum = (Convert.ToInt32(regex) + 1).ToString(sb.ToString());
                                    string lastn = new string(orderNo.Where(char.IsLetter).ToArray());
                                    string sum = lastn + lastnum;

                                    // Current_No is set on the row matching this POS, oetype,
                                    // session and firm. The firm name has its single quotes
                                    // doubled so that an apostrophe stays inside the SQL literal.
                                    SqlCommand cmdq = new SqlCommand("update APOS_Series_Master set Current_No='" + sum + "' where POS_Code=@POS_Code and OrderBill='" + oetype + "' and Session='" + session + "' and Firm='" + firm.Replace("'", "''") + "'", con);
                                    cmdq.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    con.Open();
                                    cmdq.ExecuteNonQuery();
                                    con.Close();

                                    //PRINTING PART
                                    dataGridView1.RowHeadersVisible = true;
                                    // The row headers and the first grid column are made visible
                                    // again before the print step.
                                    dataGridView1.Columns[0].Visible = true;

                                    //STARTING CODING AFTER SAVING DATA AND SHOWING ONBILLSCREEN

                                    string selectsale = "select Order_Copies,Order_Printing,Order_Type from APOS_SaleInfo where POS_Code=@POS_Code";
                                    // These are the print settings per POS: the number of copies,
                                    // whether printing is on ("Y") and the layout code.
                                    // SqlDataAdapter.Fill opens a closed connection itself and
                                    // closes it again, which is why no Open surrounds these reads.
                                    // With no settings row, copies, billprint and optype keep
                                    // their earlier values.
                                    da = new SqlDataAdapter(selectsale, con);
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        // Order_Copies must be an integer string; it becomes the
                                        // copy count passed to every layout.
                                        copies = Convert.ToInt32(ds.Tables[0].Rows[0]["Order_Copies"].ToString());
                                        billprint = ds.Tables[0].Rows[0]["Order_Printing"].ToString();
                                        optype = ds.Tables[0].Rows[0]["Order_Type"].ToString();
                                    }

                                    // The order type is read back from the summary row just
                                    // written, matched by order number and firm, to choose the
                                    // report heading.
                                    string selectrcttype = "select Order_Type from APOS_OrderPrint where Order_No=@Order_No and Firm='" + firm.Replace("'", "''") + "'";
                                    da = new SqlDataAdapter(selectrcttype, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    ds = new DataSet();
                                    da.Fill(ds);
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        ordertype = ds.Tables[0].Rows[0]["Order_Type"].ToString();

                                        // Only "E-Estimate" gives the heading "ESTIMATE";
                                        // "O-Order" and any other text give "ORDER". If no row is
                                        // found, Header keeps its previous value. Header is passed
                                        // only to the A5 layout.
                                        if (ordertype == "E-Estimate")
                                        {
                                            Header = "ESTIMATE";
                                        }

                                        else if (ordertype == "O-Order")
                                        {
                                            Header = "ORDER";
                                        }

                                        else
                                        {
                                            Header = "ORDER";
                                        }
                                    }

                                    // Printing runs only when Order_Printing is exactly "Y". The
                                    // layout code picks the report: "A4", "A5" and "T1" each have
                                    // their own query and file, and any other code uses the same
                                    // query and file as A4. GETRESET clears the form whether or
                                    // not it prints.
                                    if (billprint == "Y")
                                    {
                                        if (optype == "A4")
                                        {
                                            // The A4 query joins the lines to the item master (by
                                            // item and POS), sale info, the summary row and the
                                            // customer order by order number. It then filters on
                                            // order number, location and Date, with the date text
                                            // converted using style 103 (dd/mm/yyyy). The inner
                                            // joins drop any line whose item has no item master
                                            // row for its POS.
                                            string bill = " SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,'" + date + "',103) and APOS_OrderBooking.Location='" + defloc + "'";
                                            da = new SqlDataAdapter(bill, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                            dt = new DataTable();
                                            da.Fill(dt);

                                            ReportDocument cryRpt = new ReportDocument();
                                            // The report file is loaded from a fixed local path
                                            // and bound to the table just filled, so its field
                                            // names must match the query's columns.
                                            cryRpt.Load(@"C:\GMTSREPORTS\ReprintOrderReport.rpt");
                                            cryRpt.SetDataSource(dt);

                                            // A new PrintDocument reports the system default
                                            // printer, so the report goes to that printer.
                                            // PrintToPrinter gets the configured copy count,
                                            // collation on, and start and end page 0, which prints
                                            // all pages.
                                            PrintDocument d = new PrintDocument();
                                            cryRpt.PrintOptions.PrinterName = d.PrinterSettings.PrinterName;
                                            cryRpt.PrintToPrinter(copies, true, 0, 0);
                                            // Close and Dispose release the report document once
                                            // the print job has been sent.
                                            cryRpt.Close();
                                            cryRpt.Dispose();
                                        }

                                        else if (optype == "A5")
                                        {
                                            // The A5 query selects more columns, including service
                                            // charge, amounts, per-line tax and discount, and
                                            // footer. It filters by POS, order number, Date (style
                                            // 103), firm and session instead of location.
                                            string sql_select_orderprint = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction, APOS_CustOrder.Cust_Name, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time, APOS_CustOrder.Address, APOS_CustOrder.Mobile_No, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No = APOS_CustOrder.Order_No where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,'" + date + "',103) and APOS_OrderBooking.Firm='" + firm.Replace("'", "''") + "' and APOS_OrderBooking.Session='" + session + "'";
                                            da = new SqlDataAdapter(sql_select_orderprint, con);
                                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                            da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                            dt = new DataTable();
                                            da.Fill(dt);

                                            ReportDocument cryRpt = new ReportDocument();
                                            cryRpt.Load(@"C:\GMTSREPORTS\OrderA5.rpt");
                                            cryRpt.SetDataSource(dt);

                                            // The A5 layout takes the heading and company details
                                            // as parameters built from form fields. City "CityA"
                                            // and state "StateB" give "CityA, StateB", and country
                                            // and pin are joined with a hyphen.
                                            cryRpt.SetParameterValue("Header", Header);
                                            cryRpt.SetParameterValue("Address", add + ", " + add1);
                                            cryRpt.SetParameterValue("Address1", city + ", " + state);
                                            cryRpt.SetParameterValue("Country", country + "-" + pin);
                                            cryRpt.SetParameterValue("Phone", "Mobile No. " + contact);
                                            cryRpt.SetParameterValue("TIN", "TIN No. " + TIN);
                                            PrintDocument d = new PrintDocument();
                                            cryRpt.PrintOptions.PrinterName = d.PrinterSettings.PrinterName;
                                            cryRpt.PrintToPrinter(copies, true, 0, 0);
                                            cryRpt.Close();
                                            cryRpt.Dispose();
                                        }

                                        else if (optype == "T1")
                                        {

                                            // The loop bound is Math.Min(copies, 1), so the body
                                            // runs once when copies is 1 or more and not at all
                                            // when copies is 0 or negative. The number of printed
                                            // copies comes from the copies argument to
                                            // PrintToPrinter inside.
                                            for (int cpy = 0; cpy < Math.Min(copies, 1); cpy++)
                                            {
                                                // The T1 query also joins the purchase master on
                                                // item and firm and the customer table on customer
                                                // code, and it matches the summary and customer
                                                // order rows on session too. Because these are inner
                                                // joins, a line appears once per matching purchase
                                                // master row and not at all when none exists.
                                                string sql_select_orderprint = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1,APOS_OrderPrint.Order_Time, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,  APOS_SaleInfo.Other_Info,APOS_SaleInfo.OE_Header,APOS_SaleInfo.OE_Footer,APOS_SaleInfo.Background_Image,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_MobileNo,APOS_PurchaseMaster.HSN FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No = APOS_CustOrder.Order_No and APOS_CustOrder.Session=APOS_OrderBooking.Session INNER JOIN APOS_PurchaseMaster on APOS_OrderBooking.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_OrderBooking.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Customer on APOS_OrderBooking.Cust_Code=APOS_Customer.Cust_Code where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,'" + date + "',103) and APOS_OrderBooking.Firm='" + firm.Replace("'", "''") + "' and APOS_OrderBooking.Session='" + session + "'";
                                                da = new SqlDataAdapter(sql_select_orderprint, con);
                                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                                dt = new DataTable();
                                                da.Fill(dt);

                                                ReportDocument cryRpt = new ReportDocument();
                                                cryRpt.Load(@"C:\GMTSREPORTS\OT1.rpt");
                                                cryRpt.SetDataSource(dt);

                                                // T1 receives the company details as separate
                                                // parameters rather than the combined strings of A5.
                                                // sno is a form field set outside this method.
                                                cryRpt.SetParameterValue("FIRM", firm);
                                                cryRpt.SetParameterValue("ADD1", add);
                                                cryRpt.SetParameterValue("ADD2", add1);
                                                cryRpt.SetParameterValue("CITY", city);
                                                cryRpt.SetParameterValue("STATE", state);
                                                cryRpt.SetParameterValue("COUNTRY", country);
                                                cryRpt.SetParameterValue("PINCODE", pin);
                                                cryRpt.SetParameterValue("CONTACT", contact);
                                                cryRpt.SetParameterValue("GSTIN", TIN);
                                                cryRpt.SetParameterValue("SNO", sno);
                                                PrintDocument d = new PrintDocument();
                                                cryRpt.PrintOptions.PrinterName = d.PrinterSettings.PrinterName;

                                                cryRpt.PrintToPrinter(copies, true, 0, 0);
                                                cryRpt.Close();
                                                cryRpt.Dispose();
                                            }


                                        }

                                        else
                                        {
                                            // Any unrecognised layout code falls back to the A4
                                            // query and report file.
                                            string billw = " SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,'" + date + "',103) and APOS_OrderBooking.Location='" + defloc + "'";
                                            da = new SqlDataAdapter(billw, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                            dt = new DataTable();
                                            da.Fill(dt);

                                            ReportDocument cryRpt = new ReportDocument();
                                            cryRpt.Load(@"C:\GMTSREPORTS\ReprintOrderReport.rpt");
                                            cryRpt.SetDataSource(dt);

                                            PrintDocument d = new PrintDocument();
                                            cryRpt.PrintOptions.PrinterName = d.PrinterSettings.PrinterName;
                                            cryRpt.PrintToPrinter(copies, true, 0, 0);
                                            cryRpt.Close();
                                            cryRpt.Dispose();
                                        }
                                        // GETRESET runs after printing, clearing the form for the
                                        // next order.
                                        GETRESET();
                                    }

                                    else
                                    {
                                        GETRESET();
                                    }

                                }

                                catch (SqlException sqlEx)
                                {
                                    // An SqlException shows the server's message and the form is
                                    // reset, while any rows written before the failure stay saved.
                                    MessageBox.Show(sqlEx.Message, "RunTime Error 40044", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    GETRESET();
                                }

                                catch (Exception ex)
                                {
                                    // Every other exception type raised in the try reaches this
                                    // handler, whatever its source. The message begins with
                                    // "Printer not Available" followed by the exception's own
                                    // message, and then the form is reset.
                                    MessageBox.Show("Printer not Available" + Environment.NewLine + ex.Message);
                                    GETRESET();
                                }

                                finally
                                {
                                    // Closing an already closed SqlConnection does nothing, so
                                    // this step is harmless on the normal path. When a command
                                    // threw while con was open, it leaves con closed for the next
                                    // click.
                                    con.Close();
                                }
                            }
                        }
                    }
                }
            }

            //MODIFICATION

            if (type == "M")
            {
                // A modification checks the POS, the order number and the date order; the email
                // pattern is not applied on this path.
                if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select POS Code", cmbPOS);
                    cmbPOS.Focus();
                }

                else
                {
                    if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("ORDER/ESTIMATE NO. SHOULDN'T EMPTY", txtOrderNo);
                        txtOrderNo.Focus();
                    }

                    else
                    {
                        if (Convert.ToDateTime(dateTimePicker2.Text) > Convert.ToDateTime(dateTimePicker3.Text))
                        {
                            MessageBox.Show("Order delivery date should not be less than order booking date");
                        }

                        else
                        {
                            try
                            {
                                // The existing lines for this order, POS, location, session and
                                // firm are deleted and the grid rows are inserted afresh, so after
                                // saving the order holds exactly the grid's lines. If an insert
                                // below fails, the deleted lines stay deleted.
                                string deleteorderbooking = "delete from APOS_OrderBooking where Order_No=@Order_No and POS_Code=@POS_Code and Location='" + defloc + "' and Session='" + session + "' and Firm='" + firm.Replace("'", "''") + "'";
                                cmd = new SqlCommand(deleteorderbooking, con);
                                cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // As in the new-order path, these field totals are zeroed before
                                // summing.
                                stvalue = 0;
                                vtvalue = 0;
                                // The non-taxable total is summed from the lines saved, as the two
                                // tax values are (a deleted line left it as it was).
                                double nontAmt = 0;
                                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                                {
                                    // Here each row's totals are added before its insert, so a
                                    // cell that is not a number throws before that row is written.
                                    stvalue += Convert.ToDouble(dataGridView1.Rows[i].Cells[33].Value);
                                    vtvalue += Convert.ToDouble(dataGridView1.Rows[i].Cells[31].Value);
                                    nontAmt += Convert.ToDouble(dataGridView1.Rows[i].Cells[28].Value);
                                    string insertorder = "insert into APOS_OrderBooking(S_No,Order_No,Item_Code,Item_Description,Quantity,SubTotal,Discount_Percentage,Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,NetAmount,POS_Code,Date,Order_Status,Type,FreeWith,Cust_Code,Item_Rate,Location,Session,Firm,Order_Type,VT,VT_Value,ST,ST_Value,MRP,ITYPE,Sale_Person,SCommPer,SCommAmt)values(@S_No,@Order_No,@Item_Code,@Item_Description,@Quantity,@SubTotal,@Discount_Percentage,@Rate,@VAT_Percentage,@Discount,@VAT,@Taxable_Amt,@NonTax_Amt,@Tax_Code,@NetAmount,@POS_Code,@Date,@Order_Status,@Type,@FreeWith,@Cust_Code,@Item_Rate,@Location,@Session,@Firm,@Order_Type,@VT,@VT_Value,@ST,@ST_Value,@MRP,@ITYPE,@Sale_Person,@SCommPer,@SCommAmt)";
                                    cmd = new SqlCommand(insertorder, con);
                                    cmd.Parameters.AddWithValue("@S_No", dataGridView1.Rows[i].Cells[0].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Code", dataGridView1.Rows[i].Cells[1].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Item_Description", dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Quantity", dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@SubTotal", dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Discount_Percentage", dataGridView1.Rows[i].Cells[14].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@VAT_Percentage", dataGridView1.Rows[i].Cells[15].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Discount", dataGridView1.Rows[i].Cells[16].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@VAT", dataGridView1.Rows[i].Cells[17].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Taxable_Amt", dataGridView1.Rows[i].Cells[18].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@NonTax_Amt", dataGridView1.Rows[i].Cells[28].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Rate", dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Tax_Code", dataGridView1.Rows[i].Cells[19].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@NetAmount", dataGridView1.Rows[i].Cells[6].FormattedValue.ToString());
                                    // Lines are stamped with mdate, a form field holding the
                                    // order's date and set outside this method, not with the order
                                    // date box read at the top.
                                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(mdate));
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Order_Status", "P");
                                    cmd.Parameters.AddWithValue("@Type", dataGridView1.Rows[i].Cells[26].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@FreeWith", dataGridView1.Rows[i].Cells[27].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Item_Rate", dataGridView1.Rows[i].Cells[29].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Location", defloc);
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    cmd.Parameters.AddWithValue("@Order_Type", cmbOType.Text.Trim());
                                    cmd.Parameters.AddWithValue("@VT", dataGridView1.Rows[i].Cells[30].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@VT_Value", dataGridView1.Rows[i].Cells[31].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@ST", dataGridView1.Rows[i].Cells[32].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@ST_Value", dataGridView1.Rows[i].Cells[33].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@MRP", dataGridView1.Rows[i].Cells[34].FormattedValue.ToString());

                                    cmd.Parameters.AddWithValue("@ITYPE", dataGridView1.Rows[i].Cells[35].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Sale_Person", dataGridView1.Rows[i].Cells[36].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@SCommPer", dataGridView1.Rows[i].Cells[37].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@SCommAmt", dataGridView1.Rows[i].Cells[38].FormattedValue.ToString());
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                nonTaxAmt = nontAmt.ToString("0.00");

                                // The summary row is updated rather than inserted. Totals, date,
                                // messages, advance, customer and service charge change, while the
                                // payment columns, settlement mode, bank details, Order_Type and
                                // Order_Time keep their saved values. nonTaxAmt, vtvalue, stvalue
                                // and the rounded value are placed in the SQL text as strings, and
                                // mdate is converted with style 103 (dd/mm/yyyy).
                                string updateorderprint = "update APOS_OrderPrint set SubTotal=@SubTotal,Amount=@Amount,Discount=@Discount,VAT=@VAT,Taxable_Amt=@Taxable_Amt,NonTax_Amt='" + nonTaxAmt + "',Date=Convert(DateTime,'" + mdate + "',103),Delivery_Message=@Delivery_Message,Billing_Instruction=@Billing_Instruction,Advance_Amt=@Advance_Amt,Cust_Code=@Cust_Code,Service_ChargeAmt=@Service_ChargeAmt, Service_ChargePer=@Service_ChargePer,VT_Value='" + vtvalue + "',ST_Value='" + stvalue + "',Round_Value='" + getroundvalue.ToString("0.00") + "' where Order_No=@Order_No and POS_Code=@POS_Code and Location='" + defloc + "' and Session='" + session + "' and Firm=@Firm";
                                cmd = new SqlCommand(updateorderprint, con);
                                cmd.Parameters.AddWithValue("@SubTotal", txtSTotal.Text.Trim());
                                cmd.Parameters.AddWithValue("@Amount", txtNAmount.Text.Trim());
                                cmd.Parameters.AddWithValue("@Discount", txtDiscount.Text.Trim());
                                cmd.Parameters.AddWithValue("@VAT", txtVAT.Text.Trim());
                                cmd.Parameters.AddWithValue("@Taxable_Amt", txtTaxAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@Delivery_Message", txtDMsg.Text.Trim());
                                cmd.Parameters.AddWithValue("@Billing_Instruction", txtBInst.Text.Trim());
                                cmd.Parameters.AddWithValue("@Advance_Amt", txtAdvanceAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@Cust_Code", txtCustCode.Text.Trim());
                                // Service charge is sent as the raw box text here, not parsed to a
                                // double as on the new-order path, so a blank box is sent as an
                                // empty string.
                                cmd.Parameters.AddWithValue("@Service_ChargeAmt", txtSChrgAmt.Text.Trim());
                                cmd.Parameters.AddWithValue("@Service_ChargePer", txtSChrgPer.Text.Trim());
                                cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // After the saves, the code box is refilled from the temporary
                                // customer table for this POS. This affects only what the form
                                // shows next.
                                string selectcust = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code";
                                da = new SqlDataAdapter(selectcust, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    txtCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                                }


                                // The print settings and heading are read the same way as for a
                                // new order.
                                string selectsale = "select Order_Copies,Order_Printing,Order_Type from APOS_SaleInfo where POS_Code=@POS_Code";
                                da = new SqlDataAdapter(selectsale, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    copies = Convert.ToInt32(ds.Tables[0].Rows[0]["Order_Copies"].ToString());
                                    billprint = ds.Tables[0].Rows[0]["Order_Printing"].ToString();
                                    optype = ds.Tables[0].Rows[0]["Order_Type"].ToString();
                                }

                                string selectrcttype = "select Order_Type from APOS_OrderPrint where Order_No=@Order_No and Firm='" + firm.Replace("'", "''") + "'";
                                da = new SqlDataAdapter(selectrcttype, con);
                                da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    ordertype = ds.Tables[0].Rows[0]["Order_Type"].ToString();

                                    if (ordertype == "E-Estimate")
                                    {
                                        Header = "ESTIMATE";
                                    }

                                    else if (ordertype == "O-Order")
                                    {
                                        Header = "ORDER";
                                    }

                                    else
                                    {
                                        Header = "ORDER";
                                    }
                                }

                                // The layouts match the new-order ones, but every date filter uses
                                // mdate so that the report finds lines stamped with the order's
                                // own date.
                                if (billprint == "Y")
                                {
                                    if (optype == "A4")
                                    {
                                        string bill = " SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,'" + mdate + "',103) and APOS_OrderBooking.Location='" + defloc + "'";
                                        da = new SqlDataAdapter(bill, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                        dt = new DataTable();
                                        da.Fill(dt);

                                        ReportDocument cryRpt = new ReportDocument();
                                        cryRpt.Load(@"C:\GMTSREPORTS\ReprintOrderReport.rpt");
                                        cryRpt.SetDataSource(dt);

                                        PrintDocument d = new PrintDocument();
                                        cryRpt.PrintOptions.PrinterName = d.PrinterSettings.PrinterName;
                                        cryRpt.PrintToPrinter(copies, true, 0, 0);
                                        cryRpt.Close();
                                        cryRpt.Dispose();
                                    }

                                    else if (optype == "A5")
                                    {
                                        string sql_select_orderprint = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction, APOS_CustOrder.Cust_Name, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time, APOS_CustOrder.Address, APOS_CustOrder.Mobile_No, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No = APOS_CustOrder.Order_No where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,'" + mdate + "',103) and APOS_OrderBooking.Firm='" + firm.Replace("'", "''") + "' and APOS_OrderBooking.Session='" + session + "'";
                                        da = new SqlDataAdapter(sql_select_orderprint, con);
                                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                        da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                        dt = new DataTable();
                                        da.Fill(dt);

                                        ReportDocument cryRpt = new ReportDocument();
                                        cryRpt.Load(@"C:\GMTSREPORTS\OrderA5.rpt");
                                        cryRpt.SetDataSource(dt);

                                        cryRpt.SetParameterValue("Header", Header);
                                        cryRpt.SetParameterValue("Address", add + ", " + add1);
                                        cryRpt.SetParameterValue("Address1", city + ", " + state);
                                        cryRpt.SetParameterValue("Country", country + "-" + pin);
                                        cryRpt.SetParameterValue("Phone", "Mobile No. " + contact);
                                        cryRpt.SetParameterValue("TIN", "TIN No. " + TIN);
                                        PrintDocument d = new PrintDocument();
                                        cryRpt.PrintOptions.PrinterName = d.PrinterSettings.PrinterName;
                                        cryRpt.PrintToPrinter(copies, true, 0, 0);
                                        cryRpt.Close();
                                        cryRpt.Dispose();
                                    }

                                    else if (optype == "T1")
                                    {

                                        // As in the new-order path, this loop runs at most once,
                                        // and copies is passed to PrintToPrinter.
                                        for (int cpy = 0; cpy < Math.Min(copies, 1); cpy++)
                                        {
                                            string sql_select_orderprint = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1,APOS_OrderPrint.Order_Time, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,  APOS_SaleInfo.Other_Info,APOS_SaleInfo.OE_Header,APOS_SaleInfo.OE_Footer,APOS_SaleInfo.Background_Image,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_MobileNo,APOS_PurchaseMaster.HSN FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No = APOS_CustOrder.Order_No and APOS_CustOrder.Session=APOS_OrderBooking.Session INNER JOIN APOS_PurchaseMaster on APOS_OrderBooking.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_OrderBooking.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Customer on APOS_OrderBooking.Cust_Code=APOS_Customer.Cust_Code where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,'" + mdate + "',103) and APOS_OrderBooking.Firm='" + firm.Replace("'", "''") + "' and APOS_OrderBooking.Session='" + session + "'";
                                            da = new SqlDataAdapter(sql_select_orderprint, con);
                                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                            da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                            dt = new DataTable();
                                            da.Fill(dt);

                                            ReportDocument cryRpt = new ReportDocument();
                                            cryRpt.Load(@"C:\GMTSREPORTS\OT1.rpt");
                                            cryRpt.SetDataSource(dt);

                                            cryRpt.SetParameterValue("FIRM", firm);
                                            cryRpt.SetParameterValue("ADD1", add);
                                            cryRpt.SetParameterValue("ADD2", add1);
                                            cryRpt.SetParameterValue("CITY", city);
                                            cryRpt.SetParameterValue("STATE", state);
                                            cryRpt.SetParameterValue("COUNTRY", country);
                                            cryRpt.SetParameterValue("PINCODE", pin);
                                            cryRpt.SetParameterValue("CONTACT", contact);
                                            cryRpt.SetParameterValue("GSTIN", TIN);
                                            cryRpt.SetParameterValue("SNO", sno);
                                            PrintDocument d = new PrintDocument();
                                            cryRpt.PrintOptions.PrinterName = d.PrinterSettings.PrinterName;

                                            cryRpt.PrintToPrinter(copies, true, 0, 0);
                                            cryRpt.Close();
                                            cryRpt.Dispose();
                                        }


                                    }

                                    else
                                    {
                                        string bill = " SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,'" + mdate + "',103) and APOS_OrderBooking.Location='" + defloc + "'";
                                        da = new SqlDataAdapter(bill, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                        dt = new DataTable();
                                        da.Fill(dt);

                                        ReportDocument cryRpt = new ReportDocument();
                                        cryRpt.Load(@"C:\GMTSREPORTS\ReprintOrderReport.rpt");
                                        cryRpt.SetDataSource(dt);

                                        PrintDocument d = new PrintDocument();
                                        cryRpt.PrintOptions.PrinterName = d.PrinterSettings.PrinterName;
                                        cryRpt.PrintToPrinter(copies, true, 0, 0);
                                        cryRpt.Close();
                                        cryRpt.Dispose();
                                    }

                                    // GETMRESET, not GETRESET, clears the form after a
                                    // modification.
                                    GETMRESET();
                                }

                                else
                                {
                                    GETMRESET();
                                }

                            }

                            catch (SqlException sqlEx)
                            {
                                // sqlEx.ToString() builds a string that is discarded, so the
                                // message box shows only the fixed code text. Unlike the new-order
                                // path, the form is not reset and keeps its entries.
                                sqlEx.ToString();
                                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            catch (Exception ex)
                            {
                                ex.ToString();
                                // Any other exception is handled the same way, with the same fixed
                                // text as an SQL error.
                                MessageBox.Show("RunTime Error 40045", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            finally
                            {
                                // As in the new-order path, this leaves con closed whether or not
                                // a command threw.
                                con.Close();
                            }
                        }
                    }

                }
            }

            //CANCELLATION

            if (type == "C")
            {
                // Cancellation needs only a POS and an order number; no date check applies.
                if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select POS Code", cmbPOS);
                    cmbPOS.Focus();
                }

                else
                {
                    if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "Empty";
                        tooltip.Show("ORDER/ESTIMAGE NO. SHOULDN'T EMPTY", txtOrderNo);
                        txtOrderNo.Focus();
                    }

                    else
                    {

                        try
                        {
                            // Each grid row marks every line of the order with that item code as
                            // 'Cancelled', scoped by POS, location, session and firm. Lines in the
                            // database whose item code is not on the grid keep their status. The
                            // cell's Value is used, so an empty item cell throws and reaches the
                            // general catch.
                            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                            {
                                string deletedetails = "update APOS_OrderBooking set Order_Status='Cancelled' where Item_Code=@Item_Code and Order_No=@Order_No and POS_Code=@POS_Code and Location='" + defloc + "' and Session='" + session + "' and Firm='" + firm.Replace("'", "''") + "'";
                                cmd = new SqlCommand(deletedetails, con);
                                cmd.Parameters.AddWithValue("@Item_Code", dataGridView1.Rows[i].Cells[1].Value.ToString());
                                cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            // The summary row is marked 'Cancelled' as well; no row is deleted on
                            // this path.
                            string deletetotalamt = "update APOS_OrderPrint set Order_Status='Cancelled' where Order_No=@Order_No and POS_Code=@POS_Code and Location='" + defloc + "' and Session='" + session + "' and Firm='" + firm.Replace("'", "''") + "'";
                            cmd = new SqlCommand(deletetotalamt, con);
                            cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The code box is refilled from the temporary customer table for this
                            // POS, as after a modification.
                            string selectcust = "select Customer_Code from APOS_TempCustomer where POS_Code=@POS_Code";
                            da = new SqlDataAdapter(selectcust, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                txtCustCode.Text = ds.Tables[0].Rows[0]["Customer_Code"].ToString();
                            }
                            // The grid's data source is cleared and its row headers and first
                            // column are shown again before the entry boxes are blanked.
                            dataGridView1.DataSource = null;
                            dataGridView1.RowHeadersVisible = true;
                            dataGridView1.Columns[0].Visible = true;

                            cmbOBooking.Text = "";
                            txtOrderNo.Text = "";
                            txtSTotal.Text = "";
                            txtDiscount.Text = "";
                            txtTaxAmt.Text = "";
                            txtVAT.Text = "";
                            txtNAmount.Text = "";
                            txtOtherTax.Text = "";
                            // The serial box restarts at "1" for the first line of the next order.
                            txtSNo.Text = "1";
                            txtCustName.Text = "";
                            txtCustPhoneNo.Text = "";
                            txtCard.Text = "";
                            txtMRP.Text = "";
                            txtAddress.Text = "";
                            txtCash.Text = "";
                            txtCustCredit.Text = "";
                            txtCreditCard.Text = "";
                            txtCheque.Text = "";
                            txtTAmount.Text = "";
                            cmbBankName.Text = "";
                            cmbCity.Text = "";
                            txtRemark.Text = "";
                            txtBInst.Text = "";
                            txtDMsg.Text = "";
                            cmbTitle.Text = "";
                            txtSChrgAmt.Text = "";
                            txtSChrgPer.Text = "";
                            PRODUCTPIC.Image = null;
                            // Both the booking and delivery pickers get the order date box's text,
                            // so the next order starts with equal dates, which passes the date
                            // check.
                            dateTimePicker2.Text = date;
                            dateTimePicker3.Text = date;
                            // The success message appears only after every update and the reset
                            // have completed; any exception skips it.
                            MessageBox.Show("Order Cancelled Successfully");
                        }

                        catch (SqlException sqlEx)
                        {
                            sqlEx.ToString();
                            // As in the modification handler, the exception text is discarded and
                            // only the fixed code is shown, and the form has already been cleared
                            // only if the failure came after the updates.
                            MessageBox.Show("RunTime Error 40046", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        catch (Exception ex)
                        {
                            ex.ToString();
                            MessageBox.Show("RunTime Error 40046", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        finally
                        {
                            // This leaves con closed for the next click whether or not a command
                            // threw.
                            con.Close();
                        }
                    }
                }
            }
        }
    }
}
