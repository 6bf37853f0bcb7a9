using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using SP_Presentation;
using RaldeRio.SP_Presentation.Properties;

namespace RaldeRio.SP_Presentation
{
    /// <summary>
    /// Okno podglądu schodów (dokument MDI). Rysuje bieżący widok danych (rzut, stopnie,
    /// podstopnie, policzki), pozwala wybrać element, powiększać i przesuwać rysunek.
    /// </summary>
    public class frmStairPreview : Form
    {
        #region var

        private GarbeLor.Schody2D m_Data;
        private bool m_IsActivePreview = true;
        private bool m_IsUpdating = false;
        private Podglad2D m_Podglad = new Podglad2D();

        public ToolStrip tsPodglad;
        public ToolStripButton tsBtnViewMode;
        public ToolStripButton tsBtnRzut;
        public ToolStripButton tsBtnStopnie;
        public ToolStripButton tsBtnPodstopnie;
        public ToolStripButton tsBtnPoliczki;
        public ToolStripComboBox tsCboDrawings;
        public ToolStripButton tsBtnStdView;
        public ToolStripButton tsBtnOptView;
        private ToolStripButton tsBtnZoomAll;
        private ToolStripButton tsBtnZoomIn;
        private ToolStripButton tsBtnZoomOut;
        private ToolStripButton tsBtnZoomWindow;
        private ToolStripButton tsBtnPan;

        #endregion var

        /// <summary>
        /// Zdarzenie naciśnięcia przycisku zmiany trybu widoku:
        /// tryb jednodokumentowy / wielodokumentowy.
        /// </summary>
        public event EventHandler ViewModeChanged;

        #region creator

        public frmStairPreview(GarbeLor.Schody2D data)
        {
            InitializeComponent();
            m_Podglad.PreviewForm = this;
            Data = data;
        }

        #endregion creator

        #region properties

        /// <summary>
        /// Schody pokazywane w oknie (null - okno puste).
        /// </summary>
        public GarbeLor.Schody2D Data
        {
            get { return m_Data; }
            set
            {
                if (m_Data != null)
                {
                    m_Data.ValueChanged -= new EventHandler(Data_ValueChanged);
                }
                m_Data = value;
                if (m_Data != null)
                {
                    m_Data.ValueChanged += new EventHandler(Data_ValueChanged);
                    switch (m_Data.TypSchodow.ToString().Substring(0, 1).ToUpper())
                    {
                        case "I": this.Icon = Resources.noweSchody_I_16x16; break;
                        case "L": this.Icon = Resources.noweSchody_L_16x16; break;
                        case "U": this.Icon = Resources.noweSchody_U_16x16; break;
                        case "C": this.Icon = Resources.noweSchody_C_16x16; break;
                        case "O": this.Icon = Resources.noweSchody_O_16x16; break;
                    }
                }
                AktualizujToolbar();
                Invalidate();
            }
        }

        /// <summary>
        /// Czy okno jest aktualnie widocznym podglądem (tylko wtedy rysuje).
        /// </summary>
        public bool IsActivePreview
        {
            get { return m_IsActivePreview; }
            set
            {
                m_IsActivePreview = value;
                if (m_IsActivePreview)
                {
                    AktualizujToolbar();
                    Invalidate();
                }
            }
        }

        #endregion properties

        #region rysowanie

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_Data == null || !m_IsActivePreview) { return; }

