/*
 * Defines a strongly typed Crystal report class for the customer category summary and a cache
 * wrapper that creates it. The report class names its embedded .rpt resource and exposes sections
 * and parameter fields by fixed position. Its accessors match the category report's layout
 * exactly: twelve sections and five parameters at the same indices. Only the resource name
 * differs. The wrapper builds a fresh report per call and reports constant cache settings whose
 * setters ignore assignment.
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
    /// The accessors hold no state and only index into the loaded definition, so they depend on the
    /// summary .rpt keeping the section and parameter order assumed here.
    /// </summary>
    public class CustomerCategorySummary : ReportClass
    {
        public CustomerCategorySummary()
        {
        }

        /// <summary>
        /// The setter does nothing, so this name is fixed; a renamed .rpt needs this string and
        /// FullResourceName updated together.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CustomerCategorySummary.rpt";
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
        /// Namespace plus ResourceName; it must equal the manifest name the .rpt is embedded under,
        /// or the definition is not found.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "POS.bin.Debug.GMTSREPORTS.CustomerCategorySummary.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Sections are read by layout position, 0 through 11; a change to the section order in the
        /// .rpt silently shifts which section each accessor returns, and a missing index throws.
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
        /// Group header N is at index 2+N and its footer at 10−N, e.g. group 2 at 4 and 8, so index
        /// 6 sits inside all three groups.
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
        /// Indices 10 and 11 follow the outermost group footer and close the layout.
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
        /// Parameter fields are positional, 0 through 4 in definition order; if the .rpt defines
        /// fewer, the higher accessors throw.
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
    public class CachedCustomerCategorySummary : Component, ICachedReport
    {
        public CachedCustomerCategorySummary()
        {
        }

        /// <summary>
        /// Constant getter with a discarding setter, so assigning false has no effect; only an
        /// override of this virtual property changes it.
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
        /// Uses the shared CachedReportConstants.DEFAULT_TIMEOUT, the same value the other wrappers
        /// here return.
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
            // Each call yields a separate instance, and copying Site puts it in the wrapper's
            // container when there is one.
            CustomerCategorySummary rpt = new CustomerCategorySummary();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request is ignored, so no part of it feeds into the key.
            string key = null;
            
            // The default key used by the ReportSource object should be sufficient,
            // If it is not, return your own key here.
           
            return key;
        }
    }
}
