/*
 * Lets the user pick a CSV or text file of price bars, choose one of eight search modes by number,
 * and hand the loaded bars to dokonajPomiarow. The handler opens OpenFileDialog1, reads a mode
 * from an input box and rejects anything outside 0 to 7. Every mode loads the file through
 * TworzTabele2 and copies each row into a list of (date, time, open, high, low, close) tuples.
 * Modes 1, 2 and 3 also build a change series from consecutive rows. The mode number is passed on
 * as the last argument, together with the file name and several of the form's own series fields.
 */
namespace TimeTradingChecker
{
    using System;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    public partial class Form1 : Form
    {
        /// <summary>
        /// Click handler for Button4. The steps run in a fixed order: the dialog must return OK,
        /// then the mode must parse as an integer and fall in 0 to 7, and only then is the file
        /// read. Cancelling the dialog skips everything inside the OK branch, so nothing is read
        /// and dokonajPomiarow is not called. Any exception not caught deeper inside the outer try
        /// ends the handler with no message.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            // The filter has two entries, so the user can narrow the list to .csv and .txt files
            // or show every file. The file's content is not checked here; TworzTabele2 is what
            // reads it.
            OpenFileDialog1.Filter = "csv, txt files|*.csv;*.txt|All files (*.*)|*.*";
            OpenFileDialog1.Title = "Wybierz źródło danych.";
            // Clearing FileName stops the dialog from offering the name picked on the previous
            // click, since OpenFileDialog1 is a form field that is reused on every click.
            OpenFileDialog1.FileName = "";
            // The form field start is reset to 0 on every click, before the dialog opens. It stays
            // reset even when the user then cancels.
            start = 0;
            try
            {
                // dialog is only a local alias for the shared OpenFileDialog1 field. Both names
                // point to the same object, so the FileName read later is the one the user chose.
                OpenFileDialog dialog = OpenFileDialog1;
                DialogResult dr;
                dr = dialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    int typszukania;
                    try
                    {
                        // The input box is pre-filled with "0". Its reply is converted with
                        // Conversions.ToInteger, so text that cannot be converted throws and is
                        // caught just below. Fractional text such as "2.6" may be rounded by that
                        // conversion rather than rejected.
                        typszukania = Conversions.ToInteger(Interaction.InputBox("szukaj w danych:\r\n0 (oryginalnych), \r\n1 (rożnicowanych), \r\n2 (przyrosty log), \r\n3 (przyrosty względne), \r\n4 (różnica close/open), \r\n5 (średnia wszystkich).\r\n6 (MACD).\r\n7 (MACD+sygnał).\r\n.", "Wybierz opcję wyszukiwania.", "0", -1, -1));
                    }
                    catch (Exception ex)
                    {
                        // The VB error state is set and then cleared at once. The only visible
                        // effect of a non-numeric reply is the message box, followed by a return
                        // before any file is read.
                        ProjectData.SetProjectError(ex);
                        Interaction.MsgBox("Wpisana wartość nie jest liczbą.", MsgBoxStyle.OkOnly);
                        ProjectData.ClearProjectError();
                        return;
                    }

                    // The check uses the non-short-circuit | operator, so all eight comparisons
                    // are evaluated. It accepts exactly the integers 0 to 7. For example, 8 or -1
                    // lands in the else branch, and so does any other value that parsed but is not
                    // a listed mode.
                    if (typszukania == 1 | typszukania == 0 | typszukania == 2 | typszukania == 3 | typszukania == 4 | typszukania == 5 | typszukania == 6 | typszukania == 7)
                    {
                    }
                    else
                    {
                        // An out-of-range mode shows a message and returns. The chosen file has
                        // been selected but is not read.
                        Interaction.MsgBox("Źle wybrano opcję.", MsgBoxStyle.OkOnly);
                        return;
                    }

                    // Each case reads the file again through TworzTabele2 with the path and the
                    // current text of TextBox1. Each case keeps its own local variables, inside
                    // its own braces.
                    switch (typszukania)
                    {
                        // Mode 0 only converts raw rows. The form fields passed to dokonajPomiarow
                        // are used exactly as they currently stand.
                        case 0:
                            {
                                // The returned table is indexed by row. Columns 0 and 1 are taken
                                // as date and time, and the four price values are looked up by the
                                // keys in listaNazw[0] to listaNazw[3]. listaNazw must therefore
                                // hold at least four entries that are valid column keys for this
                                // table.
                                var dane = TworzTabele2(dialog.FileName, TextBox1.Text);
                                List<Tuple<string, string, double, double, double, double>> DaneHistoryczne = new List<Tuple<string, string, double, double, double, double>>();
                                // The bound is Rows.Count - 1 and inclusive, so every row is
                                // visited. With an empty table the bound is -1 and the loop body
                                // never runs.
                                int loopTo = dane.Rows.Count - 1;
                                for (int i = 0, loopTo1 = loopTo; i <= loopTo1; i++)
                                {
                                    // Date and time are kept as strings. Conversions.ToString
                                    // turns each cell into text without any parsing, so their
                                    // format passes through as it appears in the table.
                                    string date = Conversions.ToString(dane.Rows[i][0]);
                                    string time = Conversions.ToString(dane.Rows[i][1]);
                                    double open = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double high = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double low = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double close = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    // One tuple per table row, in table order, so index i of
                                    // DaneHistoryczne matches row i of the table.
                                    DaneHistoryczne.Add(Tuple.Create(date, time, open, high, low, close));
                                }
                                // Only the file name, without its directory, is passed on. The
                                // final 0 tells dokonajPomiarow which mode was picked. All the
                                // other series arguments are the form's fields, since this case
                                // declares no locals with those names.
                                dokonajPomiarow(DaneHistoryczne, daneWskazane, przyrostyWzgledne, przyrostyWzgledneWskazane, przyrostyLogarytmiczne, przyrostyLogarytmiczneWskazane,danezroznicowane, danezroznicowaneWskazane, System.IO.Path.GetFileName(dialog.FileName), MACD, signal, 0);
                                break;
                            }

                        // Mode 1 builds the row-to-row differences of each price as well as the
                        // raw list.
                        case 1:
                            {
                                var dane = TworzTabele2(dialog.FileName, TextBox1.Text);
                                // This local has the same name as the form field danezroznicowane
                                // and hides it inside this case. The newly built list is what
                                // reaches dokonajPomiarow below, in place of the field's value.
                                List<Tuple<double, double, double, double>> danezroznicowane = new List<Tuple<double, double, double, double>>();
                                double open, high, low, close;
                                List<Tuple<string, string, double, double, double, double>> DaneHistoryczne;
                                int loopTo2 = dane.Rows.Count - 1;
                                // The loop starts at row 1 because each entry needs the row before
                                // it. A table of N rows therefore yields N - 1 differences, and a
                                // table with zero or one row yields an empty list.
                                for (int i = 1; i <= loopTo2; i++)
                                {
                                    {
                                        // date and time are read here but are not stored in the
                                        // difference tuple. That tuple holds only the four price
                                        // changes, so entry k belongs to table row k + 1.
                                        string date = Conversions.ToString(dane.Rows[i][0]);
                                        string time = Conversions.ToString(dane.Rows[i][1]);
                                        // Each price is the current row minus the previous row,
                                        // after the same dot-to-comma conversion used for raw
                                        // values. For example, closes of 10.5, 11.0 and 10.8 give
                                        // close differences of 0.5 and -0.2.
                                        open = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        high = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        low = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        close = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        danezroznicowane.Add(Tuple.Create(open, high, low, close));
                                    }
                                }

                                // The raw list is built in a second full pass starting at row 0.
                                // It therefore has one more entry than the difference list, and
                                // row 0 appears only in the raw list.
                                DaneHistoryczne = new List<Tuple<string, string, double, double, double, double>>();
                                int loopTo3 = dane.Rows.Count - 1;
                                for (int i = 0; i <= loopTo3; i++)
                                {
                                    {
                                        string date = Conversions.ToString(dane.Rows[i][0]);
                                        string time = Conversions.ToString(dane.Rows[i][1]);
                                        open = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        high = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        low = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        close = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        DaneHistoryczne.Add(Tuple.Create(date, time, open, high, low, close));
                                    }
                                }

                                // The local difference list is passed in the danezroznicowane
                                // slot, and the mode number 1 goes last. The other series slots
                                // still take the form's fields.
                                dokonajPomiarow(DaneHistoryczne, daneWskazane, przyrostyWzgledne, przyrostyWzgledneWskazane, przyrostyLogarytmiczne, przyrostyLogarytmiczneWskazane, danezroznicowane, danezroznicowaneWskazane, System.IO.Path.GetFileName(dialog.FileName), MACD, signal, 1);
                                break;
                            }

                        // Mode 2 builds log returns, the natural logarithm of the current value
                        // divided by the previous one, for each price.
                        case 2:
                            {
                                var dane = TworzTabele2(dialog.FileName, TextBox1.Text);
                                // This local hides the form field przyrostyLogarytmiczne inside
                                // this case, so the freshly computed log returns are what reach
                                // dokonajPomiarow.
                                List<Tuple<double, double, double, double>> przyrostyLogarytmiczne = new List<Tuple<double, double, double, double>>();
                                double open, high, low, close;
                                List<Tuple<string, string, double, double, double, double>> DaneHistoryczne;
                                int loopTo4 = dane.Rows.Count - 1;
                                // The loop starts at row 1, as in mode 1, so N rows give N - 1 log
                                // returns. An empty or single-row table gives an empty list.
                                for (int i = 1; i <= loopTo4; i++)
                                {
                                    {
                                        // Math.Log of current over previous. For example, an open
                                        // of 100 followed by 110 gives ln(1.1), about 0.0953, and
                                        // a move back to 100 gives about -0.0953. A previous value
                                        // of zero, or a ratio that is not positive, produces
                                        // infinity or NaN under double arithmetic rather than an
                                        // exception.
                                        open = Math.Log(Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)));
                                        high = Math.Log(Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)));
                                        low = Math.Log(Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)));
                                        close = Math.Log(Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)));
                                        przyrostyLogarytmiczne.Add(Tuple.Create(open, high, low, close));
                                    }
                                }

                                // The raw rows are copied again from row 0, exactly as in mode 0,
                                // so dokonajPomiarow gets both the full price history and the
                                // shorter log-return list.
                                DaneHistoryczne = new List<Tuple<string, string, double, double, double, double>>();
                                int loopTo5 = dane.Rows.Count - 1;
                                for (int i = 0; i <= loopTo5; i++)
                                {
                                    {
                                        string date = Conversions.ToString(dane.Rows[i][0]);
                                        string time = Conversions.ToString(dane.Rows[i][1]);
                                        open = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        high = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        low = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        close = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        DaneHistoryczne.Add(Tuple.Create(date, time, open, high, low, close));
                                    }
                                }

                                // The local log-return list fills the przyrostyLogarytmiczne slot,
                                // and the mode number 2 goes last. The other series slots take the
                                // form's fields.
                                dokonajPomiarow(DaneHistoryczne, daneWskazane, przyrostyWzgledne, przyrostyWzgledneWskazane, przyrostyLogarytmiczne, przyrostyLogarytmiczneWskazane, danezroznicowane, danezroznicowaneWskazane, System.IO.Path.GetFileName(dialog.FileName), MACD, signal, 2);
                                break;
                            }

                        // Mode 3 builds relative changes, (current - previous) / previous, for
                        // each price.
                        case 3:
                            {
                                var dane = TworzTabele2(dialog.FileName, TextBox1.Text);
                                // This local hides the form field przyrostyWzgledne inside this
                                // case, so the newly built relative changes are the ones passed
                                // on.
                                List<Tuple<double, double, double, double>> przyrostyWzgledne = new List<Tuple<double, double, double, double>>();
                                double open, high, low, close;
                                List<Tuple<string, string, double, double, double, double>> DaneHistoryczne;
                                int loopTo6 = dane.Rows.Count - 1;
                                // The loop starts at row 1 because each change divides by the
                                // previous row's value. N rows give N - 1 entries.
                                for (int i = 1; i <= loopTo6; i++)
                                {
                                    {
                                        // The previous value is parsed twice, once for the
                                        // subtraction and once as the divisor. For example, 100
                                        // followed by 110 gives (110 - 100) / 100 = 0.1. A zero
                                        // previous value gives infinity or NaN under double
                                        // arithmetic instead of throwing.
                                        open = (Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary))) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        high = (Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary))) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        low = (Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary))) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        close = (Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)) - Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary))) / Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i - 1][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        przyrostyWzgledne.Add(Tuple.Create(open, high, low, close));
                                    }
                                }

                                // As in modes 1 and 2, the full raw list is rebuilt from row 0 in
                                // a separate pass after the change series.
                                DaneHistoryczne = new List<Tuple<string, string, double, double, double, double>>();
                                int loopTo7 = dane.Rows.Count - 1;
                                for (int i = 0; i <= loopTo7; i++)
                                {
                                    {
                                        string date = Conversions.ToString(dane.Rows[i][0]);
                                        string time = Conversions.ToString(dane.Rows[i][1]);
                                        open = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        high = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        low = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        close = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                        DaneHistoryczne.Add(Tuple.Create(date, time, open, high, low, close));
                                    }
                                }

                                // The local relative-change list fills the przyrostyWzgledne slot,
                                // and the mode number 3 goes last.
                                dokonajPomiarow(DaneHistoryczne, daneWskazane, przyrostyWzgledne, przyrostyWzgledneWskazane, przyrostyLogarytmiczne, przyrostyLogarytmiczneWskazane, danezroznicowane, danezroznicowaneWskazane, System.IO.Path.GetFileName(dialog.FileName), MACD, signal, 3);
                                break;
                            }

                        // Mode 4 builds only the raw list here. Any work specific to this mode is
                        // left to dokonajPomiarow, which is told the mode by the final argument.
                        case 4:
                            {
                                // The table is loaded exactly as in mode 0, and the loop below
                                // converts rows in the same way.
                                var dane = TworzTabele2(dialog.FileName, TextBox1.Text);
                                List<Tuple<string, string, double, double, double, double>> DaneHistoryczne = new List<Tuple<string, string, double, double, double, double>>();
                                int loopTo8 = dane.Rows.Count - 1;
                                for (int i = 0; i <= loopTo8; i++)
                                {
                                    string date = Conversions.ToString(dane.Rows[i][0]);
                                    string time = Conversions.ToString(dane.Rows[i][1]);
                                    double open = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double high = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double low = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double close = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    DaneHistoryczne.Add(Tuple.Create(date, time, open, high, low, close));
                                }

                                // Only the mode number 4 distinguishes this call from mode 0.
                                // Every series argument comes from the form's fields.
                                dokonajPomiarow(DaneHistoryczne, daneWskazane, przyrostyWzgledne, przyrostyWzgledneWskazane, przyrostyLogarytmiczne, przyrostyLogarytmiczneWskazane, danezroznicowane, danezroznicowaneWskazane, System.IO.Path.GetFileName(dialog.FileName), MACD, signal, 4);
                                break;
                            }

                        // Mode 5 follows the same steps as mode 4. Only the mode number passed on
                        // differs.
                        case 5:
                            {
                                var dane = TworzTabele2(dialog.FileName, TextBox1.Text);
                                List<Tuple<string, string, double, double, double, double>> DaneHistoryczne = new List<Tuple<string, string, double, double, double, double>>();
                                int loopTo9 = dane.Rows.Count - 1;
                                for (int i = 0; i <= loopTo9; i++)
                                {
                                    string date = Conversions.ToString(dane.Rows[i][0]);
                                    string time = Conversions.ToString(dane.Rows[i][1]);
                                    double open = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double high = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double low = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double close = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    DaneHistoryczne.Add(Tuple.Create(date, time, open, high, low, close));
                                }

                                // The call passes mode 5 with the same field-based series
                                // arguments as modes 0 and 4.
                                dokonajPomiarow(DaneHistoryczne, daneWskazane, przyrostyWzgledne, przyrostyWzgledneWskazane, przyrostyLogarytmiczne, przyrostyLogarytmiczneWskazane, danezroznicowane, danezroznicowaneWskazane, System.IO.Path.GetFileName(dialog.FileName), MACD, signal, 5);
                                break;
                            }

                        // Mode 6 again builds only the raw list. The mode-specific choice is
                        // carried by the final argument, together with the MACD and signal fields
                        // passed in every call.
                        case 6:
                            {
                                var dane = TworzTabele2(dialog.FileName, TextBox1.Text);
                                List<Tuple<string, string, double, double, double, double>> DaneHistoryczne = new List<Tuple<string, string, double, double, double, double>>();
                                int loopTo10 = dane.Rows.Count - 1;
                                for (int i = 0; i <= loopTo10; i++)
                                {
                                    string date = Conversions.ToString(dane.Rows[i][0]);
                                    string time = Conversions.ToString(dane.Rows[i][1]);
                                    double open = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double high = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double low = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double close = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    DaneHistoryczne.Add(Tuple.Create(date, time, open, high, low, close));
                                }

                                // The call passes mode 6. The MACD and signal arguments are the
                                // form's fields as they currently stand, since nothing in this
                                // handler computes them.
                                dokonajPomiarow(DaneHistoryczne, daneWskazane, przyrostyWzgledne, przyrostyWzgledneWskazane, przyrostyLogarytmiczne, przyrostyLogarytmiczneWskazane, danezroznicowane, danezroznicowaneWskazane, System.IO.Path.GetFileName(dialog.FileName), MACD, signal, 6);
                                break;
                            }

                        // Mode 7 declares DaneHistoryczne before loading the table, unlike the
                        // other raw-only cases. The rows are then converted in the same way as in
                        // mode 0.
                        case 7:
                            {
                                List<Tuple<string, string, double, double, double, double>> DaneHistoryczne;
                                var dane = TworzTabele2(dialog.FileName, TextBox1.Text);
                                DaneHistoryczne = new List<Tuple<string, string, double, double, double, double>>();
                                int loopTo11 = dane.Rows.Count - 1;
                                for (int i = 0; i <= loopTo11; i++)
                                {
                                    string date = Conversions.ToString(dane.Rows[i][0]);
                                    string time = Conversions.ToString(dane.Rows[i][1]);
                                    double open = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[0]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double high = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[1]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double low = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[2]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    double close = Conversions.ToDouble(Strings.Replace(Conversions.ToString(dane.Rows[i][listaNazw[3]]), ".", ",", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                                    DaneHistoryczne.Add(Tuple.Create(date, time, open, high, low, close));
                                }

                                // The call passes mode 7 with the same field-based arguments as
                                // modes 4 to 6.
                                dokonajPomiarow(DaneHistoryczne, daneWskazane, przyrostyWzgledne, przyrostyWzgledneWskazane, przyrostyLogarytmiczne, przyrostyLogarytmiczneWskazane, danezroznicowane, danezroznicowaneWskazane, System.IO.Path.GetFileName(dialog.FileName), MACD, signal, 7);
                                break;
                            }
                    }
                }

                // This clears only the local alias. OpenFileDialog1 still holds the same dialog
                // object for the next click.
                dialog = null;
            }
            catch (Exception ex)
            {
                // Any exception from the dialog, from TworzTabele2, from converting a cell or from
                // dokonajPomiarow ends up here. The VB error state is set and cleared, and the
                // handler returns with no message. A partly processed file therefore leaves no
                // visible trace beyond whatever dokonajPomiarow had already done.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return;
            }

        }
    }
}
