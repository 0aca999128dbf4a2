/*
 * A Windows Forms screen that redeems a customer's loyalty points for a gift. On load it pulls
 * session, firm and date text out of the owner form's caption. It then fills suggestion lists for
 * card and mobile numbers, the grid of past assignments and the gift list from the database.
 * Typing a card number looks up the customer's name, mobile and point balance, and picking a gift
 * looks up its point cost. Save deducts that cost and records the assignment in one transaction,
 * then reloads the grid. All queries share the connection field con, and each data method closes
 * it in its finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace POS
{
    public class ASSIGNGIFT : Form
    {
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        /// <summary>
        /// Starts as an empty connection and is replaced in the constructor by one built from the
        /// data-access object's connection string.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private ToolTip tooltip = new ToolTip();
        private SqlDataReader reader;
        /// <summary>
        /// New balance computed by save: current balance minus the gift's cost.
        /// </summary>
        private double point;
        /// <summary>
        /// Parsed from the owner's caption on load; of these three only date is read again, by
        /// save.
        /// </summary>
        private string session;
        private string firm;
        private string date;

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox txtCONTACT;
        private TextBox txtCARD;
        private TextBox txtCUSTNAME;
        private TextBox txtTPOINT;
        private ComboBox cmbGIFTNAME;
        private Label label6;
        private TextBox txtPRICE;
        private Button btnSAVE;
        private Button btnRESET;
        private Button btnDELETE;
        private Button btnCLOSE;
        private DataGridView dgvAGIFT;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;

        public ASSIGNGIFT()
        {
            dlac.CreateConnection();
            // Gives this form its own SqlConnection on the same connection string, so closing con
            // here does not touch dlac.SqlCon.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void ASSIGNGIFT_Load(object sender, EventArgs e)
        {
            try
            {
                // Needs an Owner; without one this throws, and the catch below skips every bind
                // call, leaving the lists and grid empty.
                string detail = Owner.Text;
                // Starts one character after the first "--", or at index 0 if there is none; the
                // regex below then takes the first digits-dash-digits run from that point.
                string currDate = detail.Substring(detail.IndexOf("--") + 1);
                Regex reg = new Regex(@"(\d+)[-](\d+)");
                Match regresult = reg.Match(currDate);
                session = regresult.Value;
                // The second Substring argument is a length, so this takes as many characters as
                // the index of the first double space, starting two past "->"; if that runs past
                // the end of the caption Substring throws and the remaining loads are skipped.
                firm = detail.Substring(detail.IndexOf("->") + 2, detail.IndexOf("  ")).Trim();
                // First digits/digits/digits run anywhere in the caption; save later converts it
                // with Convert.ToDateTime, which parses using the current culture.
                Regex regdt = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match dtresult = regdt.Match(detail);
                date = dtresult.Value;
                contactBIND();
                CARDBIND();
                dgvBIND();
                cmbBIND();
            }
            catch (SqlException ex)
            {
                // Load errors are not shown; the form opens with whatever was filled before the
                // failure.
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Loads every Cust_Identifier into txtCARD's suggestion list; Suggest mode shows a
        /// dropdown without completing text inline. An empty table gives an empty list.
        /// </summary>
        private void CARDBIND()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string str = "select Cust_Identifier from APOS_Customer";
                da = new SqlDataAdapter(str, con);
                dt = new DataTable();
                // Fill opens the closed connection itself and closes it again, so no Open call is
                // needed here.
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());

                }
                txtCARD.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtCARD.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtCARD.AutoCompleteCustomSource = col;
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Binds the gift combo to all gift names, sorted; if the table has no rows the combo is
        /// left unbound.
        /// </summary>
        private void cmbBIND()
        {
            try
            {
                string str = "select Gift_Name from APOS_GiftMaster order by Gift_Name";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cmbGIFTNAME.DataSource = ds.Tables[0];
                    cmbGIFTNAME.DisplayMember = "Gift_Name";
                    // Clears the selection that binding makes, so no gift is chosen until the user
                    // picks one.
                    cmbGIFTNAME.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Same as CARDBIND but for Cust_MobileNo, feeding txtCONTACT's suggestions.
        /// </summary>
        private void contactBIND()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string str = "select Cust_MobileNo from APOS_Customer";
                da = new SqlDataAdapter(str, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());

                }
                txtCONTACT.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtCONTACT.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtCONTACT.AutoCompleteCustomSource = col;
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Reloads the whole assignment history, sorted by customer name, into the grid.
        /// </summary>
        private void dgvBIND()
        {
            try
            {
                string str = "select Customer_Name,Mobile_No,Card_No,Gift_Name,Gift_Point from APOS_AssignGift order by Customer_Name";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                da.Fill(ds);
                // DataPropertyName ties each designer column to a query column by name, so the
                // bound table fills these five columns in the order the SELECT lists them.
                dgvAGIFT.Columns[0].Name = "Customer_Name"; dgvAGIFT.Columns[0].DataPropertyName = "Customer_Name";
                dgvAGIFT.Columns[1].Name = "Mobile_No"; dgvAGIFT.Columns[1].DataPropertyName = "Mobile_No";
                dgvAGIFT.Columns[2].Name = "Card_No"; dgvAGIFT.Columns[2].DataPropertyName = "Card_No";
                dgvAGIFT.Columns[3].Name = "Gift_Name"; dgvAGIFT.Columns[3].DataPropertyName = "Gift_Name";
                dgvAGIFT.Columns[4].Name = "Gift_Point"; dgvAGIFT.Columns[4].DataPropertyName = "Gift_Point";
                dgvAGIFT.DataSource = ds.Tables[0];
                dgvAGIFT.ClearSelection();
            }
            catch (SqlException ex) {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Checks run in order: empty card, then cost above balance; only if both pass are the
        /// update and insert run together.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtCARD.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("CARD No. Shouldn't Empty", txtCARD);
                    txtCARD.Focus();
                }
                else if (Convert.ToDouble(txtPRICE.Text.Trim()) > Convert.ToDouble(txtTPOINT.Text.Trim()))
                {
                    MessageBox.Show("You have not Enough point to get this gift");
                }
                else
                {
                    // Example: balance 150, gift cost 120 gives 30, stored as "30.00".
                    point = Convert.ToDouble(txtTPOINT.Text.Trim()) - Convert.ToDouble(txtPRICE.Text.Trim());
                    string str = "update APOS_Customer set Point=@Point where Cust_Identifier=@Cust_Identifier and Cust_MobileNo=@Cust_MobileNo";
                    con.Open();
                    SqlTransaction tran = con.BeginTransaction();
                    cmd = new SqlCommand(str, con, tran);
                    cmd.Parameters.AddWithValue("@Point", point.ToString("0.00"));
                    cmd.Parameters.AddWithValue("@Cust_Identifier", txtCARD.Text.Trim());
                    cmd.Parameters.AddWithValue("@Cust_MobileNo", txtCONTACT.Text.Trim());
                    // The update must match both card and mobile; if no row matched, nothing has
                    // changed, so rollback and stop before inserting.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        tran.Rollback();
                        MessageBox.Show("CARD No. and MOBILE No. do not match any customer");
                        return;
                    }

                    // Gift_Point is passed as the text shown in txtPRICE, not as the number used
                    // in the check above.
                    string str1 = "insert into APOS_AssignGift(Mobile_No,Card_No,Customer_Name,Gift_Name,Gift_Point,Date)values(@Mobile_No,@Card_No,@Customer_Name,@Gift_Name,@Gift_Point,@Date)";
                    cmd = new SqlCommand(str1, con, tran);
                    cmd.Parameters.AddWithValue("@Mobile_No", txtCONTACT.Text.Trim());
                    cmd.Parameters.AddWithValue("@Card_No", txtCARD.Text.Trim());
                    cmd.Parameters.AddWithValue("@Customer_Name", txtCUSTNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@Gift_Name", cmbGIFTNAME.Text.Trim());
                    cmd.Parameters.AddWithValue("@Gift_Point", txtPRICE.Text.Trim());
                    // If date is empty or unparsable this throws after the update but before
                    // Commit; closing the connection in finally then rolls the pending transaction
                    // back.
                    cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                    con.Close();
                    MessageBox.Show("ASSIGN GIFT SUCCESSFULLY");
                    // Refreshes the grid after commit so the new row shows.
                    dgvBIND();
                    // Clearing txtCARD raises its TextChanged lookup, which refills name, contact
                    // and points; the assignments after it clear name and points again.
                    txtCONTACT.Text = ""; txtCARD.Text = ""; txtCUSTNAME.Text = ""; txtTPOINT.Text = ""; cmbGIFTNAME.Text = ""; txtPRICE.Text = ""; txtCARD.Focus();
                }
            }
            catch (SqlException ex)
            {
                // Save errors, including number and date parse failures, are shown to the user.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally { con.Close(); con.Close(); }
        }

        /// <summary>
        /// Clears the entry fields and returns focus to the card box, as after a save.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            txtCONTACT.Text = ""; txtCARD.Text = ""; txtCUSTNAME.Text = ""; txtTPOINT.Text = ""; cmbGIFTNAME.Text = ""; txtPRICE.Text = ""; txtCARD.Focus();
        }

        private void btnDELETE_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes only after the user confirms with OK.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Same clearing as RESET.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            txtCONTACT.Text = ""; txtCARD.Text = ""; txtCUSTNAME.Text = ""; txtTPOINT.Text = ""; cmbGIFTNAME.Text = ""; txtPRICE.Text = ""; txtCARD.Focus();
        }

        private void txtCONTACT_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Marking each key press handled blocks typed characters, so the name only comes from the
        /// card lookup.
        /// </summary>
        private void txtCUSTNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Keeps the balance as filled by the card lookup.
        /// </summary>
        private void txtTPOINT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Runs a cost lookup on every text change, including partial names typed into the combo;
        /// no matching row gives "0.00".
        /// </summary>
        private void cmbGIFTNAME_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string str = "select Gift_Point from APOS_GiftMaster where Gift_Name=@Gift_Name";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Gift_Name", cmbGIFTNAME.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A null Gift_Point reads as an empty string through ToString, so it is also
                    // shown as "0.00".
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Gift_Point"].ToString()))
                    {
                        txtPRICE.Text = "0.00";
                    }
                    else
                    {
                        txtPRICE.Text = ds.Tables[0].Rows[0]["Gift_Point"].ToString();
                    }
                }
                else
                {
                    txtPRICE.Text = "0.00";
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Keeps the cost as filled by the gift lookup.
        /// </summary>
        private void txtPRICE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// KeyPreview is set, so the form sees these keys before the focused control.
        /// </summary>
        private void ASSIGNGIFT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Arguments mean forward, tab stops only, nested controls, wrap around; the name,
                // points and price boxes have TabStop off and are skipped.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape asks for the same confirmation as the close buttons.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCONTACT.Text.Trim())) { }
        }

        /// <summary>
        /// Looks up the customer on every change to the card text, using the first matching row,
        /// and fills name, mobile and balance; a mobile typed earlier is overwritten.
        /// </summary>
        private void txtCARD_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string str = "select Cust_Name,Cust_MobileNo,Point from APOS_Customer where Cust_Identifier=@Cust_Identifier";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Identifier", txtCARD.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtCUSTNAME.Text = ds.Tables[0].Rows[0]["Cust_Name"].ToString();
                    txtCONTACT.Text = ds.Tables[0].Rows[0]["Cust_MobileNo"].ToString();
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Point"].ToString()))
                    {
                        txtTPOINT.Text = "0.00";
                    }
                    else
                    {
                        txtTPOINT.Text = ds.Tables[0].Rows[0]["Point"].ToString();
                    }
                }
                else
                {
                    // No match clears name and mobile and shows a balance of zero, so save's cost
                    // check fails for any gift costing more than 0.
                    txtCUSTNAME.Text = "";
                    txtCONTACT.Text = "";
                    txtTPOINT.Text = "0.00";
                }
            }
            catch (SqlException ex) {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally { con.Close(); con.Close(); }
        }

        /// <summary>
        /// Hides the empty-card tooltip from save once the user starts typing.
        /// </summary>
        private void txtCARD_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCARD);
        }

        /// <summary>
        /// Disposes designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; tab indices 1 to 10 set the Enter-key order, and the gift combo is
        /// created as a POS.Class.ComboList.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.txtCONTACT = new TextBox();
            this.txtCARD = new TextBox();
            this.txtCUSTNAME = new TextBox();
            this.txtTPOINT = new TextBox();
            this.cmbGIFTNAME = new POS.Class.ComboList();
            this.label6 = new Label();
            this.txtPRICE = new TextBox();
            this.btnSAVE = new Button();
            this.btnRESET = new Button();
            this.btnDELETE = new Button();
            this.btnCLOSE = new Button();
            this.dgvAGIFT = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvAGIFT)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(687, 25);
            this.toolStrip1.TabIndex = 28;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Properties.Resources._new;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new EventHandler(this.toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            this.toolStripPrint.Click += new EventHandler(this.toolStripPrint_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(117, 76);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 20);
            this.label1.TabIndex = 29;
            this.label1.Text = "MOBILE NO.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(117, 46);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 20);
            this.label2.TabIndex = 30;
            this.label2.Text = "CARD NO.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(117, 106);
            this.label3.Name = "label3";
            this.label3.Size = new Size(134, 20);
            this.label3.TabIndex = 31;
            this.label3.Text = "CUSTOMER NAME";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(117, 136);
            this.label4.Name = "label4";
            this.label4.Size = new Size(103, 20);
            this.label4.TabIndex = 32;
            this.label4.Text = "TOTAL POINT";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(117, 166);
            this.label5.Name = "label5";
            this.label5.Size = new Size(89, 20);
            this.label5.TabIndex = 33;
            this.label5.Text = "GIFT NAME";
            // 
            // txtCONTACT
            // 
            this.txtCONTACT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCONTACT.Location = new Point(261, 73);
            this.txtCONTACT.Name = "txtCONTACT";
            this.txtCONTACT.Size = new Size(172, 27);
            this.txtCONTACT.TabIndex = 2;
            this.txtCONTACT.TextChanged += new EventHandler(this.txtCONTACT_TextChanged);
            // 
            // txtCARD
            // 
            this.txtCARD.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCARD.Location = new Point(261, 43);
            this.txtCARD.Name = "txtCARD";
            this.txtCARD.Size = new Size(228, 27);
            this.txtCARD.TabIndex = 1;
            this.txtCARD.TextChanged += new EventHandler(this.txtCARD_TextChanged);
            this.txtCARD.KeyPress += new KeyPressEventHandler(this.txtCARD_KeyPress);
            // 
            // txtCUSTNAME
            // 
            this.txtCUSTNAME.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCUSTNAME.Location = new Point(261, 103);
            this.txtCUSTNAME.Name = "txtCUSTNAME";
            this.txtCUSTNAME.Size = new Size(228, 27);
            this.txtCUSTNAME.TabIndex = 3;
            this.txtCUSTNAME.TabStop = false;
            this.txtCUSTNAME.KeyPress += new KeyPressEventHandler(this.txtCUSTNAME_KeyPress);
            // 
            // txtTPOINT
            // 
            this.txtTPOINT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTPOINT.Location = new Point(261, 133);
            this.txtTPOINT.Name = "txtTPOINT";
            this.txtTPOINT.Size = new Size(136, 27);
            this.txtTPOINT.TabIndex = 4;
            this.txtTPOINT.TabStop = false;
            this.txtTPOINT.TextAlign = HorizontalAlignment.Right;
            this.txtTPOINT.KeyPress += new KeyPressEventHandler(this.txtTPOINT_KeyPress);
            // 
            // cmbGIFTNAME
            // 
            this.cmbGIFTNAME.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbGIFTNAME.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbGIFTNAME.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbGIFTNAME.FormattingEnabled = true;
            this.cmbGIFTNAME.Location = new Point(261, 163);
            this.cmbGIFTNAME.Name = "cmbGIFTNAME";
            this.cmbGIFTNAME.Size = new Size(196, 27);
            this.cmbGIFTNAME.TabIndex = 5;
            this.cmbGIFTNAME.TextChanged += new EventHandler(this.cmbGIFTNAME_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(117, 196);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 20);
            this.label6.TabIndex = 39;
            this.label6.Text = "POINT";
            // 
            // txtPRICE
            // 
            this.txtPRICE.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPRICE.Location = new Point(261, 193);
            this.txtPRICE.Name = "txtPRICE";
            this.txtPRICE.Size = new Size(136, 27);
            this.txtPRICE.TabIndex = 6;
            this.txtPRICE.TabStop = false;
            this.txtPRICE.TextAlign = HorizontalAlignment.Right;
            this.txtPRICE.KeyPress += new KeyPressEventHandler(this.txtPRICE_KeyPress);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = SystemColors.ControlLightLight;
            this.btnSAVE.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = Properties.Resources.save1;
            this.btnSAVE.ImageAlign = ContentAlignment.TopCenter;
            this.btnSAVE.Location = new Point(261, 231);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new Size(85, 45);
            this.btnSAVE.TabIndex = 7;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = SystemColors.ControlLightLight;
            this.btnRESET.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = Properties.Resources.refresh;
            this.btnRESET.ImageAlign = ContentAlignment.TopCenter;
            this.btnRESET.Location = new Point(345, 231);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new Size(85, 45);
            this.btnRESET.TabIndex = 8;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new EventHandler(this.btnRESET_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = SystemColors.ControlLightLight;
            this.btnDELETE.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = Properties.Resources.delete;
            this.btnDELETE.ImageAlign = ContentAlignment.TopCenter;
            this.btnDELETE.Location = new Point(429, 231);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new Size(85, 45);
            this.btnDELETE.TabIndex = 9;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(513, 231);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 45);
            this.btnCLOSE.TabIndex = 10;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // dgvAGIFT
            // 
            this.dgvAGIFT.AllowUserToAddRows = false;
            this.dgvAGIFT.BackgroundColor = SystemColors.ButtonHighlight;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Highlight;
            headerStyle.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvAGIFT.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvAGIFT.ColumnHeadersHeight = 30;
            this.dgvAGIFT.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dgvAGIFT.EnableHeadersVisualStyles = false;
            this.dgvAGIFT.Location = new Point(10, 287);
            this.dgvAGIFT.Name = "dgvAGIFT";
            this.dgvAGIFT.Size = new Size(663, 169);
            this.dgvAGIFT.TabIndex = 45;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Customer Name";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 180;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Mobile No";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 110;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Card No";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 130;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Gift Name";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 120;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Point";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 80;
            // 
            // ASSIGNGIFT
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(687, 460);
            this.Controls.Add(this.dgvAGIFT);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtPRICE);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbGIFTNAME);
            this.Controls.Add(this.txtTPOINT);
            this.Controls.Add(this.txtCUSTNAME);
            this.Controls.Add(this.txtCARD);
            this.Controls.Add(this.txtCONTACT);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ASSIGNGIFT";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ASSIGN GIFT";
            this.Load += new EventHandler(this.ASSIGNGIFT_Load);
            this.KeyDown += new KeyEventHandler(this.ASSIGNGIFT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvAGIFT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
