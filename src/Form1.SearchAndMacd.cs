/*
 * Searches the loaded price series for stretches that resemble an indicated pattern, and computes
 * the MACD indicator that both the searches and the charts use. dokonajPomiarow chooses one of
 * eight comparisons and lays the pattern over every start position. At each start it counts the
 * bars that are equal after rounding, keeps the starts whose share of equal bars reaches the
 * threshold, and passes the list to Form3. MACDcreator fills the shared lists ema1, ema2, MACD,
 * signal and histogram from the form's settings, so the MACD search cases and Button5_Click call
 * it before they read those lists. The pattern's own MACD values come from the fields MACDWskazane
 * and signalWskazane as they stand.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace TimeTradingChecker
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each result pairs a label with the fraction of pattern bars that matched. The label is
        /// built from the first two fields of the window's starting row. wybranyTyp 99 means the
        /// user is asked for the comparison type; any other value is used directly. dane1 holds
        /// four prices per bar in Item3 to Item6, and daneWskazane holds the pattern's four prices
        /// in Item1 to Item4. The other list pairs hold derived series with four values per entry,
        /// and the chosen type decides which pair is searched.
        /// </summary>
        private void dokonajPomiarow(List<Tuple<string, string, double, double, double, double>> dane1, List<Tuple<double, double, double, double>> daneWskazane, List<Tuple<double, double, double, double>> przyrostyWzgledne1, List<Tuple<double, double, double, double>> przyrostyWzgledneWskazane, List<Tuple<double, double, double, double>> przyrostyLogarytmiczne1, List<Tuple<double, double, double, double>> przyrostyLogarytmiczneWskazane, List<Tuple<double, double, double, double>> danezroznicowane1, List<Tuple<double, double, double, double>> danezroznicowaneWskazane, string nazwa, List<double> MACDP, List<double> SignalP, int wybranyTyp = 99)
        {
            // Cleared first so that entries from a previous search never mix into this search's
            // results.
            listaPodobienstw.Clear();
            int numerDoPorownywania;
            // Both sides are rounded to this many decimal places before comparing. Math.Round
            // accepts 0 to 15 places and rounds half to even. With 2 places, 1.236 and 1.244 both
            // become 1.24 and count as equal.
            numerDoPorownywania = System.Convert.ToInt32(NumericUpDown3.Value);
            int typszukania;
            // 99 is the marker for showing the dialog. Callers that already know the type pass 0
            // to 7 and skip the dialog.
            if (wybranyTyp == 99)
            {
                try
                {
                    // Any text the integer conversion rejects goes to the catch below. The method
                    // then shows a message and returns before any search runs.
                    typszukania = Conversions.ToInteger(Interaction.InputBox("szukaj w danych:\r\n0 (oryginalnych), \r\n1 (rożnicowanych), \r\n2 (przyrosty log), \r\n3 (przyrosty względne), \r\n4 (różnica close/open), \r\n5 (średnia wszystkich).\r\n6 (MACD).\r\n7 (MACD+sygnał).\r\n." , "Wybierz opcję wyszukiwania.", "0", -1, -1));
                }
                catch (System.Exception excep)
                {
                    Interaction.MsgBox("Wpisana wartość nie jest liczbą.", MsgBoxStyle.OkOnly, null);

                    return;
                }
            }
            else
                typszukania = wybranyTyp;
            // Only 0 to 7 are accepted. Any other number shows a message and returns with
            // listaPodobienstw left empty.
            if (typszukania == 1 | typszukania == 0 | typszukania == 2 | typszukania == 3 | typszukania == 4 | typszukania == 5 |typszukania == 6 | typszukania == 7)
            { }
            else
            {
                Interaction.MsgBox("Źle wybrano opcję.", MsgBoxStyle.OkOnly, null);

                return;
            }

            switch (typszukania)
            {
                // Raw prices. Every index of dane1 is tried as a start, and pattern bar t is
                // compared with dane1 row start + t.
                case 0:
                    {
                        int licz01;
                        int loopTo = dane1.Count - 1;
                        for (licz01 = 0; licz01 <= loopTo; licz01++)
                        {
                            // pasuje becomes true as soon as any single bar of the window matches,
                            // not all of them. It only decides whether the counting pass below
                            // runs.
                            bool pasuje = false;
                            int ile = 0;
                            string nazwadnia = "";
                            int tempListCount;
                            int tempListCount1;
                            int loopTo1 = daneWskazane.Count - 1;
                            for (tempListCount = 0; tempListCount <= loopTo1; tempListCount++)
                            {
                                // Pattern bars that would fall past the end of dane1 are skipped.
                                // The ratio below still divides by the full pattern length, so
                                // windows near the end can only reach a lower share.
                                if (licz01 + tempListCount <= dane1.Count - 1)
                                {
                                    // With CheckBox1 checked, only the first and last price must
                                    // agree (dane1 Item3 and Item6 against pattern Item1 and
                                    // Item4); otherwise all four must agree. The same flag is
                                    // passed to Form3 as TylkoOpenClose.
                                    if (this.CheckBox1.Checked)
                                    {
                                        if (System.Math.Round(dane1[licz01 + tempListCount].Item3, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount].Item1, numerDoPorownywania) & System.Math.Round(dane1[licz01 + tempListCount].Item6, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount].Item4, numerDoPorownywania))
                                        {
                                            pasuje = true;
                                        }
                                    }
                                    else
                                    {
                                        // The non-short-circuit & evaluates all four roundings
                                        // every time. The result is the same as with &&.
                                        if (System.Math.Round(dane1[licz01 + tempListCount].Item3, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount].Item1, numerDoPorownywania) & System.Math.Round(dane1[licz01 + tempListCount].Item4, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount].Item2, numerDoPorownywania) & System.Math.Round(dane1[licz01 + tempListCount].Item5, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount].Item3, numerDoPorownywania) & System.Math.Round(dane1[licz01 + tempListCount].Item6, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount].Item4, numerDoPorownywania))
                                        {
                                            pasuje = true;
                                        }
                                    }
                                }
                            }
                            // If no bar matched, the window keeps ile 0 and an empty label and
                            // goes straight to the checks below.
                            if (pasuje)
                            {
                                // The window is named after its first row: that row's first two
                                // fields joined by a space.
                                nazwadnia = dane1[licz01].Item1 + " " + dane1[licz01].Item2;
                                int loopTo2 = daneWskazane.Count - 1;
                                // A second pass over the same window counts the matching bars. For
                                // example, a 5-bar pattern with 3 equal bars gives ile 3.
                                for (tempListCount1 = 0; tempListCount1 <= loopTo2; tempListCount1++)
                                {
                                    if (licz01 + tempListCount1 <= dane1.Count - 1)
                                    {
                                        if (this.CheckBox1.Checked)
                                        {
                                            if (System.Math.Round(dane1[licz01 + tempListCount1].Item3, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount1].Item1, numerDoPorownywania) & System.Math.Round(dane1[licz01 + tempListCount1].Item6, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount1].Item4, numerDoPorownywania))
                                                ile += 1;
                                        }
                                        else
                                        {
                                            if (System.Math.Round(dane1[licz01 + tempListCount1].Item3, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount1].Item1, numerDoPorownywania) & System.Math.Round(dane1[licz01 + tempListCount1].Item4, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount1].Item2, numerDoPorownywania) & System.Math.Round(dane1[licz01 + tempListCount1].Item5, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount1].Item3, numerDoPorownywania) & System.Math.Round(dane1[licz01 + tempListCount1].Item6, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount1].Item4, numerDoPorownywania))
                                                ile += 1;
                                        }
                                    }
                                }
                            }

                            // Skips the window whose label equals wskazaneDaneString, so the
                            // pattern's own position is left out. This is a case-sensitive
                            // comparison.
                            if (string.Compare(wskazaneDaneString, nazwadnia, false) != 0)
                            {
                                // The threshold is tested in percent against NumericUpDown2, but
                                // the stored value is the plain fraction. For example, 3 of 5 bars
                                // gives 60, which passes a threshold of 50, and 0.6 is stored.
                                if ((double)ile / daneWskazane.Count * 100d >= Convert.ToDouble(this.NumericUpDown2.Value))
                                {
                                    listaPodobienstw.Add(Tuple.Create(nazwadnia, (double)ile / daneWskazane.Count));
                                }
                            }
                        }

                        break;
                    }
                // The same search runs over the differenced series. It compares all four fields,
                // or only Item1 and Item4 when CheckBox1 is checked.
                case 1:
                    {
                        int licz02;
                        int loopTo3 = danezroznicowane1.Count - 1;
                        for (licz02 = 0; licz02 <= loopTo3; licz02++)
                        {
                            bool pasuje = false;
                            int ile = 0;
                            string nazwadnia = "";
                            int tempListCount;
                            int tempListCount1;
                            int loopTo4 = danezroznicowaneWskazane.Count - 1;
                            for (tempListCount = 0; tempListCount <= loopTo4; tempListCount++)
                            {
                                // The bound is checked against the differenced list, not against
                                // dane1.
                                if (licz02 + tempListCount <= danezroznicowane1.Count - 1)
                                {
                                    if (this.CheckBox1.Checked)
                                    {
                                        if (System.Math.Round(danezroznicowane1[licz02 + tempListCount].Item1, numerDoPorownywania) == System.Math.Round(danezroznicowaneWskazane[tempListCount].Item1, numerDoPorownywania) & System.Math.Round(danezroznicowane1[licz02 + tempListCount].Item4, numerDoPorownywania) == System.Math.Round(danezroznicowaneWskazane[tempListCount].Item4, numerDoPorownywania))
                                        {
                                            pasuje = true;
                                        }
                                    }
                                    else
                                    {
                                        if (System.Math.Round(danezroznicowane1[licz02 + tempListCount].Item1, numerDoPorownywania) == System.Math.Round(danezroznicowaneWskazane[tempListCount].Item1, numerDoPorownywania) & System.Math.Round(danezroznicowane1[licz02 + tempListCount].Item2, numerDoPorownywania) == System.Math.Round(danezroznicowaneWskazane[tempListCount].Item2, numerDoPorownywania) & System.Math.Round(danezroznicowane1[licz02 + tempListCount].Item3, numerDoPorownywania) == System.Math.Round(danezroznicowaneWskazane[tempListCount].Item3, numerDoPorownywania) & System.Math.Round(danezroznicowane1[licz02 + tempListCount].Item4, numerDoPorownywania) == System.Math.Round(danezroznicowaneWskazane[tempListCount].Item4, numerDoPorownywania))
                                        {
                                            pasuje = true;
                                        }
                                    }
                                }
                            }
                            if (pasuje)
                            {
                                // The label uses dane1 row licz02 + 1, so position k of the
                                // derived series is named after price row k + 1. Cases 2 and 3 use
                                // the same one-row shift.
                                nazwadnia = dane1[licz02 + 1].Item1 + " " + dane1[licz02 + 1].Item2;
                                int loopTo5 = danezroznicowaneWskazane.Count - 1;
                                // The counting pass uses the same test as the detection pass
                                // above, so ile is at least 1 whenever pasuje is true.
                                for (tempListCount1 = 0; tempListCount1 <= loopTo5; tempListCount1++)
                                {
                                    if (licz02 + tempListCount1 <= danezroznicowane1.Count - 1)
                                    {
                                        if (this.CheckBox1.Checked)
                                        {
                                            if (System.Math.Round(danezroznicowane1[licz02 + tempListCount1].Item1, numerDoPorownywania) == System.Math.Round(danezroznicowaneWskazane[tempListCount1].Item1, numerDoPorownywania) & System.Math.Round(danezroznicowane1[licz02 + tempListCount1].Item4, numerDoPorownywania) == System.Math.Round(danezroznicowaneWskazane[tempListCount1].Item4, numerDoPorownywania))
                                                ile += 1;
                                        }
                                        else
                                        {
                                            if (System.Math.Round(danezroznicowane1[licz02 + tempListCount1].Item1, numerDoPorownywania) == System.Math.Round(danezroznicowaneWskazane[tempListCount1].Item1, numerDoPorownywania) & System.Math.Round(danezroznicowane1[licz02 + tempListCount1].Item2, numerDoPorownywania) == System.Math.Round(danezroznicowaneWskazane[tempListCount1].Item2, numerDoPorownywania) & System.Math.Round(danezroznicowane1[licz02 + tempListCount1].Item3, numerDoPorownywania) == System.Math.Round(danezroznicowaneWskazane[tempListCount1].Item3, numerDoPorownywania) & System.Math.Round(danezroznicowane1[licz02 + tempListCount1].Item4, numerDoPorownywania) == System.Math.Round(danezroznicowaneWskazane[tempListCount1].Item4, numerDoPorownywania))
                                                ile += 1;
                                        }
                                    }
                                }
                            }
                            if (string.Compare(wskazaneDaneString, nazwadnia, false) != 0)
                            {
                                // Here the denominator is the length of the differenced pattern.
                                if ((double)ile / danezroznicowaneWskazane.Count * 100d >= Convert.ToDouble(this.NumericUpDown2.Value))
                                {
                                    listaPodobienstw.Add(Tuple.Create(nazwadnia, (double)ile / danezroznicowaneWskazane.Count));
                                }
                            }
                        }

                        break;
                    }
                // The same search runs over the logarithmic increments, with the same any-bar
                // detection and counting.
                case 2:
                    {
                        int licz03;
                        int loopTo6 = przyrostyLogarytmiczne1.Count - 1;
                        for (licz03 = 0; licz03 <= loopTo6; licz03++)
                        {
                            bool pasuje = false;
                            int ile = 0;
                            string nazwadnia = "";
                            int tempListCount;
                            int tempListCount1;
                            int loopTo7 = przyrostyLogarytmiczneWskazane.Count - 1;
                            for (tempListCount = 0; tempListCount <= loopTo7; tempListCount++)
                            {
                                // Positions past the end of the increments list are skipped, but
                                // they still count in the denominator.
                                if (licz03 + tempListCount <= przyrostyLogarytmiczne1.Count - 1)
                                {
                                    if (this.CheckBox1.Checked)
                                    {
                                        if (System.Math.Round(przyrostyLogarytmiczne1[licz03 + tempListCount].Item1, numerDoPorownywania) == System.Math.Round(przyrostyLogarytmiczneWskazane[tempListCount].Item1, numerDoPorownywania) & System.Math.Round(przyrostyLogarytmiczne1[licz03 + tempListCount].Item4, numerDoPorownywania) == System.Math.Round(przyrostyLogarytmiczneWskazane[tempListCount].Item4, numerDoPorownywania))
                                        {
                                            pasuje = true;
                                        }
                                    }
                                    else
                                    {
                                        if (System.Math.Round(przyrostyLogarytmiczne1[licz03 + tempListCount].Item1, numerDoPorownywania) == System.Math.Round(przyrostyLogarytmiczneWskazane[tempListCount].Item1, numerDoPorownywania) & System.Math.Round(przyrostyLogarytmiczne1[licz03 + tempListCount].Item2, numerDoPorownywania) == System.Math.Round(przyrostyLogarytmiczneWskazane[tempListCount].Item2, numerDoPorownywania) & System.Math.Round(przyrostyLogarytmiczne1[licz03 + tempListCount].Item3, numerDoPorownywania) == System.Math.Round(przyrostyLogarytmiczneWskazane[tempListCount].Item3, numerDoPorownywania) & System.Math.Round(przyrostyLogarytmiczne1[licz03 + tempListCount].Item4, numerDoPorownywania) == System.Math.Round(przyrostyLogarytmiczneWskazane[tempListCount].Item4, numerDoPorownywania))
                                        {
                                            pasuje = true;
                                        }
                                    }
                                }
                            }
                            if (pasuje)
                            {
                                // The same one-row label shift as in case 1.
                                nazwadnia = dane1[licz03 + 1].Item1 + " " + dane1[licz03 + 1].Item2;
                                int loopTo8 = przyrostyLogarytmiczneWskazane.Count - 1;
                                for (tempListCount1 = 0; tempListCount1 <= loopTo8; tempListCount1++)
                                {
                                    if (licz03 + tempListCount1 <= przyrostyLogarytmiczne1.Count - 1)
                                    {
                                        if (this.CheckBox1.Checked)
                                        {
                                            if (System.Math.Round(przyrostyLogarytmiczne1[licz03 + tempListCount1].Item1, numerDoPorownywania) == System.Math.Round(przyrostyLogarytmiczneWskazane[tempListCount1].Item1, numerDoPorownywania) & System.Math.Round(przyrostyLogarytmiczne1[licz03 + tempListCount1].Item4, numerDoPorownywania) == System.Math.Round(przyrostyLogarytmiczneWskazane[tempListCount1].Item4, numerDoPorownywania))
                                                ile += 1;
                                        }
                                        else
                                        {
                                            if (System.Math.Round(przyrostyLogarytmiczne1[licz03 + tempListCount1].Item1, numerDoPorownywania) == System.Math.Round(przyrostyLogarytmiczneWskazane[tempListCount1].Item1, numerDoPorownywania) & System.Math.Round(przyrostyLogarytmiczne1[licz03 + tempListCount1].Item2, numerDoPorownywania) == System.Math.Round(przyrostyLogarytmiczneWskazane[tempListCount1].Item2, numerDoPorownywania) & System.Math.Round(przyrostyLogarytmiczne1[licz03 + tempListCount1].Item3, numerDoPorownywania) == System.Math.Round(przyrostyLogarytmiczneWskazane[tempListCount1].Item3, numerDoPorownywania) & System.Math.Round(przyrostyLogarytmiczne1[licz03 + tempListCount1].Item4, numerDoPorownywania) == System.Math.Round(przyrostyLogarytmiczneWskazane[tempListCount1].Item4, numerDoPorownywania))
                                                ile += 1;
                                        }
                                    }
                                }
                            }
                            if (string.Compare(wskazaneDaneString, nazwadnia, false) != 0)
                            {
                                // The fraction is ile divided by the length of the logarithmic
                                // pattern. For example, 4 of 8 gives 50 percent.
                                if ((double)ile / przyrostyLogarytmiczneWskazane.Count * 100d >= Convert.ToDouble(this.NumericUpDown2.Value))
                                {
                                    listaPodobienstw.Add(Tuple.Create(nazwadnia, (double)ile / przyrostyLogarytmiczneWskazane.Count));
                                }
                            }                            
                        }

                        break;
                    }
                // The same search runs over the relative increments.
                case 3:
                    {
                        int licz04;
                        int loopTo9 = przyrostyWzgledne1.Count - 1;
                        for (licz04 = 0; licz04 <= loopTo9; licz04++)
                        {
                            bool pasuje = false;
                            int ile = 0;
                            string nazwadnia = "";
                            int tempListCount;
                            int tempListCount1;
                            int loopTo10 = przyrostyWzgledneWskazane.Count - 1;
                            for (tempListCount = 0; tempListCount <= loopTo10; tempListCount++)
                            {
                                // Windows that reach past the end of przyrostyWzgledne1 are only
                                // partly compared.
                                if (licz04 + tempListCount <= przyrostyWzgledne1.Count - 1)
                                {
                                    if (this.CheckBox1.Checked)
                                    {
                                        if (System.Math.Round(przyrostyWzgledne1[licz04 + tempListCount].Item1, numerDoPorownywania) == System.Math.Round(przyrostyWzgledneWskazane[tempListCount].Item1, numerDoPorownywania) & System.Math.Round(przyrostyWzgledne1[licz04 + tempListCount].Item4, numerDoPorownywania) == System.Math.Round(przyrostyWzgledneWskazane[tempListCount].Item4, numerDoPorownywania))
                                        {
                                            pasuje = true;
                                        }
                                    }
                                    else
                                    {
                                        if (System.Math.Round(przyrostyWzgledne1[licz04 + tempListCount].Item1, numerDoPorownywania) == System.Math.Round(przyrostyWzgledneWskazane[tempListCount].Item1, numerDoPorownywania) & System.Math.Round(przyrostyWzgledne1[licz04 + tempListCount].Item2, numerDoPorownywania) == System.Math.Round(przyrostyWzgledneWskazane[tempListCount].Item2, numerDoPorownywania) & System.Math.Round(przyrostyWzgledne1[licz04 + tempListCount].Item3, numerDoPorownywania) == System.Math.Round(przyrostyWzgledneWskazane[tempListCount].Item3, numerDoPorownywania) & System.Math.Round(przyrostyWzgledne1[licz04 + tempListCount].Item4, numerDoPorownywania) == System.Math.Round(przyrostyWzgledneWskazane[tempListCount].Item4, numerDoPorownywania))
                                        {
                                            pasuje = true;
                                        }
                                    }
                                }
                            }
                            if (pasuje)
                            {
                                // The same one-row label shift as in cases 1 and 2.
                                nazwadnia = dane1[licz04 + 1].Item1 + " " + dane1[licz04 + 1].Item2;
                                int loopTo11 = przyrostyWzgledneWskazane.Count - 1;
                                for (tempListCount1 = 0; tempListCount1 <= loopTo11; tempListCount1++)
                                {
                                    if (licz04 + tempListCount1 <= przyrostyWzgledne1.Count - 1)
                                    {
                                        if (this.CheckBox1.Checked)
                                        {
                                            if (System.Math.Round(przyrostyWzgledne1[licz04 + tempListCount1].Item1, numerDoPorownywania) == System.Math.Round(przyrostyWzgledneWskazane[tempListCount1].Item1, numerDoPorownywania) & System.Math.Round(przyrostyWzgledne1[licz04 + tempListCount1].Item4, numerDoPorownywania) == System.Math.Round(przyrostyWzgledneWskazane[tempListCount1].Item4, numerDoPorownywania))
                                                ile += 1;
                                        }
                                        else
                                        {
                                            if (System.Math.Round(przyrostyWzgledne1[licz04 + tempListCount1].Item1, numerDoPorownywania) == System.Math.Round(przyrostyWzgledneWskazane[tempListCount1].Item1, numerDoPorownywania) & System.Math.Round(przyrostyWzgledne1[licz04 + tempListCount1].Item2, numerDoPorownywania) == System.Math.Round(przyrostyWzgledneWskazane[tempListCount1].Item2, numerDoPorownywania) & System.Math.Round(przyrostyWzgledne1[licz04 + tempListCount1].Item3, numerDoPorownywania) == System.Math.Round(przyrostyWzgledneWskazane[tempListCount1].Item3, numerDoPorownywania) & System.Math.Round(przyrostyWzgledne1[licz04 + tempListCount1].Item4, numerDoPorownywania) == System.Math.Round(przyrostyWzgledneWskazane[tempListCount1].Item4, numerDoPorownywania))
                                                ile += 1;
                                        }
                                    }
                                }
                            }
                            if (string.Compare(wskazaneDaneString, nazwadnia, false) != 0)
                            {
                                // Passes when the matched share in percent is at least
                                // NumericUpDown2.
                                if ((double)ile / przyrostyWzgledneWskazane.Count * 100d >= Convert.ToDouble(this.NumericUpDown2.Value))
                                {
                                    listaPodobienstw.Add(Tuple.Create(nazwadnia, (double)ile / przyrostyWzgledneWskazane.Count));
                                }
                            }
                        }

                        break;
                    }
                // Compares one number per bar: last price minus first price (dane1 Item6 - Item3
                // against pattern Item4 - Item1). CheckBox1 is ignored here. A bar going from 10.0
                // to 10.5 gives 0.5.
                case 4:
                    {
                        int licz05;
                        int loopTo12 = dane1.Count - 1;
                        for (licz05 = 0; licz05 <= loopTo12; licz05++)
                        {
                            bool pasuje = false;
                            int ile = 0;
                            string nazwadnia = "";
                            int tempListCount;
                            int tempListCount1;
                            int loopTo13 = daneWskazane.Count - 1;
                            for (tempListCount = 0; tempListCount <= loopTo13; tempListCount++)
                            {
                                if (licz05 + tempListCount <= dane1.Count - 1)
                                {
                                     // Only the differences are rounded, so bars at different
                                     // price levels with the same move count as matches.
                                     if (System.Math.Round(dane1[licz05 + tempListCount].Item6 - dane1[licz05 + tempListCount].Item3, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount].Item4 - daneWskazane[tempListCount].Item1, numerDoPorownywania))
                                    {
                                        pasuje = true;
                                    }
                                }
                            }
                            if (pasuje)
                            {
                                // The label comes from row licz05 with no shift, as in case 0,
                                // because this case works on the raw price rows.
                                nazwadnia = dane1[licz05].Item1 + " " + dane1[licz05].Item2;
                                int loopTo14 = daneWskazane.Count - 1;
                                for (tempListCount1 = 0; tempListCount1 <= loopTo14; tempListCount1++)
                                {
                                    if (licz05 + tempListCount1 <= dane1.Count - 1)
                                    {
                                        if (System.Math.Round(dane1[licz05 + tempListCount1].Item6 - dane1[licz05 + tempListCount1].Item3, numerDoPorownywania) == System.Math.Round(daneWskazane[tempListCount1].Item4 - daneWskazane[tempListCount1].Item1, numerDoPorownywania))
                                            ile += 1;

                                    }
                                }
                            }
                            if (string.Compare(wskazaneDaneString, nazwadnia, false) != 0)
                            {
                                // The denominator is the full pattern length, as in case 0.
                                if ((double)ile / daneWskazane.Count * 100d >= Convert.ToDouble(this.NumericUpDown2.Value))
                                {
                                    listaPodobienstw.Add(Tuple.Create(nazwadnia, (double)ile / daneWskazane.Count));
                                }
                            }
                        }

                        break;
                    }
                // Compares one mean per bar. With CheckBox1 checked it is the mean of the first
                // and last price; otherwise it is the mean of all four, for example (10 + 11 + 9 +
                // 10.5) / 4 = 10.125.
                case 5:
                    {
                        int licz06;
                        int loopTo15 = dane1.Count - 1;
                        for (licz06 = 0; licz06 <= loopTo15; licz06++)
                        {
                            bool pasuje = false;
                            int ile = 0;
                            string nazwadnia = "";
                            int tempListCount;
                            int tempListCount1;
                            int loopTo16 = daneWskazane.Count - 1;
                            for (tempListCount = 0; tempListCount <= loopTo16; tempListCount++)
                            {
                                if (licz06 + tempListCount <= dane1.Count - 1)
                                {
                                    if (this.CheckBox1.Checked)
                                    {
                                        // Both sides are averaged before rounding, so bars with
                                        // different prices but equal means count as matches.
                                        if (System.Math.Round((dane1[licz06 + tempListCount].Item3 + dane1[licz06 + tempListCount].Item6) / 2d, numerDoPorownywania) == System.Math.Round((daneWskazane[tempListCount].Item1 + daneWskazane[tempListCount].Item4) / 2d, numerDoPorownywania))
                                        {
                                            pasuje = true;
                                        }
                                    }
                                    else
                                    {
                                        if (System.Math.Round((dane1[licz06 + tempListCount].Item3 + dane1[licz06 + tempListCount].Item4 + dane1[licz06 + tempListCount].Item5 + dane1[licz06 + tempListCount].Item6) / 4d, numerDoPorownywania) == System.Math.Round((daneWskazane[tempListCount].Item1 + daneWskazane[tempListCount].Item2 + daneWskazane[tempListCount].Item3 + daneWskazane[tempListCount].Item4) / 4d, numerDoPorownywania))
                                        {
                                            pasuje = true;
                                        }
                                    }
                                }
                            }
                            if (pasuje)
                            {
                                // The label comes from the unshifted row licz06, as in case 0.
                                nazwadnia = dane1[licz06].Item1 + " " + dane1[licz06].Item2;
                                int loopTo17 = daneWskazane.Count - 1;
                                for (tempListCount1 = 0; tempListCount1 <= loopTo17; tempListCount1++)
                                {
                                    if (licz06 + tempListCount1 <= dane1.Count - 1)
                                    {
                                        if (this.CheckBox1.Checked)
                                        {
                                            if (System.Math.Round((dane1[licz06 + tempListCount1].Item3 + dane1[licz06 + tempListCount1].Item6) / 2d, numerDoPorownywania) == System.Math.Round((daneWskazane[tempListCount1].Item1 + daneWskazane[tempListCount1].Item4) / 2d, numerDoPorownywania))
                                                ile += 1;
                                        }
                                        else
                                        {
                                            if (System.Math.Round((dane1[licz06 + tempListCount1].Item3 + dane1[licz06 + tempListCount1].Item4 + dane1[licz06 + tempListCount1].Item5 + dane1[licz06 + tempListCount1].Item6) / 4d, numerDoPorownywania) == System.Math.Round((daneWskazane[tempListCount1].Item1 + daneWskazane[tempListCount1].Item2 + daneWskazane[tempListCount1].Item3 + daneWskazane[tempListCount1].Item4) / 4d, numerDoPorownywania))
                                                ile += 1;
                                        }
                                    }
                                }
                            }
                            if (string.Compare(wskazaneDaneString, nazwadnia, false) != 0)
                            {
                                // A window passes only if its share in percent reaches
                                // NumericUpDown2.
                                if ((double)ile / daneWskazane.Count * 100d >= Convert.ToDouble(this.NumericUpDown2.Value))
                                {
                                    listaPodobienstw.Add(Tuple.Create(nazwadnia, (double)ile / daneWskazane.Count));
                                }
                            }
                        }

                        break;
                    }
                // Rebuilds the shared MACD list from dane1 before comparing, then lays
                // MACDWskazane over it one value per position.
                case 6:
                    {
                        int licz06;
                        // NumericUpDown1 - 1 is passed as the first argument. The EMA and signal
                        // periods are read inside MACDcreator from NumericUpDown4, 5 and 6.
                        MACDcreator(Convert.ToInt32(NumericUpDown1.Value - 1m),dane1);
                        int loopTo15 = MACD.Count - 1;
                        for (licz06 = 0; licz06 <= loopTo15; licz06++)
                        {
                            bool pasuje = false;
                            int ile = 0;
                            string nazwadnia = "";
                            int tempListCount;
                            int tempListCount1;
                            int loopTo16 = MACDWskazane.Count - 1;
                            for (tempListCount = 0; tempListCount <= loopTo16; tempListCount++)
                            {
                                // Positions past the end of MACD are skipped.
                                if (licz06 + tempListCount <= MACD.Count - 1)
                                {
                                    // A single value is compared at each position: one MACD number
                                    // against one MACDWskazane number.
                                    if (System.Math.Round(MACD[licz06 + tempListCount], numerDoPorownywania) == System.Math.Round(MACDWskazane[tempListCount], numerDoPorownywania))
                                    {
                                        pasuje = true;
                                    }
                                }
                            }
                            if (pasuje)
                            {
                                // MACD index 0 belongs to dane1 row NumericUpDown5 - 1, because
                                // the long EMA only starts after that many rows. With 26, MACD[0]
                                // is labelled with row 25.
                                nazwadnia = dane1[Convert.ToInt32(licz06 + NumericUpDown5.Value - 1m)].Item1 + " " + dane1[Convert.ToInt32(licz06 + NumericUpDown5.Value - 1m)].Item2;
                                int loopTo17 = MACDWskazane.Count - 1;
                                for (tempListCount1 = 0; tempListCount1 <= loopTo17; tempListCount1++)
                                {
                                    if (licz06 + tempListCount1 <= MACD.Count - 1)
                                    {
                                        // ile counts the positions where the rounded MACD values
                                        // agree.
                                        if (System.Math.Round(MACD[licz06 + tempListCount1], numerDoPorownywania) == System.Math.Round(MACDWskazane[tempListCount1], numerDoPorownywania))
                                            ile += 1;

                                    }
                                }
                            }
                            if (string.Compare(wskazaneDaneString, nazwadnia, false) != 0)
                            {
                                if ((double)ile / daneWskazane.Count * 100d >= Convert.ToDouble(this.NumericUpDown2.Value))
                                {
                                    listaPodobienstw.Add(Tuple.Create(nazwadnia, (double)ile / daneWskazane.Count));
                                }
                            }
                        }

                        break;
                    }
                // Both MACD and signal must match at a compared position for it to count.
                case 7:
                    {
                        int licz06;
                        // Rebuilt here too, so signal is current before the index arithmetic
                        // below.
                        MACDcreator(Convert.ToInt32(NumericUpDown1.Value - 1m), dane1);
                        // The signal line starts NumericUpDown6 - 1 positions after MACD, because
                        // its first value averages the first NumericUpDown6 MACD values. The loop
                        // therefore begins at that MACD index.
                        licz06 = Convert.ToInt32(NumericUpDown6.Value - 1m);
                        int loopTo15 = MACD.Count - 1;
                        // licznaj runs to the last MACD index. The bound check below keeps MACD in
                        // range. The signal index also stays in range, because signal has
                        // MACD.Count - NumericUpDown6 + 1 values.
                        for (int licznaj = licz06; licznaj <= loopTo15; licznaj++)
                        {
                            bool pasuje = false;
                            int ile = 0;
                            string nazwadnia = "";
                            int tempListCount;
                            int tempListCount1;
                            int loopTo16 = MACDWskazane.Count - 1;
                            for (tempListCount = 0; tempListCount <= loopTo16; tempListCount++)
                            {
                                if (licznaj + tempListCount <= MACD.Count - 1)
                                {
                                    // signal[licznaj - licz06 + t] is the signal value for the
                                    // same row as MACD[licznaj + t]. With NumericUpDown6 = 9,
                                    // MACD[8] pairs with signal[0].
                                    if (System.Math.Round(MACD[licznaj + tempListCount], numerDoPorownywania) == System.Math.Round(MACDWskazane[tempListCount], numerDoPorownywania) & System.Math.Round(signal[licznaj - licz06 + tempListCount], numerDoPorownywania) == System.Math.Round(signalWskazane[tempListCount], numerDoPorownywania))
                                    {
                                        pasuje = true;
                                    }
                                }
                            }
                            if (pasuje)
                            {
                                // The label offset is the same as in case 6 and is taken from the
                                // MACD start index licznaj.
                                nazwadnia = dane1[Convert.ToInt32(licznaj + NumericUpDown5.Value - 1m)].Item1 + " " + dane1[Convert.ToInt32(licznaj + NumericUpDown5.Value - 1m)].Item2;
                                int loopTo17 = MACDWskazane.Count - 1;
                                for (tempListCount1 = 0; tempListCount1 <= loopTo17; tempListCount1++)
                                {
                                    if (licznaj + tempListCount1 <= MACD.Count - 1)
                                    {
                                        // A position counts only when both rounded pairs are
                                        // equal.
                                        if (System.Math.Round(MACD[licznaj + tempListCount1], numerDoPorownywania) == System.Math.Round(MACDWskazane[tempListCount1], numerDoPorownywania) & System.Math.Round(signal[licznaj - licz06 + tempListCount1], numerDoPorownywania) == System.Math.Round(signalWskazane[tempListCount1], numerDoPorownywania))
                                            ile += 1;

                                    }
                                }
                            }
                            if (string.Compare(wskazaneDaneString, nazwadnia, false) != 0)
                            {
                                if ((double)ile / daneWskazane.Count * 100d >= Convert.ToDouble(this.NumericUpDown2.Value))
                                {
                                    listaPodobienstw.Add(Tuple.Create(nazwadnia, (double)ile / daneWskazane.Count));
                                }
                            }
                        }

                        break;
                    }
            }
            // Results go to a new Form3 together with the inputs and settings it needs to show
            // them. If nothing was found, only a message appears.
            if (listaPodobienstw.Count > 0)
            {
                Form3 wyniki = new Form3();
                wyniki.Podobienstwa = listaPodobienstw;
                wyniki.Dane = dane1;
                wyniki.DaneWskazane = daneWskazane;
                // globalneprzesuniecieMacd is a field of Form1 and is passed through unchanged.
                wyniki.PrzesuniecieMacd = this.globalneprzesuniecieMacd;
                wyniki.IloscDanych = Convert.ToInt32(NumericUpDown1.Value - 1m);
                // Form3 receives the same rounding precision that was used for matching.
                wyniki.MiejscaPoPrzecinku = numerDoPorownywania;
                wyniki.Tytul = " projekt główny " + nazwa;
                // The type number 0 to 7 tells Form3 which comparison produced the results.
                wyniki.TypSzukania = typszukania;
                // Passes on whether only the first and last price were compared.
                if (CheckBox1.Checked)
                {
                    wyniki.TylkoOpenClose = true;
                }
                else
                {
                    wyniki.TylkoOpenClose = false;
                }
                // Show opens Form3 without blocking, so this method returns while the results
                // window stays open.
                wyniki.Show();
            }
            else
            {
                Interaction.MsgBox("nie odnaleziono", MsgBoxStyle.OkOnly, null);
            }
        }

        /// <summary>
        /// MACDcreator runs first so that the shared MACD lists are rebuilt from the loaded dane
        /// list. Then both drawing calls receive the same count, NumericUpDown1 - 1.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            MACDcreator(Convert.ToInt32(NumericUpDown1.Value - 1m), dane);
            WykresMACD(Convert.ToInt32(NumericUpDown1.Value - 1m));
            tworz_wykres(Convert.ToInt32(NumericUpDown1.Value - 1m));
        }

        /// <summary>
        /// Fills ema1, ema2, MACD, signal and histogram from dane2, using NumericUpDown4 for the
        /// short EMA, NumericUpDown5 for the long EMA and NumericUpDown6 for the signal line. For
        /// every list to stay in range, dane2 needs at least NumericUpDown5 rows. NumericUpDown5
        /// must be at least NumericUpDown4, and there must be at least NumericUpDown6 MACD values.
        /// </summary>
        public void MACDcreator(int iloscdanych, List<Tuple<string, string, double, double, double, double>> dane2)
        {
            // All five lists are cleared first because every step below only appends to them. The
            // MACD search cases read the lists right after this call.
            ema1.Clear();
            ema2.Clear();
            MACD.Clear();
            signal.Clear();
            histogram.Clear();

            // Short and long EMA periods, for example 12 and 26.
            int iloscema1 = Convert.ToInt32(this.NumericUpDown4.Value);

            int iloscema2 = Convert.ToInt32(this.NumericUpDown5.Value);

            double wskaznik1 = default, wskaznik2 = default;
        
            int przesuniecie1 = 0;

            List<double> ema1kopia;
            int przesunieciekopii = 0;

            int sredniaemasignal;
            int przesuniecie2 = 0;

            List<double> macdkopia;
            int przesunieciekopii2 = 0;

            int iloscdanych2;
            //obliczanie pierwszej ema

            int loopTo = iloscema1 - 1;
            int tempListCount;
            // The seed reads rows 0 to iloscema1 - 1, so dane2 must have at least iloscema1 rows.
            for (tempListCount = 0; tempListCount <= loopTo; tempListCount++)
            {
                // RadioButton1 selects the price used for every EMA: dane2 Item6 when checked,
                // otherwise Item3. The same choice applies to both EMAs.
                if (this.RadioButton1.Checked)
                {
                    wskaznik1 += dane2[tempListCount].Item6;
                }
                else
                {
                    wskaznik1 += dane2[tempListCount].Item3;
                }
            }
            // The first EMA value is the simple mean of the first iloscema1 prices and stands for
            // row iloscema1 - 1.
            wskaznik1 /= iloscema1;
            ema1.Add(wskaznik1);
            przesuniecie1 = 0;
            double wartoscmnożnika1, wartoscd;
            int loopTo1 = dane2.Count - 1;
            int tempListCount1;
            // Each later row computes value * k + previous EMA * (1 - k), with k = 2 / (period +
            // 1). For period 12, k = 2/13 ≈ 0.154. ema1[j] therefore belongs to row iloscema1 - 1
            // + j, and ema1 ends up with dane2.Count - iloscema1 + 1 values.
            for (tempListCount1 = iloscema1; tempListCount1 <= loopTo1; tempListCount1++)
            {
                // na bazie pierwszej
                wartoscmnożnika1 = 2d / (iloscema1 + 1);
                if (this.RadioButton1.Checked)
                {
                    // ema1[przesuniecie1] is always the value appended in the previous step.
                    wartoscd = dane2[tempListCount1].Item6 * wartoscmnożnika1 + ema1[przesuniecie1] * (1d - wartoscmnożnika1);
                }
                else
                {
                    wartoscd = dane2[tempListCount1].Item3 * wartoscmnożnika1 + ema1[przesuniecie1] * (1d - wartoscmnożnika1);
                }
                ema1.Add(wartoscd);
                przesuniecie1 += 1;
            }

            // obliczanie drugiej EMA

            wskaznik1 = 0d;
            // przesuniecie1 is reused as the index of the previous ema2 value, so it must restart
            // at 0. Otherwise the long EMA would read the wrong value or run past the end of ema2.
            przesuniecie1 = 0;
            int loopTo2 = iloscema2 - 1;
            int tempListCount2;
            for (tempListCount2 = 0; tempListCount2 <= loopTo2; tempListCount2++)
            {
                if (this.RadioButton1.Checked)
                {
                    wskaznik1 += dane2[tempListCount2].Item6;
                }
                else
                {
                    wskaznik1 += dane2[tempListCount2].Item3;
                }
            }
            wskaznik1 /= iloscema2;
            // ema2[j] belongs to row iloscema2 - 1 + j.
            ema2.Add(wskaznik1);

            int loopTo3 = iloscema2;
            int loopTo4 = dane2.Count - 1;
            int tempListCount3;
            double wartoscmnożnika2, wartoscd2;
            // With period 26, k = 2/27 ≈ 0.074, so the long EMA reacts more slowly than the short
            // one.
            for (tempListCount3 = loopTo3; tempListCount3 <= loopTo4; tempListCount3++)
            {
                // na bazie pierwszej
                wartoscmnożnika2 = 2d / (iloscema2 + 1);
                if (this.RadioButton1.Checked)
                {
                    wartoscd2 = dane2[tempListCount3].Item6 * wartoscmnożnika2 + ema2[przesuniecie1] * (1d - wartoscmnożnika2);
                }
                else
                {
                    wartoscd2 = dane2[tempListCount3].Item3 * wartoscmnożnika2 + ema2[przesuniecie1] * (1d - wartoscmnożnika2);
                }
                ema2.Add(wartoscd2);
                przesuniecie1 += 1;
            }

            // Odejmowanie EMA2 od EMA1 dla pozostałej listy

            ema1kopia = new List<double>();
            ema1kopia.AddRange(ema1);
            // Drops the first iloscema2 - iloscema1 values of the short EMA so that both lists
            // start at row iloscema2 - 1. With 12 and 26, 14 values are removed and the two lists
            // have equal length. ema1 itself keeps all its values.
            przesunieciekopii = iloscema2 - iloscema1;
            int loopTo5 = przesunieciekopii - 1;
            int tempListCount4;
            for (tempListCount4 = 0; tempListCount4 <= loopTo5; tempListCount4++)
                ema1kopia.RemoveAt(0);

            // MACD gets ema2.Count values, and MACD[j] belongs to row iloscema2 - 1 + j.
            int loopTo6 = ema2.Count - 1;
            int tempListCount5;
            for (tempListCount5 = 0; tempListCount5 <= loopTo6; tempListCount5++)
                MACD.Add(ema1kopia[tempListCount5] - ema2[tempListCount5]);
                 
            // Signal period, for example 9.
            sredniaemasignal = Convert.ToInt32(NumericUpDown6.Value);
          
            // obliczenie pierwszej średniej EMA dla lini sygnału
            wskaznik2 = 0d;
            przesuniecie2 = 0;
            int loopTo7 = sredniaemasignal - 1;
            int tempListCount6;
            for (tempListCount6 = 0; tempListCount6 <= loopTo7; tempListCount6++)
                wskaznik2 += MACD[tempListCount6];
            wskaznik2 /= sredniaemasignal;
            signal.Add(wskaznik2);

            //Obliczenie drugiej EMA ale dla kolejnych linii sygnału.

            macdkopia = new List<double>();
            macdkopia.AddRange(MACD);
            przesunieciekopii2 = sredniaemasignal;
            int loopTo8 = przesunieciekopii2 - 1;
            int tempListCount7;
            for (tempListCount7 = 0; tempListCount7 <= loopTo8; tempListCount7++)
                macdkopia.RemoveAt(0);
            iloscdanych2 = macdkopia.Count - 1;
            int loopTo9 = iloscdanych2;
            int tempListCount8;
            double wartoscmnożniksignal, wartoscdsignal;
            for (tempListCount8 = 0; tempListCount8 <= loopTo9; tempListCount8++)
            {
                // na bazie pierwszej
                wartoscmnożniksignal = 2d / (sredniaemasignal + 1);
                // signal[przesuniecie2] is always the value appended in the previous step, because
                // przesuniecie2 starts at 0 and grows with each append.
                wartoscdsignal = macdkopia[tempListCount8] * wartoscmnożniksignal + signal[przesuniecie2] * (1d - wartoscmnożniksignal);
                signal.Add(wartoscdsignal);
                przesuniecie2 += 1;
            }

            // histogram (używany do wykresów słupkowych)

            int loopTo10 = macdkopia.Count - 1;
            int tempListCount9;
            for (tempListCount9 = 0; tempListCount9 <= loopTo10; tempListCount9++)
                histogram.Add(macdkopia[tempListCount9] - signal[tempListCount9 + 1]);
        }
        
    }
}
