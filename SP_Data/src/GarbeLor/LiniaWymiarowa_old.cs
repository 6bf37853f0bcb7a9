/*
 * Draws one dimension line on a GDI+ Graphics between two points: a line that runs slightly past
 * both ends, a filled dot and a crossing tick at each end, and a label showing the span divided by
 * the scale s. Rysuj treats the line as horizontal or vertical depending on the points. It writes
 * the points, dot rectangles, label text and label background into the instance fields, so after a
 * call the properties describe the line last drawn. The overload taking kierBiegu also handles a
 * Graphics mirrored across the width of c, so the label still reads normally.
 */
using System;
using System.Drawing;
using GarbeLor;

namespace GarbeLor
{
    public class LiniaWymiarowa_old
    {
        /// <summary>
        /// Set by every Rysuj call from the two points, so a value assigned through Kierunek before
        /// drawing is replaced.
        /// </summary>
        protected enKierunekLiniiWymiarowej m_Kierunek;
        /// <summary>
        /// Edge margin. A label that does not fit on the line is placed on the far side of the line
        /// from the top or left edge when the line lies within this margin plus 10 of that edge (20
        /// with the default).
        /// </summary>
        protected float m_OdstepOdKrawKonrolki = 10f;
        /// <summary>
        /// Bounding squares of the start and end dots, rebuilt on every draw and centred on the
        /// points.
        /// </summary>
        protected RectangleF m_rectZnacznikStart = new RectangleF(0, 0, 0, 0);
        protected RectangleF m_rectZnacznikEnd = new RectangleF(0, 0, 0, 0);
        /// <summary>
        /// Diameter of the end dots. Twice this value is also subtracted from the span when testing
        /// whether the label fits on the line.
        /// </summary>
        protected float m_WysZnacznika = 4;
        protected Pen m_Pioro = new Pen(Color.Green);
        protected Font m_Czcionka = new Font("Arial", 12);
        protected Brush m_Pedzel = new SolidBrush(Color.Green);
        protected string m_NazwaCzcionki = "Arial";
        /// <summary>
        /// How far the drawn line runs past each endpoint.
        /// </summary>
        protected float m_WydluzenieBoczne = 3f;
        /// <summary>
        /// Full length of the tick drawn across the line at each endpoint, half on each side.
        /// </summary>
        protected float m_WysOgranicznika = 8;
        protected PointF m_StartPt = new PointF(0, 0);
        protected PointF m_EndPt = new PointF(0, 0);
        /// <summary>
        /// Rebuilt only when a label is drawn, so a zero or reversed span leaves the text from the
        /// previous call.
        /// </summary>
        protected string m_TekstWymiarowy = "";
        protected float m_WysokoscTekstuWym = 12f;
        /// <summary>
        /// Updated only when the label fits on the line. Otherwise it keeps the previous call's
        /// rectangle.
        /// </summary>
        protected RectangleF m_rectTloTekstuWym = new RectangleF(0, 0, 0, 0);
        protected Brush m_PedzelTlaTekstuWym = new SolidBrush(Color.Black);
        /// <summary>
        /// Shared format. Rysuj sets it to centre on both axes before each label, so drawing at
        /// (0,0) after a translation centres the text on the translated point.
        /// </summary>
        protected StringFormat m_strFormat_LW = new StringFormat();

