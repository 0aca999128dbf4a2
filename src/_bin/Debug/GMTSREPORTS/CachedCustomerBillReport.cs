/*
 * Wraps CustomerBillReport in an ICachedReport component so a Crystal Reports report source can
 * create and cache instances of it. CreateReport builds a new report on every call. The three
 * cache properties return fixed values and their setters discard whatever is assigned, so caching
 * stays on, database logon info is not shared, and the timeout is the shared default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace POS.bin.Debug.GMTSREPORTS
{
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedCustomerBillReport : Component, ICachedReport
	{
		public CachedCustomerBillReport() 
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			set
			{}
			get
			{ return true;}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			set
			{}
			get
			{ return false;}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			set
			{}
			get
			{ return CachedReportConstants.DEFAULT_TIMEOUT;}
		}

		public virtual ReportDocument CreateReport()
		{
			// A new report per call, given this component's Site so it joins the same container
			// when the wrapper is sited; an unsited wrapper passes null.
			CustomerBillReport rpt = new CustomerBillReport();
			rpt.Site = this.Site;
			return rpt;
		}
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The default key used by the ReportSource object should be sufficient.
			// If it is not, return your own key here.
			string key = null;
			return key;
		}
	}
}
