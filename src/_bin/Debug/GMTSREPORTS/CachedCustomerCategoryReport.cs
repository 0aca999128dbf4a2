/*
 * Defines a strongly typed Crystal report class for the customer category layout and a cache
 * wrapper that creates it. The report class points the engine at an embedded .rpt resource and
 * exposes that report's sections and parameter fields by fixed position, so callers can reach them
 * by property instead of by index. The wrapper's CreateReport constructs a fresh report each time
 * it is called. Its cache settings are constants that ignore assignment.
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
    /// <summary>
    /// The section and parameter accessors only read positions from the loaded definition and keep
    /// no state of their own, so they stay correct only while the .rpt keeps the layout assumed
    /// below.
    /// </summary>
    public class CustomerCategoryReport : ReportClass
    {
        public CustomerCategoryReport()
        {
        }

        /// <summary>
        /// The setter is a no-op, so the resource cannot be redirected at run time; renaming the
        /// .rpt means changing this string and FullResourceName together.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CustomerCategoryReport.rpt";
            }
            set
            {
                // do nothing
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Namespace plus ResourceName; it has to match the manifest name under which the .rpt is
        /// embedded, or the report definition cannot be located.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "POS.bin.Debug.GMTSREPORTS.CustomerCategoryReport.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Sections are taken by position in layout order, 0 through 11 here; adding, removing or
        /// reordering sections in the .rpt makes these accessors return a different section, or
        /// throw for an index that no longer exists.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return ReportDefinition.Sections[0];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section ReportHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Three nested group levels: header N sits at index 2+N and its footer at 10−N, e.g. group
        /// 1 at 3 and 9, group 3 at 5 and 7, so the section at index 6 lies inside the innermost
        /// group.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupHeaderSection3
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection3
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
            get
            {
                return ReportDefinition.Sections[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return ReportDefinition.Sections[9];
            }
        }

        /// <summary>
        /// Indices 10 and 11 come after the outermost group footer and are the last two sections of
        /// the layout.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[10];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[11];
            }
        }

        /// <summary>
        /// Parameters are also positional, 0 through 4 in the order the .rpt defines them; a report
        /// with fewer parameter fields makes the higher accessors throw.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Header
        {
            get
            {
                return DataDefinition.ParameterFields[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_GC
        {
            get
            {
                return DataDefinition.ParameterFields[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_FIRM
        {
            get
            {
                return DataDefinition.ParameterFields[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_RPHEAD
        {
            get
            {
                return DataDefinition.ParameterFields[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_SNO
        {
            get
            {
                return DataDefinition.ParameterFields[4];
            }
        }

    }
}
namespace POS.bin.Debug.GMTSREPORTS
{
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCustomerCategoryReport : Component, ICachedReport
    {
        public CachedCustomerCategoryReport()
        {
        }

        /// <summary>
        /// The getter is constant and the setter drops its value, so caching cannot be switched off
        /// through this property; because it is virtual, only a subclass override changes it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable
        {
            set
            { }
            get
            { return true; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            set
            { }
            get
            { return false; }
        }

        /// <summary>
        /// Taken from CachedReportConstants.DEFAULT_TIMEOUT rather than a per-report value, so
        /// every cache wrapper in these files shares one timeout.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            set
            { }
            get
            { return CachedReportConstants.DEFAULT_TIMEOUT; }
        }

        public virtual ReportDocument CreateReport()
        {
            // A new instance on each call; copying Site places the report in the wrapper's
            // container when the wrapper is sited.
            CustomerCategoryReport rpt = new CustomerCategoryReport();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request argument is never read, so nothing here makes the key vary between
            // requests.
            string key = null;
            
            // The default key used by the ReportSource object should be sufficient,
            // If it is not, return your own key here.
           
            return key;
        }
    }
}
