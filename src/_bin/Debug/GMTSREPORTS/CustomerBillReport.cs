/*
 * Names the embedded report resource CustomerBillReport.rpt; otherwise the class behaves as its
 * ReportDocument base, which is handed its data and parameters after construction.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace POS.bin.Debug.GMTSREPORTS
{
    /// <summary>
    /// Typed access to the embedded CustomerBillReport.rpt, which CachedCustomerBillReport creates.
    /// </summary>
    public class CustomerBillReport : ReportClass
    {
        public CustomerBillReport()
        {
        }

        /// <summary>
        /// The setter discards its value, so the name stays fixed whatever is assigned.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CustomerBillReport.rpt";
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
                return "POS.bin.Debug.GMTSREPORTS.CustomerBillReport.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
