/*
 * Works out the tax, cess, discount and rounded line value for one item on the return form. It
 * reads its inputs from form fields set elsewhere and writes its results back to fields.
 * StaxStructure first reads the tax-free-sale flag from APOS_Attributes. It then branches on
 * cumtype (rate or fixed amount), on taxon and taxon1 (which base the tax is taken on) and on stax
 * or stax1 (tax added on top or already inside the price). Each tax figure can be snapped to a
 * whole number by comparing its two-digit fraction with roundtax, and the line value is snapped
 * the same way with roundvalue into subvalue. Callers set the item fields before the call and read
 * the result fields after it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace POS
{
	public partial class ReturnForm : Form
	{		
		/// <summary>
		/// Fills taxenbl, total, calamt, ctaxamt, caldiscount, tax1, tax2, tax3, cessamt, value,
		/// subvalue and nontax from the current field values. A branch that does not match leaves
		/// its fields as they were, so figures from an earlier call can carry over.
		/// </summary>
		public void StaxStructure()
		{
			try
			{
				
				// Only the first returned row's Active column is used.
				string strtaxenable = "select Active from APOS_Attributes where Attributes='Enable Tax Free Sale'";
				da = new SqlDataAdapter(strtaxenable, con);
				ds = new DataSet();
				con.Open();                                     
				da.Fill(ds, "APOS_Attributes");
				con.Close();
				// With no attribute row, taxenbl is set to the text "False". Otherwise the column
				// text is stored as it is and later compared as a string against "True".
				if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
				{
					DataRow row = ds.Tables["APOS_Attributes"].Rows[0];
					taxenbl = row["Active"].ToString();
				}
				else
				{
					taxenbl = "False";
				}
				
				
            	stax = cmbExtra.Text.Trim();
				// Gross line amount before discount or tax; for example, a rate of 59 times a
				// quantity of 2 gives 118.
				total = rate1 * quantity;
				// In Percentage mode, vat, vat1, vat2 and cessper are rates applied to a base
				// amount.
				if (cumtype == "Percentage")
				{
					if (taxon == "On Value")
					{
						calamt = total;
						// On Value uses the full gross as the base, ignores the discount and
						// applies no rounding.
						tax1 = (total * vat / 100);
					}
					
					if (taxon == "On Discounted Value")
					{
						if (stax == "Extra")
						{
							// For Extra tax the discount comes off first, and tax and cess are
							// charged on what is left. For example, 100 with 10% off gives calamt
							// 90, and at 18% tax1 is 16.2.
							calamt = total - total * discount1 / 100;
							tax1 = (calamt * vat / 100);
							ctaxamt = total - total * discount1 / 100;
							cessamt = (calamt * cessper / 100);
							caldiscount = Convert.ToDouble(total * discount1 / 100);
							
							   // The tax is formatted to two decimals and the digits after the
							   // point are read as a whole number, so 16.20 gives values 20 and
							   // 12.05 gives 5. This means roundtax is compared in hundredths.
							   string [] taxparts = tax1.ToString("0.00").Split('.');
                            
                           values =Convert.ToDouble(taxparts[1]);
							
							
						   // Low floors only below the threshold, Both floors below it and ceils
						   // at or above it, and High ceils only at or above it. Any other taxtype
						   // leaves the tax unrounded. With roundtax 50 and a tax of 16.20, Low
						   // and Both give 16 while High keeps 16.2.
						   if (taxtype == "Low")
                           {
                              if (values < roundtax )
                              {
                                  tax1 = Math.Floor(calamt * vat / 100);
                              }
                              else
                              {
								   tax1 = (calamt * vat / 100);
                              }
                           }
						   else if (taxtype =="Both")
                           {
						       if (values < roundtax )
                              {
                                  tax1 = Math.Floor(calamt * vat / 100);
                              }
                              else
                              {
                                  tax1 = Math.Ceiling(calamt * vat / 100);
                              }		
						   } 
						   else if (taxtype == "High")
                           {
						     
						       if (values >= roundtax )
                              {
                                  tax1 = Math.Ceiling(calamt * vat / 100);
                              }
                              else
                              {
                                    tax1 = (calamt * vat / 100);
                              }			
						   }
						   else
						   {
						       tax1 = (calamt * vat / 100);
						   }
					    }
						
						if (stax == "Inclusive")
						{
							// The price already holds tax and cess, so the net is backed out by
							// dividing by 100 plus both rates. For example, 118 at 18% with no
							// cess gives calamt 100 and tax1 18.
							if (discount1 == 0)
							{
								 
								total = Convert.ToDouble(rate1 * quantity);
								calamt = Convert.ToDouble(rate1 * quantity) / (100 + vat+cessper) * 100;
								ctaxamt = calamt;
								caldiscount = 0;
							    tax1 = (calamt * vat / 100);
								cessamt = (calamt * cessper / 100);
							}
							else
							{
								// The discount is taken on the gross and scaled to its pre-tax
								// share. For example, 118 with 10% off at 18% gives caldiscount
								// 10, calamt 100, CalDisc 90 and tax1 16.2.
								caldiscount = Convert.ToDouble(rate1 * quantity * discount1 / 100) / (100 + vat+cessper) * 100;
								calamt = Convert.ToDouble(rate1 * quantity) / (100 + vat+cessper) * 100;
						        tax1 =((calamt - caldiscount) * vat) / 100;
								CalDisc=calamt - caldiscount;
								ctaxamt=calamt - caldiscount;
								cessamt = ((calamt - caldiscount) * cessper / 100);
							}
							
							// value is used here only to hold the tax while it is rounded. It is
							// overwritten with the line total further down.
							value = tax1;
							string[] s=value.ToString("0.00").Split('.');
							values = Convert.ToDouble(s[1]);
							if(taxtype=="Low")
							{
							   if (values < roundtax)
                                 {
                                     tax1 = Math.Floor(value);
                                 }
                                 else
                                 {
                                     tax1 = value;
                                 }
							}
							else if(taxtype=="Both")
							{
							      if (values < roundtax)
                                  {
                                      tax1 = Math.Floor(value);
                                  }
                                  else
                                  {
                                      tax1 = Math.Ceiling(value);
                                  }
							}
							else if(taxtype=="High")
							{
							      if (values >= roundtax)
                                  {
                                      tax1 = Math.Ceiling(value);
                                  }
                                  else
                                  {
                                      tax1 = value;
                                  }
							}
							else
							{
							    tax1 = value;
							}
											
						}
					}
					// On Tax fills tax1 and tax2 from the base chosen by taxon1, then fills tax3
					// from vat2 on the calamt that branch leaves.
					if (taxon == "On Tax")
					{
						if (taxon1 == "On Value")
						{
							if (stax == "Extra")
							{
								// The base is the full gross with no discount taken off, and none
								// of these taxes is rounded.
								calamt = total;
								tax1 = calamt * vat / 100;
								tax2 = calamt * vat1 / 100;
								cessamt = calamt * cessper / 100;
							}
							if (stax == "Inclusive")
							{
								if (discount1 == 0)
								{
									// The net is backed out by dividing out vat and cessper, and
									// tax2 uses vat1 on that same net.
									calamt = Convert.ToDouble(total)/ (100 + vat + cessper) * 100; 
									tax1 = calamt * vat / 100;
									tax2 = calamt * vat1 / 100;
									cessamt = calamt  * cessper / 100;
								}
								else
								{
									// caldiscount is set from the gross, but calamt and every tax
									// here stay on the undiscounted net.
									caldiscount = Convert.ToDouble(total * discount1 / 100);
									calamt = Convert.ToDouble(total)/ (100 + vat + cessper) * 100; 
									tax1 = (calamt) * vat / 100;
									tax2 = (calamt) * vat1 / 100;
									cessamt = (calamt) * cessper / 100;
								}
							}
						}
						if (taxon1 == "On Discounted Value")
						{
							if (stax == "Extra")
							{
								// Same discounted base as the Percentage Extra case; tax2 and
								// cessamt are added on the same base.
								calamt = total - total * discount1 / 100;
								tax1 = calamt * vat / 100;
								tax2 = calamt * vat1 / 100;
								cessamt = calamt * cessper / 100;
								ctaxamt = total - total * discount1 / 100;
								caldiscount = Convert.ToDouble(total * discount1 / 100);
								
								// Only tax1 goes through threshold rounding; tax2 and cessamt stay
								// as computed.
								string[] Istring=tax1.ToString("0.00").Split('.');
                     			values=Convert.ToDouble(Istring[1]);
                                
                                if (taxtype == "Low")
                                 { 
                                    if (values<roundtax) 
                                    {
                                        tax1 = Math.Floor( calamt * vat / 100);
                                    }
                                    else
                                    {
                                        tax1 = calamt * vat / 100;
                                    }
                                }
								else if(taxtype == "Both")
                                {
                                    if (values<roundtax) 
                                    {
                                        tax1 = Math.Floor( calamt * vat / 100);
                                    }
                                    else
                                    {
                                        tax1 = Math.Ceiling(calamt * vat / 100);
                                    }
                                }
							    else if(taxtype == "High")
                                {
                                    if (values>=roundtax) 
                                    {
                                        tax1 = Math.Ceiling(calamt * vat / 100);
                                    }
                                    else
                                    {
                                        tax1 = calamt * vat / 100;
                                    }
                                }
								else
								{
								    tax1 = calamt * vat / 100;
								}
                            }
							if (stax == "Inclusive")
							{
								// With no discount this matches the Percentage inclusive case: for
								// example, 118 at 18% gives calamt 100 and tax1 18.
								if (discount1 == 0)
								{
									 total = Convert.ToDouble(rate1 * quantity);
								     calamt = Convert.ToDouble(rate1 * quantity) / (100 + vat + cessper) * 100;
								     ctaxamt = calamt;
								     caldiscount = 0;
                                     tax1 = calamt * vat/ 100;  
									 cessamt = calamt * cessper/ 100;  
									
								}
								else
								{
                                    caldiscount = Convert.ToDouble(rate1 * quantity * discount1 / 100) / (100 + vat +cessper) * 100;
								    // The discount is scaled down to its pre-tax share, as in the
								    // On Discounted Value branch above.
								    calamt = Convert.ToDouble(rate1 * quantity) / (100 + vat +cessper) * 100;
									// ctaxamt holds the discounted net, and it is the base for
									// tax1, cessamt and tax2.
									ctaxamt = calamt - caldiscount;
                                    tax1 = ctaxamt * vat/ 100; 
									cessamt = ctaxamt * cessper/ 100;   
								}
								  
								// tax2 is computed from ctaxamt before tax1 is rounded, so rounding
								// never changes tax2.
								tax2 = ctaxamt * vat1 / 100;
								// tax1 is rounded with the same taxtype and roundtax rules as the
								// other branches.
								value=tax1;
								string[] s=value.ToString("0.00").Split('.');
								
								values = Convert.ToDouble(s[1]);
								if(taxtype=="Low")
							    {
							       if (values < roundtax)
                                     {
                                         tax1 = Math.Floor(value);
                                     }
                                     else
                                     {
                                         tax1 = value;
                                     }
							    }
							    else if(taxtype=="Both")
							    {
							          if (values < roundtax)
                                      {
                                          tax1 = Math.Floor(value);
                                      }
                                      else
                                      {
                                          tax1 = Math.Ceiling(value);
                                      }
							    }
							    else if(taxtype=="High")
							    {
							          if (values >= roundtax)
                                      {
                                          tax1 = Math.Ceiling(value);
                                      }
                                      else
                                      {
                                          tax1 = value;
                                      }
							    }
							   else
							   {
							        tax1 = value;
							   }	  
							}
						}
						
						// tax3 uses calamt as left by the taxon1 branch above, so that branch has
						// to run first. If taxon1 matched neither case, calamt still holds its
						// value from before this call.
						if (taxod == "Y")
						{
							// stax1, not stax, decides how tax3 is treated, so the third tax can
							// be extra or inclusive on its own. Threshold rounding applies only
							// when taxod is "Y".
							if (stax1 == "Extra")
							{	
								tax3 = calamt * vat2 / 100;
								
								// tax3 is rounded with the same taxtype and roundtax thresholds as
								// tax1.
								string[] Istring=tax3.ToString("0.00").Split('.');
                     			values=Convert.ToDouble(Istring[1]);
                                
                                if (taxtype == "Low")
                                 { 
                                    if (values<roundtax) 
                                    {
                                        tax3 = Math.Floor( calamt * vat2 / 100);
                                    }
                                    else
                                    {
                                        tax3 = calamt * vat2 / 100;
                                    }
                                }
								else if(taxtype == "Both")
                                {
                                    if (values<roundtax) 
                                    {
                                        tax3 = Math.Floor( calamt * vat2 / 100);
                                    }
                                    else
                                    {
                                        tax3 = Math.Ceiling(calamt * vat2 / 100);
                                    }
                                }
							    else if(taxtype == "High")
                                {
                                    if (values>=roundtax) 
                                    {
                                        tax3 = Math.Ceiling(calamt * vat2 / 100);
                                    }
                                    else
                                    {
                                        tax3 = calamt * vat2 / 100;
                                    }
                                }
								else
								{
								    tax3 = calamt * vat2 / 100;
								}								
							}
							if (stax1 == "Inclusive")
							{
								if (discount1 == 0)
								{
									tax3 = calamt * vat2/ 100; 
								}
								else
								{
									tax3 = calamt * vat2/ 100; 
								}
								// The inclusive tax3 is rounded the same way after it is computed
								// on calamt.
								value=tax3;
								string[] s=value.ToString("0.00").Split('.');
								
								values = Convert.ToDouble(s[1]);
								if(taxtype=="Low")
							    {
							       if (values < roundtax)
                                     {
                                         tax3 = Math.Floor(value);
                                     }
                                     else
                                     {
                                         tax3 = value;
                                     }
							    }
							    else if(taxtype=="Both")
							    {
							          if (values < roundtax)
                                      {
                                          tax3 = Math.Floor(value);
                                      }
                                      else
                                      {
                                          tax3 = Math.Ceiling(value);
                                      }
							    }
							    else if(taxtype=="High")
							    {
							          if (values >= roundtax)
                                      {
                                          tax3 = Math.Ceiling(value);
                                      }
                                      else
                                      {
                                          tax3 = value;
                                      }
							    }
							   else
							   {
							        tax3 = value;
							   }	  
							}
						}
						else
						{
							// Without taxod "Y", tax3 is computed on calamt and is never rounded.
							if (stax1 == "Extra")
							{
								tax3 = calamt * vat2/ 100; 
							}
							if (stax1 == "Inclusive")
							{
								if (discount1 == 0)
								{
									tax3 = calamt * vat2/ 100; 
								}
								else
								{
									tax3 = calamt * vat2/ 100; 
								}
							}
						}
					}
				}
				// In Amount mode, vat is a fixed tax amount for the line rather than a rate, so
				// tax1 is vat itself, rounded in some branches.
				if (cumtype == "Amount")
				{
					
					if (taxon == "On Value")
					{
						calamt = total;
						// On Value takes vat as the tax with no rounding.
						tax1 = vat;
					}
					
					if (taxon == "On Discounted Value")
					{
						if (stax == "Extra")
						{
							// This branch sets only the discount figures and tax1, not calamt. For
							// Extra, the line value further down is built from total.
							ctaxamt = total - total * discount1 / 100;
							caldiscount = Convert.ToDouble(total * discount1 / 100);
							
							// Rounding looks at the fraction of vat directly, because in this mode
							// the tax does not depend on the base.
							string[] Istring=vat.ToString("0.00").Split('.');
                     		values=Convert.ToDouble(Istring[1]);
                                
							if (taxtype == "Low")
                            {
						        if (values < roundtax )
                                {
                                   tax1 = Math.Floor(vat);
                                }
                                else
                                {
                                   tax1 = vat;
                                }
							} 
							else if(taxtype == "Both")
							{
								if (values < roundtax )
                                {
                                  tax1 = Math.Floor(vat);
                                }
                                else
                                {
                                  tax1 = Math.Ceiling(vat);
                                }
							}
							else if (taxtype == "High")
							{
								
								if (values >= roundtax )
                                {
                                    tax1 = Math.Ceiling(vat);
                                }
                                else
                                {
                                    tax1 = vat;
                                }
							}
							else
							{
							    tax1 = vat;
							}
						}
						if (stax == "Inclusive")
						{
							if (discount1 == 0)
							{
								// With the fixed tax inside the price, the net is the gross minus
								// vat; for example, 118 - 18 = 100.
								total = Convert.ToDouble(rate1 * quantity);
								calamt = Convert.ToDouble(rate1 * quantity) - vat;
							     tax1 = vat;
							}
							else
							{
								// The fixed tax is taken out of the gross before the discount
								// percentage is applied. For example, 118 - 18 = 100, and 10% of
								// that gives a caldiscount of 10, with calamt left at 100.
								total = Convert.ToDouble(rate1 * quantity) -  vat ;
								double disc = Convert.ToDouble(total * discount1 / 100);//Discount calculation
								caldiscount = disc;
								calamt = total;
								tax1 = vat;
							}
							
							// Whether or not a discount was given, vat goes through the same
							// threshold rounding into tax1.
							string[] s=vat.ToString("0.00").Split('.');
							values = Convert.ToDouble(s[1]);
							
							if (taxtype == "Low")
                            {
						        if (values < roundtax )
                                {
                                   tax1 = Math.Floor(vat);
                                }
                                else
                                {
                                   tax1 = vat;
                                }
							} 
							else if(taxtype == "Both")
							{
								if (values < roundtax )
                                {
                                  tax1 = Math.Floor(vat);
                                }
                                else
                                {
                                  tax1 = Math.Ceiling(vat);
                                }
							}
							else if (taxtype == "High")
							{
								
								if (values >= roundtax )
                                {
                                     tax1 = Math.Ceiling(vat);
                                }
                                else
                                {
                                    tax1 = vat;
                                }
							}
							else
							{
							    tax1 = vat;
							}
						}
					}
					
				}
				
				// For Inclusive, the line value is the net less the discount plus tax1 and cess.
				// Otherwise it is the gross less the percentage discount plus tax1 and cess. tax2
				// and tax3 are not added into value.
				if (stax == "Inclusive")
				{
				   
					
					if (discount1 == 0)
					{
                        value=calamt + tax1 +cessamt;
						
					}
					else
					{
						// For example, calamt 100, caldiscount 10 and tax1 16.2 with no cess give
						// 106.2.
						value=calamt - caldiscount + tax1 + cessamt;   
					}
					
				}
				else
				{
					// For example, a gross of 100 with 10% off and tax1 16.2 gives 100 - 10 + 16.2
					// = 106.2.
					value=total - total * discount1 / 100 + tax1 + cessamt; 
				}
				
				// Reset so that subvalue never keeps a previous line's figure once the method gets
				// this far.
				subvalue = 0;
				    if (stax == "Inclusive")
					{
						if (vat == 0)
						{
							// Every branch reads the fraction of value the same way, as hundredths
							// taken from the two-decimal text.
							string[] x = value.ToString("0.00").Split('.');
							values = Convert.ToDouble(x[1]);
						}
						else if (Convert.ToDouble(txtRate.Text.Trim()) == 0)
						{
							string[] x = value.ToString("0.00").Split('.');
							values = Convert.ToDouble(x[1]);
						}
						else
						{
						     if(taxenbl=="True")
							{
							   string[] x = value.ToString("0.00").Split('.');
						       values = Convert.ToDouble(x[1]);
							}
							else
							{
						       // If the formatted text has no part after '.', values is left as it
						       // was.
						       string[] x = value.ToString("0.00").Split('.');
						       if(x.Length > 1)
							   {
							      values = Convert.ToDouble(x[1]);
							   }
							}
						}
					}
					else
					{
						if (vat == 0)
						{
							string[] x = value.ToString("0.00").Split('.');
							values = Convert.ToDouble(x[1]);
						}
						else
						{
							string[] x = value.ToString("0.00").Split('.');
							values = Convert.ToDouble(x[1]);
						}
					}
					
					
            	    // The line value is rounded into subvalue by the same Low, Both and High
            	    // rules, using valuetype and roundvalue. With roundvalue 50, a value of 106.20
            	    // gives 106 under Low and Both, while High keeps 106.2. A value of 106.75
            	    // gives 107 under Both and High, while Low keeps 106.75.
            	    if (valuetype == "Low")
                    {
				        if (values < roundvalue)
                        {
                           subvalue = Math.Floor(value);
                        }
                        else
                        {
							subvalue=value;
                        }
					} 
					else if(valuetype =="Both")
					{ 
						if (values < roundvalue)
                        {
						  subvalue = Math.Floor(value);
                        }
						else
                        {
                           subvalue = Math.Ceiling(value);
                        }
					}
					else if(valuetype == "High")
					{
						 if (values >= roundvalue)
                        {
                            subvalue = Math.Ceiling(value);
                        }
                        else
                        {
							subvalue=value;
                        }
					}
					else
					{
					    subvalue = value;
					}
				
				// For a non-taxable item the taxable base moves into nontax, so the text has to be
				// taken from ctaxamt before ctaxamt is cleared. Any other Structaxtype leaves both
				// fields unchanged.
				if(Structaxtype.Equals("T-Taxable"))
				{
				   nontax="0.00";
				}
				else if(Structaxtype.Equals("N-NonTaxable"))
				{
				    nontax=ctaxamt.ToString("0.00");
				    ctaxamt=0;
				}
			
				
			}
			catch (SqlException sqlEx)
			{
				// Errors only show a message and are not passed on to the caller. Result fields
				// keep whatever was assigned before the failure.
				MessageBox.Show(sqlEx.Message);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		    finally
			{
				// Closes the connection even when Fill throws between Open and Close; closing a
				// SqlConnection that is already closed does not throw.
				con.Close();
			}
		}
		
		/// <summary>
		/// Only shows a hint telling the user to click a row header; nothing is changed here.
		/// </summary>
		private void btnModify_Click(object sender, EventArgs e)
		{

			MessageBox.Show("Please Click on Row Header which you want to Modify");

		}
	}
}
