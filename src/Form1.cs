/*
 * Loads a delimited text file into DataGridView1 through TworzTabele, lets the user tick four
 * columns and assign them in order to the roles in listaWyborow, then parses every grid row into
 * dane and hands it to the derived-series, MACD and chart builders. The state shared between
 * handlers is ds (the single loaded table), FileName (the source reused on reload), listaNazw (the
 * column chosen for each role) and dane (the parsed rows). The calls must come in order: a file is
 * opened from the menu first, Button1 can then reload it with a new separator, and Button2 needs
 * all four roles filled because it looks up cells by the names in listaNazw.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CompareMethod = Microsoft.VisualBasic.CompareMethod;

namespace TimeTradingChecker
{
	[DesignerGenerated]
	public partial class Form1 : Form
	{
		private IContainer components;

		[AccessedThroughProperty("Label6")]
		private Label _Label6;

		[AccessedThroughProperty("LinkLabel1")]
		private LinkLabel _LinkLabel1;

		[AccessedThroughProperty("Button1")]
		private Button _Button1;

		public bool ostrzerzenie;

		[AccessedThroughProperty("TextBox1")]
		private TextBox _TextBox1;

		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[AccessedThroughProperty("SaveFileDialog1")]
		private SaveFileDialog _SaveFileDialog1;

		[AccessedThroughProperty("OpenFileDialog1")]
		private OpenFileDialog _OpenFileDialog1;

		[AccessedThroughProperty("DaneToolStripMenuItem")]
		private ToolStripMenuItem _DaneToolStripMenuItem;

		[AccessedThroughProperty("EdycjaToolStripMenuItem")]
		private ToolStripMenuItem _EdycjaToolStripMenuItem;

		[AccessedThroughProperty("DataGridView1")]
		private DataGridView _DataGridView1;

		[AccessedThroughProperty("MenuStrip1")]
		private MenuStrip _MenuStrip1;

		/// <summary>
		/// Path of the last file accepted in the open dialog; Button1_Click rebuilds the table from
		/// this path without asking again.
		/// </summary>
		public string FileName;

		/// <summary>
		/// Holds at most one table, because both load paths clear its tables before adding the new
		/// one.
		/// </summary>
		private DataSet ds;

		private List<double> srednie;

		/// <summary>
		/// Reset to 0 each time the open-file menu item is used.
		/// </summary>
		private int start;

		/// <summary>
		/// Set to DataGridView1.Rows.Count - 1 after every load.
		/// </summary>
		private int koniec;

		private int iloscKolumn;

		/// <summary>
		/// False until the first successful load, and it chooses between the first-load branch and
		/// the reload branch in DaneToolStripMenuItem_Click.
		/// </summary>
		private bool kontroler;

		private string wskazaneDaneString;

		/// <summary>
		/// Role names; index i here pairs with listaNazw[i], so role 0 is "Open" and role 3 is
		/// "Close".
		/// </summary>
		private string[] listaWyborow;

		private double Lval;

		private double Rval;

		private string tekstPodzielny;

		/// <summary>
		/// Column name assigned to each role, and "" marks a free role; clickcheck fills the first
		/// free slot and Button2_Click reads cells by these names.
		/// </summary>
		private string[] listaNazw;

		private List<CheckBox> listawybranychcheckboxow;

		private List<string> listawdzialan;

		/// <summary>
		/// Checkboxes matched to the clicked one by Text; the match is unchecked and disabled once
		/// four roles are taken.
		/// </summary>
		private List<CheckBox> listaCheck2;

		/// <summary>
		/// Role checkboxes; when exactly four are checked, the unchecked ones are disabled.
		/// </summary>
		private List<CheckBox> listaCheck;

		/// <summary>
		/// One tuple per grid row: the text of cells 0 and 1, then open, high, low and close parsed
		/// from the role columns.
		/// </summary>
		private List<Tuple<string, string, double, double, double, double>> dane;

		private List<Tuple<double, double, double, double>> daneWskazane;

		private int przesuniecie;

		private Random ran;

		public double Min;

		public double Max;

		[AccessedThroughProperty("wykres")]
		private Chart _wykres;

		[AccessedThroughProperty("Button2")]
		private Button _Button2;

		[AccessedThroughProperty("TabControl1")]
		private TabControl _TabControl1;

		[AccessedThroughProperty("TabPage1")]
		private TabPage _TabPage1;

		[AccessedThroughProperty("Chart1")]
		private Chart _Chart1;

		[AccessedThroughProperty("TabPage2")]
		private TabPage _TabPage2;

		[AccessedThroughProperty("Chart2")]
		private Chart _Chart2;

		[AccessedThroughProperty("TabPage3")]
		private TabPage _TabPage3;

		[AccessedThroughProperty("Chart3")]
		private Chart _Chart3;

		[AccessedThroughProperty("Button3")]
		private Button _Button3;

		[AccessedThroughProperty("NumericUpDown1")]
		private NumericUpDown _NumericUpDown1;

		[AccessedThroughProperty("Panel2")]
		private Panel _Panel2;

		[AccessedThroughProperty("Label4")]
		private Label _Label4;

		[AccessedThroughProperty("DoubleTrackBar1")]
		private DoubleTrackBar _DoubleTrackBar1;

		[AccessedThroughProperty("Button4")]
		private Button _Button4;

		[AccessedThroughProperty("NumericUpDown2")]
		private NumericUpDown _NumericUpDown2;

		[AccessedThroughProperty("Label2")]
		private Label _Label2;

		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[AccessedThroughProperty("CheckBox1")]
		private CheckBox _CheckBox1;

		[AccessedThroughProperty("Label5")]
		private Label _Label5;

		[AccessedThroughProperty("NumericUpDown3")]
		private NumericUpDown _NumericUpDown3;

		[AccessedThroughProperty("TabPage4")]
		private TabPage _TabPage4;

		[AccessedThroughProperty("Chart4")]
		private Chart _Chart4;

		[AccessedThroughProperty("Button5")]
		private Button _Button5;

		[AccessedThroughProperty("NumericUpDown5")]
		private NumericUpDown _NumericUpDown5;

		[AccessedThroughProperty("NumericUpDown4")]
		private NumericUpDown _NumericUpDown4;

		[AccessedThroughProperty("ContextMenuStrip1")]
		private ContextMenuStrip _ContextMenuStrip1;

		[AccessedThroughProperty("NumericUpDown6")]
		private NumericUpDown _NumericUpDown6;

		[AccessedThroughProperty("Panel1")]
		private Panel _Panel1;

		[AccessedThroughProperty("Panel3")]
		private Panel _Panel3;

		[AccessedThroughProperty("RadioButton2")]
		private RadioButton _RadioButton2;

		[AccessedThroughProperty("RadioButton1")]
		private RadioButton _RadioButton1;

		[AccessedThroughProperty("InformacjeOProgramieToolStripMenuItem")]
		private ToolStripMenuItem _InformacjeOProgramieToolStripMenuItem;

		[AccessedThroughProperty("AktualizacjaProgramuToolStripMenuItem")]
		private ToolStripMenuItem _AktualizacjaProgramuToolStripMenuItem;

		private Size sizeW;

		private CheckBox CheckBoxNaglowkowWierszy;

		public List<CheckBox> listaCheckBoxow;

		/// <summary>
		/// Labels whose Name equals a column name; each one shows the role assigned to that column,
		/// or "" when it has none.
		/// </summary>
		public List<Label> listalabeli;

		private int PoziomZroznicowania;

		private bool dalej;

		private List<Tuple<double, double, double, double>> danezroznicowane;

		private List<Tuple<double, double, double, double>> danezroznicowaneWskazane;

		private List<Tuple<double, double, double, double>> przyrostyLogarytmiczne;

		private List<Tuple<double, double, double, double>> przyrostyLogarytmiczneWskazane;

		private List<Tuple<double, double, double, double>> przyrostyWzgledne;

		private List<Tuple<double, double, double, double>> przyrostyWzgledneWskazane;

		private List<Tuple<string, double>> listaPodobienstw;

		public List<double> ema1;

		public List<double> ema2;

		public List<double> MACD;

		public List<double> signal;

		public List<double> histogram;

		public List<double> MACDWskazane;

		public List<double> signalWskazane;

		private int globalneprzesuniecieMacd;

		[AccessedThroughProperty("Label7")]
		private Label _Label7;

		/// <summary>
		/// Every list and array is created before InitializeComponent, so they already exist by the
		/// time any designer-wired handler can run.
		/// </summary>
		public Form1()
		{
			Load += Form1_Load;
			ostrzerzenie = false;
			ds = new DataSet();
			srednie = new List<double>();
			start = 0;
			koniec = 0;
			iloscKolumn = 0;
			kontroler = false;
			wskazaneDaneString = "";
			listaWyborow = new string[4] { "Open", "Hight", "Low", "Close" };
			tekstPodzielny = "";
			listaNazw = new string[4] { "", "", "", "" };
			listawybranychcheckboxow = new List<CheckBox>();
			listawdzialan = new List<string>();
			listaCheck2 = new List<CheckBox>();
			listaCheck = new List<CheckBox>();
			dane = new List<Tuple<string, string, double, double, double, double>>();
			daneWskazane = new List<Tuple<double, double, double, double>>();
			ran = new Random();
			sizeW = default(Size);
			CheckBoxNaglowkowWierszy = new CheckBox();
			listaCheckBoxow = new List<CheckBox>();
			listalabeli = new List<Label>();
			PoziomZroznicowania = 0;
			dalej = false;
			danezroznicowane = new List<Tuple<double, double, double, double>>();
			danezroznicowaneWskazane = new List<Tuple<double, double, double, double>>();
			przyrostyLogarytmiczne = new List<Tuple<double, double, double, double>>();
			przyrostyLogarytmiczneWskazane = new List<Tuple<double, double, double, double>>();
			przyrostyWzgledne = new List<Tuple<double, double, double, double>>();
			przyrostyWzgledneWskazane = new List<Tuple<double, double, double, double>>();
			listaPodobienstw = new List<Tuple<string, double>>();
			ema1 = new List<double>();
			ema2 = new List<double>();
			MACD = new List<double>();
			signal = new List<double>();
			histogram = new List<double>();
			MACDWskazane = new List<double>();
			signalWskazane = new List<double>();
			InitializeComponent();
		}

		/// <summary>
		/// Unlike Button1_Click, the separator text box is passed to TworzTabele as typed here, so
		/// "VBTAB" is not turned into a tab on this path.
		/// </summary>
		private void DaneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog1.Filter = "csv, txt files|*.csv;*.txt|All files (*.*)|*.*";
			OpenFileDialog1.Title = "Wybierz źródło danych.";
			OpenFileDialog1.FileName = "";
			start = 0;
			try
			{
				if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
				{
					FileName = OpenFileDialog1.FileName;
					// The first load only adds the table, while later loads first empty ds, unbind
					// the grid and clear srednie, so the old data does not stay.
					if (!kontroler)
					{
						DataTable dataTable = TworzTabele(FileName, TextBox1.Text);
						ds.Tables.Add(dataTable);
						DataGridView1.DataSource = dataTable;
						koniec = DataGridView1.Rows.Count - 1;
						kontroler = true;
						// Scrolls to the end and selects Rows.Count - 2; with the grid's trailing
						// new-row line, that is the last data row.
						DataGridView1.FirstDisplayedScrollingRowIndex = DataGridView1.RowCount - 1;
						DataGridView1.Rows[0].Selected = false;
						DataGridView1.Rows[DataGridView1.Rows.Count - 2].Selected = true;
					}
					else
					{
						ds.Clear();
						ds.Tables.Clear();
						DataGridView1.DataSource = null;
						srednie.Clear();
						DataTable dataTable = TworzTabele(FileName, TextBox1.Text);
						ds.Tables.Add(dataTable);
						DataGridView1.DataSource = dataTable;
						koniec = DataGridView1.Rows.Count - 1;
						DataGridView1.FirstDisplayedScrollingRowIndex = DataGridView1.RowCount - 1;
						DataGridView1.Rows[0].Selected = false;
						DataGridView1.Rows[DataGridView1.Rows.Count - 2].Selected = true;
					}
					Text = "Porównanie -" + Path.GetFileName(FileName);
				}
			}
			catch (Exception ex)
			{
				// Any failure, whether from the dialog, parsing or row selection, is recorded and
				// at once cleared, so it shows no message and leaves the form as far as it got.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Reloads the current file with the separator now in TextBox1 and resets every role
		/// assignment; it does nothing until the grid holds rows.
		/// </summary>
		private void Button1_Click(object sender, EventArgs e)
		{
			if (DataGridView1.Rows.Count != 0)
			{
				Panel2.Controls.Clear();
				listaCheck.Clear();
				listalabeli.Clear();
				listaCheck2.Clear();
				listawybranychcheckboxow.Clear();
				listawdzialan.Clear();
				ds.Clear();
				ds.Tables.Clear();
				DataGridView1.DataSource = null;
				DataTable dataTable;
				// Matching is case-insensitive because of ToUpper, so "vbtab" or "VbTab" also
				// selects a tab separator.
				if (Operators.CompareString(TextBox1.Text.ToUpper(), "VBTAB", false) == 0)
				{
					dataTable = TworzTabele(FileName, "\t");
				}
				else
				{
					dataTable = TworzTabele(FileName, TextBox1.Text);
				}
				ds.Tables.Add(dataTable);
				DataGridView1.DataSource = dataTable;
				srednie.Clear();
				koniec = DataGridView1.Rows.Count - 1;
				// All roles become free again, which matches the cleared checkbox and label lists
				// above.
				for (int i = 0; i < listaNazw.Length; i++)
				{
					listaNazw[i] = "";
				}
				DataGridView1.FirstDisplayedScrollingRowIndex = DataGridView1.RowCount - 1;
				DataGridView1.Rows[0].Selected = false;
				DataGridView1.Rows[DataGridView1.Rows.Count - 2].Selected = true;
				// Shows the first role to assign next, "Open", since every slot in listaNazw is
				// now empty.
				Label7.Text = listaWyborow[0];
			}
		}

		/// <summary>
		/// Each value is written with its default ToString and followed by sep, the last one too,
		/// so three values with ";" give "a;b;c;"; an existing file is overwritten.
		/// </summary>
		private void data_to_txt(List<double> dt, string filename, string sep)
		{
			StreamWriter streamWriter = new StreamWriter(filename, false);
			for (int i = 0; i < dt.Count; i++)
			{
				streamWriter.Write(dt[i].ToString() + sep);
			}
			streamWriter.Close();
		}

		/// <summary>
		/// The main form is disabled while the info form is shown on top of it.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			Enabled = false;
			My.MyProject.Forms.info.Show();
			My.MyProject.Forms.info.TopMost = true;
		}

		/// <summary>
		/// Shared handler for the role checkboxes, and sender must be a CheckBox whose Text is a
		/// grid column name. A tick assigns the column to the first free role and an untick frees
		/// its role; both update the role labels and Label7, which shows the next role to fill.
		/// </summary>
		private void clickcheck(object sender, EventArgs e)
		{
			Label7.Text = "";
			// 5 lies outside the four role slots and marks that no free role was found.
			int wolnaRola = 5;
			for (int i = 0; i < listaNazw.Length; i++)
			{
				if (Operators.CompareString(listaNazw[i], "", false) == 0)
				{
					Label7.Text = listaWyborow[i];
					wolnaRola = i;
					break;
				}
			}
			int zaznaczone = 0;
			for (int i = 0; i < listaCheck.Count; i++)
			{
				if (listaCheck[i].Checked)
				{
					zaznaczone++;
				}
			}
			// The fourth tick turns on Button2 and sets the range selector to the length of the
			// ticked column's first-row text, for example 0..8 for "12.50000", with both handles
			// at the ends.
			if (zaznaczone == 4)
			{
				Button2.Enabled = true;
				for (int j = 0; j < listaCheck.Count; j++)
				{
					if (!listaCheck[j].Checked)
					{
						listaCheck[j].Enabled = false;
					}
				}
				for (int k = 0; k < listaCheck2.Count; k++)
				{
					if (Operators.CompareString(listaCheck2[k].Text, ((CheckBox)sender).Text, false) == 0)
					{
						listaCheck2[k].Checked = false;
						listaCheck2[k].Enabled = false;
					}
				}
				DoubleTrackBar1.Maximum = DataGridView1.Rows[0].Cells[((CheckBox)sender).Text].Value.ToString().Length;
				DoubleTrackBar1.ValueLeft = 0;
				DoubleTrackBar1.ValueRight = DoubleTrackBar1.Maximum;
				DoubleTrackBar1.Enabled = true;
				Label4.Text = DataGridView1.Rows[0].Cells[((CheckBox)sender).Text].Value.ToString();
				tekstPodzielny = DataGridView1.Rows[0].Cells[((CheckBox)sender).Text].Value.ToString();
				Button2.Enabled = true;
			}
			else
			{
				Button2.Enabled = false;
				DoubleTrackBar1.Enabled = false;
				for (int l = 0; l < listaCheck.Count; l++)
				{
					listaCheck[l].Enabled = true;
				}
				for (int m = 0; m < listaCheck2.Count; m++)
				{
					if (Operators.CompareString(listaCheck2[m].Text, ((CheckBox)sender).Text, false) == 0)
					{
						listaCheck2[m].Enabled = true;
					}
				}
			}
			// Example: with listaNazw = {"A","","",""}, ticking column "B" sets listaNazw[1] =
			// "B", so the label named "B" shows "Hight".
			if (((CheckBox)sender).Checked)
			{
				listaNazw[wolnaRola] = ((CheckBox)sender).Text;
				for (int n = 0; n < listalabeli.Count; n++)
				{
					if (Operators.CompareString(listalabeli[n].Name, ((CheckBox)sender).Text, false) == 0)
					{
						int index = Array.IndexOf(listaNazw, ((CheckBox)sender).Text);
						listalabeli[n].Text = listaWyborow[index];
					}
				}
			}
			else
			{
				// The role slot is found by the column name and emptied; the other assignments
				// keep their slots, so a later tick fills this gap first.
				int index = Array.IndexOf(listaNazw, ((CheckBox)sender).Text);
				listaNazw[index] = "";
				for (int n = 0; n < listalabeli.Count; n++)
				{
					if (Operators.CompareString(listalabeli[n].Name, ((CheckBox)sender).Text, false) == 0)
					{
						listalabeli[n].Text = "";
					}
				}
			}
			// The free role is found again after the change, so Label7 names the role the next
			// tick will take.
			wolnaRola = 5;
			Label7.Text = "";
			for (int i = 0; i < listaNazw.Length; i++)
			{
				if (Operators.CompareString(listaNazw[i], "", false) == 0)
				{
					Label7.Text = listaWyborow[i];
					wolnaRola = i;
					break;
				}
			}
		}

		/// <summary>
		/// Rebuilds dane from every grid row using the four role columns, then runs the
		/// derived-series and chart builders on it and enables Button3 and Button4.
		/// </summary>
		private void Button2_Click(object sender, EventArgs e)
		{
			dane.Clear();
			for (int i = 0; i < DataGridView1.Rows.Count; i++)
			{
				double open = Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[0]].Value), ".", ",", 1, -1, CompareMethod.Binary));
				double high = Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[1]].Value), ".", ",", 1, -1, CompareMethod.Binary));
				double low = Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[2]].Value), ".", ",", 1, -1, CompareMethod.Binary));
				double close = Conversions.ToDouble(Strings.Replace(Conversions.ToString(DataGridView1.Rows[i].Cells[listaNazw[3]].Value), ".", ",", 1, -1, CompareMethod.Binary));
				dane.Add(Tuple.Create(DataGridView1.Rows[i].Cells[0].Value.ToString(), DataGridView1.Rows[i].Cells[1].Value.ToString(), open, high, low, close));
			}
			// These builders run only after dane has been fully rebuilt for every row.
			roznicowaneDane();
			przyrostLogarytmiczny();
			przyrostWzgledny();
			// The spin box value minus one is passed as an integer, so a value of 1 gives 0 to
			// MACDcreator, WykresMACD and tworz_wykres.
			MACDcreator(Convert.ToInt32(NumericUpDown1.Value - 1m), dane);
			WykresMACD(Convert.ToInt32(NumericUpDown1.Value - 1m));
			tworz_wykres(Convert.ToInt32(NumericUpDown1.Value - 1m));
			tworz_wykresR();
			tworz_wykresL();
			tworz_wykresw();
			Button3.Enabled = true;
			Button4.Enabled = true;
			DataGridView1.Refresh();
		}
	}
}
