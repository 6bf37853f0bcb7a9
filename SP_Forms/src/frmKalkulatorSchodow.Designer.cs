using System;
using System.Drawing;
using System.Windows.Forms;

namespace SP_Forms
{
    public class frmKalkulatorSchodow : System.Windows.Forms.Form, IDockableForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ColumnHeader LiczbaStopni;
        private System.Windows.Forms.ColumnHeader WysStopnia;
        private System.Windows.Forms.ColumnHeader SzerStopnia;
        private System.Windows.Forms.Button btnZamknij;
        private System.Windows.Forms.Button btnPrzejmij;
        public static System.Drawing.Point myLocation = new System.Drawing.Point(-1, -1);
        private GarbeLor.Schody2D data;
        private System.Drawing.Size myDefaultSize;
        private System.Windows.Forms.Label lblWysKondygnacji;
        private System.Windows.Forms.NumericUpDown numWysKondyg;
        private System.Windows.Forms.NumericUpDown numRegula2hs_MAX;
        private System.Windows.Forms.NumericUpDown numSzerStopnia_MIN;
        private System.Windows.Forms.NumericUpDown numRegula2hs_MIN;
        private System.Windows.Forms.NumericUpDown numWysStopnia_MAX;
        private System.Windows.Forms.NumericUpDown numSzerStopnia_MAX;
        private System.Windows.Forms.Label lblWysStopnia;
        private System.Windows.Forms.Label lblRegula2hs;
        private System.Windows.Forms.ListView lvTabelaWynikow;
        private System.Windows.Forms.NumericUpDown numWysStopnia_MIN;
        private System.Windows.Forms.Label lblTabelaWynikow;
        private System.Windows.Forms.Label lblSzerStopnia;
        private System.Windows.Forms.Label lblLiczbaRozwiazan;
        private System.Windows.Forms.GroupBox grpRamka;
        private System.Windows.Forms.ProgressBar proBarTabelaWynikow;
        private System.Windows.Forms.Label lblLiczbaRozw_Tytul;

        private string myDefaultName = "Parametry podstawowe";	
		/// <summary>
		/// List of docked windows.
		/// </summary>
		private System.Collections.Generic.List<System.Windows.Forms.Form> liDockedForms = new System.Collections.Generic.List<System.Windows.Forms.Form>();
		/// <summary>
		/// List of default sizes of docked windows sizes.
		/// </summary>
		private System.Collections.Generic.List<System.Drawing.Size> liFormDefSizes = new System.Collections.Generic.List<System.Drawing.Size>();

        public frmKalkulatorSchodow()
        {
            InitializeComponent();
        }

        public frmKalkulatorSchodow(GarbeLor.Schody2D myData)
        {
            InitializeComponent();
            data = myData;
            myDefaultSize = Size;

        }

        #region Fields and Properties
        GarbeLor.KalkulatorSchodow m_KalkSchodow = GarbeLor.KalkulatorSchodow.Instancja;

        public bool FirstBoot = true;

        #endregion



