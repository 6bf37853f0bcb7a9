/*
 * Draws the stair-parameter table and a drawing title block into the lower-right part of a printed
 * page, then returns the rectangle that is left above or beside them for the drawing itself.
 * DrukujSchodyInfo_Landscape and DrukujSchodyInfo_Portrait draw the optional frame with
 * DrukujRamke, place the title block with DrukujTabliczke and the parameter table with
 * DrukujParametrySchodow_*, and shrink the margin bounds by the space those calls report.
 * DrukujSchodyInfo_Portrait_v1 draws its own grid-style title block and two-column parameter list
 * instead of calling those helpers. Every method here overwrites the shared field m_LineHeight
 * with the Arial 9 line height scaled by 1.1, and the entries always come from
 * GetSchodyInfo(_data).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;

namespace GarbeLor
{
    public partial class cWydruk
    {
        /// <summary>
        /// Draws a self-contained block along the bottom margin: the parameter list on the left
        /// half and a three-row cell grid (project, investor/number, drawing/scale/date) on the
        /// right half. It returns the margin rectangle inset by one line, minus the block height
        /// and the title row.
        /// </summary>
        private RectangleF DrukujSchodyInfo_Portrait_v1(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            // Both column widths start at 60 so that short or missing texts still reserve a
            // minimum column.
            float wymRozmiarTekstu = 60;
            float wymRozmiarProperki = 60;

            float biezacyTekstLength = 0; 

            float wymWysTekstu = 0; 
            float biezWysTekstu = 0; 

            float wcieciePro = 2; 

            // The 1.1 factor adds 10% spacing between rows; the result is also written to the
            // shared m_LineHeight, so later code sees this value.
            Font xTxt = new Font("Arial", 9);
            m_LineHeight = xTxt.GetHeight(g);
            m_LineHeight *= 1.1f;

            // Each title-block row is two text lines high.
            float hTabliczka = 2 * m_LineHeight; 

            bool bSiatkaPoziomaA1 = false;

            // The width is read from the printer's default page settings, not from e, so it can
            // differ from e.MarginBounds when the page being printed has other settings.
            float offsetPagePoziomo = this.m_PrintDocument.PrinterSettings.DefaultPageSettings.PaperSize.Width
                                        - this.m_PrintDocument.PrinterSettings.DefaultPageSettings.Margins.Left
                                        - this.m_PrintDocument.PrinterSettings.DefaultPageSettings.Margins.Right;

            // Printable widths up to 850 use the whole margin width for the block; wider pages use
            // the fixed 669 below.
            if (offsetPagePoziomo <= 850)
            {
                bSiatkaPoziomaA1 = true;
            }

            float wTabliczka;

            if (bSiatkaPoziomaA1 == true)
            {
                wTabliczka = e.MarginBounds.Width;
            }
            else
            {
                wTabliczka = 669;
            }

            float maxWTxt = wTabliczka;
            // Half the block width, less two lines and both indents, is split 2:1 between label
            // and value columns; e.g. with wTabliczka 669 and a 16-unit line height: (334.5 - 32 -
            // 4) = 298.5, giving caps of 199 and 99.5.
            float maxWProper = 0.6666666666666666f * (maxWTxt / 2 - 2 * m_LineHeight - 2 * wcieciePro);
            float maxHProper = 0.3333333333333333f * (maxWTxt / 2 - 2 * m_LineHeight - 2 * wcieciePro);
            // The text area may use at most half of the height left after the title row and two
            // margin lines.
            float maxHTxt = (e.MarginBounds.Height - hTabliczka - 2 * m_LineHeight) / 2;


            // WYMIAR BLOKU TEKSTOWEGO
            wymWysTekstu += m_LineHeight;

            SizeF WymSzer;

            // wymWysTekstu already holds one line for the heading, so after the loop it equals
            // (entry count + 1) line heights.
            List<DictionaryEntry> laSchodyInfo = GetSchodyInfo(_data);
            foreach (DictionaryEntry de in laSchodyInfo)
            {
                // Labels are measured using the raw key text here, not a display name.
                WymSzer = g.MeasureString(de.Key.ToString(), xTxt);
                biezacyTekstLength = WymSzer.Width;
                wymRozmiarTekstu = wymRozmiarTekstu > biezacyTekstLength ? wymRozmiarTekstu : biezacyTekstLength;

                // The value is measured with the ": " prefix because it is drawn that way below.
                biezacyTekstLength = g.MeasureString(": " + de.Value.ToString(), xTxt).Width;
                wymRozmiarProperki = wymRozmiarProperki > biezacyTekstLength ? wymRozmiarProperki : biezacyTekstLength;

                wymWysTekstu += m_LineHeight;
            }

            // The second cap is named for height but limits the value column width.
            wymRozmiarTekstu = (wymRozmiarTekstu < maxWProper ? wymRozmiarTekstu : maxWProper);
            wymRozmiarProperki = (wymRozmiarProperki < maxHProper ? wymRozmiarProperki : maxHProper);

            // Takes half of the text height plus three title rows and four lines, but no more than
            // maxHTxt; e.g. 21 lines of 16 units (336), h = 32: (336 + 96 + 64) / 2 = 248.
            biezWysTekstu = (wymWysTekstu + 3 * hTabliczka + 4 *
                             m_LineHeight) / 2 < maxHTxt ? (wymWysTekstu +
                                                            3 * hTabliczka + 4 * m_LineHeight) / 2 : maxHTxt;

            // Only the width of this size is used, as the width of the box for the "PROJEKT
            // SCHODÓW" heading.
            Size wTxt = new Size((int)(wymRozmiarTekstu + wcieciePro + wymRozmiarProperki + wcieciePro),
                                  (int)wymWysTekstu);

            // Prostokąty dookoła NOWEJ TABLICZKI
            #region Rysuj NOWĄ TABLICZKĘ...
            {
                // Górna krawędź
                PointF ptStart = new PointF(e.MarginBounds.Right - wTabliczka, e.MarginBounds.Bottom - biezWysTekstu - hTabliczka);
                // The outer top edge sits one title row above the text area, so the block spans
                // biezWysTekstu + hTabliczka from the bottom margin.
                PointF ptEnd = new PointF(e.MarginBounds.Right, ptStart.Y);
                g.DrawLine(Pens.Black, ptStart, ptEnd);

                // Lewy pionowy
                ptStart = new PointF(e.MarginBounds.Right - wTabliczka, e.MarginBounds.Bottom - biezWysTekstu - hTabliczka);
                // The left border runs the full block height down to the bottom margin.
                ptEnd = new PointF(ptStart.X, e.MarginBounds.Bottom);
                g.DrawLine(Pens.Black, ptStart, ptEnd);

                // Gorny stolowy
                ptStart = new PointF(e.MarginBounds.Right - wTabliczka, e.MarginBounds.Bottom - biezWysTekstu);
                ptEnd = new PointF(e.MarginBounds.Right, ptStart.Y);
                // Separates the top title row from the text area beneath it.
                g.DrawLine(Pens.Black, ptStart, ptEnd);

                // Środkowy pionowy
                ptStart = new PointF(e.MarginBounds.Right - wTabliczka / 2 + m_LineHeight, e.MarginBounds.Bottom - 3 * hTabliczka);
                ptEnd = new PointF(ptStart.X, e.MarginBounds.Bottom);
                // ptStart.X keeps this centre X for the horizontal lines in the loop that follows.
                g.DrawLine(Pens.Black, ptStart, ptEnd);

                // Poziome prawej połowy tabliczki
                #region Poziome prawej połowy tabliczki
                for (int i = 1; i < 4; i++)
                {
                    // Draws the row lines at one, two and three rows above the bottom, closing the
                    // three grid rows of the right half.
                    ptStart = new PointF(ptStart.X, e.MarginBounds.Bottom - i * hTabliczka);
                    ptEnd = new PointF(e.MarginBounds.Right, ptStart.Y);
                    g.DrawLine(Pens.Black, ptStart, ptEnd);
                }
                #endregion Poziome prawej połowy tabliczki

                // Pionowe prawej połowy tabliczki
                #region Pionowe prawej połowy tabliczki
                float xOdstep = (wTabliczka / 2 - m_LineHeight) / 3;
                // xOdstep divides the right half (minus one line) into three equal cells;
                // ptStart.X advances by one cell per pass, giving separators at one and two cells
                // across the bottom row.
                for (int i = 0; i < 2; i++)
                {
                    ptStart = new PointF(ptStart.X + xOdstep, e.MarginBounds.Bottom - hTabliczka);
                    ptEnd = new PointF(ptStart.X, e.MarginBounds.Bottom);
                    g.DrawLine(Pens.Black, ptStart, ptEnd);
                }

                // After the loop ptStart.X is two cells in, so this separator splits the middle
                // row at the two-thirds point.
                ptStart = new PointF(ptStart.X, e.MarginBounds.Bottom - 2 * hTabliczka);
                ptEnd = new PointF(ptStart.X, e.MarginBounds.Bottom - hTabliczka);
                g.DrawLine(Pens.Black, ptStart, ptEnd);
                #endregion Pionowe prawej połowy tabliczki

                // TEKSTY (pola/atrybuty) dla NOWEJ TABLICZKI
                #region Atrybuty tabliczki...
                Font fntAtrybut = new Font("Arial", 6);

                // Labels are drawn at each cell's top-left corner, which must match the separator
                // positions computed above.
                float xOffsetTorTabliczka = e.MarginBounds.Right - wTabliczka / 2 + m_LineHeight;
                
                g.DrawString("Projekt".ToUpper(), fntAtrybut, Brushes.Black,
                             new PointF(xOffsetTorTabliczka, e.MarginBounds.Bottom - 3 * hTabliczka));
                g.DrawString("Inwestor".ToUpper(), fntAtrybut, Brushes.Black,
                             new PointF(xOffsetTorTabliczka, e.MarginBounds.Bottom - 2 * hTabliczka));
                g.DrawString("Nr projektu".ToUpper(), fntAtrybut, Brushes.Black,
                             new PointF(xOffsetTorTabliczka + 2 * xOdstep, e.MarginBounds.Bottom - 2 * hTabliczka));
                g.DrawString("Rysunek".ToUpper(), fntAtrybut, Brushes.Black,
                             new PointF(xOffsetTorTabliczka, e.MarginBounds.Bottom - hTabliczka));
                g.DrawString("Skala".ToUpper(), fntAtrybut, Brushes.Black,
                             new PointF(xOffsetTorTabliczka + xOdstep, e.MarginBounds.Bottom - hTabliczka));
                g.DrawString("Data".ToUpper(), fntAtrybut, Brushes.Black,
                             new PointF(xOffsetTorTabliczka + 2 * xOdstep, e.MarginBounds.Bottom - hTabliczka));
                #endregion Atrybuty tabliczki...

                // TEKSTY (dane) dla NOWEJ TABLICZKI
                #region Dane ...
                // UPPER RIGHT CORNER
                xOffsetTorTabliczka = e.MarginBounds.Right - wTabliczka + m_LineHeight;
                // The heading sits in the top title row, spanning the left side of the block.
                float yOffsetPierwszaLinia = e.MarginBounds.Bottom - biezWysTekstu - hTabliczka;

                float h = fntAtrybut.GetHeight(g);

                // Projekt
                String wartosc = "PROJEKT SCHODÓW".ToUpper();
                Font fntWartosc = new Font("Arial", 12, FontStyle.Bold);

                // Bez tego nie daje mi szeroki Rect. Opis sie drukuje w dwoch liniach
                StringFormat format1 = new StringFormat();
                // Near/Center keeps the heading on one line, vertically centred in the row.
                format1.Alignment = StringAlignment.Near;
                format1.LineAlignment = StringAlignment.Center;

                g.DrawString(wartosc, fntWartosc, Brushes.Black, new RectangleF(xOffsetTorTabliczka,
                                                                                yOffsetPierwszaLinia + 0.1f * hTabliczka, 
                                                                                wTxt.Width, hTabliczka), format1);

                // Nr projektu
                xOffsetTorTabliczka = e.MarginBounds.Right - wTabliczka / 2 + m_LineHeight;
                // From here on the values go into the bottom grid row, below the 6-point label
                // height h.
                yOffsetPierwszaLinia = e.MarginBounds.Bottom - hTabliczka;

                // The drawing cell shows the print type rather than a user-entered drawing name.
                wartosc = m_TypWydruku.ToString();
                fntWartosc = new Font("Arial", 10);

                // Bez tego nie drukuje pionowo na środku. Opis sie drukuje na dole.
                format1.Alignment = StringAlignment.Center;

                g.DrawString(wartosc, fntWartosc, Brushes.Black,
                             new RectangleF(xOffsetTorTabliczka, yOffsetPierwszaLinia + h, 
                                            xOdstep, hTabliczka - h), format1);

                // Skala
                wartosc = "1: " + Skala.ToString();
                fntWartosc = new Font("Arial", 10, FontStyle.Bold);
                // A ratio is only meaningful in fixed-scale mode; other modes print a dash.
                if (TrybSkali == enTrybSkaliWydruku.Skala)
                {
                    g.DrawString(wartosc, fntWartosc, Brushes.Black,
                                 new RectangleF(xOffsetTorTabliczka + xOdstep, yOffsetPierwszaLinia + h, 
                                                xOdstep, hTabliczka - h), format1);
                }
                else
                {
                    g.DrawString("-", fntWartosc, Brushes.Black,
                                 new RectangleF(xOffsetTorTabliczka + xOdstep, yOffsetPierwszaLinia + h, 
                                                xOdstep, hTabliczka - h), format1);
                }

                // Data
                wartosc = DateTime.Now.ToShortDateString();
                fntWartosc = new Font("Arial", 10);
                // The date is always the current local date in short format.
                g.DrawString(wartosc, fntWartosc, Brushes.Black,
                             new RectangleF(xOffsetTorTabliczka + 2 * xOdstep, yOffsetPierwszaLinia + h, 
                                            xOdstep, hTabliczka - h), format1);
                #endregion Dane...

                #region Print params ...
                xOffsetTorTabliczka = e.MarginBounds.Right - wTabliczka + m_LineHeight;

                float xOffsetTorOpis = xOffsetTorTabliczka;
                float xOffset1 = xOffsetTorOpis + wymRozmiarTekstu + wcieciePro;
                // Text rows begin one line below the top of the text area, leaving room under the
                // separator line.
                float yOffsetPo1Linii = e.MarginBounds.Bottom - biezWysTekstu + m_LineHeight;

                xOffsetTorOpis = e.MarginBounds.Right - wTabliczka + m_LineHeight;
                // The list is fetched again; the drawing loops index it by position.
                List<DictionaryEntry> laParams = GetSchodyInfo(_data);

                // Each column is clipped so that long rows or too many entries are cut off instead
                // of spilling over the title block or the page.
                g.ResetClip();

                float xClip = xOffsetTorOpis;
                float yClip = yOffsetPo1Linii;
                float widthClip = e.MarginBounds.Width / 2 - 2 * m_LineHeight;
                float heightClip = biezWysTekstu - 2 * m_LineHeight;
                RectangleF rectClip1 = new RectangleF(xClip, yClip,
                                                      widthClip, heightClip);

                g.Clip = new Region(rectClip1);

                int idx = 0;
                // The first column takes the first Count/2 + 3 entries; e.g. 20 entries put 13 on
                // the left and 7 on the right.
                for (int i = 0; i < ((laParams.Count / 2) + 3); i++)
                {
                    DictionaryEntry de = laParams[i];
                    // An entry keyed "NazwaSekcji" is a section heading: only its value is drawn,
                    // in bold, across the label column.
                    if (de.Key.ToString().Equals("NazwaSekcji"))
                    {
                        g.DrawString(de.Value.ToString(), new Font(xTxt.Name, xTxt.Size,
                                    FontStyle.Bold), Brushes.Black,
                                    new RectangleF(xOffsetTorOpis, yOffsetPo1Linii,
                                    wymRozmiarTekstu, m_LineHeight));
                    }
                    else
                    {
                        g.DrawString(de.Key.ToString(), xTxt, Brushes.Black,
                                new RectangleF(xOffsetTorOpis, yOffsetPo1Linii,
                                wymRozmiarTekstu, m_LineHeight));

                        g.DrawString(": " + de.Value.ToString(), xTxt, Brushes.Black,
                                new RectangleF(xOffset1, yOffsetPo1Linii,
                                wymRozmiarProperki, m_LineHeight));
                    }

                    yOffsetPo1Linii += m_LineHeight;
                    // idx ends as the last index drawn on the left, so the right column continues
                    // from the next entry.
                    idx = i;
                }

                // The second column starts half the block width to the right.
                xOffsetTorOpis += (wTabliczka / 2);
                xOffset1 = xOffsetTorOpis + wymRozmiarTekstu + wcieciePro;
                yOffsetPo1Linii = e.MarginBounds.Bottom - biezWysTekstu + m_LineHeight;

                g.ResetClip();

                float xClip2 = xOffsetTorOpis;
                float yClip2 = yOffsetPo1Linii;
                float widthClip2 = e.MarginBounds.Width / 2 - 2 * m_LineHeight;
                // The right column's clip is three title rows shorter so that its text stays out
                // of the grid cells below it.
                float heightClip2 = biezWysTekstu - 2 * m_LineHeight - 3 * hTabliczka;
                RectangleF rectClip2 = new RectangleF(xClip2, yClip2,
                                                      widthClip2, heightClip2);

                g.Clip = new Region(rectClip2);

                for (int i = idx + 1; i < laParams.Count; i++)
                {
                    DictionaryEntry de = laParams[i];

                    if (de.Key.ToString().Equals("NazwaSekcji"))
                    {
                        g.DrawString(de.Value.ToString(), new Font(xTxt.Name, xTxt.Size,
                                    FontStyle.Bold), Brushes.Black,
                                    new RectangleF(xOffsetTorOpis, yOffsetPo1Linii,
                                    wymRozmiarTekstu, m_LineHeight));
                    }
                    else
                    {
                        g.DrawString(de.Key.ToString(), xTxt, Brushes.Black,
                                new RectangleF(xOffsetTorOpis, yOffsetPo1Linii,
                                wymRozmiarTekstu, m_LineHeight));

                        g.DrawString(": " + de.Value.ToString(), xTxt, Brushes.Black,
                                new RectangleF(xOffset1, yOffsetPo1Linii,
                                wymRozmiarProperki, m_LineHeight));
                    }

                    yOffsetPo1Linii += m_LineHeight;
                }

                g.ResetClip();
                #endregion Print params ...

                // The drawing area sits inside the margins with a one-line inset, ending above the
                // title row and text block.
                float fx = e.MarginBounds.Left + m_LineHeight ;
                float fy = e.MarginBounds.Top + m_LineHeight ;
                float fw =  e.MarginBounds.Width - 2 * m_LineHeight;
                float fh = e.MarginBounds.Height- hTabliczka - 2*m_LineHeight - biezWysTekstu;
                    
                RectangleF rectShape = new RectangleF(fx, fy, fw, fh); 

                return rectShape;
            }
            #endregion Rysuj NOWĄ TABLICZKĘ...
        }

        /// <summary>
        /// Lays out the landscape sheet: optional frame, title block and parameter table at the
        /// bottom right, then returns the area left for the drawing. When both are printed, the
        /// parameters take width on the right instead of height at the bottom.
        /// </summary>
        private RectangleF DrukujSchodyInfo_Landscape(object sender, PrintPageEventArgs e)
        {
            float ramkaWidth = 0;
            float ramkaHeight = 0;
            // This default is computed from m_LineHeight as it stands before the recomputation at
            // the end of the method.
            float remainHeight = 2 * m_LineHeight;

            // Wszystkie wydruki na B1 z ramka
            if (RysujRamke == true)
            {
                // The frame is drawn first, from the bottom-right margin corner.
                DrukujRamke(new PointF(e.MarginBounds.Right, e.MarginBounds.Bottom), sender, e);
            }

            // Title block and parameters are skipped only for a split oversize print in
            // fixed-scale mode with a single drawing per page; any other combination draws them.
            if (PodzielPonadwymWydruk == false ||
                TrybSkali != enTrybSkaliWydruku.Skala ||
                LiczbaRysunkowNaStrone != 1)
            {
                // Sekcja: Wypisuj tabliczke
                RectangleF rectTabliczka = new RectangleF(0, 0, 0, 0); // Funkcja wypisuj_tabliczke nie zostala wykonana
                if (RysujTabliczke == true)
                {
                    if (RysujSchodyInfo == true)
                    {
                        // With parameters also shown, the title block is counted as taking width
                        // on the right, not height.
                        rectTabliczka = DrukujTabliczke(new PointF(e.MarginBounds.Right, e.MarginBounds.Bottom), sender, e);
                        ramkaWidth = rectTabliczka.Width; // NA PRAWO
                        ramkaHeight = 0; // NA DOL
                        // Three lines of right-side clearance instead of two when something sits
                        // to the right.
                        remainHeight = 3 * m_LineHeight; // 2*m_LineHeight - tabliczka + extra m_LineHeight
                    }
                    else
                    {
                        rectTabliczka = DrukujTabliczke(new PointF(e.MarginBounds.Right, e.MarginBounds.Bottom), sender, e);
                        ramkaWidth = 0; // NA PRAWO
                        // On its own, the title block takes height from the bottom of the drawing
                        // area.
                        ramkaHeight = rectTabliczka.Height; // NA DOL
                        remainHeight = 2 * m_LineHeight; // tabliczka + extra m_LineHeight
                    }
                }

                // Sekcja: Wypisuj parametry schodów
                RectangleF rectParamSchodow = new RectangleF(0, 0, 0, 0); // Funkcja wypisującaj parametry schodów nie została wykonana
                if (RysujSchodyInfo == true)
                {
                    if (RysujTabliczke == true)
                    {
                        // The parameter table is placed directly above the title block by shifting
                        // its base point up by the block height.
                        rectParamSchodow = DrukujParametrySchodow_Landscape(new PointF(e.MarginBounds.Right, e.MarginBounds.Bottom - rectTabliczka.Height), sender, e);
                        // The parameter width replaces the title block width, so the wider right
                        // column is assumed to be the table.
                        ramkaWidth = rectParamSchodow.Width; // NA PRAWO
                        ramkaHeight = 0; // NA DOL
                        remainHeight = 3 * m_LineHeight; // 2*m_LineHeight - tabliczka + extra m_LineHeight
                    }
                    else
                    {
                        rectParamSchodow = DrukujParametrySchodow_Landscape(new PointF(e.MarginBounds.Right, e.MarginBounds.Bottom), sender, e);
                        ramkaWidth = rectParamSchodow.Width; // NA PRAWO
                        ramkaHeight = 0; // NA DOL
                        remainHeight = 3 * m_LineHeight; // 2*m_LineHeight - tabliczka + extra m_LineHeight
                    }
                }
            }

            Graphics g = e.Graphics;
            Font xTxt = new Font("Arial", 9);
            // Callees may change m_LineHeight, so it is reset before building the result
            // rectangle.
            m_LineHeight = xTxt.GetHeight(g);
            m_LineHeight *= 1.1f;

            // Width loses the right-hand reservation and remainHeight; height loses the bottom
            // reservation and one line at top and bottom.
            return new RectangleF(
                e.MarginBounds.Left + m_LineHeight,
                e.MarginBounds.Top + m_LineHeight,
                e.MarginBounds.Width - ramkaWidth - remainHeight,
                e.MarginBounds.Height - ramkaHeight - 2 * m_LineHeight // 2*m_LineHeight - 1st and last lowest m_LineHeight that borders aren't printed
            );
        }

        /// <summary>
        /// Lays out the portrait sheet: optional frame, title block at the bottom right and
        /// parameter table either beside or above it, returning the remaining area inset by a fixed
        /// gap. ramkaHeight accumulates the height taken from the bottom.
        /// </summary>
        private RectangleF DrukujSchodyInfo_Portrait(object sender, PrintPageEventArgs e)
        {
            float ramkaHeight = 0;

            // Wszystkie wydruki na B1 z ramka
            if (RysujRamke == true)
            {
                DrukujRamke(new PointF(e.MarginBounds.Right, e.MarginBounds.Bottom), sender, e);
            }

            if (PodzielPonadwymWydruk == false ||
                TrybSkali != enTrybSkaliWydruku.Skala ||
                LiczbaRysunkowNaStrone != 1)
            {
                // Sekcja: Wypisuj tabliczke
                RectangleF rectTabliczka = new RectangleF(0, 0, 0, 0); // Funkcja wypisuj_tabliczke nie zostala wykonana
                if (RysujTabliczke == true)
                {
                    // Without parameters, the title block alone sets the height removed from the
                    // bottom.
                    rectTabliczka = DrukujTabliczke(new PointF(e.MarginBounds.Right, e.MarginBounds.Bottom), sender, e);
                    ramkaHeight = rectTabliczka.Height;
                }

                // Sekcja: Wypisuj parametry schodów
                RectangleF rectParamSchodow = new RectangleF(0, 0, 0, 0); // Funkcja wypisującaj parametry schodów nie została wykonana
                if (RysujSchodyInfo == true)
                {
                    if (RysujTabliczke == true)
                    {
                        float gap = 19.68504f; // 0.5[cm] = 19.68504[p]
                        float wTabliczka = 354.33072f; // 45[mm] = 354.33072[p]
                        float wParams = 708.66144f; // 90[mm] = 708.66144[p]
                        // Side-by-side placement needs room for the table, the block and three
                        // gaps: 708.66144 + 354.33072 + 3 × 19.68504 = 1122.04728; narrower
                        // margins stack the table above the block.
                        if (e.MarginBounds.Width >= wParams + wTabliczka + 3 * gap)
                        {
                            // The table's right edge is placed one block width plus one gap left
                            // of the margin, bottom-aligned with the block.
                            PointF ptTopRight = new PointF(e.MarginBounds.Right - wTabliczka - gap, e.MarginBounds.Bottom);
                            rectParamSchodow = DrukujParametrySchodow_Portrait(ptTopRight, sender, e);
                            // Side by side, only the taller of the two counts as height removed.
                            ramkaHeight = (rectParamSchodow.Height > rectTabliczka.Height ? rectParamSchodow.Height : rectTabliczka.Height); // Bierzemy wieksza z wysokosci
                        }
                        else
                        {
                            // Stacked, the table sits on top of the block and both heights add up.
                            PointF ptTopRight = new PointF(e.MarginBounds.Right, e.MarginBounds.Bottom - rectTabliczka.Height);
                            rectParamSchodow = DrukujParametrySchodow_Portrait(ptTopRight, sender, e);
                            ramkaHeight += rectParamSchodow.Height;
                        }
                    }
                    else
                    {
                        rectParamSchodow = DrukujParametrySchodow_Portrait(new PointF(e.MarginBounds.Right, e.MarginBounds.Bottom), sender, e);
                        ramkaHeight += rectParamSchodow.Height;
                    }
                }
            }

            Graphics g = e.Graphics;
            Font xTxt = new Font("Arial", 9);
            // m_LineHeight is reset here for later users; the rectangle below is inset by gap1
            // instead.
            m_LineHeight = xTxt.GetHeight(g);
            m_LineHeight *= 1.1f;

            float gap1 = 19.68504f; // 0.5[cm] = 19.68504[p]

            // The result is inset by gap1 on all sides and ends ramkaHeight above the bottom
            // inset.
            return new RectangleF(
                e.MarginBounds.Left + gap1,
                e.MarginBounds.Top + gap1,
                e.MarginBounds.Width - 2 * gap1,
                e.MarginBounds.Height - ramkaHeight - 2 * gap1 // 2*gap1 - 1st and last lowest m_LineHeight that borders aren't printed
            );
        }

        /// <summary>
        /// Draws a titled parameter table whose bottom-right reference point is ptBase, splitting
        /// the entries into 2 to 4 equal columns depending on page width. Returns a rectangle of
        /// the table's width and height ending at ptBase.
        /// </summary>
        private RectangleF DrukujParametrySchodow_Portrait(PointF ptBase, object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Whether a title block is drawn is read from the selected print setting in _data, not
            // from this instance.
            cWydruk biezacyWydruk = _data.UstawieniaWydruku.Wydruki[_data.UstawieniaWydruku.SelIndex];

            // Runs before the htSchodyProps lookups below, which supply the label text for each
            // key.
            LoadNazwyWlasciwosciSchodow();

            float gap1 = 19.68504f; // 0.5[cm] = 19.68504[p]
            float wTabliczka = 354.33072f; // 45[mm] = 354.33072[p]
            int idxCarriers = 2;

            float wWydruk;
            // Margins wider than 850 get a column count based on fixed column widths; narrower
            // ones keep two columns across the whole width less two gaps.
            if (e.MarginBounds.Width > 850) // B1
            {
                float w1;
                float wOdstepy;
                if (biezacyWydruk.RysujTabliczke == true)
                {
                    w1 = 354.33072f; // 45[mm] = 354.33072[p]
                    wOdstepy = 3 * gap1;
                }
                else
                {
                    w1 = 0;
                    wOdstepy = 2 * gap1;
                }

                // Remaining width after the title block and gaps; e.g. margin width 1600 with a
                // title block: 1600 - 354.33 - 59.06 = 1186.61, which lies between 3 and 4 column
                // widths, so 3 columns are used.
                float w2 = e.MarginBounds.Width - w1 - wOdstepy;

                if (w2 >= 2 * wTabliczka && w2 < 3 * wTabliczka) // B1 and B2
                {
                    idxCarriers = 2;
                }
                else if (w2 >= 3 * wTabliczka && w2 < 4 * wTabliczka) // B1 and A2
                {
                    idxCarriers = 3;
                }
                else if (w2 >= 4 * wTabliczka) // B1 only
                {
                    idxCarriers = 4;
                }
                else // B1 no embedded param tabels, print in separate frame
                {
                    // Less than two column widths still gets two columns.
                    idxCarriers = 2;
                }

                // The table width is a whole number of fixed column widths, not the full remaining
                // width.
                wWydruk = idxCarriers * wTabliczka;
            }
            else // A1 only
            {
                wWydruk = e.MarginBounds.Width - 2 * gap1;
            }

            float MaxWTxt = 60;
            float MaxWValue = 60;

            float wcieciePro = 2;

            float biezacyTekstLength = 0;

            float wymWysTekstu = 0;
            float biezWysTekstu = 0;

            // The 11-point font is only used to place the underline under the title; rows use the
            // 9-point font.
            Font xTxt = new Font("Arial", 11); // Title Font 11
            Font xTxt1 = new Font("Arial", 9);

            m_LineHeight = xTxt1.GetHeight(g);
            m_LineHeight *= 1.1f;

            float maxWTxt = wWydruk;
            // Each column, less two lines and both indents, is split 3:1 between label and value
            // widths.
            float maxWProper = 0.75f * (maxWTxt / idxCarriers - 2 * m_LineHeight - 2 * wcieciePro);
            float maxHProper = 0.25f * (maxWTxt / idxCarriers - 2 * m_LineHeight - 2 * wcieciePro);
            float maxHTxt =  e.MarginBounds.Height - 2 * gap1;
            int idxPoz = 0;

            List<DictionaryEntry> laSchodyInfo = GetSchodyInfo(_data);
            foreach (DictionaryEntry de in laSchodyInfo)
            {
                // Labels are measured as their htSchodyProps display text, which is also what is
                // drawn.
                SizeF WymSzer = g.MeasureString(htSchodyProps[de.Key].ToString(), xTxt1);
                biezacyTekstLength = WymSzer.Width;
                MaxWTxt = (MaxWTxt > biezacyTekstLength ? MaxWTxt : biezacyTekstLength);

                biezacyTekstLength = g.MeasureString(": " + de.Value.ToString(), xTxt1).Width;
                MaxWValue = (MaxWValue > biezacyTekstLength ? MaxWValue : biezacyTekstLength);

                // Wymiar bloku tekstów
                wymWysTekstu += m_LineHeight;
                idxPoz++;
            }

            MaxWTxt = (MaxWTxt < maxWProper ? MaxWTxt : maxWProper);
            MaxWValue = (MaxWValue < maxHProper ? MaxWValue : maxHProper);

            // Rows per column is the ceiling of entries / columns; e.g. 25 entries in 3 columns
            // give 9 rows.
            int maxIdxPoz = idxPoz % idxCarriers == 0 ? idxPoz / idxCarriers : (idxPoz / idxCarriers) + 1;

            // Fewer than 10 rows over three or more columns drops one column, only once; e.g. 25
            // entries in 3 columns become 2 columns of 13 rows and the width shrinks to two column
            // widths.
            if (idxCarriers > 2 && maxIdxPoz < 10)
            {
                idxCarriers--;
                wWydruk = idxCarriers * wTabliczka;

                maxIdxPoz = idxPoz % idxCarriers == 0 ? idxPoz / idxCarriers : (idxPoz / idxCarriers) + 1;
            }

            // Text height is one line per row plus one, capped by the margin height less two gaps.
            biezWysTekstu = (maxIdxPoz * m_LineHeight + m_LineHeight) < maxHTxt ?
                (maxIdxPoz * m_LineHeight + m_LineHeight) : maxHTxt;

            // Two more lines above the rows hold the bold title and its underline.
            float hShape = biezWysTekstu + 2 * m_LineHeight;

            // Prostokąty dookoła NOWEJ TABLICZKI
            // Constants
            float xL = ptBase.X - wWydruk - gap1;
            // The table starts one gap left of ptBase.X minus its width.
            float xL1 = xL + MaxWTxt + wcieciePro;
            float yT = ptBase.Y - hShape;

            // Generate properties texts
            g.DrawString("Parametry schodów".ToUpper(), new Font(xTxt1.Name, xTxt1.Size,
                            FontStyle.Bold), Brushes.Black,
                            new RectangleF(xL, yT,
                            wWydruk, m_LineHeight));
            // The underline sits one 11-point line height below the title's top edge.
            g.DrawLine(Pens.Black, xL, yT + xTxt.GetHeight(g),
                            xL + wWydruk, yT + xTxt.GetHeight(g));

            // Rysuj atrybuty i znaki bloku tekstowego - rysuj WSZYSTKO
            {
                string zn = string.Empty;

                xL = ptBase.X - wWydruk - gap1;
                xL1 = xL + MaxWTxt + wcieciePro;
                // Rows begin at the top of the text area, two lines below the title.
                yT = ptBase.Y - biezWysTekstu;

                // Left block        
                int index = 0;

                // The first column takes rows 0 to maxIdxPoz - 1; since maxIdxPoz never exceeds
                // the entry count when there is any entry, no bound check is needed here.
                for (int i = 0; i < maxIdxPoz; i++) // {Left block}
                {
                    DictionaryEntry de = laSchodyInfo[i];
                    // "NazwaSekcji" entries are section headings: only the value is drawn, bold,
                    // and no htSchodyProps label is used for them.
                    if (de.Key.ToString().Equals("NazwaSekcji"))
                    {
                        zn = de.Value.ToString();
                        zn = zn.Trim();

                        g.DrawString(de.Value.ToString(), new Font(xTxt1.Name, xTxt1.Size,
                            FontStyle.Bold), Brushes.Black,
                            new RectangleF(xL, yT,
                            MaxWTxt, m_LineHeight));
                    }
                    else
                    {
                        zn = htSchodyProps[de.Key].ToString();
                        zn = zn.Trim();

                        g.DrawString(htSchodyProps[de.Key].ToString(), xTxt1, Brushes.Black,
                                new RectangleF(xL, yT, MaxWTxt, m_LineHeight));

                        g.DrawString(": " + de.Value.ToString(), xTxt1, Brushes.Black,
                                new RectangleF(xL1, yT, MaxWValue, m_LineHeight));
                    }

                    yT += m_LineHeight;

                    // index records the last entry placed, so the next column continues from the
                    // following one.
                    index = i;
                }

                // Middle block
                xL += wWydruk / idxCarriers;
                // Each further column is shifted right by one column width, wWydruk / idxCarriers.
                xL1 = xL + MaxWTxt + wcieciePro;
                yT = ptBase.Y - biezWysTekstu;

                int index1 = 0;

                // The second column takes up to maxIdxPoz further entries; the break stops it when
                // the list ends first, as with two columns and an odd count.
                for (int i = index + 1; i < index + 1 + maxIdxPoz; i++) // {Middle block}
                {
                    if (i > laSchodyInfo.Count - 1) break;

                    DictionaryEntry de = laSchodyInfo[i];

                    if (de.Key.ToString().Equals("NazwaSekcji"))
                    {
                        zn = de.Value.ToString();
                        zn = zn.Trim();

                        g.DrawString(de.Value.ToString(), new Font(xTxt1.Name, xTxt1.Size,
                            FontStyle.Bold), Brushes.Black,
                            new RectangleF(xL, yT,
                            MaxWTxt, m_LineHeight));
                    }
                    else
                    {
                        zn = htSchodyProps[de.Key].ToString();
                        zn = zn.Trim();
                        g.DrawString(htSchodyProps[de.Key].ToString(), xTxt1, Brushes.Black,
                                new RectangleF(xL, yT, MaxWTxt, m_LineHeight));

                        g.DrawString(": " + de.Value.ToString(), xTxt1, Brushes.Black,
                                new RectangleF(xL1, yT, MaxWValue, m_LineHeight));
                    }

                    yT += m_LineHeight;

                    // index1 is updated per drawn row so the third column starts after the last
                    // entry shown here.
                    index1 = i;
                }

                // Right block                
                if (idxCarriers >= 3) // {Right block}
                {
                    // A third column is only drawn when three or four columns are in use.
                    xL += wWydruk / idxCarriers;
                    xL1 = xL + MaxWTxt + wcieciePro;
                    yT = ptBase.Y - biezWysTekstu;

                    // Like the second column, it takes up to maxIdxPoz entries and stops at the
                    // end of the list.
                    for (int i = index1 + 1; i < index1 + 1 + maxIdxPoz; i++)
                    {
                        if (i > laSchodyInfo.Count - 1) break;

                        DictionaryEntry de = laSchodyInfo[i];

                        if (de.Key.ToString().Equals("NazwaSekcji"))
                        {
                            zn = de.Value.ToString();
                            zn = zn.Trim();

                            g.DrawString(de.Value.ToString(), new Font(xTxt1.Name, xTxt1.Size,
                                FontStyle.Bold), Brushes.Black,
                                new RectangleF(xL, yT,
                                MaxWTxt, m_LineHeight));
                        }
                        else
                        {
                            zn = htSchodyProps[de.Key].ToString();
                            zn = zn.Trim();
                            g.DrawString(htSchodyProps[de.Key].ToString(), xTxt1, Brushes.Black,
                                    new RectangleF(xL, yT, MaxWTxt, m_LineHeight));

                            g.DrawString(": " + de.Value.ToString(), xTxt1, Brushes.Black,
                                    new RectangleF(xL1, yT, MaxWValue, m_LineHeight));
                        }

                        yT += m_LineHeight;
                        index1 = i;
                    }
                }

                // Very right block
                if (idxCarriers == 4) // {Very right block}
                {
                    // With four columns the last one takes every remaining entry instead of a
                    // fixed row count.
                    xL += wWydruk / idxCarriers;
                    xL1 = xL + MaxWTxt + wcieciePro;
                    yT = ptBase.Y - biezWysTekstu;

                    for (int i = index1 + 1; i < laSchodyInfo.Count; i++)
                    {
                        if (i > laSchodyInfo.Count - 1) break;

                        DictionaryEntry de = laSchodyInfo[i];

                        if (de.Key.ToString().Equals("NazwaSekcji"))
                        {
                            zn = de.Value.ToString();
                            zn = zn.Trim();

                            g.DrawString(de.Value.ToString(), new Font(xTxt1.Name, xTxt1.Size,
                            FontStyle.Bold), Brushes.Black,
                        new RectangleF(xL, yT,
                            MaxWTxt, m_LineHeight));
                        }
                        else
                        {
                            zn = htSchodyProps[de.Key].ToString();
                            zn = zn.Trim();
                            g.DrawString(htSchodyProps[de.Key].ToString(), xTxt1, Brushes.Black,
                                    new RectangleF(xL, yT, MaxWTxt, m_LineHeight));

                            g.DrawString(": " + de.Value.ToString(), xTxt1, Brushes.Black,
                                    new RectangleF(xL1, yT, MaxWValue, m_LineHeight));
                        }

                        yT += m_LineHeight;
                    }
                }
                // The rectangle spans wWydruk to the left of ptBase.X and hShape above ptBase.Y;
                // callers use its Height and Width to reserve space.
                return new RectangleF(ptBase.X - wWydruk, ptBase.Y - hShape, wWydruk, hShape);
            }
        }
    }
}