        /// <summary>
        /// c supplies only the width used to rebuild the mirror, s is the number of pixels per
        /// displayed unit, and kierBiegu selects mirrored handling for Lewoskretne. When a label is
        /// drawn, every transform on g is reset afterwards; for Lewoskretne the mirror x → c.Width
        /// − x is then applied again. When no label is drawn, g's transform is left as it was.
        /// </summary>
        public void Rysuj(Rectangle c, Graphics g, float s, PointF startPt, PointF endPt, enKierunekBiegu kierBiegu)
        {
            string strFormat_t1 = "{0:F1}";
            m_StartPt = startPt;
            m_EndPt = endPt;

            // Only exactly equal X values count as vertical. Any other pair is drawn as
            // horizontal, with each end at its own Y.
            if (startPt.X == endPt.X)
                m_Kierunek = enKierunekLiniiWymiarowej.Pionowy;
            else
                m_Kierunek = enKierunekLiniiWymiarowej.Poziomy;

            switch (m_Kierunek)
            {
                #region Uniwersalne dla wszystkich przypadkow kierunku linii wymiarowej
                case enKierunekLiniiWymiarowej.Poziomy:
                    // The extension is subtracted from the start and added to the end, which
                    // assumes startPt is the left point.
                    g.DrawLine(m_Pioro, m_StartPt.X - m_WydluzenieBoczne, m_StartPt.Y, m_EndPt.X + m_WydluzenieBoczne, m_EndPt.Y);
                    // Example: start (40,100) with the default diameter 4 gives a dot square at
                    // (38,98) of size 4×4.
                    m_rectZnacznikStart.X = m_StartPt.X - m_WysZnacznika / 2;
                    m_rectZnacznikStart.Y = m_StartPt.Y - m_WysZnacznika / 2;
                    m_rectZnacznikStart.Width = m_WysZnacznika;
                    m_rectZnacznikStart.Height = m_WysZnacznika;

                    m_rectZnacznikEnd.X = m_EndPt.X - m_WysZnacznika / 2;
                    m_rectZnacznikEnd.Y = m_EndPt.Y - m_WysZnacznika / 2;
                    m_rectZnacznikEnd.Width = m_WysZnacznika;
                    m_rectZnacznikEnd.Height = m_WysZnacznika;

                    g.FillEllipse(m_Pedzel, m_rectZnacznikStart);
                    g.FillEllipse(m_Pedzel, m_rectZnacznikEnd);

                    // Ticks are vertical, crossing the horizontal line at each endpoint.
                    g.DrawLine(m_Pioro, m_StartPt.X, m_StartPt.Y - m_WysOgranicznika / 2, m_StartPt.X, m_StartPt.Y + m_WysOgranicznika / 2);
                    g.DrawLine(m_Pioro, m_EndPt.X, m_EndPt.Y - m_WysOgranicznika / 2, m_EndPt.X, m_EndPt.Y + m_WysOgranicznika / 2);

                    // A label is drawn only for a positive span, that is, when endPt lies to the
                    // right of startPt.
                    if ((m_EndPt.X - m_StartPt.X) > 0)
                    {
                        m_strFormat_LW.Alignment = StringAlignment.Center;
                        m_strFormat_LW.LineAlignment = StringAlignment.Center;
                        // Example: X from 40 to 290 with s = 2.5 gives 250 / 2.5 = 100.0. The
                        // number is formatted with the current culture, so the Replace below turns
                        // a decimal comma into a dot.
                        m_TekstWymiarowy = string.Format(strFormat_t1, (m_EndPt.X - m_StartPt.X) / s);
                        m_TekstWymiarowy = m_TekstWymiarowy.Replace(",", ".");
                        SizeF TekstWymSize = g.MeasureString(m_TekstWymiarowy, m_Czcionka);
                        // Fit test: with span 250 and diameter 4, the measured text must be
                        // narrower than 242, which keeps it clear of both dots.
                        if (TekstWymSize.Width < ((m_EndPt.X - m_StartPt.X) - (m_WysZnacznika * 2)))
                        {
                            // Centres the background on the midpoint: a 40×18 label with midpoint
                            // (165,100) gives a rectangle at (145,91).
                            m_rectTloTekstuWym.X = m_StartPt.X + (m_EndPt.X - m_StartPt.X) / 2f - TekstWymSize.Width / 2;
                            m_rectTloTekstuWym.Y = m_StartPt.Y - TekstWymSize.Height / 2;
                            m_rectTloTekstuWym.Width = TekstWymSize.Width;
                            m_rectTloTekstuWym.Height = TekstWymSize.Height;
                            g.FillRectangle(m_PedzelTlaTekstuWym, m_rectTloTekstuWym);
                            // TranslateTransform prepends by default, so the new origin at the
                            // midpoint is applied before any transform already on g.
                            g.TranslateTransform(m_StartPt.X + (m_EndPt.X - m_StartPt.X) / 2f, m_StartPt.Y);
                            // Flipping X about the midpoint cancels a mirror already on g for the
                            // label alone, so the text does not appear reversed.
                            if (kierBiegu == enKierunekBiegu.Lewoskretne) { g.ScaleTransform(-1, 1); }
                            g.DrawString(m_TekstWymiarowy, m_Czcionka, m_Pedzel, 0, 0, m_strFormat_LW);
                        }
                        else
                        {
                            // A label that does not fit is shifted half its height off the line
                            // and drawn with no background. It goes above the line when startPt.Y
                            // exceeds the margin plus 10, otherwise below it.
                            if (m_StartPt.Y > (m_OdstepOdKrawKonrolki + 10))
                            {
                                g.TranslateTransform(m_StartPt.X + (m_EndPt.X - m_StartPt.X) / 2f, m_StartPt.Y - TekstWymSize.Height / 2);
                                if (kierBiegu == enKierunekBiegu.Lewoskretne) { g.ScaleTransform(-1, 1); }
                            }
                            else
                            {
                                g.TranslateTransform(m_StartPt.X + (m_EndPt.X - m_StartPt.X) / 2f, m_StartPt.Y + TekstWymSize.Height / 2);
                                if (kierBiegu == enKierunekBiegu.Lewoskretne) { g.ScaleTransform(-1, 1); }
                            }
                            g.DrawString(m_TekstWymiarowy, m_Czcionka, m_Pedzel, 0, 0, m_strFormat_LW);
                        }
                        // Clears every transform on g, including any the caller applied.
                        g.ResetTransform();
                        // Rebuilds the mirror x → c.Width − x. For example, with c.Width 500, x 30
                        // maps to 470. This leaves g mirrored for Lewoskretne when the method
                        // returns.
                        if (kierBiegu == enKierunekBiegu.Lewoskretne)
                        {
                            g.TranslateTransform(c.Width, 0);
                            g.ScaleTransform(-1, 1);
                        }
                    }
                    break;
                #endregion Uniwersalne dla wszystkich przypadkow kierunku linii wymiarowej
                case enKierunekLiniiWymiarowej.Pionowy:
                    // Vertical lines expect startPt below endPt (larger Y). The line runs downward
                    // past start and upward past end.
                    g.DrawLine(m_Pioro,
                        m_StartPt.X, m_StartPt.Y + m_WydluzenieBoczne,
                        m_EndPt.X, m_EndPt.Y - m_WydluzenieBoczne);
                    m_rectZnacznikStart.X = m_StartPt.X - m_WysZnacznika / 2;
                    m_rectZnacznikStart.Y = m_StartPt.Y - m_WysZnacznika / 2;
                    m_rectZnacznikStart.Width = m_WysZnacznika;
                    m_rectZnacznikStart.Height = m_WysZnacznika;

                    m_rectZnacznikEnd.X = m_EndPt.X - m_WysZnacznika / 2;
                    m_rectZnacznikEnd.Y = m_EndPt.Y - m_WysZnacznika / 2;
                    m_rectZnacznikEnd.Width = m_WysZnacznika;
                    m_rectZnacznikEnd.Height = m_WysZnacznika;

                    g.FillEllipse(m_Pedzel, m_rectZnacznikStart);
                    g.FillEllipse(m_Pedzel, m_rectZnacznikEnd);

                    // Ticks are horizontal, crossing the vertical line at each endpoint.
                    g.DrawLine(m_Pioro,
                        m_StartPt.X - m_WysOgranicznika / 2, m_StartPt.Y,
                        m_StartPt.X + m_WysOgranicznika / 2, m_StartPt.Y);
                    g.DrawLine(m_Pioro,
                        m_EndPt.X - m_WysOgranicznika / 2, m_EndPt.Y,
                        m_EndPt.X + m_WysOgranicznika / 2, m_EndPt.Y);

                    // A label is drawn only when startPt.Y is greater than endPt.Y; the span in
                    // pixels is their difference.
                    if ((m_StartPt.Y - m_EndPt.Y) > 0)
                    {
                        m_strFormat_LW.Alignment = StringAlignment.Center;
                        m_strFormat_LW.LineAlignment = StringAlignment.Center;
                        m_TekstWymiarowy = string.Format(strFormat_t1, (m_StartPt.Y - m_EndPt.Y) / s);
                        m_TekstWymiarowy = m_TekstWymiarowy.Replace(",", ".");

                        SizeF TekstWymSize = g.MeasureString(m_TekstWymiarowy, m_Czcionka);
                        // The text is later turned to run along the line, so its width is compared
                        // with the vertical span.
                        if (TekstWymSize.Width < ((m_StartPt.Y - m_EndPt.Y) - (m_WysZnacznika * 2)))
                        {
                            // The measured size has width and height swapped to match the rotated
                            // text, and the rectangle is centred on the midpoint of the line.
                            m_rectTloTekstuWym.Y = m_EndPt.Y + (m_StartPt.Y - m_EndPt.Y) / 2f - TekstWymSize.Width / 2;
                            m_rectTloTekstuWym.X = m_StartPt.X - TekstWymSize.Height / 2;
                            m_rectTloTekstuWym.Width = TekstWymSize.Height;
                            m_rectTloTekstuWym.Height = TekstWymSize.Width;
                            g.FillRectangle(m_PedzelTlaTekstuWym, m_rectTloTekstuWym);
                            g.TranslateTransform(startPt.X, m_EndPt.Y + (m_StartPt.Y - m_EndPt.Y) / 2f);
                        }
                        else
                        {
                            // A label that does not fit is shifted half its height to the left of
                            // the line. It goes to the right instead when startPt.X is within the
                            // margin plus 10 of the left edge.
                            if (m_StartPt.X > (m_OdstepOdKrawKonrolki + 10))
                            {
                                g.TranslateTransform(startPt.X - TekstWymSize.Height / 2, m_EndPt.Y + (m_StartPt.Y - m_EndPt.Y) / 2f);
                            }
                            else
                            {
                                g.TranslateTransform(startPt.X + TekstWymSize.Height / 2, m_EndPt.Y + (m_StartPt.Y - m_EndPt.Y) / 2f);
                            }
                        }
                        // Because each call prepends, the text is first rotated, then flipped in X
                        // about the origin, then moved to the midpoint.
                        if (kierBiegu == enKierunekBiegu.Lewoskretne) { g.ScaleTransform(-1, 1); }
                        // −90° turns the text so that it runs from bottom to top along the line.
                        g.RotateTransform(-90f);
                        g.DrawString(m_TekstWymiarowy, m_Czcionka, m_Pedzel, 0, 0, m_strFormat_LW);
                        g.ResetTransform();
                        if (kierBiegu == enKierunekBiegu.Lewoskretne)
                        {
                            g.TranslateTransform(c.Width, 0);
                            g.ScaleTransform(-1, 1);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Performs the same drawing as the overload with kierBiegu, but without mirror handling.
        /// The label is never flipped, and after a label g is left with no transform at all.
        /// </summary>
        public void Rysuj(Rectangle c, Graphics g, float s, PointF startPt, PointF endPt)
        {
            string strFormat_t1 = "{0:F1}";
            m_StartPt = startPt;
            m_EndPt = endPt;

            if (startPt.X == endPt.X)
                m_Kierunek = enKierunekLiniiWymiarowej.Pionowy;
            else
                m_Kierunek = enKierunekLiniiWymiarowej.Poziomy;

            switch (m_Kierunek)
            {
                #region Uniwersalne dla wszystkich przypadkow kierunku linii wymiarowej
                case enKierunekLiniiWymiarowej.Poziomy:
                    g.DrawLine(m_Pioro, m_StartPt.X - m_WydluzenieBoczne, m_StartPt.Y, m_EndPt.X + m_WydluzenieBoczne, m_EndPt.Y);
                    m_rectZnacznikStart.X = m_StartPt.X - m_WysZnacznika / 2;
                    m_rectZnacznikStart.Y = m_StartPt.Y - m_WysZnacznika / 2;
                    m_rectZnacznikStart.Width = m_WysZnacznika;
                    m_rectZnacznikStart.Height = m_WysZnacznika;

                    m_rectZnacznikEnd.X = m_EndPt.X - m_WysZnacznika / 2;
                    m_rectZnacznikEnd.Y = m_EndPt.Y - m_WysZnacznika / 2;
                    m_rectZnacznikEnd.Width = m_WysZnacznika;
                    m_rectZnacznikEnd.Height = m_WysZnacznika;

                    g.FillEllipse(m_Pedzel, m_rectZnacznikStart);
                    g.FillEllipse(m_Pedzel, m_rectZnacznikEnd);

                    g.DrawLine(m_Pioro, m_StartPt.X, m_StartPt.Y - m_WysOgranicznika / 2, m_StartPt.X, m_StartPt.Y + m_WysOgranicznika / 2);
                    g.DrawLine(m_Pioro, m_EndPt.X, m_EndPt.Y - m_WysOgranicznika / 2, m_EndPt.X, m_EndPt.Y + m_WysOgranicznika / 2);

                    if ((m_EndPt.X - m_StartPt.X) > 0)
                    {
                        m_strFormat_LW.Alignment = StringAlignment.Center;
                        m_strFormat_LW.LineAlignment = StringAlignment.Center;
                        m_TekstWymiarowy = string.Format(strFormat_t1, (m_EndPt.X - m_StartPt.X) / s);
                        m_TekstWymiarowy = m_TekstWymiarowy.Replace(",", ".");
                        SizeF TekstWymSize = g.MeasureString(m_TekstWymiarowy, m_Czcionka);
                        if (TekstWymSize.Width < ((m_EndPt.X - m_StartPt.X) - (m_WysZnacznika * 2)))
                        {
                            m_rectTloTekstuWym.X = m_StartPt.X + (m_EndPt.X - m_StartPt.X) / 2f - TekstWymSize.Width / 2;
                            m_rectTloTekstuWym.Y = m_StartPt.Y - TekstWymSize.Height / 2;
                            m_rectTloTekstuWym.Width = TekstWymSize.Width;
                            m_rectTloTekstuWym.Height = TekstWymSize.Height;
                            g.FillRectangle(m_PedzelTlaTekstuWym, m_rectTloTekstuWym);
                            g.TranslateTransform(m_StartPt.X + (m_EndPt.X - m_StartPt.X) / 2f, m_StartPt.Y);
                            g.DrawString(m_TekstWymiarowy, m_Czcionka, m_Pedzel, 0, 0, m_strFormat_LW);
                        }
                        else
                        {
                            if (m_StartPt.Y > (m_OdstepOdKrawKonrolki + 10))
                            {
                                g.TranslateTransform(m_StartPt.X + (m_EndPt.X - m_StartPt.X) / 2f, m_StartPt.Y - TekstWymSize.Height / 2);
                            }
                            else
                            {
                                g.TranslateTransform(m_StartPt.X + (m_EndPt.X - m_StartPt.X) / 2f, m_StartPt.Y + TekstWymSize.Height / 2);
                            }
                            g.DrawString(m_TekstWymiarowy, m_Czcionka, m_Pedzel, 0, 0, m_strFormat_LW);
                        }
                        // Nothing is re-applied after the reset, so any offset or mirror the
                        // caller set on g is gone once a horizontal label has been drawn.
                        g.ResetTransform();
                    }
                    break;
                #endregion Uniwersalne dla wszystkich przypadkow kierunku linii wymiarowej
                case enKierunekLiniiWymiarowej.Pionowy:
                    g.DrawLine(m_Pioro,
                        m_StartPt.X, m_StartPt.Y + m_WydluzenieBoczne,
                        m_EndPt.X, m_EndPt.Y - m_WydluzenieBoczne);
                    m_rectZnacznikStart.X = m_StartPt.X - m_WysZnacznika / 2;
                    m_rectZnacznikStart.Y = m_StartPt.Y - m_WysZnacznika / 2;
                    m_rectZnacznikStart.Width = m_WysZnacznika;
                    m_rectZnacznikStart.Height = m_WysZnacznika;

                    m_rectZnacznikEnd.X = m_EndPt.X - m_WysZnacznika / 2;
                    m_rectZnacznikEnd.Y = m_EndPt.Y - m_WysZnacznika / 2;
                    m_rectZnacznikEnd.Width = m_WysZnacznika;
                    m_rectZnacznikEnd.Height = m_WysZnacznika;

                    g.FillEllipse(m_Pedzel, m_rectZnacznikStart);
                    g.FillEllipse(m_Pedzel, m_rectZnacznikEnd);

                    g.DrawLine(m_Pioro,
                        m_StartPt.X - m_WysOgranicznika / 2, m_StartPt.Y,
                        m_StartPt.X + m_WysOgranicznika / 2, m_StartPt.Y);
                    g.DrawLine(m_Pioro,
                        m_EndPt.X - m_WysOgranicznika / 2, m_EndPt.Y,
                        m_EndPt.X + m_WysOgranicznika / 2, m_EndPt.Y);

                    if ((m_StartPt.Y - m_EndPt.Y) > 0)
                    {
                        m_strFormat_LW.Alignment = StringAlignment.Center;
                        m_strFormat_LW.LineAlignment = StringAlignment.Center;
                        m_TekstWymiarowy = string.Format(strFormat_t1, (m_StartPt.Y - m_EndPt.Y) / s);
                        m_TekstWymiarowy = m_TekstWymiarowy.Replace(",", ".");

                        SizeF TekstWymSize = g.MeasureString(m_TekstWymiarowy, m_Czcionka);
                        if (TekstWymSize.Width < ((m_StartPt.Y - m_EndPt.Y) - (m_WysZnacznika * 2)))
                        {
                            m_rectTloTekstuWym.Y = m_EndPt.Y + (m_StartPt.Y - m_EndPt.Y) / 2f - TekstWymSize.Width / 2;
                            m_rectTloTekstuWym.X = m_StartPt.X - TekstWymSize.Height / 2;
                            m_rectTloTekstuWym.Width = TekstWymSize.Height;
                            m_rectTloTekstuWym.Height = TekstWymSize.Width;
                            g.FillRectangle(m_PedzelTlaTekstuWym, m_rectTloTekstuWym);
                            g.TranslateTransform(startPt.X, m_EndPt.Y + (m_StartPt.Y - m_EndPt.Y) / 2f);
                        }
                        else
                        {
                            if (m_StartPt.X > (m_OdstepOdKrawKonrolki + 10))
                            {
                                g.TranslateTransform(startPt.X - TekstWymSize.Height / 2, m_EndPt.Y + (m_StartPt.Y - m_EndPt.Y) / 2f);
                            }
                            else
                            {
                                g.TranslateTransform(startPt.X + TekstWymSize.Height / 2, m_EndPt.Y + (m_StartPt.Y - m_EndPt.Y) / 2f);
                            }
                        }
                        // Besides the translation, rotation is the only transform added, so the
                        // label reads from bottom to top.
                        g.RotateTransform(-90f);
                        g.DrawString(m_TekstWymiarowy, m_Czcionka, m_Pedzel, 0, 0, m_strFormat_LW);
                        g.ResetTransform();
                    }
                    break;
                default:
                    break;
            }
        }

        #region Do wewnetrznej realizacji i kontroli klasy
        public event EventHandler ValueChanged;
        #endregion Dla wewnetrznej realizacji i kontroli klasy

        #region Wszystkie wlasciwosci klasy
        /// <summary>
        /// Overwritten by the next Rysuj call, which derives the direction from the points.
        /// </summary>
        public enKierunekLiniiWymiarowej Kierunek
        {
            get { return m_Kierunek; }
            set { m_Kierunek = value; }
        }   
        /// <summary>
        /// After a Rysuj call that fitted its label, this holds the background rectangle in the
        /// coordinates given to Rysuj.
        /// </summary>
        public RectangleF rectTloTekstuWym
        {
            get { return m_rectTloTekstuWym; }
            set { m_rectTloTekstuWym = value; }
        } 
        public float WysCzcionki
        {
            get { return m_WysokoscTekstuWym; }
            set { m_WysokoscTekstuWym = value; }
        }    
        public string TekstWymiarowy
        {
            get { return m_TekstWymiarowy; }
            set { m_TekstWymiarowy = value; }
        }    
        public PointF StartPt
        {
            get { return m_StartPt; }
            set { m_StartPt = value; }
        }    
        public PointF EndPt
        {
            get { return m_EndPt; }
            set { m_EndPt = value; }
        }    
        public float WysOgranicznika
        {
            get { return m_WysOgranicznika; }
            set { m_WysOgranicznika = value; }
        }       
        public float WysZnacznika
        {
            get { return m_WysZnacznika; }
            set { m_WysZnacznika = value; }
        }
        public float WydluzenieBoczne
        {
            get { return m_WydluzenieBoczne; }
            set { m_WydluzenieBoczne = value; }
        }
        public float OdstepOdKrawKonrolki
        {
            get { return m_OdstepOdKrawKonrolki; }
            set { m_OdstepOdKrawKonrolki = value; }
        }
        /// <summary>
        /// RectangleF is a struct, so the getter returns a copy; changing that copy does not change
        /// the field.
        /// </summary>
        public RectangleF rectZnacznikStart
        {
            get { return m_rectZnacznikStart; }
            set { m_rectZnacznikStart = value; }
        }
        public RectangleF rectZnacznikEnd
        {
            get { return m_rectZnacznikEnd; }
            set { m_rectZnacznikEnd = value; }
        }
        public Pen Pioro
        {
            get { return m_Pioro; }
            set { m_Pioro = value; }
        }
        public Brush Pedzel
        {
            get { return m_Pedzel; }
            set { m_Pedzel = value; }
        }
        public Brush PedzelTlaTekstuWym
        {
            get { return m_PedzelTlaTekstuWym; }
            set { m_PedzelTlaTekstuWym = value; }
        }
        public Font Czcionka
        {
            get { return m_Czcionka; }
            set { m_Czcionka = value; }
        }
        public string NazwaCzcionki
        {
            get { return m_NazwaCzcionki; }
            set { m_NazwaCzcionki = value; }
        }
        /// <summary>
        /// Rysuj sets the alignment to centre on both axes before each label, replacing any
        /// alignment set through this property.
        /// </summary>
        public StringFormat StringFormat_LW
        {
            get { return m_strFormat_LW; }
            set { m_strFormat_LW = value; }
        }
        #endregion Wszystkie wlasciwosci klasy
    }
}