        //KALKULATOR ------------------------------------------------------------------------------
        public void WyswietlDane()
        {
            //WYSWIETL PARAMETRY WEJSCIOWE
            numWysKondyg.Value = (Decimal) m_KalkSchodow.WysKondygnacji;
            numWysStopnia_MIN.Value = (Decimal) m_KalkSchodow.WysStopnia_MIN;
            numWysStopnia_MAX.Value = (Decimal) m_KalkSchodow.WysStopnia_MAX;
            numSzerStopnia_MIN.Value = (Decimal) m_KalkSchodow.SzerStopnia_MIN;
            numSzerStopnia_MAX.Value = (Decimal) m_KalkSchodow.SzerStopnia_MAX;
            numRegula2hs_MIN.Value = (Decimal) m_KalkSchodow.Regula2hs_MIN;
            numRegula2hs_MAX.Value = (Decimal) m_KalkSchodow.Regula2hs_MAX;

            //WLACZ PRACA
            lblLiczbaRozwiazan.Text = "Czekaj...";
            if (m_KalkSchodow.arlListaWynikow.Count > 1000)
            {
                proBarTabelaWynikow.Maximum = m_KalkSchodow.arlListaWynikow.Count;
                proBarTabelaWynikow.Visible = true;
            }
            if (m_KalkSchodow.arlListaWynikow.Count > 9)
            {
                lvTabelaWynikow.Visible = false;
            }

            //WYPELNIANIE TABELI
            lvTabelaWynikow.Items.Clear();

            for (int i = 0; i < m_KalkSchodow.arlListaWynikow.Count; i++)
            {
                if (proBarTabelaWynikow.Visible)
                {
                    proBarTabelaWynikow.Value = i;
                }

                ListViewItem lviTemp = new ListViewItem(String.Format("{0:F0}", ((Array)m_KalkSchodow.arlListaWynikow[i]).GetValue(0)));

                tmpWysStopnia = (float) ((Array)m_KalkSchodow.arlListaWynikow[i]).GetValue(1);
                tmpSzerStopniaMIN = (float) ((Array)m_KalkSchodow.arlListaWynikow[i]).GetValue(2);
                tmpSzerStopniaMAX = (float) ((Array)m_KalkSchodow.arlListaWynikow[i]).GetValue(3);
                lviTemp.SubItems.Add("" + (String.Format("{0:F2}", tmpWysStopnia)));
                tmpZakresSzerStopnia = "" + (String.Format("{0:F1}", tmpSzerStopniaMIN)) + " - " + (String.Format("{0:F1}", tmpSzerStopniaMAX));
                lviTemp.SubItems.Add(tmpZakresSzerStopnia);
                lviTemp.Tag = i;

                lvTabelaWynikow.Items.Add(lviTemp);
            }
            lvTabelaWynikow.Visible = true;
            proBarTabelaWynikow.Visible = false;
            lblLiczbaRozwiazan.Text = String.Format("{0:F0}", lvTabelaWynikow.Items.Count);
        }

        public void WyswietlDane_backup()
        {
            //WYSWIETL PARAMETRY WEJSCIOWE
            numWysKondyg.Value = (Decimal)m_KalkSchodow.WysKondygnacji;
            numWysStopnia_MIN.Value = (Decimal)m_KalkSchodow.WysStopnia_MIN;
            numWysStopnia_MAX.Value = (Decimal)m_KalkSchodow.WysStopnia_MAX;
            numSzerStopnia_MIN.Value = (Decimal)m_KalkSchodow.SzerStopnia_MIN;
            numSzerStopnia_MAX.Value = (Decimal)m_KalkSchodow.SzerStopnia_MAX;
            numRegula2hs_MIN.Value = (Decimal)m_KalkSchodow.Regula2hs_MIN;
            numRegula2hs_MAX.Value = (Decimal)m_KalkSchodow.Regula2hs_MAX;

            //WLACZ PRACA
            lblLiczbaRozwiazan.Text = "Czekaj...";
            if (m_KalkSchodow.arlListaWynikow.Count > 1000)
            {
                proBarTabelaWynikow.Maximum = m_KalkSchodow.arlListaWynikow.Count;
                proBarTabelaWynikow.Visible = true;
            }
            if (m_KalkSchodow.arlListaWynikow.Count > 9)
            {
                lvTabelaWynikow.Visible = false;
            }

            //WYPELNIANIE TABELI
            lvTabelaWynikow.Items.Clear();

            for (int i = 0; i < m_KalkSchodow.arlListaWynikow.Count; i++)
            {
                if (proBarTabelaWynikow.Visible)
                {
                    proBarTabelaWynikow.Value = i;
                }

                ListViewItem lviTemp = new ListViewItem(String.Format("{0:F0}", ((Array)m_KalkSchodow.arlListaWynikow[i]).GetValue(0)));

                tmpWysStopnia = (float)((Array)m_KalkSchodow.arlListaWynikow[i]).GetValue(1);
                tmpSzerStopniaMIN = (float)((Array)m_KalkSchodow.arlListaWynikow[i]).GetValue(2);
                tmpSzerStopniaMAX = (float)((Array)m_KalkSchodow.arlListaWynikow[i]).GetValue(3);
                lviTemp.SubItems.Add("" + (String.Format("{0:F2}", tmpWysStopnia)));
                tmpZakresSzerStopnia = "" + (String.Format("{0:F1}", tmpSzerStopniaMIN)) + " - " + (String.Format("{0:F1}", tmpSzerStopniaMAX));
                lviTemp.SubItems.Add(tmpZakresSzerStopnia);

                lvTabelaWynikow.Items.Add(lviTemp);
            }
            lvTabelaWynikow.Visible = true;
            proBarTabelaWynikow.Visible = false;
            lblLiczbaRozwiazan.Text = String.Format("{0:F0}", lvTabelaWynikow.Items.Count);
        }

