/*
 * Handles the menu commands of the main Login window, each opening one goods, transfer or setup
 * form. Fourteen of the handlers gate their form: a userlevel of "T" or "Admin" opens it at once,
 * while any other user needs a row in APOS_UserPermission for uid and a fixed Menu_Name, read
 * through the shared da, ds and con fields. Active "Y" on that row opens the form, any other value
 * opens an AdminLogin or ADMINSUPERLOGIN prompt given uid, userlevel, text and mname, and no row
 * leaves the click without effect. The other handlers open their form for any user, AR Receipt
 * only looking up the user's name first. The shared sname and mname fields carry lookup results
 * into forms and prompts, and each Show runs only when IsFormAlreadyOpen returns null for that
 * form type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class Login : Form
    {

        #region "GOODS"
        


        #region "Order Booking"
        /// <summary>
        /// Opens Order Booking. The T/Admin path and the permitted path build the form the same
        /// way, and a refused user gets an AdminLogin prompt made an MDI child of this window. A
        /// user with no APOS_UserPermission row for 'OB-Order Booking' gets neither form nor
        /// prompt.
        /// </summary>
        private void goodsOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Order_Booking OB;
            // The comparison is ordinal and case-sensitive, so "admin" or "t" falls through to the
            // permission lookup like any other level. The same test opens most gated handlers
            // here.
            if (userlevel == "T" || userlevel == "Admin")
        	{
        		OB = new Order_Booking();
        		// Setting MdiParent requires this Login form to be an MDI container, since
        		// WinForms rejects a parent that is not one.
        		if (IsFormAlreadyOpen(typeof(Order_Booking)) == null)
	            {
	                OB.MdiParent = this;
	                OB.Show();
	            }
	            else
	            {
	                // The already open Order_Booking is fetched back and cast here, so
	                // BringToFront and Focus act on that window. The instance created above is
	                // dropped without being shown.
	                OB = (Order_Booking)IsFormAlreadyOpen(typeof(Order_Booking));
	                OB.BringToFront();
	                OB.Focus();
	            }
        	}
			else
            {
                // Menu_Name is matched as a literal, so the permission row must carry exactly
                // 'OB-Order Booking', code prefix included. The same text comes back later in
                // mname.
                string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='OB-Order Booking'";
                da = new SqlDataAdapter(S1, con);
                // The ?? "" keeps the parameter value from being null when uid is unset, so
                // AddWithValue always receives a string.
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                // The connection is shared through the con field and opened only around the fill.
                // An exception inside Fill still reaches the Close call, so the connection is not
                // left open for the next handler.
                con.Open();
                try { da.Fill(ds, "APOS_UserPermission"); }
                finally { con.Close(); }
                // With no matching row the handler ends here: no form opens and no prompt appears.
                // If several rows match, only the first is read.
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                	DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    // ToString turns a DBNull Active into an empty string. That value fails the
                    // "Y" test below and leads to the prompt rather than an exception.
                    string active = dr1["Active"].ToString();
                    // mname is a shared field. It is overwritten on every lookup that finds a row
                    // and is what ULCode receives below, so the prompt is told which menu was
                    // refused.
                    mname= dr1["Menu_Name"].ToString();  
                    // Only an exact "Y" grants access. "y", "N" or an empty value all lead to the
                    // prompt.
                    if (active == "Y")
                    {       
		                // A permitted user gets the same Order_Booking as the T/Admin path, with
		                // no level or name passed in.
		                OB = new Order_Booking();
                		if (IsFormAlreadyOpen(typeof(Order_Booking)) == null)
		                {
		                    OB.MdiParent = this;
		                    OB.Show();
		                }
		                else
		                {
		                    OB = (Order_Booking)IsFormAlreadyOpen(typeof(Order_Booking));
		                    OB.BringToFront();
		                    OB.Focus();
		                }
                    }
                    else
                    {   
                         // A refused user gets an AdminLogin window. It is given uid, userlevel,
                         // text and the refused menu name before it is shown.
                         AdminLogin AD = new AdminLogin();
                         AD.ULCode(uid,userlevel, text, mname);
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
	                    {
	                        AD.MdiParent = this;
	                        AD.Show();
	                    }
	                    else
	                    {
	                        AD = (AdminLogin)IsFormAlreadyOpen(typeof(AdminLogin));
	                        AD.BringToFront();
	                        AD.Focus();
	                    }
                    }
            	}
            }
        }
        #endregion

        #region "Bill Operation"
        /// <summary>
        /// Opens Bill Operation as an MDI child. On the T/Admin path the form's userlevel field is
        /// set before Show. A refused user gets AdminLogin, and a missing permission row leads to
        /// nothing.
        /// </summary>
        private void billOperationToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
        	{
				BillOperation BO = new BillOperation();
				BO.userlevel = userlevel;
	            if (IsFormAlreadyOpen(typeof(BillOperation)) == null)
	            {
	                BO.MdiParent = this;
	                BO.Show();
	            }
	            else
	            {
	                BO.BringToFront();
	                BO.Focus();
	            }
    	    }
			else
			{
				string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BO-Bill Operation'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                // Fill opens and closes a closed connection on its own but leaves an already open
                // one open. Because con is opened explicitly here, the Close that follows is what
                // returns it to the closed state the next handler expects.
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();                
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                	DataRow dr2 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string active = dr2["Active"].ToString();
                    mname= dr2["Menu_Name"].ToString();  
                    if (active == "Y")
                    {   
		        		// The permitted path creates BillOperation without assigning its userlevel
		        		// field.
		        		BillOperation BO = new BillOperation();
	            		if (IsFormAlreadyOpen(typeof(BillOperation)) == null)
	            		{
	            		    BO.MdiParent = this;
	            		    BO.Show();
	            		}
	            		else
	            		{
	            		    BO.BringToFront();
	            		    BO.Focus();
	            		}
            		}
                    else
                    {   
                         AdminLogin AD = new AdminLogin();
                         AD.ULCode(uid,userlevel, text, mname);
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
	                    {
	                        AD.MdiParent = this;
	                        AD.Show();
	                    }
	                    else
	                    {
	                        AD.BringToFront();
	                        AD.Focus();
	                    }
                    }
            	}
            }
        }
        #endregion

        #region "Bill Modify"
        /// <summary>
        /// Opens Bill Modify. Both the T/Admin path and the permitted path store "Admin" in sname
        /// and pass it through SNMDATA. Bill Refund, by contrast, looks up the user's own name.
        /// </summary>
        private void billModifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BillModify BM;
			
			if (userlevel == "T" || userlevel == "Admin")
            {
            	// sname is a class field, so this assignment also sets the value other code reads
            	// until another handler assigns it again.
            	sname = "Admin";
                BM = new BillModify();
	            BM.SNMDATA(sname);
	            if (IsFormAlreadyOpen(typeof(BillModify)) == null)
	            {
	                BM.MdiParent = this;
	                BM.Show();
	            }
	            else
	            {
	                BM.BringToFront();
	                BM.Focus();
	            }
			}
			else
            {
                // The permission row for this menu is named 'BE-Bill Edit', not Bill Modify. A row
                // stored under any other name is not found, and the click then does nothing.
                string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BE-Bill Edit'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();                
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                	DataRow dr3 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string active = dr3["Active"].ToString();
                    mname= dr3["Menu_Name"].ToString();  
                    if (active == "Y")
                    {   
			            // A permitted non-admin user is also passed "Admin" here, not their own
			            // name.
			            sname = "Admin";
		                BM = new BillModify();
			            BM.SNMDATA(sname);
			            if (IsFormAlreadyOpen(typeof(BillModify)) == null)
			            {
			                BM.MdiParent = this;
			                BM.Show();
			            }
			            else
			            {
			                BM.BringToFront();
			                BM.Focus();
			            }
            		}
                    else
                    {   
                         AdminLogin AD = new AdminLogin();
                         AD.ULCode(uid,userlevel, text, mname);
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
	                    {
	                        AD.MdiParent = this;
	                        AD.Show();
	                    }
	                    else
	                    {
	                        AD.BringToFront();
	                        AD.Focus();
	                    }
                    }
            	}
            }
        }
        #endregion

        #region "Bill Refund"
        /// <summary>
        /// Opens Bill Refund. A permitted user triggers two queries in turn: first the permission
        /// row, then that user's UserName from AUTO_DefineUserPassword, which becomes sname for the
        /// form. T/Admin users skip both queries and pass "Admin".
        /// </summary>
        private void billRefundToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Bill_Refund BR;
			
			if (userlevel == "T" || userlevel == "Admin")
            {
            	sname = "Admin";
                BR = new Bill_Refund();
				BR.SNMDATA(sname);
	            if (IsFormAlreadyOpen(typeof(Bill_Refund)) == null)
	            {
	                BR.MdiParent = this;
	                BR.Show();
	            }
	            else
	            {
	                BR.BringToFront();
	                BR.Focus();
	            }
			}
			else
            {
                string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BR-Bill Refund'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");  
                con.Close();                
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                	DataRow dr4 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string active = dr4["Active"].ToString();
                    mname= dr4["Menu_Name"].ToString();  
                    if (active == "Y")
                    {   
						// da and ds are replaced here and the permission result is discarded.
						// active and mname were copied out of it beforehand, so nothing below
						// reads the old table.
						string S5 = "select UserName from AUTO_DefineUserPassword where UserId=@uid";
                        da = new SqlDataAdapter(S5, con);
                        da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "AUTO_DefineUserPassword");
                        con.Close();
                        // The first returned row supplies UserName, which is stored in the shared
                        // sname field.
                        DataRow dr5 = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
                        sname = dr5["UserName"].ToString();
			            BR = new Bill_Refund();
						// SNMDATA receives the looked-up name, so the refund form gets the user's
						// own name rather than "Admin".
						BR.SNMDATA(sname);
			            if (IsFormAlreadyOpen(typeof(Bill_Refund)) == null)
			            {
			                BR.MdiParent = this;
			                BR.Show();
			            }
			            else
			            {
			                BR.BringToFront();
			                BR.Focus();
			            }
            		}
                    else
                    {   
                         AdminLogin AD = new AdminLogin();
                         AD.ULCode(uid,userlevel, text, mname);
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
	                    {
	                        AD.MdiParent = this;
	                        AD.Show();
	                    }
	                    else
	                    {
	                        AD.BringToFront();
	                        AD.Focus();
	                    }
                    }
            	}
            }
        }
        #endregion       
        #region "Bill Split"
        /// <summary>
        /// Opens Bill Split as an MDI child. The T/Admin path hands userlevel to the form through
        /// SP.LData, while the permitted path shows the form without that call. A refused user gets
        /// AdminLogin.
        /// </summary>
        private void billSplitToolStripMenuItem3_Click(object sender, EventArgs e)
        {
           	if (userlevel == "T" || userlevel == "Admin")
			{
				BillSplit SP = new BillSplit();
				// The delULEVEL delegate is built over SP.LData and invoked at once. This has the
				// same effect as calling SP.LData(userlevel) directly.
				new delULEVEL(SP.LData).Invoke(userlevel);
	            if (IsFormAlreadyOpen(typeof(BillSplit)) == null)
	            {
	                SP.MdiParent = this;
	                SP.Show();
	            }
	            else
	            {
	                SP.BringToFront();
	                SP.Focus();
	            }
			}
			else
			{
				// The split form's permission row is 'BSP-Bill Split'. The short code before the
				// dash differs for each menu and is part of the exact match.
				string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='BSP-Bill Split'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();                
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                	DataRow dr6 = ds.Tables["APOS_UserPermission"].Rows[0];
                    // e6 holds the Active flag; only "Y" opens the form.
                    string e6 = dr6["Active"].ToString();
                    mname= dr6["Menu_Name"].ToString();  
                    if (e6 == "Y")
                    {   
						BillSplit SP = new BillSplit();
                    	if (IsFormAlreadyOpen(typeof(BillSplit)) == null)
                    	{
                    	    SP.MdiParent = this;
                    	    SP.Show();
                    	}
                    	else
                    	{
                    	    SP.BringToFront();
                    	    SP.Focus();
                    	}
            		}
                    else
                    {   
                         AdminLogin AD = new AdminLogin();
                         AD.ULCode(uid,userlevel, text, mname);
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
	                    {
	                        AD.MdiParent = this;
	                        AD.Show();
	                    }
	                    else
	                    {
	                        AD.BringToFront();
	                        AD.Focus();
	                    }
                    }
            	}
            }
        }
        #endregion

        #region "Day End Process"
        /// <summary>
        /// Opens the Day Book management form for the day end process. Unlike the MDI handlers
        /// above, it is shown as an owned window, and a refused user gets ADMINSUPERLOGIN instead
        /// of AdminLogin. Permission is looked up under 'DB-Day Book Transaction'.
        /// </summary>
        private void dbManagementToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                DayBookMngt DB = new DayBookMngt();
                if (IsFormAlreadyOpen(typeof(DayBookMngt)) == null)
                {
                    // An owned form stays in front of this window and is minimized and closed
                    // along with it, but it is not confined to the MDI client area.
                    DB.Owner = this;
                    DB.Show();
                }
                else
                {
                    DB.BringToFront();
                    DB.Focus();
                }
            }
            else
            {
                string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='DB-Day Book Transaction'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr7 = ds.Tables["APOS_UserPermission"].Rows[0];
                    // e3 carries the Active flag. An empty or non-"Y" value routes to
                    // ADMINSUPERLOGIN.
                    string e3 = dr7["Active"].ToString();
                    mname= dr7["Menu_Name"].ToString();  
                    if (e3 == "Y")
                    {   
                        DayBookMngt DB = new DayBookMngt();
                        if (IsFormAlreadyOpen(typeof(DayBookMngt)) == null)
                        {
                            DB.Owner = this;
                            DB.Show();
                        }
                        else
                        {
                            DB.BringToFront();
                            DB.Focus();
                        }
                    }
                    else
                    {
                        // The prompt is created and given its codes before closeAllActiveForm and
                        // KEYNONE run, and it is shown only after both. The Purchase Order,
                        // Wastage, Return and Physical Stock handlers repeat this sequence.
                        ADMINSUPERLOGIN AD = new ADMINSUPERLOGIN();
                        AD.ULCode(uid,userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            AD.Owner = this;
                            AD.Show();
                        }
                        else
                        {
                            AD.BringToFront();
                            AD.Focus();
                        }
                    }
                }
            }
        }
        #endregion

        #region "AR"
        /// <summary>
        /// Opens AR settlement for every user, with no APOS_UserPermission check. T/Admin users
        /// pass "Admin" as sname, and anyone else passes their UserName from
        /// AUTO_DefineUserPassword. Both paths show the form as an owned window.
        /// </summary>
        private void arReceiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
			AR_Settlement AR;
            if (userlevel == "T" || userlevel == "Admin")
            {
            	sname = "Admin";
                AR = new AR_Settlement();
	            AR.SNMDATA(sname);
	            if (IsFormAlreadyOpen(typeof(AR_Settlement)) == null)
	            {
	                AR.Owner = this;
	                AR.Show();
	            }
	            else
	            {
	                AR.BringToFront();
	                AR.Focus();
	            }
			}
            else
            {
                // This table is keyed on UserId, while the permission table uses User_Id. The same
                // uid value is bound in both queries.
                string S5 = "select UserName from AUTO_DefineUserPassword where UserId=@uid";
                da = new SqlDataAdapter(S5, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "AUTO_DefineUserPassword");
                con.Close();
                // The first returned row gives the name, which is stored in the shared sname field
                // before being handed to the form.
                DataRow dr5 = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
                sname = dr5["UserName"].ToString();
                AR = new AR_Settlement();
	            AR.SNMDATA(sname);
	            if (IsFormAlreadyOpen(typeof(AR_Settlement)) == null)
	            {
	                AR.Owner = this;
	                AR.Show();
	            }
	            else
	            {
	                AR.BringToFront();
	                AR.Focus();
	            }
			}
        }

        #endregion


        #region"Supplier Payment"
        /// <summary>
        /// Opens Supplier Payment for any user, with no userlevel test and no permission lookup.
        /// The form is shown as an owned window.
        /// </summary>
        private void suppOpnBalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SupplierPayment SP = new SupplierPayment();
            if (IsFormAlreadyOpen(typeof(SupplierPayment)) == null)
            {
                SP.Owner = this;
                SP.Show();
            }
            else
            {
                SP.BringToFront();
                SP.Focus();
            }
        }
        #endregion


        #region "Date Change"
        /// <summary>
        /// Opens Date Change for any user, with no level or permission check. The form receives
        /// date, c_name and c_code through CDData before closeAllActiveForm and KEYNONE run, and it
        /// is shown after them as an owned window.
        /// </summary>
        private void dateChangeToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            DateChange DC = new DateChange();
            DC.CDData(date,c_name,c_code);
            closeAllActiveForm();
            KEYNONE();
            if (IsFormAlreadyOpen(typeof(DateChange)) == null)
            {
                DC.Owner = this;
                DC.Show();
            }
            else
            {
                DC.BringToFront();
                DC.Focus();
            }
        }
        #endregion

        #region "Email"
            /// <summary>
            /// Opens the Mail form as an owned window for any user, with no level or permission
            /// check.
            /// </summary>
            private void sMSEmailToolStripMenuItem_Click(object sender, EventArgs e)
            {
            	Mail M = new Mail();
            	if (IsFormAlreadyOpen(typeof(Mail)) == null)
	    	    {
	    	        M.Owner = this;
		         	M.Show();    
	    	    }
	            else
	            {
	                M.BringToFront();
	                M.Focus();
		    	}
            }
        #endregion

        #region"PurchaseOrder"
        
        /// <summary>
        /// Opens Purchase Order as an owned window. Only the permitted path calls LevelDATA with
        /// userlevel; the T/Admin path shows the form without it. A refused user gets
        /// ADMINSUPERLOGIN after closeAllActiveForm and KEYNONE run.
        /// </summary>
        private void goodsPurchaseOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                PurchaseOrder PO = new PurchaseOrder();
	            if (IsFormAlreadyOpen(typeof(PurchaseOrder)) == null)
	            {
	                PO.Owner = this;
	                PO.Show();
	            }
	            else
	            {
	                PO.BringToFront();
	                PO.Focus();
	            }
            }
            else
            {
                string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PO-Purchase Order'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr5a = ds.Tables["APOS_UserPermission"].Rows[0];
                    string active = dr5a["Active"].ToString();
                    mname= dr5a["Menu_Name"].ToString();  
                    if (active == "Y")
                    {   
                        PurchaseOrder PO = new PurchaseOrder();
			            PO.LevelDATA(userlevel);
			            if (IsFormAlreadyOpen(typeof(PurchaseOrder)) == null)
			            {
			                PO.Owner = this;
			                PO.Show();
			            }
			            else
			            {
			                PO.BringToFront();
			                PO.Focus();
			            }
            		}
                    else
                    {
                        ADMINSUPERLOGIN AD = new ADMINSUPERLOGIN();
                        AD.ULCode(uid,userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            AD.Owner = this;
                            AD.Show();
                        }
                        else
                        {
                            AD.BringToFront();
                            AD.Focus();
                        }

                    }
                }
            }
            
        }
        #endregion PurchaseOrder
        #region "PurchaseEntry"
        /// <summary>
        /// Opens Purchase Entry as an MDI child. T/Admin users pass "Admin" as sname and no level.
        /// A permitted user first has UserName fetched from AUTO_DefineUserPassword, and the form
        /// then receives both that name and userlevel. A refused user gets AdminLogin.
        /// </summary>
        private void goodsPurchaseEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
			if (userlevel == "T" || userlevel == "Admin")
            {
            	sname = "Admin";
            	PurchaseEntry PL = new PurchaseEntry();
	        	PL.SNMDATA(sname);
	            if (IsFormAlreadyOpen(typeof(PurchaseEntry)) == null)
	            {
	                PL.MdiParent = this;
	                PL.Show();
	            }
	            else
	            {
	                PL.BringToFront();
	                PL.Focus();
	            }
            }
            else
            {
                string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PE-Purchase Entry'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr5 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string active = dr5["Active"].ToString();
                    mname= dr5["Menu_Name"].ToString();  
                    if (active == "Y")
                    {
			            // This second query replaces da and ds. active and mname were read from
			            // the permission result before that happens.
			            string S5 = "select UserName from AUTO_DefineUserPassword where UserId=@uid";
			            da = new SqlDataAdapter(S5, con);
			            da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
			            ds = new DataSet();
			            con.Open();
			            da.Fill(ds, "AUTO_DefineUserPassword");
			            con.Close();
			            DataRow dr6 = ds.Tables["AUTO_DefineUserPassword"].Rows[0];
			            sname = dr6["UserName"].ToString();
			            PurchaseEntry PL = new PurchaseEntry();
				        PL.SNMDATA(sname);
				        PL.LevelDATA(userlevel);
				        if (IsFormAlreadyOpen(typeof(PurchaseEntry)) == null)
				        {
				            PL.MdiParent = this;
				            PL.Show();
				        }
				        else
				        {
				            PL.BringToFront();
				            PL.Focus();
				        }
            		}
                    else
                    {
                         AdminLogin AD = new AdminLogin();
                         AD.ULCode(uid,userlevel, text, mname);
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
	                    {
	                        AD.MdiParent = this;
	                        AD.Show();
	                    }
	                    else
	                    {
	                        AD.BringToFront();
	                        AD.Focus();
	                    }

                    }
                }
            }
        }
        #endregion PurchaseEntry

        #region "Wastage"
        /// <summary>
        /// Opens Wastage as an owned window. The permitted path passes userlevel through LevelDATA,
        /// but the T/Admin path does not. A refused user goes through the ADMINSUPERLOGIN sequence.
        /// </summary>
        private void goodsWastageToolStripMenuItem_Click(object sender, EventArgs e)
        {
			if (userlevel == "T" || userlevel == "Admin")
            {
            	Wastage WS = new Wastage();
	            if (IsFormAlreadyOpen(typeof(Wastage)) == null)
	            {
	                WS.Owner = this;
	                WS.Show();
	            }
	            else
	            {
	                WS.BringToFront();
	                WS.Focus();
	            }
            }
            else
            {
                string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='WS-Wastage'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr7 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string active = dr7["Active"].ToString();
                    mname= dr7["Menu_Name"].ToString();  
                    if (active == "Y")
                    {
                       Wastage WS = new Wastage();
				        WS.LevelDATA(userlevel);
				        if (IsFormAlreadyOpen(typeof(Wastage)) == null)
				        {
				            WS.Owner = this;
				            WS.Show();
				        }
				        else
				        {
				            WS.BringToFront();
				            WS.Focus();
				        }
            		}
                    else
                    {
                        ADMINSUPERLOGIN AD = new ADMINSUPERLOGIN();
                        AD.ULCode(uid,userlevel, text, mname);
                       // As in the Day End handler, closeAllActiveForm and KEYNONE run after
                       // ULCode and before the prompt is shown.
                       closeAllActiveForm();
                       KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            AD.Owner = this;
                            AD.Show();
                        }
                        else
                        {
                            AD.BringToFront();
                            AD.Focus();
                        }

                    }
                }
           }
		}
        #endregion Wastage

        #region "Return"
        /// <summary>
        /// Opens ReturnForm as an owned window, gated on 'RE-Return'. Permitted users have
        /// userlevel passed through LevelDATA, and refused users get ADMINSUPERLOGIN.
        /// </summary>
        private void goodsReturnToolStripMenuItem1_Click(object sender, EventArgs e)
        {
			if (userlevel == "T" || userlevel == "Admin")
            {
            	ReturnForm RT = new ReturnForm();
	            if (IsFormAlreadyOpen(typeof(ReturnForm)) == null)
	            {
	                RT.Owner = this;
	                RT.Show();
	            }
	            else
	            {
	                RT.BringToFront();
	                RT.Focus();
	            }
            	
            }
            else
            {
                string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='RE-Return'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr8 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string active = dr8["Active"].ToString();
                    mname= dr8["Menu_Name"].ToString();  
                    if (active == "Y")
                    {
                        ReturnForm RT = new ReturnForm();
				        RT.LevelDATA(userlevel);
				        if (IsFormAlreadyOpen(typeof(ReturnForm)) == null)
				        {
				            RT.Owner = this;
				            RT.Show();
				        }
				        else
				        {
				            RT.BringToFront();
				            RT.Focus();
				        }
            		}
                    else
                    {
                        ADMINSUPERLOGIN AD = new ADMINSUPERLOGIN();
                        AD.ULCode(uid,userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            AD.Owner = this;
                            AD.Show();
                        }
                        else
                        {
                            AD.BringToFront();
                            AD.Focus();
                        }

                    }
                }
            }
        }

        #endregion Return

        #region "Stock Tabking"
        /// <summary>
        /// Opens Physical_Stock as an owned window, gated on 'PS-Physical Stock'. It splits the
        /// same way as Return: LevelDATA is called only on the permitted path, and a refused user
        /// gets ADMINSUPERLOGIN.
        /// </summary>
        private void goodsPhysicalStockToolStripMenuItem1_Click(object sender, EventArgs e)
        {
			if (userlevel == "T" || userlevel == "Admin")
            {
            	Physical_Stock PS = new Physical_Stock();
	            if (IsFormAlreadyOpen(typeof(Physical_Stock)) == null)
	            {
	                PS.Owner = this;
	                PS.Show();
	            }
	            else
	            {
	                PS.BringToFront();
	                PS.Focus();
	            }
            }
            else
            {
                string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='PS-Physical Stock'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr3 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string active = dr3["Active"].ToString();
                    mname= dr3["Menu_Name"].ToString();  
                    if (active == "Y")
                    {
                        Physical_Stock PS = new Physical_Stock();
				        PS.LevelDATA(userlevel);
				        if (IsFormAlreadyOpen(typeof(Physical_Stock)) == null)
				        {
				            PS.Owner = this;
				            PS.Show();
				        }
				        else
				        {
				            PS.BringToFront();
				            PS.Focus();
				        }
            		}
                    else
                    {
                        ADMINSUPERLOGIN AD = new ADMINSUPERLOGIN();
                        AD.ULCode(uid,userlevel, text, mname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(ADMINSUPERLOGIN)) == null)
                        {
                            AD.Owner = this;
                            AD.Show();
                        }
                        else
                        {   
                            AD.BringToFront();
                            AD.Focus();
                        }

                    }
                }
            }
        }

        #endregion StockTaking
        #endregion "GOODS"

        #region "TRANSFER"
        #region "Issue"
        /// <summary>
        /// Opens Transfer_Issue as an MDI child. Permitted users have userlevel passed through
        /// LevelDATA before Show. A refused user gets AdminLogin as an MDI child, and
        /// closeAllActiveForm and KEYNONE are not called.
        /// </summary>
        private void transferIssueToolStripMenuItem2_Click(object sender, EventArgs e)
        {
			if (userlevel == "T" || userlevel == "Admin")
            {
            	Transfer_Issue TI = new Transfer_Issue();
	            if (IsFormAlreadyOpen(typeof(Transfer_Issue)) == null)
	            {
	                TI.MdiParent = this;
	                TI.Show();
	            }
	            else
	            {
	                TI.BringToFront();
	                TI.Focus();
	            }
            }
            else
            {
                string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='TI-Transfer Issue'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr1 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string active = dr1["Active"].ToString();
                    mname= dr1["Menu_Name"].ToString();  
                    if (active == "Y")
                    {
                       Transfer_Issue TI = new Transfer_Issue();
				        TI.LevelDATA(userlevel);
				        if (IsFormAlreadyOpen(typeof(Transfer_Issue)) == null)
				        {
				            TI.MdiParent = this;
				            TI.Show();
				        }
				        else
				        {
				            TI.BringToFront();
				            TI.Focus();
				        }
            		}
                    else
                    {
                       AdminLogin AD = new AdminLogin();
                        AD.ULCode(uid,userlevel, text, mname);
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
	                    {
	                        AD.MdiParent = this;
	                        AD.Show();
	                    }
	                    else
	                    {
	                        AD.BringToFront();
	                        AD.Focus();
	                    }
                    }
                }
            }
        }
        #endregion
        #region "Receipt"
        /// <summary>
        /// Opens Transfer_Receipt, gated on 'TR-Transfer Receipt'. It uses the same MDI child,
        /// LevelDATA and AdminLogin handling as Transfer Issue.
        /// </summary>
        private void transferReceiptToolStripMenuItem1_Click(object sender, EventArgs e)
        {
			if (userlevel == "T" || userlevel == "Admin")
            {
            	Transfer_Receipt TR = new Transfer_Receipt();
	            if (IsFormAlreadyOpen(typeof(Transfer_Receipt)) == null)
	            {
	                TR.MdiParent = this;
	                TR.Show();
	            }
	            else
	            {
	                TR.BringToFront();
	                TR.Focus();
	            }
            }
            else
            {
                string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='TR-Transfer Receipt'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr2 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string active = dr2["Active"].ToString();
                    mname= dr2["Menu_Name"].ToString();  
                    if (active == "Y")
                    {
                        Transfer_Receipt TR = new Transfer_Receipt();
				        TR.LevelDATA(userlevel);
				        if (IsFormAlreadyOpen(typeof(Transfer_Receipt)) == null)
				        {
				            TR.MdiParent = this;
				            TR.Show();
				        }
				        else
				        {
				            TR.BringToFront();
				            TR.Focus();
				        }
            		}
                    else
                    {
                       AdminLogin AD = new AdminLogin();
                        AD.ULCode(uid,userlevel, text, mname);
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
	                    {
	                        AD.MdiParent = this;
	                        AD.Show();
	                    }
	                    else
	                    {
	                        AD.BringToFront();
	                        AD.Focus();
	                    }
                    }
                }
            }
        }
        #endregion
        #region"Internal"
        /// <summary>
        /// Opens Transfer_Internal following the Transfer Issue pattern. Its permission row is
        /// 'TIN-Transfer Internal', distinct from the 'TI-Transfer Issue' row, so the two menus are
        /// granted separately.
        /// </summary>
        private void transferInternalToolStripMenuItem3_Click(object sender, EventArgs e)
        {
			if (userlevel == "T" || userlevel == "Admin")
            {
            	Transfer_Internal TN = new Transfer_Internal();
	            if (IsFormAlreadyOpen(typeof(Transfer_Internal)) == null)
	            {
	                TN.MdiParent = this;
	                TN.Show();
	            }
	            else
	            {
	                TN.BringToFront();
	                TN.Focus();
	            }
            }
            else
            {
                // The exact match means a 'TI-Transfer Issue' row does not satisfy this query.
                string S1 = "select Active,Menu_Name from APOS_UserPermission where User_Id=@uid and Menu_Name='TIN-Transfer Internal'";
                da = new SqlDataAdapter(S1, con);
                da.SelectCommand.Parameters.AddWithValue("@uid", uid ?? "");
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_UserPermission");
                con.Close();
                if (ds.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    DataRow dr3 = ds.Tables["APOS_UserPermission"].Rows[0];
                    string active = dr3["Active"].ToString();
                    mname= dr3["Menu_Name"].ToString();  
                    if (active == "Y")
                    {
                      Transfer_Internal TN = new Transfer_Internal();
				        TN.LevelDATA(userlevel);
				        if (IsFormAlreadyOpen(typeof(Transfer_Internal)) == null)
				        {
				            TN.MdiParent = this;
				            TN.Show();
				        }
				        else
				        {
				            TN.BringToFront();
				            TN.Focus();
				        }
            		}
                    else
                    {
                     AdminLogin AD = new AdminLogin();
                        AD.ULCode(uid,userlevel, text, mname);
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
	                    {
	                        AD.MdiParent = this;
	                        AD.Show();
	                    }
	                    else
	                    {
	                        AD.BringToFront();
	                        AD.Focus();
	                    }
                    }
                }
            }
        }
        #endregion
        #endregion "TRANSFER"

        #region "SETUP"
        #region "POS Master"

        /// <summary>
        /// Opens the point-of-sale setup form as an MDI child for any user, after passing date,
        /// c_name and c_code through CCDData. No level or permission check guards it.
        /// </summary>
        private void createPOSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PointofSaleInformation POS = new PointofSaleInformation();
            POS.CCDData(date,c_name,c_code);
            if (IsFormAlreadyOpen(typeof(PointofSaleInformation)) == null)
            {
                POS.MdiParent = this;
                POS.Show();
            }
            else
            {
                POS.BringToFront();
                POS.Focus();
            }
        }
        #endregion POS Master

        #region "Series Master"
        /// <summary>
        /// Opens Series_Master as an owned window for any user. No level check or permission lookup
        /// guards it, and the same holds for the Group and Category masters below.
        /// </summary>
        private void createSeriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Series_Master SM = new Series_Master();
            if (IsFormAlreadyOpen(typeof(Series_Master)) == null)
            {
                SM.Owner = this;
                SM.Show();
            }
            else
            {
                SM.BringToFront();
                SM.Focus();
            }
        }
        #endregion Series Master

        #region "Group Master"
        /// <summary>
        /// Opens GroupMaster as an owned window; nothing is passed to the form before Show.
        /// </summary>
        private void createGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GroupMaster GM = new GroupMaster();
            if (IsFormAlreadyOpen(typeof(GroupMaster)) == null)
            {
                GM.Owner = this;
                GM.Show();
            }
            else
            {
                GM.BringToFront();
                GM.Focus();
            }
        }
        #endregion Group Master

        #region "Category Master"
        /// <summary>
        /// Opens ItemCategory_Master as an owned window, ungated like the other setup masters.
        /// </summary>
        private void createCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ItemCategory_Master CM = new ItemCategory_Master();
            if (IsFormAlreadyOpen(typeof(ItemCategory_Master)) == null)
            {
                CM.Owner = this;
                CM.Show();
            }
            else
            {
                CM.BringToFront();
                CM.Focus();
            }

        }
        #endregion Category Master

        #endregion
    }
}