            if (m_Data.Podglad.KolorUzytk != null)
            {
                e.Graphics.Clear(m_Data.Podglad.KolorUzytk.Tlo);
            }
            m_Data.PreviewFormToolbarHeight = tsPodglad.Height;
            // libgdiplus daje pusty obszar przycinania, gdy odbity lustrzanie policzek przecina go z obszarem odświeżania
            e.Graphics.ResetClip();
            m_Data.RysujPodglad2D(this.ClientRectangle, e.Graphics);
        }

        private void Data_ValueChanged(object sender, EventArgs e)
        {
            if (m_IsUpdating || !m_IsActivePreview) { return; }
            AktualizujToolbar();
            Invalidate();
        }

        #endregion rysowanie

        #region toolbar

        /// <summary>
        /// Ustawia przyciski i listę elementów wg Data.TypPodgladu.
        /// </summary>
        private void AktualizujToolbar()
        {
            GarbeLor.enTypPodgladu typ = (m_Data == null) ? GarbeLor.enTypPodgladu.Rzut : m_Data.TypPodgladu;
            IEnumerable lista = null;
            int index = -1;

            m_IsUpdating = true;

            tsBtnRzut.Checked = (typ == GarbeLor.enTypPodgladu.Rzut);
            tsBtnStopnie.Checked = (typ == GarbeLor.enTypPodgladu.Stopnie);
            tsBtnPodstopnie.Checked = (typ == GarbeLor.enTypPodgladu.Podstopnie);
            tsBtnPoliczki.Checked = (typ == GarbeLor.enTypPodgladu.Policzki);

            tsBtnStdView.Visible = (typ == GarbeLor.enTypPodgladu.Policzki);
            tsBtnOptView.Visible = (typ == GarbeLor.enTypPodgladu.Policzki);
            if (m_Data != null)
            {
                tsBtnOptView.Checked = m_Data.PoliczekAdvView;
                tsBtnStdView.Checked = !m_Data.PoliczekAdvView;

                //listy elementów liczy model (lista stopni, razem z podstopniami, tylko gdy dane się zmieniły)
                switch (typ)
                {
                    case GarbeLor.enTypPodgladu.Stopnie:
                        m_Data.AktualizujListeStopni();
                        lista = m_Data.ListaStopni_Disp;
                        index = m_Data.SelIndexStopnia;
                        break;
                    case GarbeLor.enTypPodgladu.Podstopnie:
                        m_Data.AktualizujListeStopni();
                        lista = m_Data.ListaPodstopni_Disp;
                        index = m_Data.SelIndexPodstopnia;
                        break;
                    case GarbeLor.enTypPodgladu.Policzki:
                        m_Data.AktualizujListePoliczkow();
                        lista = m_Data.ListaPoliczkow_Disp;
                        index = m_Data.SelIndexPoliczka;
                        break;
                }
            }

            //lista elementów: który stopień, podstopień lub policzek
            tsCboDrawings.Items.Clear();
            tsCboDrawings.Visible = (lista != null);
            if (lista != null)
            {
                foreach (object element in lista)
                {
                    tsCboDrawings.Items.Add(element);
                }
                int newIndex = Math.Min(Math.Max(index, 0), tsCboDrawings.Items.Count - 1);
                tsCboDrawings.SelectedIndex = newIndex;
                if (newIndex != index && newIndex >= 0)
                {
                    UstawSelIndex(newIndex);
                }
            }

            m_IsUpdating = false;
        }

        private void UstawSelIndex(int index)
        {
            switch (m_Data.TypPodgladu)
            {
                case GarbeLor.enTypPodgladu.Stopnie:
                    m_Data.SelIndexStopnia = index;
                    break;
                case GarbeLor.enTypPodgladu.Podstopnie:
                    m_Data.SelIndexPodstopnia = index;
                    break;
                case GarbeLor.enTypPodgladu.Policzki:
                    m_Data.SelIndexPoliczka = index;
                    break;
            }
        }

        /// <summary>
        /// Przełącza widok wg przycisku, który jest nadawcą: rzut, stopnie, podstopnie, policzki.
        /// </summary>
        public void tsBtnRzut_Click(object sender, EventArgs e)
        {
            if (m_Data == null) { return; }

            GarbeLor.enTypPodgladu typ = GarbeLor.enTypPodgladu.Rzut;
            if (sender == tsBtnStopnie) { typ = GarbeLor.enTypPodgladu.Stopnie; }
            if (sender == tsBtnPodstopnie) { typ = GarbeLor.enTypPodgladu.Podstopnie; }
            if (sender == tsBtnPoliczki) { typ = GarbeLor.enTypPodgladu.Policzki; }

            if (m_Data.TypPodgladu != typ)
            {
                m_Data.TypPodgladu = typ;
                //nowy widok zaczyna od całego rysunku
                tsBtnZoom_Click(tsBtnZoomAll, EventArgs.Empty);
            }
            AktualizujToolbar();
            Invalidate();
        }

        private void tsCboDrawings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Data == null || m_IsUpdating || tsCboDrawings.SelectedIndex < 0) { return; }

            m_IsUpdating = true;
            UstawSelIndex(tsCboDrawings.SelectedIndex);
            m_IsUpdating = false;
            Invalidate();
        }

        private void tsBtnWidokPoliczka_Click(object sender, EventArgs e)
        {
            ((ToolStripButton)sender).Checked = true;
        }

        /// <summary>
        /// Widok policzka: standardowy (tsBtnStdView) lub optymalny (tsBtnOptView).
        /// </summary>
        private void tsBtnWidokPoliczka_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripButton btn = (ToolStripButton)sender;
            if (!btn.Checked) { return; }

            if (btn == tsBtnOptView) { tsBtnStdView.Checked = false; }
            else { tsBtnOptView.Checked = false; }

            if (m_Data == null || m_IsUpdating) { return; }
            m_Data.PoliczekAdvView = (btn == tsBtnOptView);
            Invalidate();
        }

        private void tsBtnViewMode_Click(object sender, EventArgs e)
        {
            if (ViewModeChanged != null) ViewModeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Podwójne kliknięcie lewym przyciskiem myszy w obrębie rysunku zmienia tryb widoku
        /// jak przycisk "Widok".
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left) { tsBtnViewMode_Click(this, EventArgs.Empty); }
        }

        #endregion toolbar

        #region zoom / pan

        /// <summary>
        /// Zoom całości, powiększenie i pomniejszenie o krok Podglad2D.ScaleStep.
        /// Rysunek jest wyśrodkowany w oknie, więc przy zoomie względem środka okna
        /// przesunięcie (PanOrigin) skaluje się razem z rysunkiem.
        /// </summary>
        private void tsBtnZoom_Click(object sender, EventArgs e)
        {
            if (m_Data == null) { return; }

            if (sender == tsBtnZoomAll)
            {
                m_Podglad.Zoom = Podglad2D.enZoomType.ZoomAll;
                m_Data.ZoomFactor = 1.0f;
                m_Data.PanOrigin = new PointF(0.0f, 0.0f);
            }
            else
            {
                float k = (sender == tsBtnZoomIn) ? 1 + m_Podglad.ScaleStep : 1 - m_Podglad.ScaleStep;
                m_Podglad.Zoom = Podglad2D.enZoomType.ZoomFree;
                m_Data.ZoomFactor = m_Data.ZoomFactor * k;
                m_Data.PanOrigin = new PointF(m_Data.PanOrigin.X * k, m_Data.PanOrigin.Y * k);
            }
            Invalidate();
        }

        private void tsBtnPan_Click(object sender, EventArgs e)
        {
            m_Podglad.Pan = !m_Podglad.Pan;
            tsBtnPan.Checked = m_Podglad.Pan;
            tsBtnZoomWindow.Checked = false;
            this.Cursor = m_Podglad.Pan ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Zoom oknem: prostokąt przeciągnięty myszą (lewy przycisk) wypełnia okno.
        /// </summary>
        private void tsBtnZoomWindow_Click(object sender, EventArgs e)
        {
            tsBtnZoomWindow.Checked = !tsBtnZoomWindow.Checked;
            m_Podglad.Pan = false;
            tsBtnPan.Checked = false;
            this.Cursor = tsBtnZoomWindow.Checked ? Cursors.Cross : Cursors.Default;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            m_Podglad.StartPt = e.Location;
        }

        /// <summary>
        /// Przesuwanie: przesunięcie myszy (w pikselach ekranu) dodawane do PanOrigin.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_Data != null && tsBtnZoomWindow.Checked && e.Button == MouseButtons.Left)
            {
                //zaznaczany prostokąt rysowany na odświeżonym rysunku
                Refresh();
                using (Graphics g = CreateGraphics())
                {
                    ControlPaint.DrawFocusRectangle(g, Rectangle.FromLTRB(Math.Min(e.X, (int)m_Podglad.StartPt.X), Math.Min(e.Y, (int)m_Podglad.StartPt.Y),
                                                                          Math.Max(e.X, (int)m_Podglad.StartPt.X), Math.Max(e.Y, (int)m_Podglad.StartPt.Y)));
                }
            }
            if (m_Data == null || !m_Podglad.Pan || e.Button != MouseButtons.Left) { return; }

            m_Podglad.EndPt = e.Location;
            m_Data.PanOrigin = new PointF(m_Data.PanOrigin.X + m_Podglad.EndPt.X - m_Podglad.StartPt.X,
                                          m_Data.PanOrigin.Y + m_Podglad.EndPt.Y - m_Podglad.StartPt.Y);
            m_Podglad.StartPt = m_Podglad.EndPt;
            Invalidate();
        }

        /// <summary>
        /// Koniec zoomu oknem: skalę i położenie liczy Podglad2D.CalculateZoomWindow, dla którego
        /// rysunek leży w NullPt (środek obszaru pod paskiem narzędzi przesunięty o PanOrigin)
        /// w skali s (ZoomFactor).
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_Data == null || !tsBtnZoomWindow.Checked || e.Button != MouseButtons.Left) { return; }

            m_Podglad.EndPt = e.Location;
            //prostokąt bez szerokości lub wysokości nie ma czego powiększać
            if (m_Podglad.EndPt.X != m_Podglad.StartPt.X && m_Podglad.EndPt.Y != m_Podglad.StartPt.Y)
            {
                PointF srodek = new PointF((ClientSize.Width - 2) / 2.0f, tsPodglad.Height + (ClientSize.Height - tsPodglad.Height - 2) / 2.0f);
                m_Podglad.Zoom = Podglad2D.enZoomType.ZoomFree;
                m_Podglad.s = m_Data.ZoomFactor;
                m_Podglad.NullPt = new PointF(srodek.X + m_Data.PanOrigin.X, srodek.Y + m_Data.PanOrigin.Y);
                m_Podglad.CalculateZoomWindow();
                m_Data.ZoomFactor = m_Podglad.s;
                m_Data.PanOrigin = new PointF(m_Podglad.NullPt.X - srodek.X, m_Podglad.NullPt.Y - srodek.Y);
            }
            tsBtnZoomWindow.Checked = false;
            this.Cursor = Cursors.Default;
            Invalidate();
        }

        #endregion zoom / pan

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (m_Data != null)
            {
                m_Data.ValueChanged -= new EventHandler(Data_ValueChanged);
            }
        }

        #region InitializeComponent

        private void InitializeComponent()
        {
            this.tsPodglad = new System.Windows.Forms.ToolStrip();
            this.tsBtnViewMode = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRzut = new System.Windows.Forms.ToolStripButton();
            this.tsBtnStopnie = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPodstopnie = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPoliczki = new System.Windows.Forms.ToolStripButton();
            this.tsCboDrawings = new System.Windows.Forms.ToolStripComboBox();
            this.tsBtnStdView = new System.Windows.Forms.ToolStripButton();
            this.tsBtnOptView = new System.Windows.Forms.ToolStripButton();
            this.tsBtnZoomAll = new System.Windows.Forms.ToolStripButton();
            this.tsBtnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsBtnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsBtnZoomWindow = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPan = new System.Windows.Forms.ToolStripButton();
            this.tsPodglad.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsPodglad
            // 
            this.tsPodglad.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnViewMode,
            new System.Windows.Forms.ToolStripSeparator(),
            this.tsBtnRzut,
            this.tsBtnStopnie,
            this.tsBtnPodstopnie,
            this.tsBtnPoliczki,
            this.tsCboDrawings,
            this.tsBtnStdView,
            this.tsBtnOptView,
            new System.Windows.Forms.ToolStripSeparator(),
            this.tsBtnZoomAll,
            this.tsBtnZoomIn,
            this.tsBtnZoomOut,
            this.tsBtnZoomWindow,
            this.tsBtnPan});
            this.tsPodglad.Name = "tsPodglad";
            // 
            // tsBtnViewMode
            // 
            this.tsBtnViewMode.Name = "tsBtnViewMode";
            this.tsBtnViewMode.Text = "Widok";
            this.tsBtnViewMode.Click += new System.EventHandler(this.tsBtnViewMode_Click);
            // 
            // tsBtnRzut
            // 
            this.tsBtnRzut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnRzut.Name = "tsBtnRzut";
            this.tsBtnRzut.Text = "Rzut";
            this.tsBtnRzut.Click += new System.EventHandler(this.tsBtnRzut_Click);
            // 
            // tsBtnStopnie
            // 
            this.tsBtnStopnie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnStopnie.Name = "tsBtnStopnie";
            this.tsBtnStopnie.Text = "Stopnie";
            this.tsBtnStopnie.Click += new System.EventHandler(this.tsBtnRzut_Click);
            // 
            // tsBtnPodstopnie
            // 
            this.tsBtnPodstopnie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnPodstopnie.Name = "tsBtnPodstopnie";
            this.tsBtnPodstopnie.Text = "Podstopnie";
            this.tsBtnPodstopnie.Click += new System.EventHandler(this.tsBtnRzut_Click);
            // 
            // tsBtnPoliczki
            // 
            this.tsBtnPoliczki.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnPoliczki.Name = "tsBtnPoliczki";
            this.tsBtnPoliczki.Text = "Policzki";
            this.tsBtnPoliczki.Click += new System.EventHandler(this.tsBtnRzut_Click);
            // 
            // tsCboDrawings
            // 
            this.tsCboDrawings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCboDrawings.Name = "tsCboDrawings";
            this.tsCboDrawings.Size = new System.Drawing.Size(120, 25);
            this.tsCboDrawings.SelectedIndexChanged += new System.EventHandler(this.tsCboDrawings_SelectedIndexChanged);
            // 
            // tsBtnStdView
            // 
            this.tsBtnStdView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnStdView.Name = "tsBtnStdView";
            this.tsBtnStdView.Text = "Standardowy";
            this.tsBtnStdView.ToolTipText = "Widok standardowy policzka";
            this.tsBtnStdView.Click += new System.EventHandler(this.tsBtnWidokPoliczka_Click);
            this.tsBtnStdView.CheckedChanged += new System.EventHandler(this.tsBtnWidokPoliczka_CheckedChanged);
            // 
            // tsBtnOptView
            // 
            this.tsBtnOptView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnOptView.Name = "tsBtnOptView";
            this.tsBtnOptView.Text = "Optymalny";
            this.tsBtnOptView.ToolTipText = "Widok optymalny policzka";
            this.tsBtnOptView.Click += new System.EventHandler(this.tsBtnWidokPoliczka_Click);
            this.tsBtnOptView.CheckedChanged += new System.EventHandler(this.tsBtnWidokPoliczka_CheckedChanged);
            // 
            // tsBtnZoomAll
            // 
            this.tsBtnZoomAll.Image = Resources.zoom_all2;
            this.tsBtnZoomAll.Name = "tsBtnZoomAll";
            this.tsBtnZoomAll.Text = "Całość";
            this.tsBtnZoomAll.ToolTipText = "Pokaż cały rysunek";
            this.tsBtnZoomAll.Click += new System.EventHandler(this.tsBtnZoom_Click);
            // 
            // tsBtnZoomIn
            // 
            this.tsBtnZoomIn.Image = Resources.zoom_in_icon2;
            this.tsBtnZoomIn.Name = "tsBtnZoomIn";
            this.tsBtnZoomIn.Text = "+";
            this.tsBtnZoomIn.ToolTipText = "Powiększ";
            this.tsBtnZoomIn.Click += new System.EventHandler(this.tsBtnZoom_Click);
            // 
            // tsBtnZoomOut
            // 
            this.tsBtnZoomOut.Image = Resources.zoom_out_icon2;
            this.tsBtnZoomOut.Name = "tsBtnZoomOut";
            this.tsBtnZoomOut.Text = "-";
            this.tsBtnZoomOut.ToolTipText = "Pomniejsz";
            this.tsBtnZoomOut.Click += new System.EventHandler(this.tsBtnZoom_Click);
            // 
            // tsBtnZoomWindow
            // 
            this.tsBtnZoomWindow.Image = Resources.zoom_window_icon2;
            this.tsBtnZoomWindow.Name = "tsBtnZoomWindow";
            this.tsBtnZoomWindow.Text = "Okno";
            this.tsBtnZoomWindow.ToolTipText = "Powiększ fragment rysunku zaznaczony myszą";
            this.tsBtnZoomWindow.Click += new System.EventHandler(this.tsBtnZoomWindow_Click);
            // 
            // tsBtnPan
            // 
            this.tsBtnPan.Image = Resources.pan_icon2;
            this.tsBtnPan.Name = "tsBtnPan";
            this.tsBtnPan.Text = "Przesuń";
            this.tsBtnPan.ToolTipText = "Przesuwanie rysunku myszą";
            this.tsBtnPan.Click += new System.EventHandler(this.tsBtnPan_Click);
            // 
            // frmStairPreview
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.tsPodglad);
            this.DoubleBuffered = true;
            this.Name = "frmStairPreview";
            this.ResizeRedraw = true;
            this.tsPodglad.ResumeLayout(false);
            this.tsPodglad.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion InitializeComponent
    }
}