        #region Wybrany parametr
        public float tmpWysStopnia;
        public float tmpSzerStopniaMIN;
        public float tmpSzerStopniaMAX;
        public string tmpZakresSzerStopnia;
        #endregion



        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKalkulatorSchodow));
            this.grpRamka = new System.Windows.Forms.GroupBox();
            this.proBarTabelaWynikow = new System.Windows.Forms.ProgressBar();
            this.lblWysKondygnacji = new System.Windows.Forms.Label();
            this.numWysKondyg = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numRegula2hs_MAX = new System.Windows.Forms.NumericUpDown();
            this.numSzerStopnia_MIN = new System.Windows.Forms.NumericUpDown();
            this.numRegula2hs_MIN = new System.Windows.Forms.NumericUpDown();
            this.numWysStopnia_MAX = new System.Windows.Forms.NumericUpDown();
            this.numSzerStopnia_MAX = new System.Windows.Forms.NumericUpDown();
            this.lblWysStopnia = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblRegula2hs = new System.Windows.Forms.Label();
            this.lvTabelaWynikow = new System.Windows.Forms.ListView();
            this.LiczbaStopni = new System.Windows.Forms.ColumnHeader();
            this.WysStopnia = new System.Windows.Forms.ColumnHeader();
            this.SzerStopnia = new System.Windows.Forms.ColumnHeader();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numWysStopnia_MIN = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTabelaWynikow = new System.Windows.Forms.Label();
            this.lblSzerStopnia = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblLiczbaRozwiazan = new System.Windows.Forms.Label();
            this.lblLiczbaRozw_Tytul = new System.Windows.Forms.Label();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.btnPrzejmij = new System.Windows.Forms.Button();
            this.grpRamka.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWysKondyg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegula2hs_MAX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerStopnia_MIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegula2hs_MIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWysStopnia_MAX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerStopnia_MAX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWysStopnia_MIN)).BeginInit();
            this.SuspendLayout();
            // 
            // grpRamka
            // 
            this.grpRamka.Controls.Add(this.proBarTabelaWynikow);
            this.grpRamka.Controls.Add(this.lblWysKondygnacji);
            this.grpRamka.Controls.Add(this.numWysKondyg);
            this.grpRamka.Controls.Add(this.label9);
            this.grpRamka.Controls.Add(this.numRegula2hs_MAX);
            this.grpRamka.Controls.Add(this.numSzerStopnia_MIN);
            this.grpRamka.Controls.Add(this.numRegula2hs_MIN);
            this.grpRamka.Controls.Add(this.numWysStopnia_MAX);
            this.grpRamka.Controls.Add(this.numSzerStopnia_MAX);
            this.grpRamka.Controls.Add(this.lblWysStopnia);
            this.grpRamka.Controls.Add(this.label8);
            this.grpRamka.Controls.Add(this.label10);
            this.grpRamka.Controls.Add(this.lblRegula2hs);
            this.grpRamka.Controls.Add(this.lvTabelaWynikow);
            this.grpRamka.Controls.Add(this.label7);
            this.grpRamka.Controls.Add(this.label6);
            this.grpRamka.Controls.Add(this.numWysStopnia_MIN);
            this.grpRamka.Controls.Add(this.label5);
            this.grpRamka.Controls.Add(this.lblTabelaWynikow);
            this.grpRamka.Controls.Add(this.lblSzerStopnia);
            this.grpRamka.Controls.Add(this.label13);
            this.grpRamka.Controls.Add(this.lblLiczbaRozwiazan);
            this.grpRamka.Controls.Add(this.lblLiczbaRozw_Tytul);
            resources.ApplyResources(this.grpRamka, "grpRamka");
            this.grpRamka.Name = "grpRamka";
            this.grpRamka.TabStop = false;
            // 
            // proBarTabelaWynikow
            // 
            resources.ApplyResources(this.proBarTabelaWynikow, "proBarTabelaWynikow");
            this.proBarTabelaWynikow.Name = "proBarTabelaWynikow";
            // 
            // lblWysKondygnacji
            // 
            resources.ApplyResources(this.lblWysKondygnacji, "lblWysKondygnacji");
            this.lblWysKondygnacji.Name = "lblWysKondygnacji";
            // 
            // numWysKondyg
            // 
            this.numWysKondyg.DecimalPlaces = 1;
            resources.ApplyResources(this.numWysKondyg, "numWysKondyg");
            this.numWysKondyg.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numWysKondyg.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWysKondyg.Name = "numWysKondyg";
            this.numWysKondyg.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWysKondyg.ValueChanged += new System.EventHandler(this.numWysKondyg_ValueChanged);
            this.numWysKondyg.Validating += new System.ComponentModel.CancelEventHandler(this.numWysKondyg_Validating);
            this.numWysKondyg.Enter += new System.EventHandler(this.numWysKondyg_Enter);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // numRegula2hs_MAX
            // 
            this.numRegula2hs_MAX.DecimalPlaces = 1;
            resources.ApplyResources(this.numRegula2hs_MAX, "numRegula2hs_MAX");
            this.numRegula2hs_MAX.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numRegula2hs_MAX.Name = "numRegula2hs_MAX";
            this.numRegula2hs_MAX.ValueChanged += new System.EventHandler(this.numRegula2hs_MAX_ValueChanged);
            this.numRegula2hs_MAX.Validating += new System.ComponentModel.CancelEventHandler(this.numRegula2hs_MAX_Validating);
            this.numRegula2hs_MAX.Enter += new System.EventHandler(this.numRegula2hs_MAX_Enter);
            // 
            // numSzerStopnia_MIN
            // 
            this.numSzerStopnia_MIN.DecimalPlaces = 1;
            resources.ApplyResources(this.numSzerStopnia_MIN, "numSzerStopnia_MIN");
            this.numSzerStopnia_MIN.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numSzerStopnia_MIN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSzerStopnia_MIN.Name = "numSzerStopnia_MIN";
            this.numSzerStopnia_MIN.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSzerStopnia_MIN.ValueChanged += new System.EventHandler(this.numSzerStopnia_MIN_ValueChanged);
            this.numSzerStopnia_MIN.Validating += new System.ComponentModel.CancelEventHandler(this.numSzerStopnia_MIN_Validating);
            this.numSzerStopnia_MIN.Enter += new System.EventHandler(this.numSzerStopnia_MIN_Enter);
            // 
            // numRegula2hs_MIN
            // 
            this.numRegula2hs_MIN.DecimalPlaces = 1;
            resources.ApplyResources(this.numRegula2hs_MIN, "numRegula2hs_MIN");
            this.numRegula2hs_MIN.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numRegula2hs_MIN.Name = "numRegula2hs_MIN";
            this.numRegula2hs_MIN.ValueChanged += new System.EventHandler(this.numRegula2hs_MIN_ValueChanged);
            this.numRegula2hs_MIN.Validating += new System.ComponentModel.CancelEventHandler(this.numRegula2hs_MIN_Validating);
            this.numRegula2hs_MIN.Enter += new System.EventHandler(this.numRegula2hs_MIN_Enter);
            // 
            // numWysStopnia_MAX
            // 
            this.numWysStopnia_MAX.DecimalPlaces = 1;
            resources.ApplyResources(this.numWysStopnia_MAX, "numWysStopnia_MAX");
            this.numWysStopnia_MAX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWysStopnia_MAX.Name = "numWysStopnia_MAX";
            this.numWysStopnia_MAX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWysStopnia_MAX.ValueChanged += new System.EventHandler(this.numWysStopnia_MAX_ValueChanged);
            this.numWysStopnia_MAX.Validating += new System.ComponentModel.CancelEventHandler(this.numWysStopnia_MAX_Validating);
            this.numWysStopnia_MAX.Enter += new System.EventHandler(this.numWysStopnia_MAX_Enter);
            // 
            // numSzerStopnia_MAX
            // 
            this.numSzerStopnia_MAX.DecimalPlaces = 1;
            resources.ApplyResources(this.numSzerStopnia_MAX, "numSzerStopnia_MAX");
            this.numSzerStopnia_MAX.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numSzerStopnia_MAX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSzerStopnia_MAX.Name = "numSzerStopnia_MAX";
            this.numSzerStopnia_MAX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSzerStopnia_MAX.ValueChanged += new System.EventHandler(this.numSzerStopnia_MAX_ValueChanged);
            this.numSzerStopnia_MAX.Validating += new System.ComponentModel.CancelEventHandler(this.numSzerStopnia_MAX_Validating);
            this.numSzerStopnia_MAX.Enter += new System.EventHandler(this.numSzerStopnia_MAX_Enter);
            // 
            // lblWysStopnia
            // 
            this.lblWysStopnia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblWysStopnia, "lblWysStopnia");
            this.lblWysStopnia.Name = "lblWysStopnia";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lblRegula2hs
            // 
            this.lblRegula2hs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblRegula2hs, "lblRegula2hs");
            this.lblRegula2hs.Name = "lblRegula2hs";
            // 
            // lvTabelaWynikow
            // 
            this.lvTabelaWynikow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.LiczbaStopni,
            this.WysStopnia,
            this.SzerStopnia});
            resources.ApplyResources(this.lvTabelaWynikow, "lvTabelaWynikow");
            this.lvTabelaWynikow.FullRowSelect = true;
            this.lvTabelaWynikow.GridLines = true;
            this.lvTabelaWynikow.MultiSelect = false;
            this.lvTabelaWynikow.Name = "lvTabelaWynikow";
            this.lvTabelaWynikow.TabStop = false;
            this.lvTabelaWynikow.UseCompatibleStateImageBehavior = false;
            this.lvTabelaWynikow.View = System.Windows.Forms.View.Details;
            this.lvTabelaWynikow.DoubleClick += new System.EventHandler(this.lvTabelaWynikow_DoubleClick);
            this.lvTabelaWynikow.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvTabelaWynikow_ColumnClick);
            // 
            // LiczbaStopni
            // 
            resources.ApplyResources(this.LiczbaStopni, "LiczbaStopni");
            // 
            // WysStopnia
            // 
            resources.ApplyResources(this.WysStopnia, "WysStopnia");
            // 
            // SzerStopnia
            // 
            resources.ApplyResources(this.SzerStopnia, "SzerStopnia");
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // numWysStopnia_MIN
            // 
            this.numWysStopnia_MIN.DecimalPlaces = 1;
            resources.ApplyResources(this.numWysStopnia_MIN, "numWysStopnia_MIN");
            this.numWysStopnia_MIN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWysStopnia_MIN.Name = "numWysStopnia_MIN";
            this.numWysStopnia_MIN.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWysStopnia_MIN.ValueChanged += new System.EventHandler(this.numWysStopnia_MIN_ValueChanged);
            this.numWysStopnia_MIN.Validating += new System.ComponentModel.CancelEventHandler(this.numWysStopnia_MIN_Validating);
            this.numWysStopnia_MIN.Enter += new System.EventHandler(this.numWysStopnia_MIN_Enter);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lblTabelaWynikow
            // 
            resources.ApplyResources(this.lblTabelaWynikow, "lblTabelaWynikow");
            this.lblTabelaWynikow.Name = "lblTabelaWynikow";
            // 
            // lblSzerStopnia
            // 
            this.lblSzerStopnia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblSzerStopnia, "lblSzerStopnia");
            this.lblSzerStopnia.Name = "lblSzerStopnia";
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // lblLiczbaRozwiazan
            // 
            resources.ApplyResources(this.lblLiczbaRozwiazan, "lblLiczbaRozwiazan");
            this.lblLiczbaRozwiazan.Name = "lblLiczbaRozwiazan";
            // 
            // lblLiczbaRozw_Tytul
            // 
            resources.ApplyResources(this.lblLiczbaRozw_Tytul, "lblLiczbaRozw_Tytul");
            this.lblLiczbaRozw_Tytul.Name = "lblLiczbaRozw_Tytul";
            // 
            // btnZamknij
            // 
            resources.ApplyResources(this.btnZamknij, "btnZamknij");
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // btnPrzejmij
            // 
            resources.ApplyResources(this.btnPrzejmij, "btnPrzejmij");
            this.btnPrzejmij.Name = "btnPrzejmij";
            this.btnPrzejmij.Click += new System.EventHandler(this.btnPrzejmij_Click);
            // 
            // frmKalkulatorSchodow
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnZamknij);
            this.Controls.Add(this.btnPrzejmij);
            this.Controls.Add(this.grpRamka);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKalkulatorSchodow";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.fmKalkulatorSchodow_Load);
            this.Activated += new System.EventHandler(this.fmKalkulatorSchodow_Activated);
            this.Enter += new System.EventHandler(this.fmKalkulatorSchodow_Enter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKalkulatorSchodow_FormClosing);
            this.grpRamka.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numWysKondyg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegula2hs_MAX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerStopnia_MIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegula2hs_MIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWysStopnia_MAX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerStopnia_MAX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWysStopnia_MIN)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        //WYNIKI
        private void btnPrzejmij_Click(object sender, EventArgs e)
        {
            GarbeLor.PrzejmijWynikDelegate delegat = new GarbeLor.PrzejmijWynikDelegate(data.PrzejmijWartosciZkalkulatora);

            if (lvTabelaWynikow.SelectedIndices.Count != 0)
            {
                // the item's own result index: sorting the table moves its display position
                int WybranyWynik = (int)lvTabelaWynikow.SelectedItems[0].Tag;
                delegat(WybranyWynik);
            }

            this.OnChanged(e);
        }
        private void btnZamknij_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region KALKULATOR
        private void numWysKondyg_Enter(object sender, EventArgs e)
        {
            numWysKondyg.Select(0, String.Format("{0:F1}", numWysKondyg.Value).Length);
        }
        private void numWysKondyg_ValueChanged(object sender, System.EventArgs e) //WYSOKOSC KONDYGNACJI
        {
            m_KalkSchodow.WysKondygnacji = (float) numWysKondyg.Value; 
            if (!FirstBoot)
            {
                this.WyswietlDane();
            }
        }
        private void numWysKondyg_Validating(object sender, System.ComponentModel.CancelEventArgs e) //WYSOKOSC KONDYGNACJI
        {
            if (m_KalkSchodow.WysKondygnacji != (float) numWysKondyg.Value)
            {
                this.numWysKondyg_ValueChanged(this, new EventArgs());
            }
        }

        private void numWysStopnia_MIN_ValueChanged(object sender, System.EventArgs e) //WYSOKOŚĆ STOPNIA (min)
        {
            m_KalkSchodow.WysStopnia_MIN = (float) numWysStopnia_MIN.Value; 
            if (!FirstBoot)
            {
                this.WyswietlDane();
            }
        }
        private void numWysStopnia_MIN_Validating(object sender, System.ComponentModel.CancelEventArgs e) //WYSOKOŚĆ STOPNIA (min)
        {
            if (m_KalkSchodow.WysStopnia_MIN != (float) numWysStopnia_MIN.Value)
            {
                this.numWysStopnia_MIN_ValueChanged(this, new EventArgs());
            }
        }
        private void numWysStopnia_MIN_Enter(object sender, EventArgs e)
        {
            numWysStopnia_MIN.Select(0, String.Format("{0:F1}", numWysStopnia_MIN.Value).Length);
        }

        private void numWysStopnia_MAX_ValueChanged(object sender, System.EventArgs e) //WYSOKOŚĆ STOPNIA (max)
        {
            m_KalkSchodow.WysStopnia_MAX = (float) numWysStopnia_MAX.Value; 
            if (!FirstBoot)
            {
                this.WyswietlDane();
            }
        }
        private void numWysStopnia_MAX_Validating(object sender, System.ComponentModel.CancelEventArgs e) //WYSOKOŚĆ STOPNIA (max)
        {
            if (m_KalkSchodow.WysStopnia_MAX != (float) numWysStopnia_MAX.Value)
            {
                this.numWysStopnia_MAX_ValueChanged(this, new EventArgs());
            }
        }
        private void numWysStopnia_MAX_Enter(object sender, EventArgs e)
        {
            numWysStopnia_MAX.Select(0, String.Format("{0:F1}", numWysStopnia_MAX.Value).Length);
        }

        private void numSzerStopnia_MIN_ValueChanged(object sender, System.EventArgs e) //SZEROKOŚĆ STOPNIA (min)
        {
            m_KalkSchodow.SzerStopnia_MIN = (float) numSzerStopnia_MIN.Value; 
            if (!FirstBoot)
            {
                this.WyswietlDane();
            }
        }
        private void numSzerStopnia_MIN_Validating(object sender, System.ComponentModel.CancelEventArgs e) //SZEROKOŚĆ STOPNIA (min)
        {
            if (m_KalkSchodow.SzerStopnia_MIN != (float) numSzerStopnia_MIN.Value)
            {
                this.numSzerStopnia_MIN_ValueChanged(this, new EventArgs());
            }
        }
        private void numSzerStopnia_MIN_Enter(object sender, EventArgs e)
        {
            numSzerStopnia_MIN.Select(0, String.Format("{0:F1}", numSzerStopnia_MIN.Value).Length);
        }

        private void numSzerStopnia_MAX_ValueChanged(object sender, System.EventArgs e) //SZEROKOŚĆ STOPNIA (max)
        {
            m_KalkSchodow.SzerStopnia_MAX = (float) numSzerStopnia_MAX.Value; 
            if (!FirstBoot)
            {
                this.WyswietlDane();
            }
        }
        private void numSzerStopnia_MAX_Validating(object sender, System.ComponentModel.CancelEventArgs e) //SZEROKOŚĆ STOPNIA (max)
        {
            if (m_KalkSchodow.SzerStopnia_MAX != (float) numSzerStopnia_MAX.Value)
            {
                this.numSzerStopnia_MAX_ValueChanged(this, new EventArgs());
            }
        }
        private void numSzerStopnia_MAX_Enter(object sender, EventArgs e)
        {
            numSzerStopnia_MAX.Select(0, String.Format("{0:F1}", numSzerStopnia_MAX.Value).Length);
        }

        private void numRegula2hs_MIN_ValueChanged(object sender, System.EventArgs e) //REGULA 2HS (min)
        {
            m_KalkSchodow.Regula2hs_MIN = (float) numRegula2hs_MIN.Value; 
            if (!FirstBoot)
            {
                this.WyswietlDane();
            }
        }
        private void numRegula2hs_MIN_Validating(object sender, System.ComponentModel.CancelEventArgs e) //REGULA 2HS (min)
        {
            if (m_KalkSchodow.Regula2hs_MIN != (float) numRegula2hs_MIN.Value)
            {
                this.numRegula2hs_MIN_ValueChanged(this, new EventArgs());
            }
        }
        private void numRegula2hs_MIN_Enter(object sender, EventArgs e)
        {
            numRegula2hs_MIN.Select(0, String.Format("{0:F1}", numRegula2hs_MIN.Value).Length);
        }

        private void numRegula2hs_MAX_ValueChanged(object sender, System.EventArgs e) //REGULA 2H + S (max)
        {
            m_KalkSchodow.Regula2hs_MAX = (float) numRegula2hs_MAX.Value; 
            if (!FirstBoot)
            {
                this.WyswietlDane();
            }
        }
        private void numRegula2hs_MAX_Validating(object sender, System.ComponentModel.CancelEventArgs e) //REGULA 2H + S (max)
        {
            if (m_KalkSchodow.Regula2hs_MAX != (float) numRegula2hs_MAX.Value)
            {
                this.numRegula2hs_MAX_ValueChanged(this, new EventArgs());
            }
        }
        private void numRegula2hs_MAX_Enter(object sender, EventArgs e)
        {
            numRegula2hs_MAX.Select(0, String.Format("{0:F1}", numRegula2hs_MAX.Value).Length);
        }
        #endregion




        private void fmKalkulatorSchodow_Activated(object sender, EventArgs e)
        {
            if (FirstBoot)
            {
                WyswietlDane();
                FirstBoot = false;
            }
        }                                                                  
        private void fmKalkulatorSchodow_Enter(object sender, EventArgs e)
        {
        }

        private void lvTabelaWynikow_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (lvTabelaWynikow.Sorting == SortOrder.Ascending)
            {
                lvTabelaWynikow.Sorting = SortOrder.Descending;
            }
            else
            {
                lvTabelaWynikow.Sorting = SortOrder.Ascending;
            }

            lvTabelaWynikow.Sort();
        }
        private void lvTabelaWynikow_DoubleClick(object sender, EventArgs e)
        {
            this.btnPrzejmij_Click(this, EventArgs.Empty);
        }

        private void fmKalkulatorSchodow_Load(object sender, EventArgs e)
        {
            if (myLocation.X != -1 || myLocation.Y != -1)  SetDesktopLocation(myLocation.X, myLocation.Y);

            this.WyswietlDane();
        }
        
        /// <summary>
        /// Change font for all of the child controls.
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="myFont"></param>
        private void ChangeFont(Control ctrl, Font myFont)
        {
            FontStyle fontStyle = ctrl.Font.Style;
            ctrl.Font = new Font(myFont, fontStyle);
            foreach (Control childCtrl in ctrl.Controls)
            {
                ChangeFont(childCtrl, myFont);
            }
        }

        #region IDockableForm Members

        public GarbeLor.Schody2D GetData()
        {
            return data;
        }
        public void SetData(GarbeLor.Schody2D value)
        {
            this.data = value;
            foreach (Form myForm in liDockedForms)
            {
                try
                {
                    ((IDockableForm)myForm).SetData(value);
                }
                catch
                { ; } // if does not exist - back to the begginning.
            }
        }

        public Size GetDefaultSize()
        {
            return myDefaultSize;
        }

        public string GetDefaultName()
        {
            return myDefaultName;
        }

        public void DoPage()
        {
            this.WyswietlDane();
        }

        public event System.EventHandler Changed;

        protected virtual void OnChanged(EventArgs e)
        {
            if (Changed != null)
                Changed(this, e);
        }
        #endregion

        private void frmKalkulatorSchodow_FormClosing(object sender, FormClosingEventArgs e)
        {
            Point myPoint = DesktopLocation;
            myLocation = new Point(myPoint.X, this.DesktopLocation.Y);
        }

    }
}
