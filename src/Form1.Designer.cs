namespace TimeTradingChecker
{
    using System;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    public partial class Form1 : Form
    {
        internal virtual Label Label6
        {
            get { return _Label6; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label6 = value; }
        }

        internal virtual LinkLabel LinkLabel1
        {
            get { return _LinkLabel1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _LinkLabel1 = value; }
        }

        internal virtual Button Button1
        {
            get { return _Button1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button1_Click;
                if (_Button1 != null)
                    _Button1.Click -= handler;
                _Button1 = value;
                if (_Button1 != null)
                    _Button1.Click += handler;
            }
        }

        internal virtual TextBox TextBox1
        {
            get { return _TextBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TextBox1 = value; }
        }

        internal virtual Label Label1
        {
            get { return _Label1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        internal virtual SaveFileDialog SaveFileDialog1
        {
            get { return _SaveFileDialog1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _SaveFileDialog1 = value; }
        }

        internal virtual OpenFileDialog OpenFileDialog1
        {
            get { return _OpenFileDialog1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _OpenFileDialog1 = value; }
        }

        internal virtual ToolStripMenuItem DaneToolStripMenuItem
        {
            get { return _DaneToolStripMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = DaneToolStripMenuItem_Click;
                if (_DaneToolStripMenuItem != null)
                    _DaneToolStripMenuItem.Click -= handler;
                _DaneToolStripMenuItem = value;
                if (_DaneToolStripMenuItem != null)
                    _DaneToolStripMenuItem.Click += handler;
            }
        }

        internal virtual ToolStripMenuItem EdycjaToolStripMenuItem
        {
            get { return _EdycjaToolStripMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _EdycjaToolStripMenuItem = value; }
        }

        internal virtual DataGridView DataGridView1
        {
            get { return _DataGridView1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DataGridViewRowPostPaintEventHandler handler = DataGridView1_RowPostPaint;
                if (_DataGridView1 != null)
                    _DataGridView1.RowPostPaint -= handler;
                _DataGridView1 = value;
                if (_DataGridView1 != null)
                    _DataGridView1.RowPostPaint += handler;
            }
        }

        internal virtual MenuStrip MenuStrip1
        {
            get { return _MenuStrip1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuStrip1 = value; }
        }

        internal virtual Chart wykres
        {
            get { return _wykres; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = wykres_DoubleClick;
                if (_wykres != null)
                    _wykres.DoubleClick -= handler;
                _wykres = value;
                if (_wykres != null)
                    _wykres.DoubleClick += handler;
            }
        }

        internal virtual Button Button2
        {
            get { return _Button2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button2_Click;
                if (_Button2 != null)
                    _Button2.Click -= handler;
                _Button2 = value;
                if (_Button2 != null)
                    _Button2.Click += handler;
            }
        }

        internal virtual TabControl TabControl1
        {
            get { return _TabControl1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TabControl1 = value; }
        }

        internal virtual TabPage TabPage1
        {
            get { return _TabPage1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TabPage1 = value; }
        }

        internal virtual Chart Chart1
        {
            get { return _Chart1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Chart1 = value; }
        }

        internal virtual TabPage TabPage2
        {
            get { return _TabPage2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TabPage2 = value; }
        }

        internal virtual Chart Chart2
        {
            get { return _Chart2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Chart2 = value; }
        }

        internal virtual TabPage TabPage3
        {
            get { return _TabPage3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TabPage3 = value; }
        }

        internal virtual Chart Chart3
        {
            get { return _Chart3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Chart3 = value; }
        }

        internal virtual Button Button3
        {
            get { return _Button3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button3_Click;
                if (_Button3 != null)
                    _Button3.Click -= handler;
                _Button3 = value;
                if (_Button3 != null)
                    _Button3.Click += handler;
            }
        }

        internal virtual NumericUpDown NumericUpDown1
        {
            get { return _NumericUpDown1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _NumericUpDown1 = value; }
        }

        internal virtual Panel Panel2
        {
            get { return _Panel2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Panel2 = value; }
        }

        internal virtual Label Label4
        {
            get { return _Label4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label4 = value; }
        }

        internal virtual DoubleTrackBar DoubleTrackBar1
        {
            get { return _DoubleTrackBar1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = DoubleTrackBar1_ValueChanged;
                if (_DoubleTrackBar1 != null)
                    _DoubleTrackBar1.ValueChanged -= handler;
                _DoubleTrackBar1 = value;
                if (_DoubleTrackBar1 != null)
                    _DoubleTrackBar1.ValueChanged += handler;
            }
        }

        internal virtual Button Button4
        {
            get { return _Button4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button4_Click;
                if (_Button4 != null)
                    _Button4.Click -= handler;
                _Button4 = value;
                if (_Button4 != null)
                    _Button4.Click += handler;
            }
        }

        internal virtual NumericUpDown NumericUpDown2
        {
            get { return _NumericUpDown2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _NumericUpDown2 = value; }
        }

        internal virtual Label Label2
        {
            get { return _Label2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }

        internal virtual Label Label3
        {
            get { return _Label3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label3 = value; }
        }

        internal virtual CheckBox CheckBox1
        {
            get { return _CheckBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _CheckBox1 = value; }
        }

        internal virtual Label Label5
        {
            get { return _Label5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label5 = value; }
        }

        internal virtual NumericUpDown NumericUpDown3
        {
            get { return _NumericUpDown3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _NumericUpDown3 = value; }
        }

        internal virtual TabPage TabPage4
        {
            get { return _TabPage4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TabPage4 = value; }
        }

        internal virtual Chart Chart4
        {
            get { return _Chart4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Chart4_Click;
                if (_Chart4 != null)
                    _Chart4.Click -= handler;
                _Chart4 = value;
                if (_Chart4 != null)
                    _Chart4.Click += handler;
            }
        }

        internal virtual Button Button5
        {
            get { return _Button5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button5_Click;
                if (_Button5 != null)
                    _Button5.Click -= handler;
                _Button5 = value;
                if (_Button5 != null)
                    _Button5.Click += handler;
            }
        }

        internal virtual NumericUpDown NumericUpDown5
        {
            get { return _NumericUpDown5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = NumericUpDown5_ValueChanged;
                if (_NumericUpDown5 != null)
                    _NumericUpDown5.ValueChanged -= handler;
                _NumericUpDown5 = value;
                if (_NumericUpDown5 != null)
                    _NumericUpDown5.ValueChanged += handler;
            }
        }

        internal virtual NumericUpDown NumericUpDown4
        {
            get { return _NumericUpDown4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = NumericUpDown4_ValueChanged;
                if (_NumericUpDown4 != null)
                    _NumericUpDown4.ValueChanged -= handler;
                _NumericUpDown4 = value;
                if (_NumericUpDown4 != null)
                    _NumericUpDown4.ValueChanged += handler;
            }
        }

        internal virtual ContextMenuStrip ContextMenuStrip1
        {
            get { return _ContextMenuStrip1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ContextMenuStrip1 = value; }
        }

        internal virtual NumericUpDown NumericUpDown6
        {
            get { return _NumericUpDown6; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _NumericUpDown6 = value; }
        }

        internal virtual Panel Panel1
        {
            get { return _Panel1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Panel1 = value; }
        }

        internal virtual Panel Panel3
        {
            get { return _Panel3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Panel3 = value; }
        }

        internal virtual RadioButton RadioButton2
        {
            get { return _RadioButton2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadioButton2 = value; }
        }

        internal virtual RadioButton RadioButton1
        {
            get { return _RadioButton1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadioButton1 = value; }
        }

        internal virtual ToolStripMenuItem InformacjeOProgramieToolStripMenuItem
        {
            get { return _InformacjeOProgramieToolStripMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = InformacjeOProgramieToolStripMenuItem_Click;
                if (_InformacjeOProgramieToolStripMenuItem != null)
                    _InformacjeOProgramieToolStripMenuItem.Click -= handler;
                _InformacjeOProgramieToolStripMenuItem = value;
                if (_InformacjeOProgramieToolStripMenuItem != null)
                    _InformacjeOProgramieToolStripMenuItem.Click += handler;
            }
        }

        internal virtual ToolStripMenuItem AktualizacjaProgramuToolStripMenuItem
        {
            get { return _AktualizacjaProgramuToolStripMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = AktualizacjaProgramuToolStripMenuItem_Click;
                if (_AktualizacjaProgramuToolStripMenuItem != null)
                    _AktualizacjaProgramuToolStripMenuItem.Click -= handler;
                _AktualizacjaProgramuToolStripMenuItem = value;
                if (_AktualizacjaProgramuToolStripMenuItem != null)
                    _AktualizacjaProgramuToolStripMenuItem.Click += handler;
            }
        }

        internal virtual Label Label7
        {
            get { return _Label7; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label7 = value; }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
            MenuStrip1 = new MenuStrip();
            EdycjaToolStripMenuItem = new ToolStripMenuItem();
            DaneToolStripMenuItem = new ToolStripMenuItem();
            InformacjeOProgramieToolStripMenuItem = new ToolStripMenuItem();
            AktualizacjaProgramuToolStripMenuItem = new ToolStripMenuItem();
            OpenFileDialog1 = new OpenFileDialog();
            SaveFileDialog1 = new SaveFileDialog();
            ContextMenuStrip1 = new ContextMenuStrip(components);
            DataGridView1 = new DataGridView();
            Label1 = new Label();
            TextBox1 = new TextBox();
            Button1 = new Button();
            Label7 = new Label();
            Panel2 = new Panel();
            DoubleTrackBar1 = new DoubleTrackBar();
            Label4 = new Label();
            Label2 = new Label();
            NumericUpDown1 = new NumericUpDown();
            Button2 = new Button();
            Label3 = new Label();
            NumericUpDown2 = new NumericUpDown();
            Label5 = new Label();
            NumericUpDown3 = new NumericUpDown();
            CheckBox1 = new CheckBox();
            Button3 = new Button();
            Button4 = new Button();
            NumericUpDown4 = new NumericUpDown();
            NumericUpDown5 = new NumericUpDown();
            NumericUpDown6 = new NumericUpDown();
            RadioButton1 = new RadioButton();
            RadioButton2 = new RadioButton();
            Button5 = new Button();
            Label6 = new Label();
            LinkLabel1 = new LinkLabel();
            Panel1 = new Panel();
            wykres = new Chart();
            TabControl1 = new TabControl();
            TabPage1 = new TabPage();
            Chart1 = new Chart();
            TabPage2 = new TabPage();
            Chart2 = new Chart();
            TabPage3 = new TabPage();
            Chart3 = new Chart();
            TabPage4 = new TabPage();
            Panel3 = new Panel();
            Chart4 = new Chart();
            SuspendLayout();

            MenuStrip1.Items.AddRange(new ToolStripItem[] { EdycjaToolStripMenuItem, InformacjeOProgramieToolStripMenuItem, AktualizacjaProgramuToolStripMenuItem });
            EdycjaToolStripMenuItem.DropDownItems.Add(DaneToolStripMenuItem);
            EdycjaToolStripMenuItem.Text = "Edycja";
            DaneToolStripMenuItem.Text = "Dane";
            InformacjeOProgramieToolStripMenuItem.Text = "Informacje o programie";
            AktualizacjaProgramuToolStripMenuItem.Text = "Aktualizacja programu";

            DataGridView1.AllowUserToAddRows = false;
            DataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridView1.MultiSelect = true;
            DataGridView1.RowHeadersVisible = true;
            DataGridView1.Location = new Point(270, 30);
            DataGridView1.Size = new Size(400, 760);
            DataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

            Label1.Text = "Separator:";
            Label1.Location = new Point(12, 33);
            Label1.AutoSize = true;
            TextBox1.Text = ",";
            TextBox1.Location = new Point(90, 30);
            TextBox1.Size = new Size(45, 20);
            Button1.Text = "Wczytaj ponownie";
            Button1.Location = new Point(140, 28);
            Button1.Size = new Size(122, 25);
            Label7.Text = "Open";
            Label7.Location = new Point(12, 60);
            Label7.AutoSize = true;
            Panel2.Location = new Point(12, 80);
            Panel2.Size = new Size(250, 150);
            Panel2.BorderStyle = BorderStyle.FixedSingle;
            Panel2.AutoScroll = true;
            DoubleTrackBar1.Location = new Point(12, 235);
            DoubleTrackBar1.Size = new Size(250, 30);
            DoubleTrackBar1.Enabled = false;
            Label4.Location = new Point(12, 268);
            Label4.AutoSize = true;

            Label2.Text = "Ilość danych na wykresie:";
            Label2.Location = new Point(12, 297);
            Label2.AutoSize = true;
            NumericUpDown1.Location = new Point(190, 295);
            NumericUpDown1.Size = new Size(72, 20);
            NumericUpDown1.Minimum = 1m;
            NumericUpDown1.Maximum = 100000m;
            NumericUpDown1.Value = 20m;
            Button2.Text = "Rysuj zaznaczone";
            Button2.Location = new Point(12, 323);
            Button2.Size = new Size(250, 27);
            Button2.Enabled = false;
            Label3.Text = "Najmniejsze podobieństwo (%):";
            Label3.Location = new Point(12, 362);
            Label3.AutoSize = true;
            NumericUpDown2.Location = new Point(190, 360);
            NumericUpDown2.Size = new Size(72, 20);
            NumericUpDown2.Minimum = 1m;
            NumericUpDown2.Maximum = 100m;
            NumericUpDown2.Value = 100m;
            Label5.Text = "Miejsca po przecinku:";
            Label5.Location = new Point(12, 392);
            Label5.AutoSize = true;
            NumericUpDown3.Location = new Point(210, 390);
            NumericUpDown3.Size = new Size(52, 20);
            NumericUpDown3.Maximum = 15m;
            NumericUpDown3.Value = 2m;
            CheckBox1.Text = "Porównuj tylko open i close";
            CheckBox1.Location = new Point(12, 418);
            CheckBox1.Size = new Size(250, 24);
            Button3.Text = "Szukaj w tych danych";
            Button3.Location = new Point(12, 448);
            Button3.Size = new Size(250, 27);
            Button3.Enabled = false;
            Button4.Text = "Szukaj w innym pliku";
            Button4.Location = new Point(12, 480);
            Button4.Size = new Size(250, 27);
            Button4.Enabled = false;

            NumericUpDown5.Location = new Point(80, 525);
            NumericUpDown5.Size = new Size(60, 20);
            NumericUpDown5.Minimum = 2m;
            NumericUpDown5.Maximum = 1000m;
            NumericUpDown5.Value = 26m;
            NumericUpDown4.Location = new Point(12, 525);
            NumericUpDown4.Size = new Size(60, 20);
            NumericUpDown4.Minimum = 1m;
            NumericUpDown4.Value = 12m;
            NumericUpDown6.Location = new Point(148, 525);
            NumericUpDown6.Size = new Size(60, 20);
            NumericUpDown6.Minimum = 1m;
            NumericUpDown6.Maximum = 1000m;
            NumericUpDown6.Value = 9m;
            RadioButton1.Text = "Close";
            RadioButton1.Checked = true;
            RadioButton1.Location = new Point(12, 552);
            RadioButton1.Size = new Size(70, 24);
            RadioButton2.Text = "Open";
            RadioButton2.Location = new Point(90, 552);
            RadioButton2.Size = new Size(70, 24);
            Button5.Text = "Przelicz MACD (EMA szybka, wolna, sygnał)";
            Button5.Location = new Point(12, 580);
            Button5.Size = new Size(250, 40);

            Label6.Text = "Program:";
            Label6.Location = new Point(12, 752);
            Label6.AutoSize = true;
            Label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            LinkLabel1.Text = "TimeTradingChecker";
            LinkLabel1.Location = new Point(12, 770);
            LinkLabel1.AutoSize = true;
            LinkLabel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            Panel1.Location = new Point(680, 30);
            Panel1.Size = new Size(590, 380);
            Panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Panel1.Controls.Add(wykres);
            wykres.Dock = DockStyle.Fill;
            wykres.ChartAreas.Add(new ChartArea());
            TabControl1.Location = new Point(680, 415);
            TabControl1.Size = new Size(590, 375);
            TabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TabControl1.Controls.AddRange(new Control[] { TabPage1, TabPage2, TabPage3, TabPage4 });
            TabPage1.Text = "Różnice";
            TabPage1.Controls.Add(Chart1);
            Chart1.Dock = DockStyle.Fill;
            Chart1.ChartAreas.Add(new ChartArea());
            TabPage2.Text = "Przyrosty logarytmiczne";
            TabPage2.Controls.Add(Chart2);
            Chart2.Dock = DockStyle.Fill;
            Chart2.ChartAreas.Add(new ChartArea());
            TabPage3.Text = "Przyrosty względne";
            TabPage3.Controls.Add(Chart3);
            Chart3.Dock = DockStyle.Fill;
            Chart3.ChartAreas.Add(new ChartArea());
            TabPage4.Text = "MACD";
            TabPage4.Controls.Add(Panel3);
            Panel3.Dock = DockStyle.Fill;
            Panel3.Controls.Add(Chart4);
            Chart4.Dock = DockStyle.Fill;
            Chart4.ChartAreas.Add(new ChartArea());

            ClientSize = new Size(1280, 800);
            Controls.AddRange(new Control[] { DataGridView1, Label1, TextBox1, Button1, Label7, Panel2, DoubleTrackBar1, Label4, Label2, NumericUpDown1, Button2, Label3, NumericUpDown2, Label5, NumericUpDown3, CheckBox1, Button3, Button4, NumericUpDown4, NumericUpDown5, NumericUpDown6, RadioButton1, RadioButton2, Button5, Label6, LinkLabel1, Panel1, TabControl1, MenuStrip1 });
            MainMenuStrip = MenuStrip1;
            Text = "Porównanie";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
