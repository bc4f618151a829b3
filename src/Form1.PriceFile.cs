/*
 * Loads a delimited price file into a DataTable whose columns are all strings, then rebuilds
 * Panel2 with one checkbox and one blank label per column. Building the panel clears the earlier
 * column choices, so the user assigns the price roles again for the new file. TworzTabele2 only
 * parses the file. TworzTabele calls it, then resets the shared selection state before building
 * the controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TimeTradingChecker
{
    public partial class Form1 : Form
    {
        // Reads a price file: the first line names the columns, every later non-empty line is a row; "VBTAB" means a tab.
        private DataTable TworzTabele2(string fileName, string separator)
        {
            DataTable dataTable = new DataTable();
            string[] lines = File.ReadAllLines(fileName);
            // The separator is matched as a whole string, not as single characters. "vbtab" in any
            // letter case also becomes a tab.
            string[] separators = { separator.ToUpper() == "VBTAB" ? "\t" : separator };
            // An empty file has no first line and throws here. A header name that appears twice
            // makes Columns.Add throw.
            foreach (string nazwa in lines[0].Split(separators, StringSplitOptions.None))
            {
                dataTable.Columns.Add(nazwa);
            }
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim() != "")
                {
                    // A row with more fields than there are columns makes Rows.Add throw. A row
                    // with fewer fields leaves the remaining columns at their default.
                    dataTable.Rows.Add(lines[i].Split(separators, StringSplitOptions.None));
                }
            }
            return dataTable;
        }

        // Reads a price file and offers its columns for the choice of Open, Hight, Low and Close in Panel2.
        private DataTable TworzTabele(string fileName, string separator)
        {
            DataTable dataTable = TworzTabele2(fileName, separator);
            Panel2.Controls.Clear();
            listaCheck.Clear();
            listalabeli.Clear();
            listaNazw = new string[4] { "", "", "", "" };
            Label7.Text = listaWyborow[0];
            Button2.Enabled = false;
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.Text = dataTable.Columns[i].ColumnName;
                // Rows are 24 pixels apart, and each label sits 4 pixels below its checkbox. For
                // example, column 2 has its checkbox at y 51 and its label at y 55.
                checkBox.Location = new Point(3, 3 + i * 24);
                checkBox.Size = new Size(140, 22);
                checkBox.CheckedChanged += clickcheck;
                Label label = new Label();
                label.Name = dataTable.Columns[i].ColumnName;
                label.Text = "";
                label.Location = new Point(150, 7 + i * 24);
                label.AutoSize = true;
                listaCheck.Add(checkBox);
                listalabeli.Add(label);
                Panel2.Controls.Add(checkBox);
                Panel2.Controls.Add(label);
            }
            return dataTable;
        }
    }
}
