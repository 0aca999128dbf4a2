/*
 * Lets an operator pick a customer card, a day and one of that card's wallet top-up transactions
 * for the current firm, then prints that transaction again through a Crystal report. On load the
 * form reads the firm and other context from its owner window's title and loads the bill header
 * and the card autocomplete list. Typing a card number or changing the date refills the
 * transaction list. The OK button queries the chosen transaction and sends it to the default
 * printer. All handlers share one connection and overwrite the same adapter and data fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing.Printing;

namespace POS
{
    public class WALLETTRANSACTIONREPRINT : Form
    {
        /// <summary>
        /// Shared by every query in the form; the adapter Fill calls open and close it themselves
        /// when it is closed, and each handler's finally block closes it again.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// CreateConnection must run before the connection string is read from SqlCon, which is why
        /// the constructor calls it first.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Reused by every handler, so each query replaces the previous adapter and result; nothing
        /// here survives between events.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Filled once in Load from the owner's title and the sale info table, and read later by
        /// the print and lookup queries; firm stays null if Load fails before it is set.
        /// </summary>
        string session, firm, date,billheader;

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton New;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private Label label1;
        private DateTimePicker dateFrom;
        private ComboBox cmbTransaction;
        private Button btnSAVE;
        private Button btnCLOSE;
        private Label label3;
        private Label label4;
        private TextBox txtCONTACT;
        private TextBox txtCard;
        private Label label2;

        public WALLETTRANSACTIONREPRINT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Needs an Owner: with none, the first line throws, the catch swallows it, and firm,
        /// billheader and the autocomplete list stay unset.
        /// </summary>
        private void WALLETTRANSACTIONREPRINT_Load(object sender, EventArgs e)
        {
            try
            {
                string title = Owner.Text.ToString();
                // If the title has no double dash, IndexOf gives -1 and the search covers the
                // whole title; for a title with "--5-6", the substring is "-5-6" and session
                // becomes "5-6".
                string fi = title.Substring(title.IndexOf("--") + 1);
                Regex r2 = new Regex(@"(\d+)[-](\d+)");
                Match s = r2.Match(fi);
                session = s.Value;

                // The firm span runs from the arrow marker to the first double space after it. If
                // no double space follows, the exception is caught below and the remaining load
                // steps are skipped.
                int firmStart = title.IndexOf("->") + 2;
                firm = title.Substring(firmStart, title.IndexOf("  ", firmStart) - firmStart).Trim();


                // The first slash-separated run of three numbers in the title; Value is an empty
                // string when nothing matches.
                Regex r1 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match m = r1.Match(title);
                date = m.Value;



                string q2 = "select Bill_Header from APOS_SaleInfo ";
                da = new SqlDataAdapter(q2, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row's header is used, however many rows the table holds.
                    billheader = ds.Tables[0].Rows[0]["Bill_Header"].ToString();
                }
                else
                {
                    billheader = "";
                }


                AutoCompleteStringCollection ACName = new AutoCompleteStringCollection();

                string qu1 = "select Cust_Identifier from APOS_Customer";
                da = new SqlDataAdapter(qu1, con);
                dt = new DataTable();
                da.Fill(dt);

                for (int h = 0; h < dt.Rows.Count; h++)
                {
                    ACName.Add(dt.Rows[h][0].ToString());
                }


                // Suggest mode only shows matches under the box and never fills in text itself, so
                // TextChanged fires just for what the user types.
                txtCard.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtCard.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtCard.AutoCompleteCustomSource = ACName;
            }
            catch (SqlException sq)
            {
                sq.ToString();
            }
            catch (Exception es)
            {
                es.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // Card is checked before the transaction id, so only one tooltip shows at a time;
                // both tooltips are hidden again by the key and click handlers further down.
                if (string.IsNullOrEmpty(txtCard.Text.Trim()))
                {

                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Card No. Shouldn't Empty", txtCard);
                    txtCard.Focus();
                }

                else if (string.IsNullOrEmpty(cmbTransaction.Text.Trim()))
                {

                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Transaction Id Shouldn't Empty", cmbTransaction);
                    cmbTransaction.Focus();
                }

                else
                {

                    string q2 = "select APOS_AddValue.Customer_Name,APOS_AddValue.Card_No,APOS_AddValue.Mobile_No,APOS_AddValue.Value,APOS_AddValue.Add_Value,APOS_AddValue.Date,APOS_AddValue.Transaction_Id,APOS_AddValue.Time,APOS_AddValue.P_Mode,APOS_Customer.Value,APOS_Customer.Cust_Code ,APOS_Customer.Title from APOS_AddValue Inner Join APOS_Customer on APOS_AddValue.Card_No=APOS_Customer.Cust_Identifier where APOS_AddValue.Transaction_Id=@TransactionId and APOS_AddValue.Card_No=@CardNo and APOS_AddValue.Firm=@Firm";
                    da = new SqlDataAdapter(q2, con);
                    da.SelectCommand.Parameters.AddWithValue("@TransactionId", cmbTransaction.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@CardNo", txtCard.Text.Trim());
                    // AddWithValue with a plain null leaves the parameter without a value and the
                    // command fails, so a missing firm is sent as DBNull.
                    da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                    dt = new DataTable();
                    con.Open();
                    da.Fill(dt);
                    con.Close();


                    CrystalDecisions.CrystalReports.Engine.ReportDocument doc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    doc.Load(@"C:\GMTSREPORTS\WalletTransactionReport.rpt");
                    doc.SetDataSource(dt);
                    doc.SetParameterValue("Header", firm);
                    doc.SetParameterValue("BillHeader", billheader);
                    PrintDocument pd = new PrintDocument();
                    // A new PrintDocument reports the system default printer, so the report goes
                    // wherever Windows prints by default.
                    doc.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                    // One copy, collated; start and end page 0 ask for the whole report.
                    doc.PrintToPrinter(1, true, 0, 0);
                    doc.Close();
                    doc.Dispose();

                    txtCONTACT.Focus();

                }

            }
            catch (SqlException sq)
            {
                sq.ToString();
            }
            catch (Exception es)
            {
                es.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Fires before the focused control sees the key because KeyPreview is on. Return moves
        /// focus forward in tab order and suppressing the key press stops the focused box from
        /// receiving it. Escape asks the same close question as both close buttons.
        /// </summary>
        private void WALLETTRANSACTIONREPRINT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            else if (e.KeyCode == Keys.Escape)
            {

                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }

            }
        }

        /// <summary>
        /// The picker's displayed text in its custom format is sent as the date. When no rows
        /// match, only the combo text is cleared and its earlier data source stays in place.
        /// </summary>
        private void dateFrom_ValueChanged(object sender, EventArgs e)
        {

            try
            {
                cmbTransaction.Text = "";
                string q2 = "select Transaction_Id from APOS_AddValue where Date=Convert(DateTime,@Date,103) and Card_No=@CardNo and Firm=@Firm order by Transaction_Id";
                da = new SqlDataAdapter(q2, con);
                da.SelectCommand.Parameters.AddWithValue("@Date", dateFrom.Text);
                da.SelectCommand.Parameters.AddWithValue("@CardNo", txtCard.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbTransaction.DataSource = ds.Tables[0];
                    cmbTransaction.DisplayMember = "Transaction_Id";
                    // Leaves nothing selected so the user must choose an id; if they don't, the OK
                    // button's empty check catches it.
                    cmbTransaction.SelectedIndex = -1;
                }
            }
            catch (SqlException sq)
            {
                sq.ToString();
            }
            catch (Exception es)
            {
                es.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void txtCONTACT_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every change to the card box, so each keystroke runs two queries. The first
        /// fills the mobile box; the second repeats the transaction lookup from the date handler
        /// for the current date, and the two queries must stay identical.
        /// </summary>
        private void txtCard_TextChanged(object sender, EventArgs e)
        {
            try
            {

                string q1 = "select Cust_MobileNo from APOS_Customer where Cust_Identifier=@CardNo";
                da = new SqlDataAdapter(q1, con);
                da.SelectCommand.Parameters.AddWithValue("@CardNo", txtCard.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtCONTACT.Text = ds.Tables[0].Rows[0]["Cust_MobileNo"].ToString();
                }
                else
                {
                    txtCONTACT.Text = ""; ;
                }

                cmbTransaction.Text = "";
                string q2 = "select Transaction_Id from APOS_AddValue where Date=Convert(DateTime,@Date,103) and Card_No=@CardNo and Firm=@Firm order by Transaction_Id";
                da = new SqlDataAdapter(q2, con);
                da.SelectCommand.Parameters.AddWithValue("@Date", dateFrom.Text);
                da.SelectCommand.Parameters.AddWithValue("@CardNo", txtCard.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbTransaction.DataSource = ds.Tables[0];
                    cmbTransaction.DisplayMember = "Transaction_Id";
                    cmbTransaction.SelectedIndex = -1;
                }



            }
            catch (SqlException sq)
            {
                sq.ToString();
            }
            catch (Exception es)
            {
                es.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lets through only digits and control characters such as Backspace; pasted text bypasses
        /// this check.
        /// </summary>
        private void txtCONTACT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears a validation tooltip left on the combo by the OK button.
        /// </summary>
        private void cmbTransaction_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbTransaction);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Any key in the card box hides the empty-card tooltip shown by the OK button.
        /// </summary>
        private void txtCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCard);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs card, mobile, date, transaction, OK, close, which is the order the Return
        /// key walks. KeyPreview is switched on here for the KeyDown handler. The New, alert and
        /// print toolbar buttons get no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.New = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.label1 = new Label();
            this.dateFrom = new DateTimePicker();
            this.cmbTransaction = new ComboBox();
            this.btnSAVE = new Button();
            this.btnCLOSE = new Button();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtCONTACT = new TextBox();
            this.txtCard = new TextBox();
            this.label2 = new Label();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton1,
            this.New,
            this.toolStripButton3,
            this.toolStripButton4});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(429, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::POS.Properties.Resources.close_icon;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(23, 22);
            this.toolStripButton1.Text = "Close";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // New
            // 
            this.New.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.New.Image = global::POS.Properties.Resources._new;
            this.New.ImageTransparentColor = Color.Magenta;
            this.New.Name = "New";
            this.New.Size = new Size(23, 22);
            this.New.Text = "New";
            this.New.ToolTipText = "New";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::POS.Properties.Resources.alert;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Alert";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::POS.Properties.Resources.print;
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "Print";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(38, 98);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "DATE";
            // 
            // dateFrom
            // 
            this.dateFrom.CustomFormat = "dd MMMM yyyy";
            this.dateFrom.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateFrom.Format = DateTimePickerFormat.Custom;
            this.dateFrom.Location = new Point(175, 95);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new Size(182, 26);
            this.dateFrom.TabIndex = 3;
            this.dateFrom.ValueChanged += new EventHandler(this.dateFrom_ValueChanged);
            // 
            // cmbTransaction
            // 
            this.cmbTransaction.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbTransaction.FormattingEnabled = true;
            this.cmbTransaction.Location = new Point(175, 122);
            this.cmbTransaction.Name = "cmbTransaction";
            this.cmbTransaction.Size = new Size(121, 27);
            this.cmbTransaction.TabIndex = 4;
            this.cmbTransaction.MouseClick += new MouseEventHandler(this.cmbTransaction_MouseClick);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = SystemColors.ControlLightLight;
            this.btnSAVE.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::POS.Properties.Resources.ok;
            this.btnSAVE.ImageAlign = ContentAlignment.TopCenter;
            this.btnSAVE.Location = new Point(175, 155);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new Size(85, 45);
            this.btnSAVE.TabIndex = 5;
            this.btnSAVE.Text = "OK";
            this.btnSAVE.TextAlign = ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new EventHandler(this.btnSAVE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::POS.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(259, 155);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 45);
            this.btnCLOSE.TabIndex = 6;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(38, 70);
            this.label3.Name = "label3";
            this.label3.Size = new Size(93, 19);
            this.label3.TabIndex = 8;
            this.label3.Text = "MOBILE NO.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(38, 41);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 19);
            this.label4.TabIndex = 9;
            this.label4.Text = "CARD NO.";
            // 
            // txtCONTACT
            // 
            this.txtCONTACT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCONTACT.Location = new Point(175, 67);
            this.txtCONTACT.Name = "txtCONTACT";
            this.txtCONTACT.Size = new Size(145, 27);
            this.txtCONTACT.TabIndex = 2;
            this.txtCONTACT.TextChanged += new EventHandler(this.txtCONTACT_TextChanged);
            this.txtCONTACT.KeyPress += new KeyPressEventHandler(this.txtCONTACT_KeyPress);
            // 
            // txtCard
            // 
            this.txtCard.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCard.Location = new Point(175, 39);
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new Size(209, 27);
            this.txtCard.TabIndex = 1;
            this.txtCard.TextChanged += new EventHandler(this.txtCard_TextChanged);
            this.txtCard.KeyPress += new KeyPressEventHandler(this.txtCard_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(38, 125);
            this.label2.Name = "label2";
            this.label2.Size = new Size(131, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "TRANSACTION ID";
            // 
            // WALLETTRANSACTIONREPRINT
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(429, 221);
            this.Controls.Add(this.txtCard);
            this.Controls.Add(this.txtCONTACT);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.cmbTransaction);
            this.Controls.Add(this.dateFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "WALLETTRANSACTIONREPRINT";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WALLET TRANSACTION REPRINT";
            this.Load += new EventHandler(this.WALLETTRANSACTIONREPRINT_Load);
            this.KeyDown += new KeyEventHandler(this.WALLETTRANSACTIONREPRINT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
