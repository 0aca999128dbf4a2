/*
 * Wraps CustomerDetailedLedgerReport in an ICachedReport component that a Crystal Reports report
 * source can use to build and cache the report. CreateReport makes a new report on each call. The
 * cache properties return fixed values and ignore assignment, so caching is always on, logon info
 * is not shared, and the timeout is the common default.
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
	public class CachedCustomerDetailedLedgerReport : Component, ICachedReport
	{
		public CachedCustomerDetailedLedgerReport() 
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
			// Every call creates a separate report and hands it this component's Site, which is
			// null if the wrapper is not sited.
			CustomerDetailedLedgerReport rpt = new CustomerDetailedLedgerReport();
			rpt.Site = this.Site;
			return rpt;
		}
		/// <summary>
		/// The request argument is not read, so the key cannot vary per request through this
		/// method.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The default key used by the ReportSource object should be sufficient.
			// If it is not, return your own key here.
			string key = null;
			return key;
		}
	}
}
