/*
 * Names the embedded report resource GSTB2CLREPORT.rpt; otherwise the class acts as a plain
 * ReportDocument, which receives its data table and parameter values after it is constructed.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.bin.Debug.GMTSREPORTS
{
    /// <summary>
    /// Typed access to the embedded GSTB2CLREPORT.rpt, which CachedGSTB2CLREPORT creates.
    /// </summary>
    public class GSTB2CLREPORT : ReportClass
    {
        public GSTB2CLREPORT()
        {
        }

        /// <summary>
        /// The setter discards its value, so the name stays fixed whatever is assigned.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "GSTB2CLREPORT.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always true; assignments are ignored.
        /// </summary>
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
        /// Equals the namespace, a dot and ResourceName.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "POS.bin.Debug.GMTSREPORTS.GSTB2CLREPORT.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
