using System;
using System.Globalization;
using System.Windows.Forms;

namespace POS.Class
{
    /// <summary>
    /// A DateTimePicker whose Text takes a date in the current culture's form, as the .NET
    /// Framework's does. Mono's takes only the text of the picker's own display format, so the
    /// forms' "dd/MM/yyyy" dates and the datetimes they read back would be refused there.
    /// </summary>
    public class DatePicker : DateTimePicker
    {
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    base.Text = value;
                }
                else
                {
                    Value = DateTime.Parse(value, CultureInfo.CurrentCulture);
                }
            }
        }
    }
}
