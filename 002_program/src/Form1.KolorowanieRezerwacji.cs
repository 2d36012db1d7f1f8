/*
 * Colors the rows and chosen cells of dgvZleceniaLista from values already in each row. Each row
 * goes through five independent steps, each in its own try block with an empty catch. A missing
 * column, a null cell or an unparsable value therefore skips only that step for that row. The
 * steps set the row background, the reservation status colors, deadline warnings on three date
 * columns and a warning on the meter column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Program
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Reads only the grid and never queries data itself, so it must run after the rows,
        /// including poj_kolor, rezs_kR/kG/kB and Stan licznika, are filled.
        /// </summary>
        private void kolorowanieRezerwaceLista()
        {
            foreach (DataGridViewRow c1R in dgvZleceniaLista.Rows)
            {
                try
                {
                    // Any color other than white takes priority over striping.
                    // ColorTranslator.FromHtml parses the hex text, and a malformed value throws,
                    // which leaves the row unchanged.
                    if (c1R.Cells["poj_kolor"].Value.ToString() != "#FFFFFF")
                    {
                        c1R.DefaultCellStyle.BackColor = ColorTranslator.FromHtml(c1R.Cells["poj_kolor"].Value.ToString());
                    }
                    else
                    {
                        // Integer division equals the decimal one only for even indexes. Index 4
                        // gives 2 and 2.0 and gets the tint; index 3 gives 1 and 1.5 and stays
                        // white.
                        if ((c1R.Index / 2) == (Convert.ToDecimal(c1R.Index) / 2))
                        {
                            c1R.DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F7FBFC");
                        }
                        else
                        {
                            c1R.DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                        }
                    }
                }
                catch { }
                try
                {
                    if (c1R.Cells["Rez. status"].Value.ToString() != "")
                    {
                        // The three channels come from rezs_kR/kG/kB. A value outside 0–255 makes
                        // Color.FromArgb throw, so neither cell gets colored.
                        c1R.Cells["Rez. status"].Style.BackColor = Color.FromArgb(Convert.ToInt16(c1R.Cells["rezs_kR"].Value.ToString()), Convert.ToInt16(c1R.Cells["rezs_kG"].Value.ToString()), Convert.ToInt16(c1R.Cells["rezs_kB"].Value.ToString()));
                        if (c1R.Cells["Rezerwacja"].Value.ToString() != "")
                        {
                            c1R.Cells["Rezerwacja"].Style.BackColor = Color.FromArgb(Convert.ToInt16(c1R.Cells["rezs_kR"].Value.ToString()), Convert.ToInt16(c1R.Cells["rezs_kG"].Value.ToString()), Convert.ToInt16(c1R.Cells["rezs_kB"].Value.ToString()));
                        }
                    }
                }
                catch { }
                try
                {
                    // Only visible cells with a value other than 1999-01-01 are tested. Removing
                    // the dashes turns yyyy-MM-dd into an eight-digit number, so comparing it with
                    // now plus N days in yyyyMMdd form follows calendar order.
                    if (c1R.Cells["Ubezpieczenie"].Visible && c1R.Cells["Ubezpieczenie"].Value.ToString() != "1999-01-01")
                    {
                        // Dates earlier than 3 days from now get strong red. Dates earlier than 30
                        // days get light red. Later dates keep their style.
                        if (Convert.ToInt64(c1R.Cells["Ubezpieczenie"].Value.ToString().Replace("-", "")) < Convert.ToInt64(DateTime.Now.AddDays(3).ToString("yyyyMMdd")))
                        {
                            c1R.Cells["Ubezpieczenie"].Style.BackColor = ColorTranslator.FromHtml("#ff6666");
                        }
                        else
                        {
                            if (Convert.ToInt64(c1R.Cells["Ubezpieczenie"].Value.ToString().Replace("-", "")) < Convert.ToInt64(DateTime.Now.AddDays(30).ToString("yyyyMMdd")))
                            {
                                c1R.Cells["Ubezpieczenie"].Style.BackColor = ColorTranslator.FromHtml("#ffcccc");
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    // Same two-threshold rule, applied to this date column.
                    if (c1R.Cells["Przegląd techniczny"].Visible && c1R.Cells["Przegląd techniczny"].Value.ToString() != "1999-01-01")
                    {
                        if (Convert.ToInt64(c1R.Cells["Przegląd techniczny"].Value.ToString().Replace("-", "")) < Convert.ToInt64(DateTime.Now.AddDays(3).ToString("yyyyMMdd")))
                        {
                            c1R.Cells["Przegląd techniczny"].Style.BackColor = ColorTranslator.FromHtml("#ff6666");
                        }
                        else
                        {
                            if (Convert.ToInt64(c1R.Cells["Przegląd techniczny"].Value.ToString().Replace("-", "")) < Convert.ToInt64(DateTime.Now.AddDays(30).ToString("yyyyMMdd")))
                            {
                                c1R.Cells["Przegląd techniczny"].Style.BackColor = ColorTranslator.FromHtml("#ffcccc");
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    // Same two-threshold rule, applied to this date column.
                    if (c1R.Cells["Przegląd okresowy"].Visible && c1R.Cells["Przegląd okresowy"].Value.ToString() != "1999-01-01")
                    {
                        if (Convert.ToInt64(c1R.Cells["Przegląd okresowy"].Value.ToString().Replace("-", "")) < Convert.ToInt64(DateTime.Now.AddDays(3).ToString("yyyyMMdd")))
                        {
                            c1R.Cells["Przegląd okresowy"].Style.BackColor = ColorTranslator.FromHtml("#ff6666");
                        }
                        else
                        {
                            if (Convert.ToInt64(c1R.Cells["Przegląd okresowy"].Value.ToString().Replace("-", "")) < Convert.ToInt64(DateTime.Now.AddDays(30).ToString("yyyyMMdd")))
                            {
                                c1R.Cells["Przegląd okresowy"].Style.BackColor = ColorTranslator.FromHtml("#ffcccc");
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    // Strips non-breaking spaces and a ",0000" suffix, so "12 000,0000" becomes
                    // "12000". A zero value is not checked.
                    if (c1R.Cells["Przegląd licznik"].Visible && c1R.Cells["Przegląd licznik"].Value.ToString().Replace("\u00A0", "").Replace(",0000", "") != "0")
                    {
                        // Other decimal forms fail Convert.ToInt64 and fall into the catch. There
                        // is only one warning level here, set when the value is below Stan
                        // licznika.
                        if (Convert.ToInt64(c1R.Cells["Przegląd licznik"].Value.ToString().Replace("\u00A0", "").Replace(",0000", "")) < Convert.ToInt64(c1R.Cells["Stan licznika"].Value.ToString().Replace("-", "")))
                        {
                            c1R.Cells["Przegląd licznik"].Style.BackColor = ColorTranslator.FromHtml("#ff6666");
                        }
                    }
                }
                catch { }
            }
        }
    }
}
