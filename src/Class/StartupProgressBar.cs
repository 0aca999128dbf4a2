using System.Windows.Forms;

namespace POS.Class
{
    /// <summary>
    /// The bar on Login's startup panel (pBar2). Login's timer moves it through a lower-case
    /// value member, so it is a ProgressBar that gives Value that name too.
    /// </summary>
    public class StartupProgressBar : ProgressBar
    {
        public int value
        {
            get { return Value; }
            set { Value = value; }
        }
    }
}
