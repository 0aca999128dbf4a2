using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace POS
{
	public partial class Login : Form, IMessageFilter
	{
void sESSIONToolStripMenuItem_Click(object sender, EventArgs e)
{
	Session frm = new Session();
	if ((IsFormAlreadyOpen(typeof(Session)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void cmbSession_KeyDown(object sender, KeyEventArgs e)
{
	if (e.KeyCode == Keys.Delete) {
		e.Handled = true;
	}
	if (e.KeyCode == Keys.Back) {
		e.Handled = true;
	}
}
void cmbSession_KeyPress(object sender, KeyPressEventArgs e)
{
	e.Handled = true;
}
void pCPOSToolStripMenuItem_Click(object sender, EventArgs e)
{
	PCPOS frm = new PCPOS();
	if ((IsFormAlreadyOpen(typeof(PCPOS)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void currencyConversionToolStripMenuItem_Click(object sender, EventArgs e)
{
	CURRENCYCALCULATION frm = new CURRENCYCALCULATION();
	if ((IsFormAlreadyOpen(typeof(CURRENCYCALCULATION)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void createFirmToolStripMenuItem_Click(object sender, EventArgs e)
{
	CREATEFIRM frm = new CREATEFIRM();
	if ((IsFormAlreadyOpen(typeof(CREATEFIRM)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void noOfFirmToolStripMenuItem_Click(object sender, EventArgs e)
{
	FIRMNO frm = new FIRMNO();
	if ((IsFormAlreadyOpen(typeof(FIRMNO)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void linklogged_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
{
	try
	{
		string upd = "update AUTO_Login set Logged='0' where User_Id=@UserId and Company_Code=@CompanyCode";
		cmd = new SqlCommand(upd, con);
		cmd.Parameters.AddWithValue("@UserId", txtUserId.Text.Trim());
		cmd.Parameters.AddWithValue("@CompanyCode", cmbCCode.Text.Trim());
		con.Open();
		cmd.ExecuteNonQuery();
		con.Close();
	} catch (Exception de) {
	} finally {
		con.Close();
	}
}
void setTaxableReportToolStripMenuItem_Click(object sender, EventArgs e)
{
	SETTAXABLEREPORT frm = new SETTAXABLEREPORT();
	if ((IsFormAlreadyOpen(typeof(SETTAXABLEREPORT)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void importPurchaseToolStripMenuItem_Click(object sender, EventArgs e)
{
	ImportPurchaseEntry frm = new ImportPurchaseEntry();
	if ((IsFormAlreadyOpen(typeof(ImportPurchaseEntry)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}


void aDDFORMToolStripMenuItem_Click(object sender, EventArgs e)
{
	ADDFORM frm = new ADDFORM();
	if ((IsFormAlreadyOpen(typeof(ADDFORM)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void gETENROLLToolStripMenuItem_Click(object sender, EventArgs e)
{
	GETENROLL frm = new GETENROLL();
	if ((IsFormAlreadyOpen(typeof(GETENROLL)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void customerCardToolStripMenuItem1_Click(object sender, EventArgs e)
{
}
void giftMasterToolStripMenuItem_Click(object sender, EventArgs e)
{
	GIFTMASTER frm = new GIFTMASTER();
	if ((IsFormAlreadyOpen(typeof(GIFTMASTER)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void activateDeActivateCardToolStripMenuItem_Click(object sender, EventArgs e)
{
	ADCARD frm = new ADCARD();
	if ((IsFormAlreadyOpen(typeof(ADCARD)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void updateCustomeCardToolStripMenuItem_Click(object sender, EventArgs e)
{
	UPDATECARD frm = new UPDATECARD();
	if ((IsFormAlreadyOpen(typeof(UPDATECARD)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void cardTypeToolStripMenuItem_Click(object sender, EventArgs e)
{
	CUSTOMERLEVELMASTER frm = new CUSTOMERLEVELMASTER();
	if ((IsFormAlreadyOpen(typeof(CUSTOMERLEVELMASTER)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void addValueToolStripMenuItem_Click(object sender, EventArgs e)
{
	try
	{
		string query = "select UserName from AUTO_DefineUserPassword where UserId=@UserId";
		da = new SqlDataAdapter(query, con);
		da.SelectCommand.Parameters.AddWithValue("@UserId", uid ?? "");
		ds = new DataSet();
		con.Open();
		da.Fill(ds, "AUTO_DefineUserPassword");
		con.Close();
		if (ds.Tables[0].Rows.Count > 0) {
			DataRow dr = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
			sname = dr["UserName"].ToString();
		} else {
			sname = "Admin";
		}
		ADDVALUE frm = new ADDVALUE();
		frm.SNMDATA(sname);
		if ((IsFormAlreadyOpen(typeof(ADDVALUE)) == null)) {
			frm.Owner = this;
			frm.Show();
		} else {
			frm.BringToFront();
			frm.Focus();
		}
	} catch (SqlException de) {
	} catch (Exception de) {
	} finally {
		con.Close();
	}
}
void transactionReprintToolStripMenuItem_Click(object sender, EventArgs e)
{
	WALLETTRANSACTIONREPRINT frm = new WALLETTRANSACTIONREPRINT();
	if ((IsFormAlreadyOpen(typeof(WALLETTRANSACTIONREPRINT)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void pointsCalculationToolStripMenuItem_Click(object sender, EventArgs e)
{
	DISCOUNTAP frm = new DISCOUNTAP();
	if ((IsFormAlreadyOpen(typeof(DISCOUNTAP)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void pubilsherWiseItemSaleToolStripMenuItem_Click(object sender, EventArgs e)
{
	PUBLISHERWISE frm = new PUBLISHERWISE();
	if ((IsFormAlreadyOpen(typeof(PUBLISHERWISE)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void assignGiftToolStripMenuItem_Click(object sender, EventArgs e)
{
	ASSIGNGIFT frm = new ASSIGNGIFT();
	if ((IsFormAlreadyOpen(typeof(ASSIGNGIFT)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void pointAsDiscountToolStripMenuItem_Click(object sender, EventArgs e)
{
	USEPOINTDISCOUNT frm = new USEPOINTDISCOUNT();
	if ((IsFormAlreadyOpen(typeof(USEPOINTDISCOUNT)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void aDDSTATEToolStripMenuItem_Click(object sender, EventArgs e)
{
	ADDSTATE frm = new ADDSTATE();
	if ((IsFormAlreadyOpen(typeof(ADDSTATE)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void setSMSEMAILMessageToolStripMenuItem_Click(object sender, EventArgs e)
{
	SETSMSEMAIL frm = new SETSMSEMAIL();
	if ((IsFormAlreadyOpen(typeof(SETSMSEMAIL)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void sendEmailToolStripMenuItem_Click(object sender, EventArgs e)
{
	SENDCUSTOMERMAIL frm = new SENDCUSTOMERMAIL();
	if ((IsFormAlreadyOpen(typeof(SENDCUSTOMERMAIL)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void sendSMSToolStripMenuItem_Click(object sender, EventArgs e)
{
	SENDCUSTOMERMESSAGE frm = new SENDCUSTOMERMESSAGE();
	if ((IsFormAlreadyOpen(typeof(SENDCUSTOMERMESSAGE)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void btnUpdate_Click(object sender, EventArgs e)
{
	try
	{
		string query = "alter table APOS_AR_CustSettlement add EntryType varchar(6),BCType varchar(13),BCTypeNo varchar(25)";
		SqlCommand qry = new SqlCommand(query, con);
		query = "CREATE PROCEDURE [dbo].[GETARRECEIPTCURRSERIES] ";
		query = query + "@Transaction_Description VARCHAR(20),@Transaction_Location nvarchar(80),@Session nvarchar(20),@Firm nvarchar(200),@CurrNo nvarchar(20) OUTPUT ";
		query = query + "AS ";
		query = query + "declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ";
		query = query + ",@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint ";
		query = query + "RETRY: ";
		query = query + "BEGIN TRANSACTION ";
		query = query + "BEGIN TRY ";
		query = query + "SELECT @CurrNo=Prefix+Reference_No ";
		query = query + "FROM APOS_Transaction_Type ";
		query = query + "WHERE Transaction_Description=@Transaction_Description ";
		query = query + "and Transaction_Location=@Transaction_Location ";
		query = query + "and Session=@Session ";
		query = query + "and Firm=@Firm ";
		query = query + "SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) ";
		query = query + "SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue ";
		query = query + "select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 ";
		query = query + "if Len(@numericvalue1) = 1 ";
		query = query + "begin select @fref = @numval1 ";
		query = query + "end else ";
		query = query + "begin if Len(@numval1)>Len(@numericvalue1) ";
		query = query + "begin select @fref = @numval1 ";
		query = query + "end else ";
		query = query + "begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) ";
		query = query + "end ";
		query = query + "end ";
		query = query + "UPDATE APOS_Transaction_Type ";
		query = query + "SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Transaction_Location = @Transaction_Location and Session = @Session and Firm = @Firm ";
		query = query + "COMMIT TRANSACTION ";
		query = query + "END TRY ";
		query = query + "BEGIN CATCH ";
		query = query + "PRINT 'Rollback Transaction' ";
		query = query + "ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 ";
		query = query + "BEGIN ";
		query = query + "WAITFOR DELAY '00:00:00.05' ";
		query = query + "GOTO RETRY ";
		query = query + "END ";
		query = query + "END CATCH";
		SqlCommand qry1 = new SqlCommand(query, con);
		query = "CREATE PROCEDURE [dbo].[GETARRECEIPTSERIES] ";
		query = query + "@Transaction_Description VARCHAR(20),@Transaction_Location nvarchar(80),@Session nvarchar(20),@Firm nvarchar(200),@CurrSeries nvarchar(20) OUTPUT ";
		query = query + "AS ";
		query = query + "declare @billvalue as varchar(20) declare @numericvalue as bigint ";
		query = query + "RETRY: ";
		query = query + "BEGIN TRANSACTION ";
		query = query + "BEGIN TRY ";
		query = query + "SELECT @CurrSeries=Prefix+Reference_No ";
		query = query + "FROM APOS_Transaction_Type ";
		query = query + "WHERE Transaction_Description=@Transaction_Description ";
		query = query + "and Transaction_Location=@Transaction_Location ";
		query = query + "and Session=@Session ";
		query = query + "and Firm=@Firm ";
		query = query + "COMMIT TRANSACTION ";
		query = query + "END TRY ";
		query = query + "BEGIN CATCH ";
		query = query + "PRINT 'Rollback Transaction' ";
		query = query + "ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 ";
		query = query + "BEGIN ";
		query = query + "WAITFOR DELAY '00:00:00.05' ";
		query = query + "GOTO RETRY ";
		query = query + "END ";
		query = query + "END CATCH";
		SqlCommand qry2 = new SqlCommand(query, con);
		query = "CREATE PROCEDURE [dbo].[GETASRECEIPTCURRSERIES] ";
		query = query + "@Transaction_Description VARCHAR(20),@Transaction_Location nvarchar(80),@Session nvarchar(20),@Firm nvarchar(200),@CurrNo nvarchar(20) OUTPUT ";
		query = query + "AS ";
		query = query + "declare @billvalue as varchar(20) ,@billchar as nvarchar(20) ,@numval as nvarchar(20) ,@numval1 as nvarchar(20) ";
		query = query + ",@fseries as nvarchar(20) ,@numericvalue1 as nvarchar(20),@fref as nvarchar(20) declare @numericvalue as bigint ";
		query = query + "RETRY: ";
		query = query + "BEGIN TRANSACTION ";
		query = query + "BEGIN TRY ";
		query = query + "SELECT @CurrNo=Prefix+Reference_No ";
		query = query + "FROM APOS_Transaction_Type ";
		query = query + "WHERE Transaction_Description=@Transaction_Description ";
		query = query + "and Transaction_Location=@Transaction_Location ";
		query = query + "and Session=@Session ";
		query = query + "and Firm=@Firm ";
		query = query + "SELECT @numericvalue1=SUBSTRING(@CurrNo,PATINDEX('%[0-9]%',@CurrNo),LEN(@CurrNo)) ";
		query = query + "SELECT @billvalue=LEFT(@CurrNo,PATINDEX('%[0-9]%',@CurrNo)-1) select @billchar=@billvalue ";
		query = query + "select @numval= @numericvalue select @numericvalue=@numericvalue1 select @numval1=@numericvalue+1 ";
		query = query + "if Len(@numericvalue1) = 1 ";
		query = query + "begin select @fref = @numval1 ";
		query = query + "end else ";
		query = query + "begin if Len(@numval1)>Len(@numericvalue1) ";
		query = query + "begin select @fref = @numval1 ";
		query = query + "end else ";
		query = query + "begin select @fref = Replicate('0', Len(@numericvalue1) - Len(Cast(@numval1 as Varchar))) + Cast(@numval1 as Varchar) ";
		query = query + "end ";
		query = query + "end ";
		query = query + "UPDATE APOS_Transaction_Type ";
		query = query + "SET Reference_No = @fref WHERE Transaction_Description = @Transaction_Description and Transaction_Location = @Transaction_Location and Session = @Session and Firm = @Firm ";
		query = query + "COMMIT TRANSACTION ";
		query = query + "END TRY ";
		query = query + "BEGIN CATCH ";
		query = query + "PRINT 'Rollback Transaction' ";
		query = query + "ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 ";
		query = query + "BEGIN ";
		query = query + "WAITFOR DELAY '00:00:00.05' ";
		query = query + "GOTO RETRY ";
		query = query + "END ";
		query = query + "END CATCH";
		SqlCommand qry3 = new SqlCommand(query, con);
		query = "CREATE PROCEDURE [dbo].[GETASRECEIPTSERIES] ";
		query = query + "@Transaction_Description VARCHAR(20),@Transaction_Location nvarchar(80),@Session nvarchar(20),@Firm nvarchar(200),@CurrSeries nvarchar(20) OUTPUT ";
		query = query + "AS ";
		query = query + "declare @billvalue as varchar(20) declare @numericvalue as bigint ";
		query = query + "RETRY: ";
		query = query + "BEGIN TRANSACTION ";
		query = query + "BEGIN TRY ";
		query = query + "SELECT @CurrSeries=Prefix+Reference_No ";
		query = query + "FROM APOS_Transaction_Type ";
		query = query + "WHERE Transaction_Description=@Transaction_Description ";
		query = query + "and Transaction_Location=@Transaction_Location ";
		query = query + "and Session=@Session ";
		query = query + "and Firm=@Firm ";
		query = query + "COMMIT TRANSACTION ";
		query = query + "END TRY ";
		query = query + "BEGIN CATCH ";
		query = query + "PRINT 'Rollback Transaction' ";
		query = query + "ROLLBACK TRANSACTION IF ERROR_NUMBER() = 1205 ";
		query = query + "BEGIN ";
		query = query + "WAITFOR DELAY '00:00:00.05' ";
		query = query + "GOTO RETRY ";
		query = query + "END ";
		query = query + "END CATCH";
		SqlCommand qry4 = new SqlCommand(query, con);
		query = "CREATE PROCEDURE [dbo].[SP_LEDGERKEYUP] @Action varchar(20) = NULL,";
		query = query + "@SearchTerm varchar(max) = NULL,";
		query = query + "@Session varchar(12) = NULL,";
		query = query + "@Firm nvarchar(120) = NULL ";
		query = query + "as ";
		query = query + "if @Action='SUPPLIER' ";
		query = query + "SELECT Supplier_Code as SupplierId, Supplier_Name as SupplierName, CityName as City ,";
		query = query + "MobileNo , LST_No as GSTIN ";
		query = query + "FROM APOS_Supplier_Master ";
		query = query + "WHERE (Supplier_Code LIKE '%' + @SearchTerm + '%' ";
		query = query + " OR Supplier_Name LIKE '%' + @SearchTerm + '%' OR CityName LIKE '%' + @SearchTerm + '%' ";
		query = query + "OR MobileNo LIKE '%' + @SearchTerm + '%' OR LST_No LIKE '%' + @SearchTerm + '%')";
		SqlCommand qry5 = new SqlCommand(query, con);
		query = "CREATE NONCLUSTERED INDEX [BILLPRINTINDEX1] ON [dbo].[APOS_BillPrint] ";
		query = query + "(";
		query = query + "[POS_Code] ASC,";
		query = query + "[Date] ASC,";
		query = query + "[Firm] ASC,";
		query = query + "[Session] ASC";
		query = query + ")WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]";
		SqlCommand qry6 = new SqlCommand(query, con);
		query = "CREATE NONCLUSTERED INDEX [CUSTINDEX1] ON [dbo].[APOS_Customer] ";
		query = query + "(";
		query = query + "[Cust_Code] ASC";
		query = query + ")INCLUDE( [Title],[Cust_Name],[Cust_TINNO]) WITH(PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON[PRIMARY]";
		SqlCommand qry7 = new SqlCommand(query, con);
		query = "CREATE NONCLUSTERED INDEX [BILLINDEX1] ON [dbo].[APOS_Billing] ";
		query = query + "(";
		query = query + "[Bill_No] ASC";
		query = query + ")INCLUDE( [Item_Code],[SubTotal],[VAT_Percentage],[Discount],[Tax_Code],[Other_Tax],[Sales_Tax]) WITH(PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON[PRIMARY]";
		SqlCommand qry8 = new SqlCommand(query, con);
		query = "CREATE NONCLUSTERED INDEX [BILLINDEX2] ON [dbo].[APOS_Billing] ";
		query = query + "(";
		query = query + "[POS_Code] ASC,";
		query = query + "[Date] ASC,";
		query = query + "[Bill_Status] ASC,";
		query = query + "[Firm] ASC,";
		query = query + "[Session] ASC";
		query = query + ")INCLUDE( [Item_Code],[Item_Description],[Quantity],[Item_Rate],[NetAmount]) WITH(PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON[PRIMARY]";
		SqlCommand qry9 = new SqlCommand(query, con);
		con.Open();
		qry.ExecuteNonQuery();
		qry1.ExecuteNonQuery();
		qry2.ExecuteNonQuery();
		qry3.ExecuteNonQuery();
		qry4.ExecuteNonQuery();
		qry5.ExecuteNonQuery();
		qry6.ExecuteNonQuery();
		qry7.ExecuteNonQuery();
		qry8.ExecuteNonQuery();
		qry9.ExecuteNonQuery();
		con.Close();
		MessageBox.Show("Database Updated Successfully");
	} catch (SqlException ed) {
		MessageBox.Show(ed.Message.ToString(), "No Updates Available");
	} catch (Exception ed) {
		MessageBox.Show(ed.Message.ToString(), "No Updates Available");
	} finally {
		con.Close();
	}
}
void emplyeeAttendanceToolStripMenuItem_Click(object sender, EventArgs e)
{
	EMPLOYEEPRESENT frm = new EMPLOYEEPRESENT();
	if ((IsFormAlreadyOpen(typeof(EMPLOYEEPRESENT)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void btnReconfigure_Click(object sender, EventArgs e)
{
	ConnectionString frm = new ConnectionString();
	if ((IsFormAlreadyOpen(typeof(ConnectionString)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void checkPrintToolStripMenuItem_Click(object sender, EventArgs e)
{
        var xldoc = "C:\\GMTSREPORTS\\CHQPRINT.xls";
        Microsoft.Office.Interop.Excel.Application excel = null;
        excel = new Microsoft.Office.Interop.Excel.Application();
        excel.Visible = true;
        if (excel == null)
        {
                MessageBox.Show("Excel is not properly installed!!");
                return;
        }
        excel.Workbooks.Open(xldoc, 0, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
}
void createChildItemToolStripMenuItem_Click(object sender, EventArgs e)
{
	CHILDITEM frm = new CHILDITEM();
	if ((IsFormAlreadyOpen(typeof(CHILDITEM)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void importSaleToolStripMenuItem_Click(object sender, EventArgs e)
{
	SALEEXPORT frm = new SALEEXPORT();
	if ((IsFormAlreadyOpen(typeof(SALEEXPORT)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void importPurchaseToolStripMenuItem1_Click(object sender, EventArgs e)
{
	PURCHASEEXPORT frm = new PURCHASEEXPORT();
	if ((IsFormAlreadyOpen(typeof(PURCHASEEXPORT)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void goodsPurchaseNonInventotyToolStripMenuItem_Click(object sender, EventArgs e)
{
	if (userlevel == "T" | userlevel == "Admin") {
		PurchaseNonEntry f3 = new PurchaseNonEntry();
		if ((IsFormAlreadyOpen(typeof(PurchaseNonEntry)) == null)) {
			f3.MdiParent = this;
			f3.Show();
		} else {
			f3.BringToFront();
			f3.Focus();
		}
	} else {
		string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@UserId and Menu_Name='PE-Purchase Non Entry'";
		da = new SqlDataAdapter(query, con);
		da.SelectCommand.Parameters.AddWithValue("@UserId", uid ?? "");
		ds = new DataSet();
		con.Open();
		da.Fill(ds, "APOS_UserPermission");
		con.Close();
		if (ds.Tables["APOS_UserPermission"].Rows.Count > 0) {
			DataRow dr2 = ds.Tables["APOS_UserPermission"].Rows[0];
			string strflag = dr2["Active"].ToString();
			mname = dr2["Menu_Name"].ToString();
			if (strflag == "Y") {
				PurchaseNonEntry f3 = new PurchaseNonEntry();
				f3.LevelDATA(userlevel);
				if ((IsFormAlreadyOpen(typeof(PurchaseNonEntry)) == null)) {
					f3.MdiParent = this;
					f3.Show();
				} else {
					f3.BringToFront();
					f3.Focus();
				}
			} else {
				AdminLogin f5 = new AdminLogin();
				f5.ULCode(uid, userlevel, text, mname);
				closeAllActiveForm();
				KEYNONE();
				if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null)) {
					f5.MdiParent = this;
					f5.Show();
				} else {
					f5.BringToFront();
					f5.Focus();
				}
			}
		}
	}
}
void KEYNONE()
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
	goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
	goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
	transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
	transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
	transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
	createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
	reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;

}
void saleReturnToolStripMenuItem_Click(object sender, EventArgs e)
{
	if (userlevel == "T" | userlevel == "Admin") {
		sname = "Admin";
		SALERETURN f4 = new SALERETURN();
		f4.SNMDATA(sname);
		if ((IsFormAlreadyOpen(typeof(SALERETURN)) == null)) {
			f4.MdiParent = this;
			f4.Show();
		} else {
			f4.BringToFront();
			f4.Focus();
		}
	} else {
		string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@UserId and Menu_Name='SR-Sale Return'";
		da = new SqlDataAdapter(query, con);
		da.SelectCommand.Parameters.AddWithValue("@UserId", uid ?? "");
		ds = new DataSet();
		con.Open();
		da.Fill(ds, "APOS_UserPermission");
		con.Close();
		if (ds.Tables["APOS_UserPermission"].Rows.Count > 0) {
			DataRow dr2 = ds.Tables["APOS_UserPermission"].Rows[0];
			string strflag = dr2["Active"].ToString();
			mname = dr2["Menu_Name"].ToString();
			if (strflag == "Y") {
				query = "select UserName from AUTO_DefineUserPassword where UserId=@UserId";
				da = new SqlDataAdapter(query, con);
				da.SelectCommand.Parameters.AddWithValue("@UserId", uid ?? "");
				ds = new DataSet();
				con.Open();
				da.Fill(ds, "AUTO_DefineUserPassword");
				con.Close();
				DataRow dr1 = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
				sname = dr1["UserName"].ToString();
				SALERETURN f4 = new SALERETURN();
				f4.SNMDATA(sname);
				if ((IsFormAlreadyOpen(typeof(SALERETURN)) == null)) {
					f4.MdiParent = this;
					f4.Show();
				} else {
					f4.BringToFront();
					f4.Focus();
				}
			} else {
				AdminLogin f5 = new AdminLogin();
				f5.ULCode(uid, userlevel, text, mname);
				if ((IsFormAlreadyOpen(typeof(AdminLogin)) == null)) {
					f5.MdiParent = this;
					f5.Show();
				} else {
					f5.BringToFront();
					f5.Focus();
				}
			}
		}
	}
}
void sALEGRAPHDATEWISEToolStripMenuItem_Click(object sender, EventArgs e)
{
	RGSALE frm = new RGSALE();
	if ((IsFormAlreadyOpen(typeof(RGSALE)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void sALEGRAPHMONTHWISEToolStripMenuItem_Click(object sender, EventArgs e)
{
	RGMSALE frm = new RGMSALE();
	if ((IsFormAlreadyOpen(typeof(RGMSALE)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}
void pURCHASEGRAPHDATEWISEToolStripMenuItem_Click(object sender, EventArgs e)
{
	PGSALE frm = new PGSALE();
	if ((IsFormAlreadyOpen(typeof(PGSALE)) == null)) {
		frm.Owner = this;
		frm.Show();
	} else {
		frm.BringToFront();
		frm.Focus();
	}
}

    }
}
