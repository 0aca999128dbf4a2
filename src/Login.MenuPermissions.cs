/*
 * Turns per-module Active flags stored in the APOS_ActiveFeature table into menu visibility on the
 * Login form once the user has signed in. The click handler runs one single-row select per module
 * through the form's shared con, da and ds fields. Each result becomes a string, and a missing row
 * counts as "False". For a non-admin user, two passes then show an entry only when its string is
 * exactly "True". A final pass for "Admin" overrides visibility, and some shortcut keys, whatever
 * the flags say. Database and other errors are swallowed, and the finally block always closes the
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// Once LOGINCHECK has signed the user in, it reads one Active flag per module from
        /// APOS_ActiveFeature and then sets which menu entries are visible. Ordinary users see only
        /// the modules whose flag reads "True". Administrators get every entry made visible in the
        /// block at the end.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // When LOGINCHECK returns false the handler leaves before the timer starts and before
            // any query runs, so every menu entry keeps the visibility it already had. Everything
            // below reads userlevel without setting it, so that field must already describe the
            // signed-in user by the time this check passes.
            if (!LOGINCHECK())
                return;
            // The interval is in milliseconds, so 10 makes the timer due every hundredth of a
            // second once enabled. It is armed before any lookup runs, and nothing in the catch
            // blocks or the finally block turns it off. A failed query therefore still leaves the
            // timer running.
            timer1.Interval = 10;
            timer1.Enabled = true;
            // One try covers every lookup and every visibility assignment. An exception in any
            // query jumps straight to the catch blocks and skips all the steps after it. The menus
            // are then left part-way through an update: entries handled earlier have their new
            // visibility, and later ones keep their old state.
            try
            {
            // Every lookup below follows this shape. Build a literal select filtered on
            // Module_Name, replace the shared da and ds fields with fresh objects, call Fill, then
            // take Active from the first row, or "False" if there is none. A flag is found only
            // when this literal matches a stored Module_Name; otherwise the module reads as
            // disabled.
            string wm = "select Active from APOS_ActiveFeature where Module_Name='Wastage'";
            // SqlDataAdapter.Fill opens con itself when it is closed, and closes it again
            // afterwards. If con is already open, Fill leaves it open. Either way, con ends closed
            // because of the finally block at the end of the handler.
            da = new SqlDataAdapter(wm, con);
            // A fresh DataSet per query matters. Filling the same DataSet again would add the new
            // rows to the existing default table, so Rows[0] would keep returning the Wastage
            // value for every later module.
            ds = new System.Data.DataSet();

            // Fill creates Tables[0] with the query's schema even when no row matches. That is why
            // the code can index Tables[0] safely and then decide on the row count alone.
            da.Fill(ds);
            string wastage;
            // Only the first returned row is read. If several rows share this Module_Name,
            // whichever one the server returns first decides the flag; with no rows the else
            // branch supplies the default.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The value is kept as text and compared later with "True" using ordinal,
                // case-sensitive string equality. A SQL bit of 1 arrives as a Boolean whose
                // ToString gives "True", which matches. A text value of "true" or "1" would not
                // match and would hide the entry. A database NULL gives an empty string, which
                // also hides it.
                wastage = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                // With no matching row the module counts as switched off. For non-admin users its
                // menu entry ends up hidden; administrators are not affected, because their block
                // sets visibility without reading this value.
                wastage = "False";
            }

           

            // The Wallet flag drives only walletPlusToolStripMenuItem in the first non-admin pass.
            // The individual wallet entries further down (card, gift, points, email, SMS) each
            // have their own Module_Name row and are switched separately.
            string wall_et = "select Active from APOS_ActiveFeature where Module_Name='Wallet'";
            da = new SqlDataAdapter(wall_et, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string wallet;
            if (ds.Tables[0].Rows.Count > 0)
            {
                wallet = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                wallet = "False";
            }




            // The Employee flag controls employeePlusToolStripMenuItem for non-admin users. The
            // admin block also sets that entry visible.
            string em = "select Active from APOS_ActiveFeature where Module_Name='Employee'";
            da = new SqlDataAdapter(em, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string employee;
            if (ds.Tables[0].Rows.Count > 0)
            {
                employee = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                employee = "False";
            }

            // The stored module name contains an ampersand. Inside a SQL string literal it is
            // plain text, so the row must be stored with exactly this spelling, spaces included.
            // The resulting gst value drives gSTOutputToolStripMenuItem, not the GST report entry,
            // which is fed by the separate 'GST REPORT' row.
            string gt = "select Active from APOS_ActiveFeature where Module_Name='VAT & SAT OUTPUT'";
            da = new SqlDataAdapter(gt, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string gst;
            if (ds.Tables[0].Rows.Count > 0)
            {
                gst = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                gst = "False";
            }

            // The 'Sale Purchase Tax' flag feeds salePurchaseTaxToolStripMenuItem.
            string st = "select Active from APOS_ActiveFeature where Module_Name='Sale Purchase Tax'";
            da = new SqlDataAdapter(st, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string sale_pur_tax;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sale_pur_tax = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                sale_pur_tax = "False";
            }

            // The 'Manage Sale' flag feeds manageSaleToolStripMenuItem.
            string ms = "select Active from APOS_ActiveFeature where Module_Name='Manage Sale'";
            da = new SqlDataAdapter(ms, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string man_sale;
            if (ds.Tables[0].Rows.Count > 0)
            {
                man_sale = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                man_sale = "False";
            }

            // The 'Category Wise Sale Report' row drives categoryWiseSaleReportToolStripMenuItem.
            // It is a different row from 'Category/Sale Report', which controls
            // categorySaleReportToolStripMenuItem1 further down.
            string cws = "select Active from APOS_ActiveFeature where Module_Name='Category Wise Sale Report'";
            da = new SqlDataAdapter(cws, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string cate_wise_sale;
            if (ds.Tables[0].Rows.Count > 0)
            {
                cate_wise_sale = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                cate_wise_sale = "False";
            }

            // The 'Item Sales Report' row controls itemSalesReportToolStripMenuItem. It is
            // separate from the 'Item Utilization Report' row below, even though both names start
            // with Item.
            string iss = "select Active from APOS_ActiveFeature where Module_Name='Item Sales Report'";
            da = new SqlDataAdapter(iss, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string item_sale;
            if (ds.Tables[0].Rows.Count > 0)
            {
                item_sale = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                item_sale = "False";
            }

            // The slash in 'Top/Bottom Item Sale Report' is part of the literal name. The value
            // controls topBottomItemSalesReportToolStripMenuItem.
            string tbs = "select Active from APOS_ActiveFeature where Module_Name='Top/Bottom Item Sale Report'";
            da = new SqlDataAdapter(tbs, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string top_btm_item_sale;
            if (ds.Tables[0].Rows.Count > 0)
            {
                top_btm_item_sale = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                top_btm_item_sale = "False";
            }

            // The underscore in 'Tax_Discount' is part of the stored name. In an equality test,
            // unlike LIKE, it is not a wildcard, so only that exact text matches. The result
            // drives categoryWiseItemSaleWithTaxDiscountToolStripMenuItem.
            string cwst = "select Active from APOS_ActiveFeature where Module_Name='Category Wise Item Sale with Tax_Discount'";
            da = new SqlDataAdapter(cwst, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string cate_item_sale_tax_disc;
            if (ds.Tables[0].Rows.Count > 0)
            {
                cate_item_sale_tax_disc = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                cate_item_sale_tax_disc = "False";
            }

            // The 'Daily Group Wise Item Sale Report' row controls
            // dailyGroupWiseItemSalesReportToolStripMenuItem.
            string gws = "select Active from APOS_ActiveFeature where Module_Name='Daily Group Wise Item Sale Report'";
            da = new SqlDataAdapter(gws, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string daily_grp_item_sale;
            if (ds.Tables[0].Rows.Count > 0)
            {
                daily_grp_item_sale = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                daily_grp_item_sale = "False";
            }

            // The 'Item/Size Stock Report' row controls itemSizeStockReportToolStripMenuItem.
            string iss_1 = "select Active from APOS_ActiveFeature where Module_Name='Item/Size Stock Report'";
            da = new SqlDataAdapter(iss_1, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string item_size_stock;
            if (ds.Tables[0].Rows.Count > 0)
            {
                item_size_stock = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                item_size_stock = "False";
            }

            // The 'Item Wise Margin Report' row drives itemWiseMarginReportToolStripMenuItem. The
            // bill-wise margin reports are looked up separately in the second batch.
            string iwm ="select Active from APOS_ActiveFeature where Module_Name='Item Wise Margin Report'";
            da = new SqlDataAdapter(iwm, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string item_wise_margin;
            if (ds.Tables[0].Rows.Count > 0)
            {
                item_wise_margin = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                item_wise_margin = "False";
            }

            // Two separate rows control the two sale report entries. 'Sale Report' drives
            // salesReportToolStripMenuItem1, and 'Sale Report(E)', queried next, drives
            // saleReportEToolStripMenuItem.
            string sr = "select Active from APOS_ActiveFeature where Module_Name='Sale Report'";
            da = new SqlDataAdapter(sr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string sale_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sale_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                sale_report = "False";
            }

            string sre = "select Active from APOS_ActiveFeature where Module_Name='Sale Report(E)'";
            da = new SqlDataAdapter(sre, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string sale_report_e;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sale_report_e = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                sale_report_e = "False";
            }

            // The 'Cash/Credit Sale Report' row controls cashCreditSaleReportToolStripMenuItem.
            string ccsr = "select Active from APOS_ActiveFeature where Module_Name='Cash/Credit Sale Report'";
            da = new SqlDataAdapter(ccsr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string cash_credit_sale_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                cash_credit_sale_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                cash_credit_sale_report = "False";
            }

            // The four sale register variants each have their own row: plain, Tax and Time Wise.
            // Each one switches only its own menu entry, so enabling one has no effect on the
            // others.
            string sr1 = "select Active from APOS_ActiveFeature where Module_Name='Sale Register'";
            da = new SqlDataAdapter(sr1, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string sale_register;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sale_register = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                sale_register = "False";
            }

            string srt = "select Active from APOS_ActiveFeature where Module_Name='Sale Register(Tax)'";
            da = new SqlDataAdapter(srt, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string sale_regis_tax;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sale_regis_tax = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                sale_regis_tax = "False";
            }

            // The 'Sale Person Wise Sales' row controls salePersonWiseSalesToolStripMenuItem1.
            string spws = "select Active from APOS_ActiveFeature where Module_Name='Sale Person Wise Sales'";
            da = new SqlDataAdapter(spws, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string sale_per_wise_sale;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sale_per_wise_sale = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                sale_per_wise_sale = "False";
            }

            // The 'Discount Register' row controls discountRegisterToolStripMenuItem1. The
            // Discount Master entry uses its own row in the second batch.
            string drr = "select Active from APOS_ActiveFeature where Module_Name='Discount Register'";
            da = new SqlDataAdapter(drr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string disc_regis;
            if (ds.Tables[0].Rows.Count > 0)
            {
                disc_regis = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                disc_regis = "False";
            }

            // The 'Tax Collection Report' row controls taxCollectionReportToolStripMenuItem1.
            string tcr = "select Active from APOS_ActiveFeature where Module_Name='Tax Collection Report'";
            da = new SqlDataAdapter(tcr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string tax_collection_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                tax_collection_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                tax_collection_report = "False";
            }

            string srtw = "select Active from APOS_ActiveFeature where Module_Name='Sale Register(Time Wise)'";
            da = new SqlDataAdapter(srtw, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string sale_regis_time;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sale_regis_time = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                sale_regis_time = "False";
            }

            // The 'Cashier Collection Summary' row controls
            // cashierCollectionSummaryToolStripMenuItem1.
            string cws1 = "select Active from APOS_ActiveFeature where Module_Name='Cashier Collection Summary'";
            da = new SqlDataAdapter(cws1, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string cashier_col_sum;
            if (ds.Tables[0].Rows.Count > 0)
            {
                cashier_col_sum = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                cashier_col_sum = "False";
            }

            // The 'Cancelled Bill Report' row controls cancelledBillReportToolStripMenuItem.
            string cbr = "select Active from APOS_ActiveFeature where Module_Name='Cancelled Bill Report'";
            da = new SqlDataAdapter(cbr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string cancel_bill_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                cancel_bill_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                cancel_bill_report = "False";
            }

            // Bill Operation and Bill Modified Report are separate rows. Bill Modification, Refund
            // and Split come later, in the second batch, and are applied in the second pass.
            string bo = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
            da = new SqlDataAdapter(bo, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string bill_operation;
            if (ds.Tables[0].Rows.Count > 0)
            {
                bill_operation = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                bill_operation = "False";
            }

            string bmr = "select Active from APOS_ActiveFeature where Module_Name='Bill Modified Report'";
            da = new SqlDataAdapter(bmr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string bill_modified_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                bill_modified_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                bill_modified_report = "False";
            }

            // The 'Group/Sale Report' row controls groupSaleReportToolStripMenuItem1.
            string gr = "select Active from APOS_ActiveFeature where Module_Name='Group/Sale Report'";
            da = new SqlDataAdapter(gr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string group_sale_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                group_sale_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                group_sale_report = "False";
            }

            string cr = "select Active from APOS_ActiveFeature where Module_Name='Category/Sale Report'";
            da = new SqlDataAdapter(cr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string cate_sale_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                cate_sale_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                cate_sale_report = "False";
            }

            string gr1 = "select Active from APOS_ActiveFeature where Module_Name='Group Report'";
            da = new SqlDataAdapter(gr1, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string group_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                group_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                group_report = "False";
            }

            // The 'Brand/Group Report' and 'Brand/Sale Report' rows are fetched one after the
            // other. They drive brandGroupReportToolStripMenuItem1 and
            // brandSaleReportToolStripMenuItem1 respectively.
            string bsr = "select Active from APOS_ActiveFeature where Module_Name='Brand/Group Report'";
            da = new SqlDataAdapter(bsr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string brand_grp_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                brand_grp_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                brand_grp_report = "False";
            }

            string bsr1 = "select Active from APOS_ActiveFeature where Module_Name='Brand/Sale Report'";
            da = new SqlDataAdapter(bsr1, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string brand_sale_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                brand_sale_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                brand_sale_report = "False";
            }

            // The 'Item Utilization Report' value is applied to
            // billingHistoryReportToolStripMenuItem. This entry is found through this module name,
            // not by its own name.
            string iur = "select Active from APOS_ActiveFeature where Module_Name='Item Utilization Report'";
            da = new SqlDataAdapter(iur, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string item_util_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                item_util_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                item_util_report = "False";
            }

            // The 'BarCode Printing' flag controls more than visibility: when it is "True", the
            // first pass also assigns Ctrl+B to printBarCodeToolStripMenuItem.
            string bcp = "select Active from APOS_ActiveFeature where Module_Name='BarCode Printing'";
            da = new SqlDataAdapter(bcp, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string barcode_printing;
            if (ds.Tables[0].Rows.Count > 0)
            {
                barcode_printing = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                barcode_printing = "False";
            }

            // The 'Data Initialization' and 'Operator Set' rows feed
            // initializationToolStripMenuItem and operationSetToolStripMenuItem1.
            string di = "select Active from APOS_ActiveFeature where Module_Name='Data Initialization'";
            da = new SqlDataAdapter(di, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string data_initial;
            if (ds.Tables[0].Rows.Count > 0)
            {
                data_initial = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                data_initial = "False";
            }

            string os = "select Active from APOS_ActiveFeature where Module_Name='Operator Set'";
            da = new SqlDataAdapter(os, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string operator_set;
            if (ds.Tables[0].Rows.Count > 0)
            {
                operator_set = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                operator_set = "False";
            }

            // The parentheses in 'Import Sale(Tally)' are literal text with no space before them,
            // so a stored name with a space would not match. The next query follows the same rule
            // for purchases.
            string it = "select Active from APOS_ActiveFeature where Module_Name='Import Sale(Tally)'";
            da = new SqlDataAdapter(it, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string import_sale;
            if (ds.Tables[0].Rows.Count > 0)
            {
                import_sale = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                import_sale = "False";
            }

            string ip = "select Active from APOS_ActiveFeature where Module_Name='Import Purchase(Tally)'";
            da = new SqlDataAdapter(ip, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string import_purchase;
            if (ds.Tables[0].Rows.Count > 0)
            {
                import_purchase = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                import_purchase = "False";
            }

            // The 'Annexure' row controls annexureToolStripMenuItem.
            string ann = "select Active from APOS_ActiveFeature where Module_Name='Annexure'";
            da = new SqlDataAdapter(ann, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string ann_ure;
            if (ds.Tables[0].Rows.Count > 0)
            {
                ann_ure = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                ann_ure = "False";
            }

            // The 'Party Ledger' row is stored in purchase_ledger and applied to
            // partyLedgerToolStripMenuItem.
            string pl = "select Active from APOS_ActiveFeature where Module_Name='Party Ledger'";
            da = new SqlDataAdapter(pl, con);
            ds = new System.Data.DataSet();
            da.Fill(ds);
            string purchase_ledger;
            if (ds.Tables[0].Rows.Count > 0)
            {
                purchase_ledger = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                purchase_ledger = "False";
            }

            // The 'Purchase Non Entry' row drives goodsPurchaseNonInventotyToolStripMenuItem in
            // the first pass.
            string ne = "select Active from APOS_ActiveFeature where Module_Name='Purchase Non Entry'";
            da = new SqlDataAdapter(ne, con);
            ds = new System.Data.DataSet();
            da.Fill(ds);
            string pur_non_entr;
            if (ds.Tables[0].Rows.Count > 0)
            {
                pur_non_entr = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                pur_non_entr = "False";
            }

            // The 'Sale Return' row controls saleReturnToolStripMenuItem. It is a different row
            // from 'Return', which the second batch reads for goodsReturnToolStripMenuItem1; the
            // equality test does not let either name match the other.
            string sr2 = "select Active from APOS_ActiveFeature where Module_Name='Sale Return'";
            da = new SqlDataAdapter(sr2, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string sale_return;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sale_return = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                sale_return = "False";
            }

            // The 'Back Date Utility' row controls backDateUtilityToolStripMenuItem for non-admin
            // users.
            string bdu = "select Active from APOS_ActiveFeature where Module_Name='Back Date Utility'";
            da = new SqlDataAdapter(bdu, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string back_date_util;
            if (ds.Tables[0].Rows.Count > 0)
            {
                back_date_util = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                back_date_util = "False";
            }

            // The 'GST REPORT' row, uppercase as written here, drives gSTReportToolStripMenuItem.
            string gst_r = "select Active from APOS_ActiveFeature where Module_Name='GST REPORT'";
            da = new SqlDataAdapter(gst_r, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string gst_rep;
            if (ds.Tables[0].Rows.Count > 0)
            {
                gst_rep = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                gst_rep = "False";
            }

            // The single 'Sale Graph' flag controls two menu entries, the date-wise and month-wise
            // sale graphs, so they always appear or disappear together for non-admin users.
            string sg = "select Active from APOS_ActiveFeature where Module_Name='Sale Graph'";
            da = new SqlDataAdapter(sg, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string sgraph;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sgraph = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                sgraph = "False";
            }

            // Likewise, the single 'Purchase Graph' row switches both the date-wise and the
            // month-wise purchase graph entries together.
            string gg1 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Graph'";
            da = new SqlDataAdapter(gg1, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string ggraph;
            if (ds.Tables[0].Rows.Count > 0)
            {
                ggraph = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                ggraph = "False";
            }

            // The 'Tax Computation' row is held in tax_compute and controls
            // taxComputationToolStripMenuItem.
            string gst_od = "select Active from APOS_ActiveFeature where Module_Name='Tax Computation'";
            da = new SqlDataAdapter(gst_od, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string tax_compute;
            if (ds.Tables[0].Rows.Count > 0)
            {
                tax_compute = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                tax_compute = "False";
            }

            // 'Send SMS' drives sENDSMSToolStripMenuItem1. It is independent of 'Wallet Send SMS'
            // below, which drives sendSMSToolStripMenuItem, so either can be shown without the
            // other.
            string sms_t = "select Active from APOS_ActiveFeature where Module_Name='Send SMS'";
            da = new SqlDataAdapter(sms_t, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string sms_tab;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sms_tab = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                sms_tab = "False";
            }

            // The 'Account Group', 'Balance Sheet', 'Profit & Loss' and 'Trading Account' rows are
            // fetched in sequence. They feed createAccountGroup, balanceSheet, profitLossAccount
            // and tradingAccount.
            string Ag = "select Active from APOS_ActiveFeature where Module_Name='Account Group'";
            da = new SqlDataAdapter(Ag, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string ag;
            if (ds.Tables[0].Rows.Count > 0)
            {
                ag = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                ag = "False";
            }

            string bs = "select Active from APOS_ActiveFeature where Module_Name='Balance Sheet'";
            da = new SqlDataAdapter(bs, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string balancesheet;
            if (ds.Tables[0].Rows.Count > 0)
            {
                balancesheet = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                balancesheet = "False";
            }

            string pl1 = "select Active from APOS_ActiveFeature where Module_Name='Profit & Loss'";
            da = new SqlDataAdapter(pl1, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string profitloss;
            if (ds.Tables[0].Rows.Count > 0)
            {
                profitloss = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                profitloss = "False";
            }

            string ta = "select Active from APOS_ActiveFeature where Module_Name='Trading Account'";
            da = new SqlDataAdapter(ta, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string tradingaccount;
            if (ds.Tables[0].Rows.Count > 0)
            {
                tradingaccount = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                tradingaccount = "False";
            }

            // The 'BANK ENTRY' row is held in be and controls bANKENTRYToolStripMenuItem.
            string df = "select Active from APOS_ActiveFeature where Module_Name='BANK ENTRY'";
            da = new SqlDataAdapter(df, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string be;
            if (ds.Tables[0].Rows.Count > 0)
            {
                be = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                be = "False";
            }

            // The wallet sub-feature rows from here on each switch one wallet menu entry: card
            // activation, add value, assign gift, card type, gift master, point discount, points
            // calculation, email, SMS, message setup and card update.
            string wdc = "select Active from APOS_ActiveFeature where Module_Name='Wallet AD Card'";
            da = new SqlDataAdapter(wdc, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string ADCard;
            if (ds.Tables[0].Rows.Count > 0)
            {
                ADCard = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                ADCard = "False";
            }

            string wad = "select Active from APOS_ActiveFeature where Module_Name='Wallet Add Value'";
            da = new SqlDataAdapter(wad, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string addvalue;
            if (ds.Tables[0].Rows.Count > 0)
            {
                addvalue = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                addvalue = "False";
            }

            string wag = "select Active from APOS_ActiveFeature where Module_Name='Wallet Assign Gift'";
            da = new SqlDataAdapter(wag, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string assign;
            if (ds.Tables[0].Rows.Count > 0)
            {
                assign = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                assign = "False";
            }

            string wct = "select Active from APOS_ActiveFeature where Module_Name='Wallet Card Type'";
            da = new SqlDataAdapter(wct, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string cardtype;
            if (ds.Tables[0].Rows.Count > 0)
            {
                cardtype = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                cardtype = "False";
            }

            string wgm = "select Active from APOS_ActiveFeature where Module_Name='Wallet Gift Master'";
            da = new SqlDataAdapter(wgm, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string GMaster;
            if (ds.Tables[0].Rows.Count > 0)
            {
                GMaster = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                GMaster = "False";
            }

            string wpd = "select Active from APOS_ActiveFeature where Module_Name='Wallet Point as Discount'";
            da = new SqlDataAdapter(wpd, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string pointas;
            if (ds.Tables[0].Rows.Count > 0)
            {
                pointas = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                pointas = "False";
            }

            string wpc = "select Active from APOS_ActiveFeature where Module_Name='Wallet Points Calculation'";
            da = new SqlDataAdapter(wpc, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string PointCalc;
            if (ds.Tables[0].Rows.Count > 0)
            {
                PointCalc = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                PointCalc = "False";
            }

            string wse = "select Active from APOS_ActiveFeature where Module_Name='Wallet Send Email'";
            da = new SqlDataAdapter(wse, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string SEmail;
            if (ds.Tables[0].Rows.Count > 0)
            {
                SEmail = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                SEmail = "False";
            }

            string wss = "select Active from APOS_ActiveFeature where Module_Name='Wallet Send SMS'";
            da = new SqlDataAdapter(wss, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string SSMS;
            if (ds.Tables[0].Rows.Count > 0)
            {
                SSMS = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                SSMS = "False";
            }

            string wssm = "select Active from APOS_ActiveFeature where Module_Name='Wallet Set SMS/Email'";
            da = new SqlDataAdapter(wssm, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string SetEmail;
            if (ds.Tables[0].Rows.Count > 0)
            {
                SetEmail = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                SetEmail = "False";
            }

            string wuc = "select Active from APOS_ActiveFeature where Module_Name='Wallet Update Card'";
            da = new SqlDataAdapter(wuc, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string UpdateCustomer;
            if (ds.Tables[0].Rows.Count > 0)
            {
                UpdateCustomer = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                UpdateCustomer = "False";
            }

            // The first non-admin pass. The test is an ordinal, case-sensitive comparison, so a
            // userlevel of "admin" or null also counts as ordinary and goes through the flag
            // checks.
            if (userlevel != "Admin")
            {
                // Every entry is set in both branches. Its visibility therefore depends only on
                // the current flag, never on what it showed before this handler ran.
                if (ag == "True")
                {
                    createAccountGroupToolStripMenuItem.Visible = true;
                }
                else
                {
                    createAccountGroupToolStripMenuItem.Visible = false;
                }

                if (balancesheet == "True")
                {
                    balanceSheetToolStripMenuItem.Visible = true;
                }
                else
                {
                    balanceSheetToolStripMenuItem.Visible = false;
                }

                if (profitloss == "True")
                {
                    profitLossAccountToolStripMenuItem.Visible = true;
                }
                else
                {
                    profitLossAccountToolStripMenuItem.Visible = false;
                }

                if (tradingaccount == "True")
                {
                    tradingAccountToolStripMenuItem.Visible = true;
                }
                else
                {
                    tradingAccountToolStripMenuItem.Visible = false;
                }

                // For Wastage the false branch does more than hide the entry.
                if (wastage == "True")
                {
                    goodsWastageToolStripMenuItem.Visible = true;
                }
                else
                {
                    goodsWastageToolStripMenuItem.Visible = false;
                    // Hiding the entry also removes its key binding, so no shortcut stays attached
                    // to it. Nothing in this handler gives the shortcut back, including the admin
                    // block. Once cleared, it stays None for the life of the form instance.
                    goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
                }

                if (man_sale == "True")
                {
                    manageSaleToolStripMenuItem.Visible = true;
                }
                else
                {
                    manageSaleToolStripMenuItem.Visible = false;
                }

                if (sale_pur_tax == "True")
                {
                    salePurchaseTaxToolStripMenuItem.Visible = true;
                }
                else
                {
                    salePurchaseTaxToolStripMenuItem.Visible = false;
                }

                if (gst == "True")
                {
                    gSTOutputToolStripMenuItem.Visible = true;
                }
                else
                {
                    gSTOutputToolStripMenuItem.Visible = false;
                }

                if (cate_wise_sale == "True")
                {
                    categoryWiseSaleReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    categoryWiseSaleReportToolStripMenuItem.Visible = false;
                }

                if (item_sale == "True")
                {
                    itemSalesReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    itemSalesReportToolStripMenuItem.Visible = false;
                }

                if (sale_report_e == "True")
                {
                    saleReportEToolStripMenuItem.Visible = true;
                }
                else
                {
                    saleReportEToolStripMenuItem.Visible = false;
                }

                if (top_btm_item_sale == "True")
                {
                    topBottomItemSalesReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    topBottomItemSalesReportToolStripMenuItem.Visible = false;
                }

                if (cate_item_sale_tax_disc == "True")
                {
                    categoryWiseItemSaleWithTaxDiscountToolStripMenuItem.Visible = true;
                }
                else
                {
                    categoryWiseItemSaleWithTaxDiscountToolStripMenuItem.Visible = false;
                }

                if (daily_grp_item_sale == "True")
                {
                    dailyGroupWiseItemSalesReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    dailyGroupWiseItemSalesReportToolStripMenuItem.Visible = false;
                }

                if (item_size_stock == "True")
                {
                    itemSizeStockReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    itemSizeStockReportToolStripMenuItem.Visible = false;
                }

                if (item_wise_margin == "True")
                {
                    itemWiseMarginReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    itemWiseMarginReportToolStripMenuItem.Visible = false;
                }

                if (sale_report == "True")
                {
                    salesReportToolStripMenuItem1.Visible = true;
                }
                else
                {
                    salesReportToolStripMenuItem1.Visible = false;
                }

                // Only the top wallet entry reads the 'Wallet' flag. Its sub-entries are set
                // further down from their own rows, whatever this flag says.
                if (wallet == "True")
                {
                    walletPlusToolStripMenuItem.Visible = true;
                }
                else
                {
                    walletPlusToolStripMenuItem.Visible = false;
                }

                if (employee == "True")
                {
                    employeePlusToolStripMenuItem.Visible = true;
                }
                else
                {
                    employeePlusToolStripMenuItem.Visible = false;
                }

                if (cash_credit_sale_report == "True")
                {
                    cashCreditSaleReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    cashCreditSaleReportToolStripMenuItem.Visible = false;
                }

                if (sale_register == "True")
                {
                    salesRegisterToolStripMenuItem1.Visible = true;
                }
                else
                {
                    salesRegisterToolStripMenuItem1.Visible = false;
                }

                if (sale_regis_tax == "True")
                {
                    salesRegisterTaxToolStripMenuItem1.Visible = true;
                }
                else
                {
                    salesRegisterTaxToolStripMenuItem1.Visible = false;
                }

                if (sale_per_wise_sale == "True")
                {
                    salePersonWiseSalesToolStripMenuItem1.Visible = true;
                }
                else
                {
                    salePersonWiseSalesToolStripMenuItem1.Visible = false;
                }

                if (disc_regis == "True")
                {
                    discountRegisterToolStripMenuItem1.Visible = true;
                }
                else
                {
                    discountRegisterToolStripMenuItem1.Visible = false;
                }

                if (tax_collection_report == "True")
                {
                    taxCollectionReportToolStripMenuItem1.Visible = true;
                }
                else
                {
                    taxCollectionReportToolStripMenuItem1.Visible = false;
                }

                if (sale_regis_time == "True")
                {
                    salesRegisterTimeWiseToolStripMenuItem1.Visible = true;
                }
                else
                {
                    salesRegisterTimeWiseToolStripMenuItem1.Visible = false;
                }

                if (cashier_col_sum == "True")
                {
                    cashierCollectionSummaryToolStripMenuItem1.Visible = true;
                }
                else
                {
                    cashierCollectionSummaryToolStripMenuItem1.Visible = false;
                }

                if (cancel_bill_report == "True")
                {
                    cancelledBillReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    cancelledBillReportToolStripMenuItem.Visible = false;
                }

                if (bill_operation == "True")
                {
                    billOperationToolStripMenuItem5.Visible = true;
                }
                else
                {
                    billOperationToolStripMenuItem5.Visible = false;
                }

                if (bill_modified_report == "True")
                {
                    billModifiedReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    billModifiedReportToolStripMenuItem.Visible = false;
                }

                if (group_sale_report == "True")
                {
                    groupSaleReportToolStripMenuItem1.Visible = true;
                }
                else
                {
                    groupSaleReportToolStripMenuItem1.Visible = false;
                }

                if (cate_sale_report == "True")
                {
                    categorySaleReportToolStripMenuItem1.Visible = true;
                }
                else
                {
                    categorySaleReportToolStripMenuItem1.Visible = false;
                }

                if (brand_grp_report == "True")
                {
                    brandGroupReportToolStripMenuItem1.Visible = true;
                }
                else
                {
                    brandGroupReportToolStripMenuItem1.Visible = false;
                }

                if (brand_sale_report == "True")
                {
                    brandSaleReportToolStripMenuItem1.Visible = true;
                }
                else
                {
                    brandSaleReportToolStripMenuItem1.Visible = false;
                }

                // This entry is driven by the 'Item Utilization Report' row, as noted where that
                // value is read.
                if (item_util_report == "True")
                {
                    billingHistoryReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    billingHistoryReportToolStripMenuItem.Visible = false;
                }

                // When enabled, the entry gets Ctrl+B as its shortcut.
                if (barcode_printing == "True")
                {
                    printBarCodeToolStripMenuItem.Visible = true;
                    printBarCodeToolStripMenuItem.ShortcutKeys = Keys.B | Keys.Control;
                }
                else
                {
                    // When disabled, the entry is hidden, but its shortcut is not cleared here, so
                    // any key binding it already had is left as it was.
                    printBarCodeToolStripMenuItem.Visible = false;
                }

                if (data_initial == "True")
                {
                    initializationToolStripMenuItem.Visible = true;
                }
                else
                {
                    initializationToolStripMenuItem.Visible = false;
                }

                if (operator_set == "True")
                {
                    operationSetToolStripMenuItem1.Visible = true;
                }
                else
                {
                    operationSetToolStripMenuItem1.Visible = false;
                }

                if (import_sale == "True")
                {
                    importSaleToolStripMenuItem.Visible = true;
                }
                else
                {
                    importSaleToolStripMenuItem.Visible = false;
                }

                if (import_purchase == "True")
                {
                    importPurchaseToolStripMenuItem1.Visible = true;
                }
                else
                {
                    importPurchaseToolStripMenuItem1.Visible = false;
                }

                if (pur_non_entr == "True")
                {
                    goodsPurchaseNonInventotyToolStripMenuItem.Visible = true;
                }
                else
                {
                    goodsPurchaseNonInventotyToolStripMenuItem.Visible = false;
                }

                if (purchase_ledger == "True")
                {
                    partyLedgerToolStripMenuItem.Visible = true;
                }
                else
                {
                    partyLedgerToolStripMenuItem.Visible = false;
                }

                if (ann_ure == "True")
                {
                    annexureToolStripMenuItem.Visible = true;
                }
                else
                {
                    annexureToolStripMenuItem.Visible = false;
                }

                if (sale_return == "True")
                {
                    saleReturnToolStripMenuItem.Visible = true;
                }
                else
                {
                    saleReturnToolStripMenuItem.Visible = false;
                }

                if (back_date_util == "True")
                {
                    backDateUtilityToolStripMenuItem.Visible = true;
                }
                else
                {
                    backDateUtilityToolStripMenuItem.Visible = false;
                }

                if (gst_rep == "True")
                {
                    gSTReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    gSTReportToolStripMenuItem.Visible = false;
                }

                // Both sale graph entries share one flag. A value of "True" shows the pair;
                // anything else hides the pair.
                if (sgraph == "True")
                {
                    sALEGRAPHDATEWISEToolStripMenuItem.Visible = true;
                    sALEGRAPHMONTHWISEToolStripMenuItem.Visible = true;
                }
                else
                {
                    sALEGRAPHDATEWISEToolStripMenuItem.Visible = false;
                    sALEGRAPHMONTHWISEToolStripMenuItem.Visible = false;
                }

                // Both purchase graph entries share the single 'Purchase Graph' flag in the same
                // way.
                if (ggraph == "True")
                {
                    pURCHASEGRAPHDATEWISEToolStripMenuItem.Visible = true;
                    pURCHASEGRAPHMONTHWISEToolStripMenuItem.Visible = true;
                }
                else
                {
                    pURCHASEGRAPHDATEWISEToolStripMenuItem.Visible = false;
                    pURCHASEGRAPHMONTHWISEToolStripMenuItem.Visible = false;
                }

                if (tax_compute == "True")
                {
                    taxComputationToolStripMenuItem.Visible = true;
                }
                else
                {
                    taxComputationToolStripMenuItem.Visible = false;
                }

                if (sms_tab == "True")
                {
                    sENDSMSToolStripMenuItem1.Visible = true;
                }
                else
                {
                    sENDSMSToolStripMenuItem1.Visible = false;
                }

                if (be == "True")
                {
                    bANKENTRYToolStripMenuItem.Visible = true;
                }
                else
                {
                    bANKENTRYToolStripMenuItem.Visible = false;
                }

                if (ADCard == "True")
                {
                    activateDeActivateCardToolStripMenuItem.Visible = true;
                }
                else
                {
                    activateDeActivateCardToolStripMenuItem.Visible = false;
                }

                if (addvalue == "True")
                {
                    addValueToolStripMenuItem.Visible = true;
                }
                else
                {
                    addValueToolStripMenuItem.Visible = false;
                }

                if (assign == "True")
                {
                    assignGiftToolStripMenuItem.Visible = true;
                }
                else
                {
                    assignGiftToolStripMenuItem.Visible = false;
                }

                if (cardtype == "True")
                {
                    cardTypeToolStripMenuItem.Visible = true;
                }
                else
                {
                    cardTypeToolStripMenuItem.Visible = false;
                }

                if (GMaster == "True")
                {
                    giftMasterToolStripMenuItem.Visible = true;
                }
                else
                {
                    giftMasterToolStripMenuItem.Visible = false;
                }

                if (pointas == "True")
                {
                    pointAsDiscountToolStripMenuItem.Visible = true;
                }
                else
                {
                    pointAsDiscountToolStripMenuItem.Visible = false;
                }

                if (PointCalc == "True")
                {
                    pointsCalculationToolStripMenuItem.Visible = true;
                }
                else
                {
                    pointsCalculationToolStripMenuItem.Visible = false;
                }

                if (SEmail == "True")
                {
                    sendEmailToolStripMenuItem.Visible = true;
                }
                else
                {
                    sendEmailToolStripMenuItem.Visible = false;
                }

                if (SSMS == "True")
                {
                    sendSMSToolStripMenuItem.Visible = true;
                }
                else
                {
                    sendSMSToolStripMenuItem.Visible = false;
                }

                if (SetEmail == "True")
                {
                    setSMSEMAILMessageToolStripMenuItem.Visible = true;
                }
                else
                {
                    setSMSEMAILMessageToolStripMenuItem.Visible = false;
                }

                if (UpdateCustomer == "True")
                {
                    updateCustomeCardToolStripMenuItem.Visible = true;
                }
                else
                {
                    updateCustomeCardToolStripMenuItem.Visible = false;
                }

                // For non-admin users this entry is hidden unconditionally, with no flag
                // consulted. Only the admin block makes it visible.
                billTypeMasterToolStripMenuItem.Visible = false;
               
            }

            // The second batch of lookups starts only after the first pass has been applied. A
            // failure from here on leaves the first group of entries updated and the second group
            // untouched. The 'Stock Ledger' flag is held in acc_code.
            string acc_cod = "select Active from APOS_ActiveFeature where Module_Name='Stock Ledger'";
            da = new SqlDataAdapter(acc_cod, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string acc_code;
            if (ds.Tables[0].Rows.Count > 0)
            {
                acc_code = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                acc_code = "False";
            }

            // The 'Quantity On Hand' flag is held in barcode_designing and controls
            // quantityOnHandToolStripMenuItem1.
            string bad = "select Active from APOS_ActiveFeature where Module_Name='Quantity On Hand'";
            da = new SqlDataAdapter(bad, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string barcode_designing;
            if (ds.Tables[0].Rows.Count > 0)
            {
                barcode_designing = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                barcode_designing = "False";
            }

            // The 'QOH with Different Purchase Cost' flag is held in color_det and drives
            // qOHWithDifferentPurchaseCostToolStripMenuItem.
            string cd = "select Active from APOS_ActiveFeature where Module_Name='QOH with Different Purchase Cost'";
            da = new SqlDataAdapter(cd, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string color_det;
            if (ds.Tables[0].Rows.Count > 0)
            {
                color_det = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                color_det = "False";
            }

            // The 'Stock Item Check List' flag is held in conn_str_db and controls
            // stockItemCheckListToolStripMenuItem1.
            string csd = "select Active from APOS_ActiveFeature where Module_Name='Stock Item Check List'";
            da = new SqlDataAdapter(csd, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string conn_str_db;
            if (ds.Tables[0].Rows.Count > 0)
            {
                conn_str_db = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                conn_str_db = "False";
            }

            // The 'Stock Status with Purchase Rate on Date' flag is held in conn_mgt.
            string cm = "select Active from APOS_ActiveFeature where Module_Name='Stock Status with Purchase Rate on Date'";
            da = new SqlDataAdapter(cm, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string conn_mgt;
            if (ds.Tables[0].Rows.Count > 0)
            {
                conn_mgt = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                conn_mgt = "False";
            }

            // The 'Physical Stock' flag is held in comp_grp and drives
            // physicalStockToolStripMenuItem2.
            string compgr = "select Active from APOS_ActiveFeature where Module_Name='Physical Stock'";
            da = new SqlDataAdapter(compgr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string comp_grp;
            if (ds.Tables[0].Rows.Count > 0)
            {
                comp_grp = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                comp_grp = "False";
            }

            // The 'Stock Register' flag is held in comp_creation and drives
            // stockRegisterToolStripMenuItem1.
            string company = "select Active from APOS_ActiveFeature where Module_Name='Stock Register'";
            da = new SqlDataAdapter(company, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string comp_creation;
            if (ds.Tables[0].Rows.Count > 0)
            {
                comp_creation = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                comp_creation = "False";
            }

            // The 'Days Stock' flag is held in comp_profile and drives
            // daysStockToolStripMenuItem1.
            string cp = "select Active from APOS_ActiveFeature where Module_Name='Days Stock'";
            da = new SqlDataAdapter(cp, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string comp_profile;
            if (ds.Tables[0].Rows.Count > 0)
            {
                comp_profile = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                comp_profile = "False";
            }

            // The 'Receipt Issue Summary' flag is held in fab_reg.
            string fr = "select Active from APOS_ActiveFeature where Module_Name='Receipt Issue Summary'";
            da = new SqlDataAdapter(fr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string fab_reg;
            if (ds.Tables[0].Rows.Count > 0)
            {
                fab_reg = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                fab_reg = "False";
            }

            // The 'Stock Status on Date' flag is held in styl_cut_req. It is a different row from
            // the purchase-rate and sale-rate stock status variants, which are read separately.
            string styreq = "select Active from APOS_ActiveFeature where Module_Name='Stock Status on Date'";
            da = new SqlDataAdapter(styreq, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string styl_cut_req;
            if (ds.Tables[0].Rows.Count > 0)
            {
                styl_cut_req = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                styl_cut_req = "False";
            }

            // The 'Sale Purchase Consolidated' flag is held in styl_ship_det.
            string sh = "select Active from APOS_ActiveFeature where Module_Name='Sale Purchase Consolidated'";
            da = new SqlDataAdapter(sh, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string styl_ship_det;
            if (ds.Tables[0].Rows.Count > 0)
            {
                styl_ship_det = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                styl_ship_det = "False";
            }

            // The 'Purchase Supplier Wise' flag is held in store and controls
            // purchaseSupplierWiseToolStripMenuItem1.
            string store1 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Supplier Wise'";
            da = new SqlDataAdapter(store1, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string store;
            if (ds.Tables[0].Rows.Count > 0)
            {
                store = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                store = "False";
            }

            // The 'Transaction CheckList' and 'Transaction Register' rows, read here and next,
            // feed the two transaction report entries.
            string section = "select Active from APOS_ActiveFeature where Module_Name='Transaction CheckList'";
            da = new SqlDataAdapter(section, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string trans_checklist;
            if (ds.Tables[0].Rows.Count > 0)
            {
                trans_checklist = ds.Tables[0].Rows[0]["Active"].ToString();
            }

            else
            {
                trans_checklist = "False";
            }

            string unit = "select Active from APOS_ActiveFeature where Module_Name='Transaction Register'";
            da = new SqlDataAdapter(unit, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string trans_reg;
            if (ds.Tables[0].Rows.Count > 0)
            {
                trans_reg = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                trans_reg = "False";
            }

            // The 'Item QOH Below ReOrder Level' flag is held in item_qoh and drives
            // itemQOHBelowReorderLevelToolStripMenuItem.
            string curren = "select Active from APOS_ActiveFeature where Module_Name='Item QOH Below ReOrder Level'";
            da = new SqlDataAdapter(curren, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string item_qoh;
            if (ds.Tables[0].Rows.Count > 0)
            {
                item_qoh = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                item_qoh = "False";
            }

            // The stored module name is the plural 'Lots Reports'. The value lands in lots_rep and
            // controls lotsReportToolStripMenuItem1.
            string Exch = "select Active from APOS_ActiveFeature where Module_Name='Lots Reports'";
            da = new SqlDataAdapter(Exch, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string lots_rep;
            if (ds.Tables[0].Rows.Count > 0)
            {
                lots_rep = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                lots_rep = "False";
            }

            // The 'Stock Status with Item Sale' flag is held in stk_item_sale.
            string Menu = "select Active from APOS_ActiveFeature where Module_Name='Stock Status with Item Sale'";
            da = new SqlDataAdapter(Menu, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string stk_item_sale;
            if (ds.Tables[0].Rows.Count > 0)
            {
                stk_item_sale = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                stk_item_sale = "False";
            }

            // The 'Supplier wise Item Purchase' name uses a lowercase w, and the literal must
            // match the stored row exactly. The value drives
            // supplierWiseItemPurchaseToolStripMenuItem.
            string sisp = "select Active from APOS_ActiveFeature where Module_Name='Supplier wise Item Purchase'";
            da = new SqlDataAdapter(sisp, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string supp_item_pur;
            if (ds.Tables[0].Rows.Count > 0)
            {
                supp_item_pur = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                supp_item_pur = "False";
            }

            string sorr = "select Active from APOS_ActiveFeature where Module_Name='Stock Status on Sale Rate on Date'";
            da = new SqlDataAdapter(sorr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string sale_rate_on_date;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sale_rate_on_date = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                sale_rate_on_date = "False";
            }

            string cws3 = "select Active from APOS_ActiveFeature where Module_Name='Customer Wise Sale Report'";
            da = new SqlDataAdapter(cws3, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string cust_wise_sale;
            if (ds.Tables[0].Rows.Count > 0)
            {
                cust_wise_sale = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                cust_wise_sale = "False";
            }

            // The 'Bill Wise Margin Report' and 'Bill Wise Lot Margin Report' rows are separate.
            // They drive billWiseMarginReport and billWiseLOTMarginReport respectively.
            string bwm = "select Active from APOS_ActiveFeature where Module_Name='Bill Wise Margin Report'";
            da = new SqlDataAdapter(bwm, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string bill_wise_margin;
            if (ds.Tables[0].Rows.Count > 0)
            {
                bill_wise_margin = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                bill_wise_margin = "False";
            }

            string bwlm = "select Active from APOS_ActiveFeature where Module_Name='Bill Wise Lot Margin Report'";
            da = new SqlDataAdapter(bwlm, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string bill_wise_lot_margin;
            if (ds.Tables[0].Rows.Count > 0)
            {
                bill_wise_lot_margin = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                bill_wise_lot_margin = "False";
            }

            // The 'Customer Ledger' flag is held in cust_ledger.
            string vdr = "select Active from APOS_ActiveFeature where Module_Name='Customer Ledger'";
            da = new SqlDataAdapter(vdr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string cust_ledger;
            if (ds.Tables[0].Rows.Count > 0)
            {
                cust_ledger = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                cust_ledger = "False";
            }

            // The 'Customer Group/Category Report' flag is held in supp_grp_cate_report and
            // controls customerGroupCategoryReportToolStripMenuItem1.
            string vsr = "select Active from APOS_ActiveFeature where Module_Name='Customer Group/Category Report'";
            da = new SqlDataAdapter(vsr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string supp_grp_cate_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                supp_grp_cate_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                supp_grp_cate_report = "False";
            }

            string cws4 = "select Active from APOS_ActiveFeature where Module_Name='Customer Amount Report'";
            da = new SqlDataAdapter(cws4, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string cust_amt_report;
            if (ds.Tables[0].Rows.Count > 0)
            {
                cust_amt_report = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                cust_amt_report = "False";
            }

            string dm = "select Active from APOS_ActiveFeature where Module_Name='Discount Master'";
            da = new SqlDataAdapter(dm, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string disc_mas;
            if (ds.Tables[0].Rows.Count > 0)
            {
                disc_mas = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                disc_mas = "False";
            }

            // The 'Goods Order' flag is held in sub_order and drives goodsOrderToolStripMenuItem.
            string ssr = "select Active from APOS_ActiveFeature where Module_Name='Goods Order'";
            da = new SqlDataAdapter(ssr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string sub_order;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sub_order = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                sub_order = "False";
            }

            // The Bill Modification, Bill Refund and Bill Split rows come one after another. Split
            // is the one whose false branch also strips the shortcut.
            string bm = "select Active from APOS_ActiveFeature where Module_Name='Bill Modification'";
            da = new SqlDataAdapter(bm, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string bill_mod;
            if (ds.Tables[0].Rows.Count > 0)
            {
                bill_mod = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                bill_mod = "False";
            }

            string brf = "select Active from APOS_ActiveFeature where Module_Name='Bill Refund'";
            da = new SqlDataAdapter(brf, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string bill_ref;
            if (ds.Tables[0].Rows.Count > 0)
            {
                bill_ref = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                bill_ref = "False";
            }

            string bsp = "select Active from APOS_ActiveFeature where Module_Name='Bill Split'";
            da = new SqlDataAdapter(bsp, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string bill_split;
            if (ds.Tables[0].Rows.Count > 0)
            {
                bill_split = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                bill_split = "False";
            }

            // The 'Supplier Balance' flag is held in wfno_base and controls
            // suppOpnBalToolStripMenuItem.
            string wfno = "select Active from APOS_ActiveFeature where Module_Name='Supplier Balance'";
            da = new SqlDataAdapter(wfno, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string wfno_base;
            if (ds.Tables[0].Rows.Count > 0)
            {
                wfno_base = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                wfno_base = "False";
            }

            // The 'DayBook Management' flag is held in day_book_man and drives
            // dbManagementToolStripMenuItem1.
            string dbm = "select Active from APOS_ActiveFeature where Module_Name='DayBook Management'";
            da = new SqlDataAdapter(dbm, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string day_book_man;
            if (ds.Tables[0].Rows.Count > 0)
            {
                day_book_man = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                day_book_man = "False";
            }

            string arr = "select Active from APOS_ActiveFeature where Module_Name='AR Receipt'";
            da = new SqlDataAdapter(arr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string ar_receipt;
            if (ds.Tables[0].Rows.Count > 0)
            {
                ar_receipt = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                ar_receipt = "False";
            }

            // The 'Purchase Order' flag is held in pro_planning and controls
            // goodsPurchaseOrderToolStripMenuItem.
            string pro_pl = "select Active from APOS_ActiveFeature where Module_Name='Purchase Order'";
            da = new SqlDataAdapter(pro_pl, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string pro_planning;
            if (ds.Tables[0].Rows.Count > 0)
            {
                pro_planning = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                pro_planning = "False";
            }

            // The module name here is just 'Return'. Equality matching keeps it from picking up
            // the 'Sale Return' row read earlier. The value, in pro_allocation, drives
            // goodsReturnToolStripMenuItem1.
            string pro_alloc = "select Active from APOS_ActiveFeature where Module_Name='Return'";
            da = new SqlDataAdapter(pro_alloc, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string pro_allocation;
            if (ds.Tables[0].Rows.Count > 0)
            {
                pro_allocation = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                pro_allocation = "False";
            }

            // The 'Transfer Internal' flag is held in pro_simu_cre. The next two queries read the
            // Transfer Receipt and Transfer Issue rows.
            string pshc = "select Active from APOS_ActiveFeature where Module_Name='Transfer Internal'";
            da = new SqlDataAdapter(pshc, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string pro_simu_cre;
            if (ds.Tables[0].Rows.Count > 0)
            {
                pro_simu_cre = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                pro_simu_cre = "False";
            }

            string tr = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt'";
            da = new SqlDataAdapter(tr, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string t_receipt;
            if (ds.Tables[0].Rows.Count > 0)
            {
                t_receipt = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                t_receipt = "False";
            }

            string tis = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue'";
            da = new SqlDataAdapter(tis, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string t_issue;
            if (ds.Tables[0].Rows.Count > 0)
            {
                t_issue = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                t_issue = "False";
            }

            // ds_set is a local query string. It is distinct from the ds field that receives the
            // result.
            string ds_set = "select Active from APOS_ActiveFeature where Module_Name='Database Setting'";
            da = new SqlDataAdapter(ds_set, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string ds_setting;
            if (ds.Tables[0].Rows.Count > 0)
            {
                ds_setting = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                ds_setting = "False";
            }

            // The 'Master Utility' flag is held in mu and controls masterUtilityToolStripMenuItem.
            string dbase = "select Active from APOS_ActiveFeature where Module_Name='Master Utility'";
            da = new SqlDataAdapter(dbase, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string mu;
            if (ds.Tables[0].Rows.Count > 0)
            {
                mu = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                mu = "False";
            }

            // The 'Create Location', 'Configure Membership' and 'Attributes' rows are the last
            // lookups. After this one, da and ds are left holding the Attributes query and its
            // result.
            string cl = "select Active from APOS_ActiveFeature where Module_Name='Create Location'";
            da = new SqlDataAdapter(cl, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string cre_loc;
            if (ds.Tables[0].Rows.Count > 0)
            {
                cre_loc = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                cre_loc = "False";
            }

            string cl_1 = "select Active from APOS_ActiveFeature where Module_Name='Configure Membership'";
            da = new SqlDataAdapter(cl_1, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string cons_mem;
            if (ds.Tables[0].Rows.Count > 0)
            {
                cons_mem = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                cons_mem = "False";
            }

            string attributes = "select Active from APOS_ActiveFeature where Module_Name='Attributes'";
            da = new SqlDataAdapter(attributes, con);
            ds = new System.Data.DataSet();

            da.Fill(ds);
            string attribute;
            if (ds.Tables[0].Rows.Count > 0)
            {
                attribute = ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                attribute = "False";
            }

            // The second non-admin pass applies the stock, customer, bill, transfer and utility
            // flags from the second batch. It uses the same exact "True" test and sets both
            // branches, just like the first pass.
            if (userlevel != "Admin")
            {
                if (acc_code == "True")
                {
                    stockLedgerToolStripMenuItem1.Visible = true;
                }
                else
                {
                    stockLedgerToolStripMenuItem1.Visible = false;

                }

                if (barcode_designing == "True")
                {
                    quantityOnHandToolStripMenuItem1.Visible = true;
                }
                else
                {
                    quantityOnHandToolStripMenuItem1.Visible = false;

                }

                if (color_det == "True")
                {
                    qOHWithDifferentPurchaseCostToolStripMenuItem.Visible = true;
                }
                else
                {
                    qOHWithDifferentPurchaseCostToolStripMenuItem.Visible = false;

                }

                if (conn_str_db == "True")
                {
                    stockItemCheckListToolStripMenuItem1.Visible = true;
                }
                else
                {
                    stockItemCheckListToolStripMenuItem1.Visible = false;

                }

                if (conn_mgt == "True")
                {
                    stockStatusWithPurchaseRateOnDateToolStripMenuItem.Visible = true;
                }
                else
                {
                    stockStatusWithPurchaseRateOnDateToolStripMenuItem.Visible = false;

                }

                if (comp_grp == "True")
                {
                    physicalStockToolStripMenuItem2.Visible = true;
                }
                else
                {
                    physicalStockToolStripMenuItem2.Visible = false;
                }

                if (comp_creation == "True")
                {
                    stockRegisterToolStripMenuItem1.Visible = true;
                }
                else
                {
                    stockRegisterToolStripMenuItem1.Visible = false;

                }

                if (comp_profile == "True")
                {
                    daysStockToolStripMenuItem1.Visible = true;
                }
                else
                {
                    daysStockToolStripMenuItem1.Visible = false;

                }

                if (fab_reg == "True")
                {
                    receiptIssueSummaryToolStripMenuItem1.Visible = true;
                }
                else
                {
                    receiptIssueSummaryToolStripMenuItem1.Visible = false;

                }

                if (styl_cut_req == "True")
                {
                    stockStatusOnDateToolStripMenuItem1.Visible = true;
                }
                else
                {
                    stockStatusOnDateToolStripMenuItem1.Visible = false;
                }

                if (styl_ship_det == "True")
                {
                    salePurchaseConsolidatedToolStripMenuItem1.Visible = true;
                }
                else
                {
                    salePurchaseConsolidatedToolStripMenuItem1.Visible = false;

                }

                if (store == "True")
                {
                    purchaseSupplierWiseToolStripMenuItem1.Visible = true;
                }
                else
                {
                    purchaseSupplierWiseToolStripMenuItem1.Visible = false;

                }

                if (trans_checklist == "True")
                {
                    transactionCheckListToolStripMenuItem1.Visible = true;
                }
                else
                {
                    transactionCheckListToolStripMenuItem1.Visible = false;

                }

                if (lots_rep == "True")
                {
                    lotsReportToolStripMenuItem1.Visible = true;
                }
                else
                {
                    lotsReportToolStripMenuItem1.Visible = false;

                }

                if (trans_reg == "True")
                {
                    transactionRegisterToolStripMenuItem1.Visible = true;
                }
                else
                {
                    transactionRegisterToolStripMenuItem1.Visible = false;

                }

                if (item_qoh == "True")
                {
                    itemQOHBelowReorderLevelToolStripMenuItem.Visible = true;
                }
                else
                {
                    itemQOHBelowReorderLevelToolStripMenuItem.Visible = false;

                }

                if (stk_item_sale == "True")
                {
                    stockStatusWithItemSaleToolStripMenuItem1.Visible = true;
                }
                else
                {
                    stockStatusWithItemSaleToolStripMenuItem1.Visible = false;

                }

                if (supp_item_pur == "True")
                {
                    supplierWiseItemPurchaseToolStripMenuItem.Visible = true;
                }
                else
                {
                    supplierWiseItemPurchaseToolStripMenuItem.Visible = false;

                }

                if (sale_rate_on_date == "True")
                {
                    stockStatusOnSaleRateOnDateToolStripMenuItem.Visible = true;
                }
                else
                {
                    stockStatusOnSaleRateOnDateToolStripMenuItem.Visible = false;

                }

                if (cust_wise_sale == "True")
                {
                    customerWiseSaleReportToolStripMenuItem1.Visible = true;
                }
                else
                {
                    customerWiseSaleReportToolStripMenuItem1.Visible = false;

                }

                if (bill_wise_margin == "True")
                {
                    billWiseMarginReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    billWiseMarginReportToolStripMenuItem.Visible = false;

                }

                if (bill_wise_lot_margin == "True")
                {
                    billWiseLOTMarginReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    billWiseLOTMarginReportToolStripMenuItem.Visible = false;
                }

                if (cust_ledger == "True")
                {
                    customerLedgerToolStripMenuItem1.Visible = true;
                }
                else
                {
                    customerLedgerToolStripMenuItem1.Visible = false;

                }

                if (supp_grp_cate_report == "True")
                {
                    customerGroupCategoryReportToolStripMenuItem1.Visible = true;
                }
                else
                {
                    customerGroupCategoryReportToolStripMenuItem1.Visible = false;

                }

                if (cust_amt_report == "True")
                {
                    customerAmountReportToolStripMenuItem.Visible = true;
                }
                else
                {
                    customerAmountReportToolStripMenuItem.Visible = false;

                }

                if (disc_mas == "True")
                {
                    discountMasterToolStripMenuItem.Visible = true;
                }
                else
                {
                    discountMasterToolStripMenuItem.Visible = false;

                }

                if (sub_order == "True")
                {
                    goodsOrderToolStripMenuItem.Visible = true;
                }
                else
                {
                    goodsOrderToolStripMenuItem.Visible = false;

                }

                if (bill_mod == "True")
                {
                    billModifyToolStripMenuItem.Visible = true;
                }
                else
                {
                    billModifyToolStripMenuItem.Visible = false;

                }

                if (bill_ref == "True")
                {
                    billRefundToolStripMenuItem2.Visible = true;
                }
                else
                {
                    billRefundToolStripMenuItem2.Visible = false;

                }

                if (bill_split == "True")
                {
                    billSplitToolStripMenuItem3.Visible = true;
                }
                else
                {
                    billSplitToolStripMenuItem3.Visible = false;
                    // As with Wastage, hiding Bill Split also clears its shortcut. The admin block
                    // later makes the entry visible again but does not assign a new shortcut.
                    billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
                }

                if (wfno_base == "True")
                {
                    suppOpnBalToolStripMenuItem.Visible = true;
                }
                else
                {
                    suppOpnBalToolStripMenuItem.Visible = false;

                }

                if (day_book_man == "True")
                {
                    dbManagementToolStripMenuItem1.Visible = true;
                }
                else
                {
                    dbManagementToolStripMenuItem1.Visible = false;

                }

                if (ar_receipt == "True")
                {
                    arReceiptToolStripMenuItem.Visible = true;
                }
                else
                {
                    arReceiptToolStripMenuItem.Visible = false;

                }

                if (pro_planning == "True")
                {
                    goodsPurchaseOrderToolStripMenuItem.Visible = true;
                }
                else
                {
                    goodsPurchaseOrderToolStripMenuItem.Visible = false;

                }

                if (pro_allocation == "True")
                {
                    goodsReturnToolStripMenuItem1.Visible = true;
                }
                else
                {
                    goodsReturnToolStripMenuItem1.Visible = false;

                }

                if (pro_simu_cre == "True")
                {
                    transferInternalToolStripMenuItem3.Visible = true;
                }
                else
                {
                    transferInternalToolStripMenuItem3.Visible = false;

                }

                if (t_receipt == "True")
                {
                    transferReceiptToolStripMenuItem1.Visible = true;
                }
                else
                {
                    transferReceiptToolStripMenuItem1.Visible = false;


                }

                if (t_issue == "True")
                {
                    transferIssueToolStripMenuItem2.Visible = true;
                }
                else
                {
                    transferIssueToolStripMenuItem2.Visible = false;

                }

                if (ds_setting == "True")
                {
                    databaseSettingToolStripMenuItem.Visible = true;
                }
                else
                {
                    databaseSettingToolStripMenuItem.Visible = false;

                }

                if (mu == "True")
                {
                    masterUtilityToolStripMenuItem.Visible = true;
                }
                else
                {
                    masterUtilityToolStripMenuItem.Visible = false;

                }

                if (cre_loc == "True")
                {
                    createLocationToolStripMenuItem.Visible = true;
                }
                else
                {
                    createLocationToolStripMenuItem.Visible = false;

                }

                if (cons_mem == "True")
                {
                    configureMembershipToolStripMenuItem.Visible = true;
                }
                else
                {
                    configureMembershipToolStripMenuItem.Visible = false;

                }

                if (attribute == "True")
                {
                    attributesToolStripMenuItem1.Visible = true;
                }
                else
                {
                    attributesToolStripMenuItem1.Visible = false;
                }
                       
            }

            // This is a separate if, not an else, and it runs after both non-admin passes. Those
            // passes are skipped for "Admin", so these assignments are the only visibility changes
            // an administrator gets here. Any entry not listed keeps the visibility it already
            // had.
            if (userlevel == "Admin") 
            {
                stockLedgerToolStripMenuItem1.Visible = true;
                // createUserToolStripMenuItem is set only in this block. Neither non-admin pass
                // touches it, so for ordinary users it keeps whatever visibility it had before
                // this handler.
                createUserToolStripMenuItem.Visible = true;
                quantityOnHandToolStripMenuItem1.Visible = true;
                qOHWithDifferentPurchaseCostToolStripMenuItem.Visible = true;
                stockItemCheckListToolStripMenuItem1.Visible = true;
              stockStatusWithPurchaseRateOnDateToolStripMenuItem.Visible = true;
              physicalStockToolStripMenuItem2.Visible = true;
              stockRegisterToolStripMenuItem1.Visible = true;
              daysStockToolStripMenuItem1.Visible = true;
              receiptIssueSummaryToolStripMenuItem1.Visible = true;
              stockStatusOnDateToolStripMenuItem1.Visible = true;
              salePurchaseConsolidatedToolStripMenuItem1.Visible = true;
              purchaseSupplierWiseToolStripMenuItem1.Visible = true;
              transactionCheckListToolStripMenuItem1.Visible = true;
              lotsReportToolStripMenuItem1.Visible = true;
              transactionRegisterToolStripMenuItem1.Visible = true;
              itemQOHBelowReorderLevelToolStripMenuItem.Visible = true;
              stockStatusWithItemSaleToolStripMenuItem1.Visible = true;
              supplierWiseItemPurchaseToolStripMenuItem.Visible = true;
              stockStatusOnSaleRateOnDateToolStripMenuItem.Visible = true;
              customerWiseSaleReportToolStripMenuItem1.Visible = true;
              billWiseMarginReportToolStripMenuItem.Visible = true;
              billWiseLOTMarginReportToolStripMenuItem.Visible = true;
              customerLedgerToolStripMenuItem1.Visible = true;
              customerGroupCategoryReportToolStripMenuItem1.Visible = true;
              customerAmountReportToolStripMenuItem.Visible = true;
              discountMasterToolStripMenuItem.Visible = true;
              goodsOrderToolStripMenuItem.Visible = true;
              billModifyToolStripMenuItem.Visible = true;
              billRefundToolStripMenuItem2.Visible = true;
              // This makes Bill Split visible but gives it no shortcut. If an earlier run of this
              // handler on the same form cleared it to None, it stays None for the administrator
              // too.
              billSplitToolStripMenuItem3.Visible = true;
              suppOpnBalToolStripMenuItem.Visible = true;
              dbManagementToolStripMenuItem1.Visible = true;
              arReceiptToolStripMenuItem.Visible = true;
              goodsPurchaseOrderToolStripMenuItem.Visible = true;
              goodsReturnToolStripMenuItem1.Visible = true;
              transferInternalToolStripMenuItem3.Visible = true;
              transferReceiptToolStripMenuItem1.Visible = true;
              transferIssueToolStripMenuItem2.Visible = true;
              databaseSettingToolStripMenuItem.Visible = true;
              masterUtilityToolStripMenuItem.Visible = true;
              createLocationToolStripMenuItem.Visible = true;
              configureMembershipToolStripMenuItem.Visible = true;
              attributesToolStripMenuItem1.Visible = true;
              backDateUtilityToolStripMenuItem.Visible = true;
              employeePlusToolStripMenuItem.Visible = true;
              saleReturnToolStripMenuItem.Visible = true;
                            
              // The Wastage entry is shown but its shortcut is not restored, for the same reason
              // as Bill Split above.
              goodsWastageToolStripMenuItem.Visible=true;              
              manageSaleToolStripMenuItem.Visible=true;              
              categoryWiseSaleReportToolStripMenuItem.Visible=true;              
              itemSalesReportToolStripMenuItem.Visible=true;             
              topBottomItemSalesReportToolStripMenuItem.Visible=true;              
              categoryWiseItemSaleWithTaxDiscountToolStripMenuItem.Visible=true;              
              dailyGroupWiseItemSalesReportToolStripMenuItem.Visible=true;              
              itemSizeStockReportToolStripMenuItem.Visible=true;              
              itemWiseMarginReportToolStripMenuItem.Visible=true;              
              salesReportToolStripMenuItem1.Visible=true;          
              cashCreditSaleReportToolStripMenuItem.Visible=true;              
              salesRegisterToolStripMenuItem1.Visible=true;              
              salesRegisterTaxToolStripMenuItem1.Visible=true;              
              salePersonWiseSalesToolStripMenuItem1.Visible=true;              
              discountRegisterToolStripMenuItem1.Visible=true;              
              taxCollectionReportToolStripMenuItem1.Visible=true;              
              salesRegisterTimeWiseToolStripMenuItem1.Visible=true;               
              cashierCollectionSummaryToolStripMenuItem1.Visible=true;              
              cancelledBillReportToolStripMenuItem.Visible=true;              
              billOperationToolStripMenuItem5.Visible=true;              
              billModifiedReportToolStripMenuItem.Visible=true;              
              groupSaleReportToolStripMenuItem1.Visible=true;              
              categorySaleReportToolStripMenuItem1.Visible=true;              
              brandGroupReportToolStripMenuItem1.Visible=true;              
              brandSaleReportToolStripMenuItem1.Visible=true;              
              billingHistoryReportToolStripMenuItem.Visible=true;              
              printBarCodeToolStripMenuItem.Visible=true;
              // Administrators always get Ctrl+B on the barcode entry, whatever the 'BarCode
              // Printing' flag says.
              printBarCodeToolStripMenuItem.ShortcutKeys = Keys.B | Keys.Control;              
              initializationToolStripMenuItem.Visible=true;
              operationSetToolStripMenuItem1.Visible=true;
              salePurchaseTaxToolStripMenuItem.Visible=true;
              gSTOutputToolStripMenuItem.Visible=true;
              walletPlusToolStripMenuItem.Visible=true;
              importSaleToolStripMenuItem.Visible=true;
              importPurchaseToolStripMenuItem1.Visible=true;
              annexureToolStripMenuItem.Visible=true;
              goodsPurchaseNonInventotyToolStripMenuItem.Visible=true;
              partyLedgerToolStripMenuItem.Visible=true;
              saleReportEToolStripMenuItem.Visible=true;
              gSTReportToolStripMenuItem.Visible=true;
              sALEGRAPHDATEWISEToolStripMenuItem.Visible=true;
              sALEGRAPHMONTHWISEToolStripMenuItem.Visible=true;
              pURCHASEGRAPHDATEWISEToolStripMenuItem.Visible=true;
              pURCHASEGRAPHMONTHWISEToolStripMenuItem.Visible=true;
              taxComputationToolStripMenuItem.Visible=true;
              sENDSMSToolStripMenuItem1.Visible=true;
              createAccountGroupToolStripMenuItem.Visible=true;
              balanceSheetToolStripMenuItem.Visible=true;
              tradingAccountToolStripMenuItem.Visible=true;
              profitLossAccountToolStripMenuItem.Visible=true;
              bANKENTRYToolStripMenuItem.Visible=true;
              activateDeActivateCardToolStripMenuItem.Visible=true;
              addValueToolStripMenuItem.Visible=true;
              assignGiftToolStripMenuItem.Visible=true;
              cardTypeToolStripMenuItem.Visible=true;
              giftMasterToolStripMenuItem.Visible=true;
              pointAsDiscountToolStripMenuItem.Visible=true;
              pointsCalculationToolStripMenuItem.Visible=true;
              sendEmailToolStripMenuItem.Visible=true;
              sendSMSToolStripMenuItem.Visible=true;
              setSMSEMAILMessageToolStripMenuItem.Visible=true;
              updateCustomeCardToolStripMenuItem.Visible=true;
              // This is the only place the handler makes the bill type master entry visible; both
              // non-admin routes leave it hidden.
              billTypeMasterToolStripMenuItem.Visible=true;
            }           
            // Returning inside the try still runs the finally block, so the connection is closed
            // on the normal path as well.
            return; 
            }
       
         catch(SqlException centmy) 
         {
             // The exception text is built and then discarded. No message reaches the user, the
             // handler returns normally, and the menu stays in whatever partly updated state it
             // had reached when the query failed.
             centmy.ToString();
         } 
         catch(Exception centmya) 
         { 
             // This catches non-SQL failures such as an ArgumentException from the row indexer
             // when the result has no Active column. It also drops the details and leaves the menu
             // partly updated.
             centmya.ToString();
         }
         finally
         {
             // Close runs on every path: success, a caught exception, or the early return. Calling
             // Close on a SqlConnection that is already closed does not throw. The connection
             // object is only closed, not disposed, so other code can open it again later.
             con.Close();
         }
    }
}
}
