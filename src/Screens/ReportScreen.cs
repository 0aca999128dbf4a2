using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// What the report screens share: the session and firm they read from the caption of Login,
    /// which opens them, the lists their combos offer, and their layout of labelled inputs over
    /// one Show button that hands the inputs to the report viewer.
    /// </summary>
    internal static class ReportScreen
    {
        public const string POSList = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
        public const string LocationList = "select Location from APOS_DefaultLocation";
        public const string ItemList = "select distinct Item_Code from APOS_Item_Master where Firm=@Firm order by Item_Code";
        public const string CashierList = "select distinct Cashier from APOS_BillPrint where Firm=@Firm";

        /// <summary>
        /// Session and firm from the owner's caption, which CurrentDate writes as
        /// "... -> firm   Running Date ->date time--session"; read as EXPIREDITEM reads it.
        /// </summary>
        public static void Caption(Form owner, out string session, out string firm)
        {
            string text = owner.Text;
            session = new Regex(@"(\d+)[-](\d+)").Match(text.Substring(text.IndexOf("--") + 1)).Value;
            int firmStart = text.IndexOf("->") + 2;
            firm = text.Substring(firmStart, text.IndexOf("  ", firmStart) - firmStart).Trim();
        }

        /// <summary>
        /// Lists the first column of a query (which may use @Firm) in a combo; the first entry is
        /// chosen when first is true, otherwise the box stays blank.
        /// </summary>
        public static void Fill(ComboBox cmb, string sql, string firm, bool first)
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            SqlDataAdapter da = new SqlDataAdapter(sql, dlac.SqlCon);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
            DataTable dt = new DataTable();
            da.Fill(dt);
            foreach (DataRow dr in dt.Rows)
            {
                cmb.Items.Add(dr[0].ToString());
            }
            if (first && cmb.Items.Count > 0)
            {
                cmb.SelectedIndex = 0;
            }
        }

        /// <summary>A date box whose text is dd/mm/yyyy, as the viewers convert it (style 103).</summary>
        public static DateTimePicker Date(string name)
        {
            return new DateTimePicker { Name = name, Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" };
        }

        /// <summary>A list of the report kinds a viewer branches on; the first is chosen.</summary>
        public static ComboBox Choice(string name, params string[] items)
        {
            ComboBox cmb = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList };
            cmb.Items.AddRange(items);
            cmb.SelectedIndex = 0;
            return cmb;
        }

        /// <summary>
        /// Lays the inputs out one under another, each right of its label (label, control pairs; a
        /// check box carries its own text), with the Show button below them.
        /// </summary>
        public static void Layout(Form form, Button btnShow, params object[] rows)
        {
            int y = 15;
            for (int i = 0; i + 1 < rows.Length; i += 2, y += 30)
            {
                if (rows[i] != null)
                {
                    form.Controls.Add(new Label { AutoSize = true, Location = new Point(15, y + 3), Text = (string)rows[i] });
                }
                Control control = (Control)rows[i + 1];
                control.Location = new Point(140, y);
                control.Size = new Size(180, 22);
                control.TabIndex = i / 2;
                form.Controls.Add(control);
            }
            btnShow.Location = new Point(140, y + 5);
            btnShow.Size = new Size(90, 30);
            btnShow.TabIndex = rows.Length / 2;
            btnShow.Text = "Show";
            form.Controls.Add(btnShow);
            form.ClientSize = new Size(340, y + 50);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
