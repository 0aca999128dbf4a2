/*
 * Computes one line of a refund bill and writes it into row rowIndex of dataGridView1, then
 * re-sums the bill totals from every row of the grid. GetVAT reads the tax structure for taxcode
 * from the database into shared fields: taxon, taxon1, stax, stax1, cumtype, vat, vat1, vat2,
 * taxod and Structaxtype. ADDGRID then turns quantity, rate and discpercentage into discount,
 * taxable value, tax and line total under those settings. Both methods share the connection con,
 * and GetVAT also uses the adapter and dataset fields da and ds. The key handlers limit what can
 * be typed into the rate and description boxes. A change of item code clears the line inputs when
 * no matching item exists for the firm and POS.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    public partial class Bill_Refund : Form
    {
        /// <summary>
        /// Inputs come from fields: quantity, rate and discpercentage, the tax fields GetVAT loads,
        /// and the rounding settings taxtype and roundtax. The row at rowIndex must already exist,
        /// and cells 28, 29 and 36 must hold values, because they are read before they are written.
        /// Any exception jumps to a single fixed message, leaving the row and the totals partly
        /// written.
        /// </summary>
        public void ADDGRID()
        {
            try
            {
                // Gross line value before discount and tax. For example, quantity 2 at rate 105
                // gives amt 210. The inclusive branches below treat this figure as containing tax;
                // the extra branches treat it as pre-tax.
                double amt = Convert.ToDouble(quantity * rate);

                // A first pass at discount and tax using discpercentage and vatpercentage. Only
                // its zero-tax test reaches the grid, through nontax. For example, amt 210 with 10
                // percent gives disc 21 and amt1 189.
                double disc = Convert.ToDouble(((amt) * discpercentage) / 100);

                double amt1 = Convert.ToDouble(amt - disc);

                double lineVat = Convert.ToDouble((amt1 * vatpercentage) / 100);

                // When vatpercentage yields no tax, the discounted value is kept as non-taxable
                // text, e.g. "189.00"; otherwise nontax is "0.00". The Structaxtype checks further
                // down can replace this value.
                if (lineVat == 0)
                {
                    nontax = amt1.ToString("0.00");

                    amt1 = 0;
                }
                else
                {
                    nontax = "0.00";
                }

                if (string.IsNullOrEmpty(discpercentage.ToString()))
                {
                    discount1 = 0;
                    discount3 = 0;
                }
                else if (discpercentage.ToString().Contains("+"))
                {
                    discount1 = Convert.ToDouble(discpercentage.ToString().Substring(0, discpercentage.ToString().IndexOf("+")));
                    discount3 = Convert.ToDouble(discpercentage.ToString().Substring((discpercentage.ToString().IndexOf("+") + 1)));
                    if (string.IsNullOrEmpty(discount3.ToString()))
                    {
                        discount3 = 0;
                    }
                    else
                    {
                        discount3 = Convert.ToDouble(discpercentage.ToString().Substring((discpercentage.ToString().IndexOf("+") + 1)));
                    }
                }
                else
                {
                    discount1 = Convert.ToDouble(discpercentage.ToString());
                    discount3 = 0;
                }

                // cumDisc applies discount3 to what is left after discount1, so the two compound
                // rather than add. Example: amt 210, discount1 10, discount3 5 gives caldiscount1
                // 21 and caldiscount2 189. cumDisc is then 9.45 + 21 = 30.45, not the 31.50 a flat
                // 15 percent would give.
                double cumDisc = 0;
                caldiscount1 = Convert.ToDouble((((amt) * discount1) / 100));
                caldiscount2 = Convert.ToDouble(amt - caldiscount1);
                cumDisc = Convert.ToDouble(((caldiscount2 * discount3) / 100) + caldiscount1);

                // taxable1 and taxAmount stay 0 when cumtype, taxon or stax match none of the
                // cases below. A non-inclusive line then totals amt minus cumDisc, and an
                // inclusive one totals 0.
                double taxable1 = 0;
                double taxAmount = 0;

                // With cumtype "Percentage", vat is a rate applied to the taxable value. With
                // "Amount", handled further down, vat is a flat tax sum for the line.
                if (cumtype == "Percentage")
                {
                    // On Value computes tax from the undiscounted amount.
                    if (taxon == "On Value")
                    {
                        if (stax == "Extra")
                        {
                            // Extra means the rate excludes tax, so tax is added on top of the
                            // full gross and cumDisc is ignored for the tax. Example: amt 200 with
                            // vat 5 gives taxAmount 10. No rounding rule is applied in this
                            // branch.
                            taxable1 = amt;

                            taxAmount = Convert.ToDouble((amt * vat) / 100);
                        }
                        // Inclusive means the rate already contains tax, so the pre-tax part is
                        // backed out of the gross. Example: gross 210 with vat 5 gives taxable1 =
                        // 210 / 105 × 100 = 200 and taxAmount 10. Both discount branches compute
                        // these numbers from the undiscounted gross.
                        if (stax == "Inclusive")
                        {
                            if (discount1 == 0 && discount3 == 0)
                            {
                                amt = Convert.ToDouble(rate * quantity);

                                taxable1 = Convert.ToDouble((rate * quantity) / (100 + vat)) * 100;

                                taxAmount = Convert.ToDouble((taxable1 * vat) / 100);
                            }
                            else
                            {
                                taxable1 = Convert.ToDouble((rate * quantity) / (100 + vat)) * 100;

                                taxAmount = Convert.ToDouble((taxable1 * vat) / 100);
                            }
                            value = taxAmount;

                            // values is the hundredths of the tax as a whole number: 10.37 formats
                            // as "10.37", splits into "10" and "37", and values becomes 37. This
                            // needs the current culture to write "." as the decimal separator.
                            // Otherwise the split yields one part and valu[1] throws.
                            string[] valu = value.ToString("0.00").Split('.');

                            values = Convert.ToDouble(valu[1]);

                            // taxtype picks a rounding rule by comparing the hundredths with
                            // roundtax. With roundtax 50, Low turns 10.37 into 10 and keeps 10.62.
                            // Both turns 10.37 into 10 and 10.62 into 11. High keeps 10.37 and
                            // turns 10.62 into 11. Any other taxtype keeps the exact value.
                            if (taxtype == "Low")
                            {
                                // round holds the hundredths as a fraction, so 37 becomes .37.
                                // round1 is a field that this method only adds to, so it sums
                                // these fractions across calls.
                                round = Convert.ToDouble("." + values.ToString());

                                round1 = round1 + round;

                                if (values < roundtax)
                                {
                                    taxAmount = Math.Floor(value);
                                }
                                else
                                {
                                    taxAmount = value;
                                }

                            }
                            else if (taxtype == "Both")
                            {
                                round = Convert.ToDouble("." + values.ToString());

                                round1 = round1 + round;

                                if (values < roundtax)
                                {
                                    taxAmount = Math.Floor(value);
                                }
                                else
                                {
                                    taxAmount = Math.Ceiling(value);
                                }
                            }
                            else if (taxtype == "High")
                            {
                                round = Convert.ToDouble("." + values.ToString());

                                round1 = round1 + round;

                                if (values >= roundtax)
                                {
                                    taxAmount = Math.Ceiling(value);
                                }
                                else
                                {
                                    taxAmount = value;
                                }
                            }
                            else
                            {
                                taxAmount = value;
                            }

                        }
                    }
                    // On Discounted Value computes tax from the amount left after cumDisc.
                    if (taxon == "On Discounted Value")
                    {
                        if (stax == "Extra")
                        {
                            // Example: amt 200 and cumDisc 20 give taxable1 180. With vat 5, value
                            // is 9, so values is 0 and every rounding rule keeps 9.
                            taxable1 = amt - cumDisc;

                            value = (taxable1 * vat) / 100;

                            string[] valu = value.ToString("0.00").Split('.');

                            values = Convert.ToDouble(valu[1]);

                            if (taxtype == "Low")
                            {
                                if (values < roundtax)
                                {
                                    // In these extra branches, round takes the hundredths count
                                    // itself (37), not the fraction .37 used by the inclusive
                                    // branches, and adds it to round1.
                                    round = values;

                                    round1 = round1 + round;

                                    // The tax is recomputed from taxable1 and vat rather than read
                                    // from value; both give the same number.
                                    taxAmount = Math.Floor((taxable1 * vat) / 100);
                                }
                                else
                                {
                                    round = values;

                                    round1 = round1 + round;

                                    taxAmount = (taxable1 * vat) / 100;
                                }
                            }
                            else if (taxtype == "Both")
                            {
                                if (values < roundtax)
                                {
                                    round = values;

                                    round1 = round1 + round;

                                    taxAmount = Math.Floor((taxable1 * vat) / 100);
                                }
                                else
                                {
                                    round = values;

                                    round1 = round1 + round;

                                    taxAmount = Math.Ceiling((taxable1 * vat) / 100);
                                }
                            }
                            else if (taxtype == "High")
                            {
                                // High rounds up only when the hundredths reach roundtax; below
                                // that the exact tax is kept, so this rule never lowers the tax.
                                // Example: 9.60 with roundtax 50 becomes 10.
                                if (values >= roundtax)
                                {
                                    round = values;

                                    round1 = round1 + round;

                                    taxAmount = Math.Ceiling((taxable1 * vat) / 100);
                                }
                                else
                                {
                                    round = values;

                                    round1 = round1 + round;

                                    taxAmount = (taxable1 * vat) / 100;
                                }
                            }
                            else
                            {
                                round = values;

                                round1 = round1 + round;

                                taxAmount = (taxable1 * vat) / 100;
                            }

                        }
                        if (stax == "Inclusive")
                        {
                            if (discount1 == 0 && discount3 == 0)
                            {
                                amt = Convert.ToDouble(rate * quantity);

                                taxable1 = Convert.ToDouble((rate * quantity) / (100 + vat)) * 100;

                                taxAmount = Convert.ToDouble((taxable1 * vat) / 100);

                            }
                            else
                            {
                                // With a discount, cumDisc is taken off the gross before tax is
                                // backed out. Example: rate 105, quantity 2, cumDisc 21 and vat 5
                                // give (210 − 21) / 105 × 100 = 180 and taxAmount 9. Taxable value
                                // plus tax then equals 189, the discounted gross.
                                taxable1 = Convert.ToDouble((Convert.ToDouble(rate * quantity) - cumDisc) / (100 + vat)) * 100;

                                taxAmount = Convert.ToDouble((taxable1 * vat) / 100);

                            }
                            value = taxAmount;

                            string[] valu = value.ToString("0.00").Split('.');

                            values = Convert.ToDouble(valu[1]);

                            if (taxtype == "Low")
                            {
                                round = Convert.ToDouble("." + values.ToString());

                                round1 = round1 + round;

                                if (values < roundtax)
                                {
                                    taxAmount = Math.Floor(value);
                                }
                                else
                                {
                                    taxAmount = value;
                                }
                            }
                            else if (taxtype == "Both")
                            {
                                round = Convert.ToDouble("." + values.ToString());

                                round1 = round1 + round;

                                if (values < roundtax)
                                {
                                    taxAmount = Math.Floor(value);
                                }
                                else
                                {
                                    taxAmount = Math.Ceiling(value);
                                }
                            }
                            else if (taxtype == "High")
                            {
                                round = Convert.ToDouble("." + values.ToString());

                                round1 = round1 + round;

                                if (values >= roundtax)
                                {
                                    taxAmount = Math.Ceiling(value);
                                }
                                else
                                {
                                    taxAmount = value;
                                }
                            }
                            else
                            {
                                taxAmount = value;
                            }
                        }
                    }
                    // On Tax combines two structures. vat is vat1 + vat2 from GetVAT, and
                    // taxAmount uses that combined rate. calVAT1 and calVAT2 hold the two parts
                    // for columns 33 and 35. Example: amt 100, vat1 5 and vat2 2 give taxAmount 7,
                    // calVAT1 5 and calVAT2 2.
                    if (taxon == "On Tax")
                    {
                        // taxon1 is the TaxOn setting of the structure referenced by
                        // Tax_Serial_No. It chooses the base used for both parts.
                        if (taxon1 == "On Value")
                        {
                            if (stax == "Extra")
                            {
                                taxable1 = amt;

                                // calVAT1 keeps full precision; only column 33 rounds it, to two
                                // decimals.
                                taxAmount = Convert.ToDouble((amt * vat) / 100);

                                calVAT1 = Convert.ToDouble((taxable1 * vat1) / 100);
                            }
                            if (stax == "Inclusive")
                            {
                                if (discount1 == 0 && discount3 == 0)
                                {

                                    // Tax is backed out with the combined rate. Example: gross 107
                                    // with vat 7 gives taxable1 100 and taxAmount 7, and calVAT1 5
                                    // when vat1 is 5.
                                    taxable1 = Convert.ToDouble((rate * quantity) / (100 + vat)) * 100;

                                    taxAmount = Convert.ToDouble((taxable1 * vat) / 100);

                                    calVAT1 = Convert.ToDouble((taxable1 * vat1) / 100);


                                }
                                else
                                {

                                    taxable1 = Convert.ToDouble((rate * quantity) / (100 + vat)) * 100;

                                    taxAmount = Convert.ToDouble((taxable1 * vat) / 100);

                                    calVAT1 = Convert.ToDouble((taxable1 * vat1) / 100);
                                }
                                // The taxtype rounding applies to the combined taxAmount only;
                                // calVAT1 keeps its unrounded share.
                                value = taxAmount;

                                string[] valu = value.ToString("0.00").Split('.');

                                values = Convert.ToDouble(valu[1]);

                                if (taxtype == "Low")
                                {
                                    round = Convert.ToDouble("." + values.ToString());

                                    round1 = round1 + round;

                                    if (values < roundtax)
                                    {
                                        taxAmount = Math.Floor(value);
                                    }
                                    else
                                    {
                                        taxAmount = value;
                                    }

                                }
                                else if (taxtype == "Both")
                                {
                                    round = Convert.ToDouble("." + values.ToString());

                                    round1 = round1 + round;

                                    if (values < roundtax)
                                    {
                                        taxAmount = Math.Floor(value);
                                    }
                                    else
                                    {
                                        taxAmount = Math.Ceiling(value);
                                    }

                                }
                                else if (taxtype == "High")
                                {
                                    round = Convert.ToDouble("." + values.ToString());

                                    round1 = round1 + round;

                                    if (values >= roundtax)
                                    {
                                        taxAmount = Math.Ceiling(value);
                                    }
                                    else
                                    {
                                        taxAmount = value;
                                    }

                                }
                                else
                                {
                                    taxAmount = value;
                                }

                            }
                        }
                        // Both parts use the discounted base. Example: amt 200, cumDisc 20, vat 7
                        // and vat1 5 give taxable1 180, value 12.60 and calVAT1 9.
                        if (taxon1 == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                taxable1 = amt - cumDisc;

                                value = (taxable1 * vat) / 100;

                                // calVAT1 is taken before the rounding below and is never adjusted
                                // by it.
                                calVAT1 = (taxable1 * vat1) / 100;

                                string[] valu = value.ToString("0.00").Split('.');

                                values = Convert.ToDouble(valu[1]);

                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        round = values;

                                        round1 = round1 + round;

                                        taxAmount = Math.Floor((taxable1 * vat) / 100);
                                    }
                                    else
                                    {
                                        round = values;

                                        round1 = round1 + round;

                                        taxAmount = (taxable1 * vat) / 100;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        round = values;

                                        round1 = round1 + round;

                                        taxAmount = Math.Floor((taxable1 * vat) / 100);
                                    }
                                    else
                                    {
                                        round = values;

                                        round1 = round1 + round;

                                        taxAmount = Math.Ceiling((taxable1 * vat) / 100);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        round = values;

                                        round1 = round1 + round;

                                        taxAmount = Math.Ceiling((taxable1 * vat) / 100);
                                    }
                                    else
                                    {
                                        round = values;

                                        round1 = round1 + round;

                                        taxAmount = (taxable1 * vat) / 100;
                                    }
                                }
                                else
                                {
                                    round = values;

                                    round1 = round1 + round;

                                    taxAmount = (taxable1 * vat) / 100;
                                }
                            }
                            if (stax == "Inclusive")
                            {

                                if (discount1 == 0 && discount3 == 0)
                                {
                                    taxable1 = Convert.ToDouble((rate * quantity) / (100 + vat)) * 100;

                                    taxAmount = Convert.ToDouble((taxable1 * vat) / 100);

                                    calVAT1 = Convert.ToDouble((taxable1 * vat1) / 100);

                                }
                                else
                                {
                                    // cumDisc was computed on the gross and is subtracted before
                                    // tax is backed out. Example: gross 214, cumDisc 21.4 and vat
                                    // 7 give taxable1 = 192.6 / 107 × 100 = 180 and taxAmount
                                    // 12.6.
                                    taxable1 = Convert.ToDouble((Convert.ToDouble(rate * quantity) - cumDisc) / (100 + vat)) * 100;

                                    taxAmount = Convert.ToDouble((taxable1 * vat) / 100);

                                    calVAT1 = Convert.ToDouble((taxable1 * vat1) / 100);
                                }
                                value = taxAmount;

                                string[] valu = value.ToString("0.00").Split('.');

                                values = Convert.ToDouble(valu[1]);

                                if (taxtype == "Low")
                                {

                                    round = Convert.ToDouble("." + values.ToString());

                                    round1 = round1 + round;

                                    if (values < roundtax)
                                    {
                                        taxAmount = Math.Floor(value);
                                    }
                                    else
                                    {
                                        taxAmount = value;
                                    }

                                }
                                else if (taxtype == "Both")
                                {
                                    round = Convert.ToDouble("." + values.ToString());

                                    round1 = round1 + round;

                                    if (values < roundtax)
                                    {
                                        taxAmount = Math.Floor(value);
                                    }
                                    else
                                    {
                                        taxAmount = Math.Ceiling(value);
                                    }

                                }
                                else if (taxtype == "High")
                                {
                                    round = Convert.ToDouble("." + values.ToString());

                                    round1 = round1 + round;

                                    if (values >= roundtax)
                                    {
                                        taxAmount = Math.Ceiling(value);
                                    }
                                    else
                                    {
                                        taxAmount = value;
                                    }

                                }
                                else
                                {
                                    taxAmount = value;
                                }
                            }

                        }
                        // calVAT2 is the second part, computed on the taxable1 chosen above. If
                        // taxon1 matched neither case, taxable1 is still 0 and so is calVAT2. If
                        // stax1 is neither "Extra" nor "Inclusive", calVAT2 keeps the value an
                        // earlier call left in the field. With taxod "Y", round2 and the running
                        // sum round3 track its hundredths the way round and round1 do for the main
                        // tax.
                        if (taxod == "Y")
                        {
                            if (stax1 == "Extra")
                            {
                                // Example: taxable1 180 with vat2 2 gives value 3.60 and values
                                // 60. With roundtax 50, Both gives 4, High gives 4, and Low keeps
                                // 3.60.
                                value = (taxable1 * vat2) / 100;

                                string[] valu = value.ToString("0.00").Split('.');

                                values = Convert.ToDouble(valu[1]);

                                if (taxtype == "Low")
                                {
                                    if (values < roundtax)
                                    {
                                        round2 = values;

                                        round3 = round3 + round2;

                                        calVAT2 = Math.Floor((taxable1 * vat2) / 100);
                                    }
                                    else
                                    {
                                        round2 = values;

                                        round3 = round3 + round2;

                                        calVAT2 = (taxable1 * vat2) / 100;
                                    }
                                }
                                else if (taxtype == "Both")
                                {
                                    if (values < roundtax)
                                    {
                                        round2 = values;

                                        round3 = round3 + round2;

                                        calVAT2 = Math.Floor((taxable1 * vat2) / 100);
                                    }
                                    else
                                    {
                                        round2 = values;

                                        round3 = round3 + round2;

                                        calVAT2 = Math.Ceiling((taxable1 * vat2) / 100);
                                    }
                                }
                                else if (taxtype == "High")
                                {
                                    if (values >= roundtax)
                                    {
                                        round2 = values;

                                        round3 = round3 + round2;

                                        calVAT2 = Math.Ceiling((taxable1 * vat2) / 100);
                                    }
                                    else
                                    {
                                        round2 = values;

                                        round3 = round3 + round2;

                                        calVAT2 = (taxable1 * vat2) / 100;
                                    }
                                }
                                else
                                {
                                    round2 = values;

                                    round3 = round3 + round2;

                                    calVAT2 = (taxable1 * vat2) / 100;
                                }
                            }
                            if (stax1 == "Inclusive")
                            {
                                // Both branches compute the same value; any discount already
                                // reaches this part through taxable1.
                                if (discount1 == 0)
                                {
                                    calVAT2 = (taxable1 * vat2) / 100;
                                }
                                else
                                {
                                    calVAT2 = (taxable1 * vat2) / 100;
                                }
                                value = calVAT2;

                                string[] valu = value.ToString("0.00").Split('.');

                                values = Convert.ToDouble(valu[1]);

                                if (taxtype == "Low")
                                {
                                    round2 = Convert.ToDouble("." + values.ToString());

                                    round3 = round3 + round2;

                                    if (values < roundtax)
                                    {
                                        calVAT2 = Math.Floor(value);
                                    }
                                    else
                                    {
                                        calVAT2 = value;
                                    }

                                }
                                else if (taxtype == "Both")
                                {
                                    round2 = Convert.ToDouble("." + values.ToString());

                                    round3 = round3 + round2;

                                    if (values < roundtax)
                                    {
                                        calVAT2 = Math.Floor(value);
                                    }
                                    else
                                    {
                                        calVAT2 = Math.Ceiling(value);
                                    }

                                }
                                else if (taxtype == "High")
                                {
                                    round2 = Convert.ToDouble("." + values.ToString());

                                    round3 = round3 + round2;

                                    if (values >= roundtax)
                                    {
                                        calVAT2 = Math.Ceiling(value);
                                    }
                                    else
                                    {
                                        calVAT2 = value;
                                    }

                                }
                                else
                                {
                                    calVAT2 = value;
                                }
                            }
                        }
                        else
                        {
                            // Without taxod "Y", an extra second part stays exact: taxable1 180
                            // with vat2 2 gives 3.6. An inclusive second part still goes through
                            // the taxtype rounding below.
                            if (stax1 == "Extra")
                            {
                                calVAT2 = (taxable1 * vat2) / 100;
                            }
                            if (stax1 == "Inclusive")
                            {
                                if (discount1 == 0)
                                {
                                    calVAT2 = Convert.ToDouble((taxable1 * vat2) / 100);
                                }
                                else
                                {
                                    calVAT2 = Convert.ToDouble((taxable1 * vat2) / 100);
                                }
                                value = calVAT2;

                                string[] valu = value.ToString("0.00").Split('.');

                                values = Convert.ToDouble(valu[1]);

                                if (taxtype == "Low")
                                {
                                    round2 = Convert.ToDouble("." + values.ToString());

                                    round3 = round3 + round2;

                                    if (values < roundtax)
                                    {
                                        calVAT2 = Math.Floor(value);
                                    }
                                    else
                                    {
                                        calVAT2 = value;
                                    }

                                }
                                else if (taxtype == "Both")
                                {
                                    round2 = Convert.ToDouble("." + values.ToString());

                                    round3 = round3 + round2;

                                    if (values < roundtax)
                                    {
                                        calVAT2 = Math.Floor(value);
                                    }
                                    else
                                    {
                                        calVAT2 = Math.Ceiling(value);
                                    }

                                }
                                else if (taxtype == "High")
                                {
                                    round2 = Convert.ToDouble("." + values.ToString());

                                    round3 = round3 + round2;

                                    if (values >= roundtax)
                                    {
                                        calVAT2 = Math.Ceiling(value);
                                    }
                                    else
                                    {
                                        calVAT2 = value;
                                    }

                                }
                                else
                                {
                                    calVAT2 = value;
                                }
                            }

                        }
                    }
                }
                // With cumtype "Amount", vat is a fixed tax sum, not a rate. On Value takes it as
                // it is, for either stax, with no rounding and with the undiscounted amt as the
                // taxable value.
                if (cumtype == "Amount")
                {
                    if (taxon == "On Value")
                    {
                        taxable1 = amt;

                        taxAmount = vat;
                    }
                    if (taxon == "On Discounted Value")
                    {
                        if (stax == "Extra")
                        {
                            // Example: amt 200, cumDisc 20 and vat 4.60 give taxable1 180 and
                            // values 60. With roundtax 50, Both gives 5, High gives 5, and Low
                            // keeps 4.60.
                            taxable1 = amt - cumDisc;

                            string[] valu = vat.ToString("0.00").Split('.');

                            values = Convert.ToDouble(valu[1]);

                            if (taxtype == "Low")
                            {
                                round = values;

                                round1 = round1 + round;

                                if (values < roundtax)
                                {
                                    taxAmount = Math.Floor(vat);
                                }
                                else
                                {
                                    taxAmount = vat;
                                }
                            }
                            else if (taxtype == "Both")
                            {
                                round = values;

                                round1 = round1 + round;

                                if (values < roundtax)
                                {
                                    taxAmount = Math.Floor(vat);
                                }
                                else
                                {
                                    taxAmount = Math.Ceiling(vat);
                                }
                            }
                            else if (taxtype == "High")
                            {
                                round = values;

                                round1 = round1 + round;

                                if (values >= roundtax)
                                {
                                    taxAmount = Math.Ceiling(vat);
                                }
                                else
                                {
                                    taxAmount = vat;
                                }
                            }
                            else
                            {
                                round = values;

                                round1 = round1 + round;

                                taxAmount = vat;
                            }
                        }
                        // An inclusive flat tax is subtracted from the gross. Without a discount,
                        // gross 105 and vat 5 give taxable1 100. With a discount, amt becomes the
                        // gross minus vat, and taxable1 also subtracts cumDisc, which was computed
                        // on the original gross. For example, gross 110, vat 10 and cumDisc 11
                        // give amt 100 and taxable1 89.
                        if (stax == "Inclusive")
                        {
                            if (discount1 == 0 && discount3 == 0)
                            {

                                amt = Convert.ToDouble(rate * quantity);

                                taxable1 = Convert.ToDouble(rate * quantity) - vat;

                                taxAmount = vat;

                            }
                            else
                            {
                                amt = Convert.ToDouble(rate * quantity) - vat;

                                taxable1 = amt - cumDisc;

                                taxAmount = vat;
                            }

                            string[] valu = vat.ToString("0.00").Split('.');

                            values = Convert.ToDouble(valu[1]);

                            if (taxtype == "Low")
                            {
                                round = values;

                                round1 = round1 + round;

                                if (values < roundtax)
                                {
                                    taxAmount = Math.Floor(vat);
                                }
                                else
                                {
                                    taxAmount = vat;
                                }
                            }
                            else if (taxtype == "Both")
                            {
                                round = values;

                                round1 = round1 + round;

                                if (values < roundtax)
                                {
                                    taxAmount = Math.Floor(vat);
                                }
                                else
                                {
                                    taxAmount = Math.Ceiling(vat);
                                }
                            }
                            else if (taxtype == "High")
                            {
                                round = values;

                                round1 = round1 + round;

                                if (values >= roundtax)
                                {
                                    taxAmount = Math.Ceiling(vat);
                                }
                                else
                                {
                                    taxAmount = vat;
                                }
                            }
                            else
                            {
                                round = values;

                                round1 = round1 + round;

                                taxAmount = vat;
                            }

                        }
                    }
                }
                // subvalue1 is the line total as text. Inclusive lines total taxable1 + taxAmount,
                // e.g. 180 + 9 = 189. Other lines total amt − cumDisc + taxAmount, e.g. 200 − 20 +
                // 9 = 189. Any tax rounding done above flows into this total.
                if (stax == "Inclusive")
                {
                    if (discount1 == 0 && discount3 == 0)
                    {
                        value = taxable1 + taxAmount;

                        subvalue1 = value.ToString("0.00");
                    }
                    else
                    {
                        value = taxable1 + taxAmount;

                        subvalue1 = value.ToString("0.00");
                    }
                }
                else
                {
                    value = amt - cumDisc + taxAmount;

                    subvalue1 = value.ToString("0.00");
                }

                double subvalue = 0;

                if (stax == "Inclusive")
                {
                    if (vat == 0 || vat == 0 || vat == 0)
                    {
                        string[] valu = value.ToString("0.00").Split('.');

                        values = Convert.ToDouble(valu[1]);
                    }
                    else if (Convert.ToDouble(txtRate.Text.Trim()) == 0)
                    {
                        string[] valu = value.ToString("0.00").Split('.');

                        values = Convert.ToDouble(valu[1]);
                    }
                    else if (taxenbl == "True")
                    {
                        string[] valu = value.ToString("0.00").Split('.');

                        values = Convert.ToDouble(valu[1]);
                    }
                    else
                    {
                        string[] valu = value.ToString().Split('.');

                        if (value.ToString().Split('.') == null)
                        {
                            values = Convert.ToDouble(valu[1]);
                        }
                        else
                        {
                            valu = value.ToString("0.00").Split('.');

                            values = Convert.ToDouble(valu[1]);
                        }


                    }
                }
                else
                {
                    if (vat == 0 || vat == 0 || vat == 0)
                    {
                        string[] valu = value.ToString("0.00").Split('.');

                        values = Convert.ToDouble(valu[1]);
                    }
                    else
                    {
                        string[] valu = value.ToString("0.00").Split('.');

                        values = Convert.ToDouble(valu[1]);
                    }
                }

                // Parsing the two-decimal text back rounds the line total to cents, so column 6
                // and Onetamount get the rounded figure.
                subvalue = Convert.ToDouble(subvalue1);

                // Structaxtype overrides the earlier nontax. "T-Taxable" records nothing as
                // non-taxable. "N-NonTaxable" moves the whole taxable1 into nontax and zeroes
                // taxable1, so column 17 then shows 0 for such lines.
                if (Structaxtype.Equals("T-Taxable"))
                {
                    nontax = "0.00";
                }

                if (Structaxtype.Equals("N-NonTaxable"))
                {
                    nontax = (taxable1).ToString("0.00");

                    taxable1 = 0;
                }

                dataGridView1[0, rowIndex].Value = txtSNo.Text.Trim();

                dataGridView1[1, rowIndex].Value = txtCode.Text.Trim();

                dataGridView1[2, rowIndex].Value = txtDescription.Text.Trim();

                // Column 3 shows the unit rate. For taxable inclusive lines it is the pre-tax unit
                // price, taxable1 / quantity, rounded to a whole number by Math.Round's default
                // round-half-to-even rule: 180 / 2 gives 90, and 100.5 gives 100. Non-taxable
                // lines show the typed rate, because taxable1 has just been set to 0.
                if (stax == "Inclusive")
                {
                    // Only discount1 is tested here, so a line whose only discount is discount3
                    // takes this branch. In this branch, taxenbl "True" also keeps the typed rate.
                    if (discount1 == 0)
                    {
                        if (taxenbl == "True")
                        {
                            dataGridView1[3, rowIndex].Value = txtRate.Text.Trim();
                        }
                        else if (Structaxtype == "N-NonTaxable")
                        {
                            dataGridView1[3, rowIndex].Value = txtRate.Text.Trim();
                        }
                        else
                        {
                            dataGridView1[3, rowIndex].Value = Math.Round(taxable1 / Convert.ToDouble(quantity));
                        }

                    }
                    else
                    {
                        if (Structaxtype == "N-NonTaxable")
                        {
                            dataGridView1[3, rowIndex].Value = txtRate.Text.Trim();
                        }
                        else
                        {
                            dataGridView1[3, rowIndex].Value = Math.Round(taxable1 / Convert.ToDouble(quantity));
                        }


                    }
                }
                else
                {
                    dataGridView1[3, rowIndex].Value = txtRate.Text.Trim();
                }

                dataGridView1[4, rowIndex].Value = quantity;

                // Column 5 is the amount summed into Ostotal. It holds the pre-tax taxable1 for
                // taxable inclusive lines, otherwise amt, both to two decimals. For amount-type
                // inclusive lines with a discount, amt was already reduced by vat above.
                if (stax == "Inclusive")
                {
                    if (discount1 == 0)
                    {
                        if (taxenbl == "True")
                        {
                            dataGridView1[5, rowIndex].Value = Math.Round(amt, 2);
                        }
                        else if (Structaxtype == "N-NonTaxable")
                        {
                            dataGridView1[5, rowIndex].Value = Math.Round(amt, 2);
                        }
                        else
                        {
                            dataGridView1[5, rowIndex].Value = Math.Round(taxable1, 2);
                        }

                    }
                    else
                    {
                        if (Structaxtype == "N-NonTaxable")
                        {
                            dataGridView1[5, rowIndex].Value = Math.Round(amt, 2);
                        }
                        else
                        {
                            dataGridView1[5, rowIndex].Value = Math.Round(taxable1, 2);
                        }


                    }
                }
                else
                {
                    dataGridView1[5, rowIndex].Value = Math.Round(amt, 2);
                }

                // Column 6 holds the rounded line total that is summed into Onetamount.
                dataGridView1[6, rowIndex].Value = subvalue.ToString("0.00");

                // Columns 13 and 14 keep the raw discpercentage and vatpercentage as text. Columns
                // 15, 16 and 17 get the compounded discount, the tax and the taxable value.
                dataGridView1[13, rowIndex].Value = discpercentage.ToString();

                dataGridView1[14, rowIndex].Value = vatpercentage.ToString();

                dataGridView1[15, rowIndex].Value = cumDisc.ToString("0.00");

                dataGridView1[16, rowIndex].Value = Math.Round(taxAmount, 2);

                // With vat 0 on an inclusive line, column 17 gets the text "0.00", which still
                // parses when the totals are summed.
                if (stax == "Inclusive")
                {
                    if (vat == 0 || vat == 0 || vat == 0)
                    {
                        dataGridView1[17, rowIndex].Value = "0.00";
                    }
                    else
                    {
                        if (discount1 == 0)
                        {

                            dataGridView1[17, rowIndex].Value = Math.Round(taxable1, 2);
                        }
                        else
                        {
                            dataGridView1[17, rowIndex].Value = Math.Round(taxable1, 2);
                        }
                    }
                }
                else
                {
                    dataGridView1[17, rowIndex].Value = Math.Round(taxable1, 2);
                }

                dataGridView1[19, rowIndex].Value = taxcode;

                // Columns 27 to 29 shift left by one before 29 receives nontax. The order matters:
                // writing 29 first would copy nontax into all three columns. Cells 28 and 29 must
                // hold a value, or ToString throws and the row is left half written.
                dataGridView1[27, rowIndex].Value = dataGridView1[28, rowIndex].Value.ToString();

                dataGridView1[28, rowIndex].Value = dataGridView1[29, rowIndex].Value.ToString();

                dataGridView1[29, rowIndex].Value = nontax;

                dataGridView1[30, rowIndex].Value = "";

                // Column 31 keeps the rate exactly as typed, even where column 3 shows the pre-tax
                // unit rate.
                dataGridView1[31, rowIndex].Value = txtRate.Text.Trim();

                // Only On Tax lines carry the two part rates and amounts in columns 32 to 35.
                // Other lines get "NT" for the rates and "0.00" for the amounts.
                if (taxon == "On Tax")
                {
                    dataGridView1[32, rowIndex].Value = vat1.ToString();

                    dataGridView1[33, rowIndex].Value = Math.Round(calVAT1, 2);

                    dataGridView1[34, rowIndex].Value = vat2.ToString();

                    dataGridView1[35, rowIndex].Value = Math.Round(calVAT2, 2);
                }
                else
                {
                    dataGridView1[32, rowIndex].Value = "NT";

                    dataGridView1[33, rowIndex].Value = "0.00";

                    dataGridView1[34, rowIndex].Value = "NT";

                    dataGridView1[35, rowIndex].Value = "0.00";
                }

                // Column 36 is rewritten as its own text, which turns any value into a string and
                // throws if the cell is null.
                dataGridView1[36, rowIndex].Value = dataGridView1[36, rowIndex].Value.ToString();

                // The totals are rebuilt from every grid row on each call, not added to
                // incrementally. Every row must therefore have parseable values in cells 5, 6, 15,
                // 16, 17 and 29. A single empty cell throws and shows the error box with the
                // totals half updated.
                Ostotal = 0;
                // Ostotal sums column 5. The loops below sum column 15 into Odiscount, 17 into
                // Ototaxamt, 16 into Otovat, 6 into Onetamount and 29 into ononTaxAmt.
                for (int i = 0; i < dataGridView1.Rows.Count; ++i)
                {
                    Ostotal = Ostotal + Convert.ToDouble(dataGridView1.Rows[i].Cells[5].Value.ToString());
                }

                Odiscount = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; ++i)
                {
                    Odiscount = Odiscount + Convert.ToDouble(dataGridView1.Rows[i].Cells[15].Value.ToString());
                }

                Ototaxamt = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; ++i)
                {
                    Ototaxamt = Ototaxamt + Convert.ToDouble(dataGridView1.Rows[i].Cells[17].Value.ToString());
                }

                Otovat = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; ++i)
                {
                    Otovat = Otovat + Convert.ToDouble(dataGridView1.Rows[i].Cells[16].Value.ToString());
                }

                Onetamount = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; ++i)
                {
                    Onetamount = Onetamount + Convert.ToDouble(dataGridView1.Rows[i].Cells[6].Value.ToString());
                }

                ononTaxAmt = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; ++i)
                {
                    ononTaxAmt = ononTaxAmt + Convert.ToDouble(dataGridView1.Rows[i].Cells[29].Value.ToString());
                }
            }
            catch (SqlException ex)
            {
                // Both handlers show the same fixed message without the exception text. The row
                // and the totals may already be partly updated when it appears.
                ex.ToString();

                MessageBox.Show("RunTime Error 40047", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();

                MessageBox.Show("RunTime Error 40047", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close on an already closed SqlConnection does nothing; ADDGRID itself opens no
                // connection.
                con.Close();
            }
        }

        /// <summary>
        /// Loads the tax settings for taxcode into the form fields that ADDGRID reads. When the
        /// "Enable Tax Free Sale" attribute is "True", every rate is forced to 0. With no matching
        /// structure, vat is 0 and the line is treated as "N-NonTaxable". An error is shown, and
        /// the fields it did not reach keep their previous values.
        /// </summary>
        private void GetVAT()
        {
            try
            {
                // The tax-free flag comes from the first matching attribute row and defaults to
                // "False" when there is none. Only the exact texts "True" and "False" are acted on
                // below. Any other value leaves vat, vat1 and vat2 as an earlier call set them.
                string sql = "select Active from APOS_Attributes where Attributes='Enable Tax Free Sale'";

                da = new SqlDataAdapter(sql, con);

                ds = new DataSet();

                // This fill opens and closes con explicitly. The fills without an explicit Open
                // rely on SqlDataAdapter.Fill opening a closed connection and closing it again.
                con.Open();

                da.Fill(ds, "APOS_Attributes");

                con.Close();

                string taxFree;

                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    taxFree = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    taxFree = "False";
                }

                // The TaxOn value of the structure decides between a single-structure lookup and
                // the two-structure On Tax lookup.
                string sql1 = "select TaxOn from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                da = new SqlDataAdapter(sql1, con);

                // Concatenating "" turns a null taxcode into an empty string, so the parameter is
                // never null.
                da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode + "");

                ds = new DataSet();

                // No explicit Open here, so Fill opens and closes con around this query. A row
                // count of zero sends the line to the non-taxable branch at the end.
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    taxon = ds.Tables[0].Rows[0]["TaxOn"].ToString();

                    if (taxon == "On Tax")
                    {
                        string sql2 = "select Tax_Serial_No from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                        da = new SqlDataAdapter(sql2, con);

                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode + "");

                        ds = new DataSet();

                        da.Fill(ds);

                        // The preceding TaxOn query matched this code, so a first row is present.
                        // Tax_Serial_No holds the S_No of a second structure, whose rate becomes
                        // vat1.
                        tsn = ds.Tables[0].Rows[0]["Tax_Serial_No"].ToString();

                        // A serial of "0" or empty means there is no second structure. vat becomes
                        // 0, and the other tax fields keep their earlier values.
                        if (tsn != "0" && tsn != "")
                        {
                            // The referenced structure supplies taxon1, stax, cumtype,
                            // Structaxtype and, from Factor, vat1. ADDGRID's main tax therefore
                            // follows stax and cumtype from this structure, not from the structure
                            // for taxcode.
                            string sql3 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from APOS_Tax_Structure where S_No=@S_No";

                            da = new SqlDataAdapter(sql3, con);

                            da.SelectCommand.Parameters.AddWithValue("@S_No", tsn);

                            ds = new DataSet();

                            da.Fill(ds);

                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                taxon1 = ds.Tables[0].Rows[0]["TaxOn"].ToString();

                                stax = ds.Tables[0].Rows[0]["STax"].ToString();

                                cumtype = ds.Tables[0].Rows[0]["Cummulative_Type"].ToString();

                                Structaxtype = ds.Tables[0].Rows[0]["Tax_Type"].ToString();

                                string status = ds.Tables[0].Rows[0]["Factor"].ToString();

                                if (taxFree == "True")
                                {
                                    vat1 = 0;
                                }
                                if (taxFree == "False")
                                {
                                    if (status == "")
                                    {
                                        vat1 = 0;
                                    }
                                    else
                                    {
                                        // A Factor that is not a number throws here and the
                                        // message box appears. vat is then not recomputed and
                                        // keeps its earlier value.
                                        vat1 = Convert.ToDouble(status);
                                    }
                                }
                            }
                            else
                            {
                                // Without the referenced row, vat1 is 0 and the line counts as
                                // non-taxable. The lookup below still runs and can still add vat2
                                // to vat.
                                vat1 = 0;

                                Structaxtype = "N-NonTaxable";
                            }

                            // The structure for taxcode itself supplies stax1, cumtype1,
                            // Structaxtype1, taxod and vat2. taxon is read again from the same row
                            // found above.
                            string sql4 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                            da = new SqlDataAdapter(sql4, con);

                            da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode + "");

                            ds = new DataSet();

                            con.Open();

                            da.Fill(ds, "APOS_Tax_Structure");

                            con.Close();

                            if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                            {
                                DataRow dr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];

                                taxon = dr1["TaxOn"].ToString();

                                stax1 = dr1["STax"].ToString();

                                cumtype1 = dr1["Cummulative_Type"].ToString();

                                Structaxtype1 = dr1["Tax_Type"].ToString();

                                taxod = dr1["TaxOnDiscount"].ToString();

                                string status1 = dr1["Factor"].ToString();

                                if (taxFree == "True")
                                {
                                    vat2 = 0;
                                }
                                if (taxFree == "False")
                                {
                                    if (status1 == "")
                                    {
                                        vat2 = 0;
                                    }
                                    else
                                    {
                                        vat2 = Convert.ToDouble(status1);
                                    }
                                }

                            }

                            // The combined rate is the sum of both parts: vat1 5 and vat2 2 give
                            // vat 7. If no row matched here, vat2 keeps the value from an earlier
                            // call.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            vat = 0;
                        }

                    }
                    else
                    {
                        // A single-structure lookup sets taxon, stax, cumtype, Structaxtype and
                        // vat from one row. taxon1, stax1, vat1, vat2 and taxod keep their earlier
                        // values; in ADDGRID only the On Tax path reads them.
                        string sql4 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";

                        da = new SqlDataAdapter(sql4, con);

                        da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", taxcode + "");

                        ds = new DataSet();

                        con.Open();

                        da.Fill(ds, "APOS_Tax_Structure");

                        con.Close();

                        if (ds.Tables["APOS_Tax_Structure"].Rows.Count > 0)
                        {
                            DataRow dr1 = ds.Tables["APOS_Tax_Structure"].Rows[0];

                            taxon = dr1["TaxOn"].ToString();

                            stax = dr1["STax"].ToString();

                            cumtype = dr1["Cummulative_Type"].ToString();

                            Structaxtype = dr1["Tax_Type"].ToString();

                            string status2 = dr1["Factor"].ToString();

                            if (taxFree == "True")
                            {
                                vat = 0;
                            }

                            if (taxFree == "False")
                            {
                                if (status2 == "")
                                {
                                    vat = 0;
                                }
                                else
                                {
                                    vat = Convert.ToDouble(status2);
                                }
                            }
                        }
                        else
                        {
                            vat = 0;

                            Structaxtype = "N-NonTaxable";
                        }
                    }

                }
                else
                {
                    // An unknown taxcode zeroes vat and marks the line non-taxable. taxon, stax
                    // and cumtype stay as the previous lookup left them.
                    vat = 0;

                    Structaxtype = "N-NonTaxable";
                }
            }
            catch (SqlException ex)
            {
                // Unlike ADDGRID, these handlers show the exception's own message.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// This handler moves focus to btnDBill and hides column 0 and the row headers of
        /// dataGridView2.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            btnDBill.Focus();

            dataGridView2.Columns[0].Visible = false;

            dataGridView2.RowHeadersVisible = false;
        }

        /// <summary>
        /// When orate is "Y", the rate box accepts digits, control keys such as Backspace, and a
        /// '.' only while the text has none. For example, with "12.5" in the box, a second '.' is
        /// refused. Otherwise every typed character is rejected. KeyPress does not see text that is
        /// pasted in.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The tooltip is hidden on every key press, whether or not the key is accepted.
            tooltip.Hide(txtRate);

            if (orate == "Y")
            {
                e.Handled = false;
                if (e.KeyChar == '.')
                {
                    if (txtRate.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Every typed character is rejected, so only code changes the description.
        /// </summary>
        private void txtDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// This runs on every change to the item code, so it queries the item table on each
        /// keystroke. If no item with that code exists for firm and the POS chosen in cmbPOS, it
        /// clears the description and rate and sets quantity to 1. A found item leaves those fields
        /// untouched here.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {

            try
            {
                con.Open();

                string itm1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm and POS_Code=@POS_Code";

                cmd = new SqlCommand(itm1, con);

                cmd.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());

                cmd.Parameters.AddWithValue("@Firm", firm);

                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());

                SqlDataReader dr1 = null;

                dr1 = cmd.ExecuteReader();

                // Only whether any row exists matters; no row of the reader is read.
                bool s = (dr1 != null && dr1.HasRows) ? true : false;

                con.Close();

                if (!s)
                {
                    txtDescription.Text = "";

                    txtRate.Text = "";

                    numericUpDown3.Value = 1;
                }
            }
            catch (SqlException ex)
            {
                // Errors here are swallowed without any message, and the fields stay as they were.
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }
}
