/*
 * Draws a parts schedule table onto a Graphics inside a given rectangle. It has sections for
 * treads, risers and stringers, each with its own totals row, then a grand total and an optional
 * description and legend. Rows come from the liZestStopni, liZestPodstopni and liZestPoliczkow
 * lists, and thicknesses and heights are read from _data. Paging relies on the shared fields
 * offsetY, currY and pageNumber. Every call lays out the whole table again from its first row,
 * shifted up by offsetY, and returns early as soon as the next row would cross the bottom of the
 * area, leaving currY for the following call to resume from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GarbeLor
{
    public partial class cWydruk
    {
        /// <summary>
        /// Always returns the inset rectangle rc, which is r shrunk by one unit on each side; r =
        /// (0, 0, 800, 1000) gives rc = (1, 1, 798, 998). The real results are the drawing on g
        /// and, when the content does not fit, currY. It holds the y at which the first undrawn row
        /// would have started, in this call's coordinates. Only the early returns write currY;
        /// reaching the final return leaves it unchanged.
        /// </summary>
        public RectangleF DrukujZestawienieElem(Rectangle r, Graphics g)
        {
            // adaptacja
            RectangleF rc = new RectangleF(r.Left + 1, r.Top + 1, r.Width - 2, r.Height - 2);
            // pionowa orientacja rysunku
            float rWidth;
            // The table width is capped only when rc is wider than a limit that depends on
            // orientation: 1100 in landscape, 850 in portrait. Otherwise the full rc.Width is
            // used. A portrait rc.Width of 798 stays 798, while 900 becomes 708.66144.
            if (Document.DefaultPageSettings.Landscape)
            {
                if (rc.Width > 1100f)
                    rWidth = 708.66144f;
                else
                    rWidth = (float)rc.Width;
            }
            else
            {
                // The portrait branch uses the lower limit. Both branches fall back to the same
                // fixed width, so a wide portrait area and a wide landscape area produce tables of
                // equal width.
                if (rc.Width > 850f)
                    rWidth = 708.66144f;
                else
                    rWidth = (float)rc.Width;
            }

            // The column width unit is truncated to an integer, and every column is a multiple of
            // it. With rWidth 708.66144, 708.66 / 18 = 39.37 gives 39. Lp takes 1 unit, Numer
            // 3.25, Kod 1.5, Wymiary 3.25 and each of the four area and volume columns 2, so 17
            // units are fixed. Szt gets whatever is left: 708.66 - 17 * 39 = 45.66.
            int wysPola = (int)(rWidth / 18);


            // przesówamy się na strone u góry na to co nie zostało wydrukowane
            offsetY += currY - rc.Top;
            // Before this line offsetY grows by how far the previous call got below rc.Top, so
            // across pages it becomes the total height already printed; page 1 forces it back to
            // 0. For example, with rc.Top 50 and a first page that stopped with currY 1020, page 2
            // works with offsetY 970. pageNumber must be correct before the call, or the offset
            // carries over to a fresh print.
            offsetY = (pageNumber == 1) ? 0 : offsetY;
            // Layout always restarts at the title row, shifted up by offsetY, so everything
            // printed on earlier pages is placed above rc. Continuing the example, the title
            // starts at 50 - 970 = -920. The row that would have started at 1020 on page 1 now
            // starts at 1020 - 970 = 50, exactly at rc.Top.
            PointF pStart = new PointF(rc.Left, rc.Top - offsetY);

            // obliczenie wysokości czcionki
            float hf = fntTytul.GetHeight(g);
            // The text line height sets mf, the horizontal padding inside each cell: half a line
            // height on each side of the cell text.
            float hftekst = fntTekst.GetHeight(g);
            // przyjęcie marginesu poziomego tekstu w komórce [mm]
            float mf = hftekst / 2;
            // i tworzenie anulacji dla wielu linii tekstu
            StringFormat formatRightWrap = new StringFormat();
            // Text is placed at the left (Near) and centred vertically in its rectangle, whatever
            // the variable's name suggests. Numbers are right-aligned elsewhere by computing their
            // starting x from the measured string width.
            formatRightWrap.Alignment = StringAlignment.Near;
            formatRightWrap.LineAlignment = StringAlignment.Center;
            //формат для переносов

            // tworzenie obiektów graficznych
            Pen penLine = new Pen(Color.FromArgb(180, 180, 180));
            // One grey pen and one black brush are shared by every border and every string in the
            // table.
            Brush brCzarny = Brushes.Black;

            // sTmp is reused as scratch text for each numeric cell. Every cell formats its value
            // into it and then measures that same string for right alignment.
            string sTmp = string.Empty;

            // Tabelka nagłówka
            //			Сетка шапка
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , rWidth, 1.5f * wysPolaTabelki);
            // The title box spans the table width rWidth and is 1.5 row heights tall. The text
            // rectangle uses rc.Width minus 4 * mf, which equals the box only when rWidth was not
            // capped.
            g.DrawString("Zestawienie elementów".ToUpper(), fntTytul, brCzarny
                , new RectangleF(pStart.X + 2 * mf, pStart.Y, rc.Width - 4 * mf, 1.5f * wysPolaTabelki), formatRightWrap);

            // The column header row follows. Each cell is drawn as a border, then its label inset
            // by mf, then pStart.X advances by the same width so the next cell starts where this
            // one ends. These widths must stay identical to the data, totals and grand-total rows
            // below, which repeat the same multiples of wysPola.
            pStart.Y += 1.5f * wysPolaTabelki;
            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , wysPola, wysPolaTabelki);
            // Lp is the narrowest column, one wysPola wide. The data rows fill it with the 1-based
            // index of the entry within its section.
            g.DrawString("Lp.", fntTekst, brCzarny
                , new RectangleF(pStart.X + mf, pStart.Y, wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            // From here pStart.X walks right across the row. Every data and totals row repeats the
            // same sequence of advances, so the columns stay aligned.
            pStart.X += wysPola;



            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , 3.25f * wysPola, wysPolaTabelki);
            g.DrawString("Numer", fntTekst, brCzarny
                , new RectangleF(pStart.X + mf, pStart.Y, 3.25f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 3.25f * wysPola;




            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , 1.5f * wysPola, wysPolaTabelki);
            // Kod is 1.5 units wide. Data rows print cListRow.Kod here unchanged.
            g.DrawString("Kod", fntTekst, brCzarny
                , new RectangleF(pStart.X + mf, pStart.Y, 1.5f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 1.5f * wysPola;


            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , 3.25f * wysPola, wysPolaTabelki);
            // Wymiary holds the three-part dimension string that each section builds in its own
            // way.
            g.DrawString("Wymiary brutto", fntTekst, brCzarny
                , new RectangleF(pStart.X + mf, pStart.Y, 3.25f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 3.25f * wysPola;



            //			Обрамление Pow. netto		
            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , 2 * wysPola, wysPolaTabelki);
            // The four area and volume columns are each 2 units wide. Their values are
            // right-aligned in the data rows, but these header labels are left-aligned.
            g.DrawString("Pow. netto", fntTekst, brCzarny, new RectangleF(pStart.X + mf, pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 2 * wysPola;


            //			Обрамление  Pow. brutto	
            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , 2 * wysPola, wysPolaTabelki);
            g.DrawString("Pow. brutto", fntTekst, brCzarny, new RectangleF(pStart.X + mf, pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 2 * wysPola;

            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , 2 * wysPola, wysPolaTabelki);
            g.DrawString("Kub. netto", fntTekst, brCzarny, new RectangleF(pStart.X + mf, pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 2 * wysPola;

            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , 2 * wysPola, wysPolaTabelki);
            g.DrawString("Kub. brutto", fntTekst, brCzarny, new RectangleF(pStart.X + mf, pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 2 * wysPola;


            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , rWidth - (pStart.X - rc.Left), wysPolaTabelki);
            // The last column's border stretches to the right edge of the table, rWidth minus the
            // distance already used. It absorbs the remainder left by the integer wysPola. Its
            // label rectangle is still only one wysPola wide.
            g.DrawString("Szt.", fntTekst, brCzarny, new RectangleF(pStart.X + mf, pStart.Y, wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);


            // X returns to the table's left edge before the next row. Every row ends this way so
            // the next one can walk right from rc.Left again.
            pStart.X = rc.Left;



            // Jednostka [m ²]
            if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
            {
                // This is the page-break pattern used before every row. pStart.Y is the top of the
                // row just drawn, so pStart.Y + 2 * wysPolaTabelki is the bottom of the next one.
                // If that passes the bottom of rc, currY records where the next row would begin
                // and the method returns without drawing it. For example, with row height 20, rc
                // bottom 1000 and a row at 970, 1010 > 1000, so currY becomes 990.
                currY = pStart.Y + wysPolaTabelki;
                return rc;
            }
            // The units row leaves the Lp, Numer and Kod cells empty and without borders. It skips
            // them by advancing X by the same 1 + 3.25 + 1.5 units the header used.
            pStart.Y += wysPolaTabelki;
            //			Обрамление строки
            pStart.X += wysPola;
            pStart.X += 3.25f * wysPola;
            pStart.X += 1.5f * wysPola;

            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , 3.25f * wysPola, wysPolaTabelki);
            // The data rows print RozmiarBBox sizes and thicknesses multiplied by 10 under this
            // label.
            g.DrawString("[mm x mm x mm]", fntTekst, brCzarny, new RectangleF(pStart.X + mf, pStart.Y, 3.25f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 3.25f * wysPola;

            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , 2 * wysPola, wysPolaTabelki);
            // Numeric cells are right-aligned by starting the text at the cell's right edge minus
            // mf minus the measured width. With Near alignment the text then ends mf before the
            // border. For example, a cell at x 300 with wysPola 39, mf 6 and a string 30 wide
            // starts at 300 + 78 - 6 - 30 = 342 and ends at 372. The rectangle width stays 2 *
            // wysPola - 2 * mf.
            sTmp = "[dm²]";
            g.DrawString(sTmp, fntTekst, brCzarny,
                            new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                          , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            // Both area columns carry the same unit label. The area values below are divided by
            // 100 before printing under it.
            pStart.X += 2 * wysPola;

            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , 2 * wysPola, wysPolaTabelki);
            sTmp = "[dm²]";
            g.DrawString(sTmp, fntTekst, brCzarny,
                            new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                          , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 2 * wysPola;

            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , 2 * wysPola, wysPolaTabelki);
            // Both volume columns carry the same unit label. The volume values below are divided
            // by 1000 before printing under it.
            sTmp = "[dm³]";
            g.DrawString(sTmp, fntTekst, brCzarny,
                            new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                          , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 2 * wysPola;

            //			Обрамление строки
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , 2 * wysPola, wysPolaTabelki);
            sTmp = "[dm³]";
            g.DrawString(sTmp, fntTekst, brCzarny,
                            new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                          , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 2 * wysPola;
            // The units row has no Szt cell. The X advance just before this line is replaced by
            // the reset to the left edge.
            pStart.X = rc.Left;


            //			**********************
            //			Jednostka  STOPIEŃ
            //			**********************
            if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
            {
                // The title section needs two checks and two advances. The first of them leaves an
                // empty row between the units row and the Stopnie title.
                currY = pStart.Y + wysPolaTabelki;
                return rc;
            }
            // This advance draws nothing, which is what produces the blank gap row.
            pStart.Y += wysPolaTabelki;
            //			Обрамление строки
            if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
            {
                currY = pStart.Y + wysPolaTabelki;
                return rc;
            }
            // The second advance puts pStart.Y on the title row itself.
            pStart.Y += wysPolaTabelki;
            // The section title row spans the full table width with one border and uses
            // fntPodtytul. No column dividers are drawn on it.
            g.DrawRectangle(penLine, pStart.X, pStart.Y
                , rWidth, wysPolaTabelki);
            g.DrawString("Stopnie", fntPodtytul, brCzarny
                , new RectangleF(pStart.X + 2 * mf, pStart.Y, rc.Width - 4 * mf, wysPolaTabelki), formatRightWrap);

            //Zestawienie stopni proste
            string sna = string.Empty;
            // There is one row per tread entry. The list may be empty; the section then still
            // prints its title and a totals row of 0.00 values with a count of 0.
            for (int i = 0; i < liZestStopni.Count; i++)
            {
                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    // The check sits at the top of each iteration. On the next page the loop
                    // starts again from i = 0, and rows printed earlier are drawn above rc because
                    // of the offset.
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                pStart.Y += wysPolaTabelki;
                // A single piece shows Numer; any other Sztuk value, including 0, shows Numery.
                sna = (liZestStopni[i].Sztuk == 1) ? liZestStopni[i].Numer : liZestStopni[i].Numery;
                //pozycja
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                    , wysPola, wysPolaTabelki);
                // Lp is the position within this section only. Risers and stringers each restart
                // their numbering at 1.
                g.DrawString((i + 1).ToString(), fntTekst, brCzarny
                    , new RectangleF(pStart.X + mf, pStart.Y, wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += wysPola;

                // naimenovanie
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                    , 3.25f * wysPola, wysPolaTabelki);
                g.DrawString(sna, fntTekst, brCzarny
                    , new RectangleF(pStart.X + mf, pStart.Y, 3.25f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 3.25f * wysPola;



                // kod
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                    , 1.5f * wysPola, wysPolaTabelki);
                // Kod is printed as stored, left-aligned with padding mf.
                g.DrawString(liZestStopni[i].Kod, fntTekst, brCzarny, new RectangleF(pStart.X + mf, pStart.Y, 1.5f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 1.5f * wysPola;



                // wymiary 
                sTmp = (string)(string.Format("{0:F1}", liZestStopni[i].RozmiarBBox.Width * 10f) +
                                " x " +
                                string.Format("{0:F1}", liZestStopni[i].RozmiarBBox.Height * 10f) +
                                " x " +
                                string.Format("{0:F0}", ((Bieg2D)_data.Biegi[0]).Stopien.GruboscStopnicy * 10f)
                                );

                // The string built above is RozmiarBBox width and height, each times 10 with one
                // decimal, then GruboscStopnicy from the first flight's Stopien times 10 with no
                // decimals. Every tread row therefore shows the same thickness. For example, a
                // bbox of 90 x 28 with thickness 4 prints 900.0 x 280.0 x 40. _data.Biegi[0] must
                // exist and be a Bieg2D.
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                    , 3.25f * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fntTekst, brCzarny, new RectangleF(pStart.X + mf, pStart.Y, 3.25f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 3.25f * wysPola;


                // jednostka
                sTmp = (string)("-");
                //Pow. netto
                sTmp = (string)(string.Format("{0:F2}", liZestStopni[i].PowNetto / 100f));
                // Areas are divided by 100 and printed with two decimals, so a PowNetto of 2520
                // shows 25.20. Per-row areas and volumes are printed as stored, not multiplied by
                // Sztuk; only the totals rows multiply.
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                    , 2 * wysPola, wysPolaTabelki);
                sTmp = (string)(string.Format("{0:F2}", liZestStopni[i].PowNetto / 100f));
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;



                // The brutto area uses the same scaling and right alignment as the netto area.
                sTmp = (string)(string.Format("{0:F2}", liZestStopni[i].PowBrutto / 100f));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                    , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;

                sTmp = "-";
                // Volumes are divided by 1000 and printed with two decimals under the volume
                // label.
                sTmp = (string)(string.Format("{0:F2}", liZestStopni[i].KubNetto / 1000));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                    , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;

                // The brutto volume mirrors the netto volume cell.
                sTmp = (string)(string.Format("{0:F2}", liZestStopni[i].KubBrutto / 1000));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                    , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;



                sTmp = "-";
                // The Szt border fills the remaining width to the table's right edge. The count is
                // right-aligned within the first wysPola of it, so it ends mf short of one unit
                // from the cell's start.
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                    , rWidth - (pStart.X - rc.Left), wysPolaTabelki);
                sTmp = (string)(string.Format("{0}", liZestStopni[i].Sztuk));
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);

                // X returns to the left edge for the next entry; the loop's Y advance happens at
                // the top of the next iteration.
                pStart.X = rc.Left;
            }

            // ******* Razem ******
            if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
            {
                // The tread totals row needs its own fit check. A break here reprints all tread
                // rows above rc and starts the next page with this row.
                currY = pStart.Y + wysPolaTabelki;
                return rc;
            }
            pStart.Y += wysPolaTabelki;
            //			Обрамление строки
            pStart.X += wysPola;
            // Nazwa i Powierzchnia	
            pStart.X += 3.25f * wysPola;
            // Numer
            pStart.X += 1.5f * wysPola;
            // nazwa
            float nazWidth = g.MeasureString("Razem:", fntTekst).Width;
            // The Razem label goes inside the Wymiary column, right-aligned against the first
            // total figure. Its text rectangle is exactly as wide as the measured label and starts
            // at the cell's right edge minus mf minus that width.
            g.DrawRectangle(penLine, pStart.X, pStart.Y
              , 3.25f * wysPola, wysPolaTabelki);
            g.DrawString("Razem:", fntTekst, brCzarny
                , new RectangleF(pStart.X + 3.25f * wysPola - mf - nazWidth, pStart.Y, nazWidth, wysPolaTabelki), formatRightWrap);
            pStart.X += 3.25f * wysPola;




            // Each total weights the per-piece value by Sztuk. For example, rows with PowNetto 150
            // x 2 and 200 x 1 give 500, printed as 5.00.
            float suma = 0;
            // Powierzchnia netto
            for (int i = 0; i < liZestStopni.Count; i++)
                suma += liZestStopni[i].PowNetto * liZestStopni[i].Sztuk;
            // sumaSt, sumb, sumc and sumd keep the four tread totals for the grand-total row
            // further down.
            float sumaSt = suma;
            sTmp = (string)(string.Format("{0:F2}", suma / 100f));
            g.DrawRectangle(penLine, pStart.X, pStart.Y
         , 2 * wysPola, wysPolaTabelki);
            g.DrawString(sTmp, fntTekst, brCzarny,
                            new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                          , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 2 * wysPola;

            // Powierzchnia brutto
            suma = 0;
            for (int i = 0; i < liZestStopni.Count; i++)
                suma += liZestStopni[i].PowBrutto * liZestStopni[i].Sztuk;
            float sumb = suma;
            sTmp = (string)(string.Format("{0:F2}", suma / 100f));
            g.DrawRectangle(penLine, pStart.X, pStart.Y
          , 2 * wysPola, wysPolaTabelki);
            g.DrawString(sTmp, fntTekst, brCzarny,
                            new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                          , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 2 * wysPola;

            // Kubatura netto
            suma = 0;
            for (int i = 0; i < liZestStopni.Count; i++)
                suma += liZestStopni[i].KubNetto * liZestStopni[i].Sztuk;
            float sumc = suma;

            // The volume totals use the same division by 1000 as the per-row cells.
            sTmp = (string)(string.Format("{0:F2}", suma / 1000));
            g.DrawRectangle(penLine, pStart.X, pStart.Y
          , 2 * wysPola, wysPolaTabelki);
            g.DrawString(sTmp, fntTekst, brCzarny,
                            new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                          , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 2 * wysPola;


            // Kubatura brutto
            suma = 0;
            for (int i = 0; i < liZestStopni.Count; i++)
                suma += liZestStopni[i].KubBrutto * liZestStopni[i].Sztuk;
            float sumd = suma;
            sTmp = (string)(string.Format("{0:F2}", suma / 1000));
            g.DrawRectangle(penLine, pStart.X, pStart.Y
          , 2 * wysPola, wysPolaTabelki);
            g.DrawString(sTmp, fntTekst, brCzarny,
                            new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                          , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
            pStart.X += 2 * wysPola;
            // wezme ilość z ilości sztuk w zestawieniu
            int ile = 0;
            // The count total is the plain sum of Sztuk over all tread entries.
            foreach (cListRow x in liZestStopni)
                ile += x.Sztuk;
            // This border stretches to the right edge like the Szt column in the data rows.
            g.DrawRectangle(penLine, pStart.X, pStart.Y
           , rWidth - (pStart.X - rc.Left), wysPolaTabelki);
            sTmp = (string)(string.Format("{0}", ile));
            g.DrawString(sTmp, fntTekst, brCzarny,
                            new RectangleF(pStart.X + wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                          , pStart.Y, wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);


            // X returns to the left edge before the riser section.
            pStart.X = rc.Left;


            //			**********************
            //			Jednostka  PODSTOPIE
            //			**********************
            float sumaPd = 0;
            // The riser totals start at zero so the grand total stays correct when the riser list
            // is empty and the section is skipped.
            float sumbPd = 0;
            float sumcPd = 0;
            float sumdPd = 0;
            // Unlike treads, the riser section, including its title and totals row, is printed
            // only when there is at least one entry.
            if (liZestPodstopni.Count > 0)
            {
                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                // This first advance leaves a blank row before the Podstopnie title, as in the
                // tread section.
                pStart.Y += wysPolaTabelki;

                // !!!mam nadzieję że dobrze :)
                // mam lifta na aktualnej wysokości - 2 linie
                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                pStart.Y += wysPolaTabelki;
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                    , rWidth, wysPolaTabelki);
                g.DrawString("Podstopnie", fntPodtytul, brCzarny, new RectangleF(pStart.X + 2 * mf, pStart.Y, rc.Width - 4 * mf, wysPolaTabelki), formatRightWrap);

                sna = string.Empty;
                for (int i = 0; i < liZestPodstopni.Count; i++)
                {
                    if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                    {
                        currY = pStart.Y + wysPolaTabelki;
                        return rc;
                    }
                    pStart.Y += wysPolaTabelki;
                    // This uses the same single-versus-grouped numbering choice as treads.
                    sna = (liZestPodstopni[i].Sztuk == 1) ? liZestPodstopni[i].Numer : liZestPodstopni[i].Numery;
                    //pozycja
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , wysPola, wysPolaTabelki);
                    // Numbering restarts at 1 for risers.
                    g.DrawString((i + 1).ToString(), fntTekst, brCzarny
                        , new RectangleF(pStart.X + mf, pStart.Y, wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += wysPola;

                    // naimenovanie
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 3.25f * wysPola, wysPolaTabelki);
                    g.DrawString(sna, fntTekst, brCzarny
                        , new RectangleF(pStart.X + mf, pStart.Y, 3.25f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 3.25f * wysPola;



                    // kod
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 1.5f * wysPola, wysPolaTabelki);
                    g.DrawString(liZestPodstopni[i].Kod, fntTekst, brCzarny, new RectangleF(pStart.X + mf, pStart.Y, 1.5f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 1.5f * wysPola;



                    // wymiary 
                    sTmp = (string)(string.Format("{0:F1}", liZestPodstopni[i].RozmiarBBox.Width * 10f) +
                                    " x " +
                                    string.Format("{0:F1}", ((Bieg2D)_data.Biegi[0]).Stopien.Wysokosc * 10f - ((Bieg2D)_data.Biegi[0]).Stopien.GruboscStopnicy * 10f) +
                                    " x " +
                                    string.Format("{0:F0}", liZestPodstopni[i].RozmiarBBox.Height * 10f)
                                    );

                    // The riser string is bbox width times 10 with one decimal, then (Wysokosc -
                    // GruboscStopnicy) of the first flight's Stopien times 10 with one decimal,
                    // then bbox height times 10 with no decimals. For example, Wysokosc 18 and
                    // GruboscStopnicy 4 give 180.0 - 40.0 = 140.0 for the middle value. That
                    // middle value is the same on every riser row.
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 3.25f * wysPola, wysPolaTabelki);
                    g.DrawString(sTmp, fntTekst, brCzarny, new RectangleF(pStart.X + mf, pStart.Y, 3.25f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 3.25f * wysPola;


                    // jednostka
                    sTmp = (string)("-");
                    //Pow. netto
                    sTmp = (string)(string.Format("{0:F2}", liZestPodstopni[i].PowNetto / 100f));
                    // Area and volume cells follow the same scaling and right alignment as the
                    // tread rows.
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 2 * wysPola, wysPolaTabelki);
                    sTmp = (string)(string.Format("{0:F2}", liZestPodstopni[i].PowNetto / 100f));
                    g.DrawString(sTmp, fntTekst, brCzarny,
                                    new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                                  , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 2 * wysPola;



                    sTmp = (string)(string.Format("{0:F2}", liZestPodstopni[i].PowBrutto / 100f));
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 2 * wysPola, wysPolaTabelki);
                    g.DrawString(sTmp, fntTekst, brCzarny,
                                    new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                                  , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 2 * wysPola;

                    sTmp = "-";
                    sTmp = (string)(string.Format("{0:F2}", liZestPodstopni[i].KubNetto / 1000));
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 2 * wysPola, wysPolaTabelki);
                    g.DrawString(sTmp, fntTekst, brCzarny,
                                    new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                                  , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 2 * wysPola;

                    sTmp = (string)(string.Format("{0:F2}", liZestPodstopni[i].KubBrutto / 1000));
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 2 * wysPola, wysPolaTabelki);
                    g.DrawString(sTmp, fntTekst, brCzarny,
                                    new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                                  , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 2 * wysPola;



                    sTmp = "-";
                    // The count cell's border takes the remaining width, as elsewhere.
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , rWidth - (pStart.X - rc.Left), wysPolaTabelki);
                    sTmp = (string)(string.Format("{0}", liZestPodstopni[i].Sztuk));
                    g.DrawString(sTmp, fntTekst, brCzarny,
                                    new RectangleF(pStart.X + wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                                  , pStart.Y, wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);

                    pStart.X = rc.Left;
                }

                // ******* Razem ******
                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    // The riser totals row has its own fit check, so it can move to the next page
                    // on its own.
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                pStart.Y += wysPolaTabelki;
                //			Обрамление строки
                pStart.X += wysPola;
                // Nazwa i Powierzchnia	
                pStart.X += 3.25f * wysPola;
                // Numer
                pStart.X += 1.5f * wysPola;
                // nazwa
                nazWidth = g.MeasureString("Razem:", fntTekst).Width;
                // The Razem label is right-aligned in the Wymiary column, matching the tread
                // totals.
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                  , 3.25f * wysPola, wysPolaTabelki);
                g.DrawString("Razem:", fntTekst, brCzarny
                    , new RectangleF(pStart.X + 3.25f * wysPola - mf - nazWidth, pStart.Y, nazWidth, wysPolaTabelki), formatRightWrap);
                pStart.X += 3.25f * wysPola;




                suma = 0;
                // Powierzchnia netto
                for (int i = 0; i < liZestPodstopni.Count; i++)
                    suma += liZestPodstopni[i].PowNetto * liZestPodstopni[i].Sztuk;
                // sumaPd to sumdPd replace their zero defaults only when this block runs.
                sumaPd = suma;
                sTmp = (string)(string.Format("{0:F2}", suma / 100f));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
             , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;

                // Powierzchnia brutto
                suma = 0;
                for (int i = 0; i < liZestPodstopni.Count; i++)
                    suma += liZestPodstopni[i].PowBrutto * liZestPodstopni[i].Sztuk;
                sumbPd = suma;
                sTmp = (string)(string.Format("{0:F2}", suma / 100f));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
              , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;

                // Kubatura netto
                suma = 0;
                for (int i = 0; i < liZestPodstopni.Count; i++)
                    suma += liZestPodstopni[i].KubNetto * liZestPodstopni[i].Sztuk;
                sumcPd = suma;

                sTmp = (string)(string.Format("{0:F2}", suma / 1000));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
              , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;


                // Kubatura brutto
                suma = 0;
                for (int i = 0; i < liZestPodstopni.Count; i++)
                    suma += liZestPodstopni[i].KubBrutto * liZestPodstopni[i].Sztuk;
                sumdPd = suma;
                sTmp = (string)(string.Format("{0:F2}", suma / 1000));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
              , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;
                // wezme ilość z ilości sztuk w zestawieniu
                ile = 0;
                // The riser count total is the sum of Sztuk.
                foreach (cListRow x in liZestPodstopni)
                    ile += x.Sztuk;
                g.DrawRectangle(penLine, pStart.X, pStart.Y
               , rWidth - (pStart.X - rc.Left), wysPolaTabelki);
                sTmp = (string)(string.Format("{0}", ile));
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);


                pStart.X = rc.Left;
            }
            // policzki
            float sumaPp = 0;
            // The stringer totals also default to zero for the grand total when there are no
            // stringers.
            float sumbPp = 0;
            float sumcPp = 0;
            float sumdPp = 0;
            // The stringer section is printed only when the list is non-empty.
            if (liZestPoliczkow.Count > 0)
            {
                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                // This leaves the blank separator row before the Policzki title.
                pStart.Y += wysPolaTabelki;

                // !!!mam nadzieję że dobrze :)
                // mam lifta na aktualnej wysokości - 2 linie
                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                pStart.Y += wysPolaTabelki;
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                    , rWidth, wysPolaTabelki);
                g.DrawString("Policzki", fntPodtytul, brCzarny, new RectangleF(pStart.X + 2 * mf, pStart.Y, rc.Width - 4 * mf, wysPolaTabelki), formatRightWrap);

                sna = string.Empty;
                for (int i = 0; i < liZestPoliczkow.Count; i++)
                {
                    if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                    {
                        currY = pStart.Y + wysPolaTabelki;
                        return rc;
                    }
                    pStart.Y += wysPolaTabelki;
                    // This uses the same Numer/Numery choice as the other sections. The thickness
                    // lookup below still parses Numer regardless of Sztuk.
                    sna = (liZestPoliczkow[i].Sztuk == 1) ? liZestPoliczkow[i].Numer : liZestPoliczkow[i].Numery;
                    //pozycja
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , wysPola, wysPolaTabelki);
                    g.DrawString((i + 1).ToString(), fntTekst, brCzarny
                        , new RectangleF(pStart.X + mf, pStart.Y, wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += wysPola;

                    // naimenovanie
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 3.25f * wysPola, wysPolaTabelki);
                    g.DrawString(sna, fntTekst, brCzarny
                        , new RectangleF(pStart.X + mf, pStart.Y, 3.25f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 3.25f * wysPola;



                    // kod
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 1.5f * wysPola, wysPolaTabelki);
                    g.DrawString(liZestPoliczkow[i].Kod, fntTekst, brCzarny, new RectangleF(pStart.X + mf, pStart.Y, 1.5f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 1.5f * wysPola;



                    // wymiary 
                    float wys = 0;
                    // The stringer thickness is chosen by the concrete type of _data and by Numer
                    // parsed as an integer. For Schody_I and Schody_O, 1 takes
                    // PoliczkiCollection[1] and 2 takes [0]. For Schody_L, 1–2 take [1] and 3–4
                    // take [0]. For Schody_U and Schody_C, 1–3 take [1] and 4–6 take [0]. Any
                    // other number or type leaves wys at 0, printed as 0.
                    if (_data.GetType() == typeof(SP_Data.Schody_I) || _data.GetType() == typeof(SP_Data.Schody_O))
                    {
                        // int.Parse throws FormatException when Numer is not an integer. The
                        // exception leaves this method with the page partly drawn.
                        if (int.Parse(liZestPoliczkow[i].Numer) == 1)
                            wys = _data.Policzki.PoliczkiCollection[1].Grubosc;
                        if (int.Parse(liZestPoliczkow[i].Numer) == 2)
                            wys = _data.Policzki.PoliczkiCollection[0].Grubosc;
                    }
                    if (_data.GetType() == typeof(SP_Data.Schody_L))
                    {
                        if (int.Parse(liZestPoliczkow[i].Numer) == 1 ||
                            int.Parse(liZestPoliczkow[i].Numer) == 2
                            )
                            wys = _data.Policzki.PoliczkiCollection[1].Grubosc;
                        if (int.Parse(liZestPoliczkow[i].Numer) == 3 ||
                            int.Parse(liZestPoliczkow[i].Numer) == 4
                            )
                            wys = _data.Policzki.PoliczkiCollection[0].Grubosc;
                    }
                    if (_data.GetType() == typeof(SP_Data.Schody_U) ||
                        _data.GetType() == typeof(SP_Data.Schody_C))
                    {
                        if (int.Parse(liZestPoliczkow[i].Numer) == 1 ||
                            int.Parse(liZestPoliczkow[i].Numer) == 2 ||
                            int.Parse(liZestPoliczkow[i].Numer) == 3
                            )
                            wys = _data.Policzki.PoliczkiCollection[1].Grubosc;
                        if (int.Parse(liZestPoliczkow[i].Numer) == 4 ||
                            int.Parse(liZestPoliczkow[i].Numer) == 5 ||
                            int.Parse(liZestPoliczkow[i].Numer) == 6
                            )
                            wys = _data.Policzki.PoliczkiCollection[0].Grubosc;
                    }

                    // The stringer string is bbox width and height, each times 10 with one
                    // decimal, then the chosen thickness times 10 with no decimals. A thickness of
                    // 2.5 prints 25.
                    sTmp = (string)(string.Format("{0:F1}", liZestPoliczkow[i].RozmiarBBox.Width * 10f) +
                                    " x " +
                                    string.Format("{0:F1}", liZestPoliczkow[i].RozmiarBBox.Height * 10f) +
                                    " x " +
                                    string.Format("{0:F0}", wys * 10)
                                    );

                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 3.25f * wysPola, wysPolaTabelki);
                    g.DrawString(sTmp, fntTekst, brCzarny, new RectangleF(pStart.X + mf, pStart.Y, 3.25f * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 3.25f * wysPola;


                    //Pow. netto
                    sTmp = (string)(string.Format("{0:F2}", liZestPoliczkow[i].PowNetto / 100f));
                    // The stringer area and volume cells use the same scaling and alignment as the
                    // tread and riser rows.
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 2 * wysPola, wysPolaTabelki);
                    sTmp = (string)(string.Format("{0:F2}", liZestPoliczkow[i].PowNetto / 100f));
                    g.DrawString(sTmp, fntTekst, brCzarny,
                                    new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                                  , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 2 * wysPola;



                    sTmp = (string)(string.Format("{0:F2}", liZestPoliczkow[i].PowBrutto / 100f));
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 2 * wysPola, wysPolaTabelki);
                    g.DrawString(sTmp, fntTekst, brCzarny,
                                    new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                                  , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 2 * wysPola;

                    sTmp = (string)(string.Format("{0:F2}", liZestPoliczkow[i].KubNetto / 1000));
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 2 * wysPola, wysPolaTabelki);
                    g.DrawString(sTmp, fntTekst, brCzarny,
                                    new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                                  , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 2 * wysPola;

                    sTmp = (string)(string.Format("{0:F2}", liZestPoliczkow[i].KubBrutto / 1000));
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , 2 * wysPola, wysPolaTabelki);
                    g.DrawString(sTmp, fntTekst, brCzarny,
                                    new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                                  , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                    pStart.X += 2 * wysPola;



                    // The Szt border for stringers stretches to the table edge like the other
                    // sections.
                    g.DrawRectangle(penLine, pStart.X, pStart.Y
                        , rWidth - (pStart.X - rc.Left), wysPolaTabelki);
                    sTmp = (string)(string.Format("{0}", liZestPoliczkow[i].Sztuk));
                    g.DrawString(sTmp, fntTekst, brCzarny,
                                    new RectangleF(pStart.X + wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                                  , pStart.Y, wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);

                    pStart.X = rc.Left;
                }

                // ******* Razem ******
                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    // The stringer totals row has its own fit check.
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                pStart.Y += wysPolaTabelki;
                //			Обрамление строки
                pStart.X += wysPola;
                // Nazwa i Powierzchnia	
                pStart.X += 3.25f * wysPola;
                // Numer
                pStart.X += 1.5f * wysPola;
                // nazwa
                nazWidth = g.MeasureString("Razem:", fntTekst).Width;
                // The Razem label is placed right-aligned in the Wymiary column.
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                  , 3.25f * wysPola, wysPolaTabelki);
                g.DrawString("Razem:", fntTekst, brCzarny
                    , new RectangleF(pStart.X + 3.25f * wysPola - mf - nazWidth, pStart.Y, nazWidth, wysPolaTabelki), formatRightWrap);
                pStart.X += 3.25f * wysPola;




                // As with treads, stringer area and volume are multiplied by the piece count
                // before summing. The count column below still sums Sztuk.
                suma = 0;
                // Powierzchnia netto
                for (int i = 0; i < liZestPoliczkow.Count; i++)
                    suma += liZestPoliczkow[i].PowNetto * liZestPoliczkow[i].Sztuk;
                // sumaPp to sumdPp carry the weighted stringer totals into the grand total.
                sumaPp = suma;
                sTmp = (string)(string.Format("{0:F2}", suma / 100f));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
             , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;

                // Powierzchnia brutto
                suma = 0;
                for (int i = 0; i < liZestPoliczkow.Count; i++)
                    suma += liZestPoliczkow[i].PowBrutto * liZestPoliczkow[i].Sztuk;
                sumbPp = suma;
                sTmp = (string)(string.Format("{0:F2}", suma / 100f));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
              , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;

                // Kubatura netto
                suma = 0;
                for (int i = 0; i < liZestPoliczkow.Count; i++)
                    suma += liZestPoliczkow[i].KubNetto * liZestPoliczkow[i].Sztuk;
                sumcPp = suma;

                sTmp = (string)(string.Format("{0:F2}", suma / 1000));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
              , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;


                // Kubatura brutto
                suma = 0;
                for (int i = 0; i < liZestPoliczkow.Count; i++)
                    suma += liZestPoliczkow[i].KubBrutto * liZestPoliczkow[i].Sztuk;
                sumdPp = suma;
                sTmp = (string)(string.Format("{0:F2}", suma / 1000));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
              , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;
                // wezme ilość z ilości sztuk w zestawieniu
                ile = 0;
                // The stringer count total is the plain sum of Sztuk.
                foreach (cListRow x in liZestPoliczkow)
                    ile += x.Sztuk;
                g.DrawRectangle(penLine, pStart.X, pStart.Y
               , rWidth - (pStart.X - rc.Left), wysPolaTabelki);
                sTmp = (string)(string.Format("{0}", ile));
                g.DrawString(sTmp, fntTekst, brCzarny,
                                new RectangleF(pStart.X + wysPola - mf - g.MeasureString(sTmp, fntTekst).Width
                                              , pStart.Y, wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);


                pStart.X = rc.Left;

            }

            // Suma
            {
                // The grand-total figures use a bold font one point larger than fntTekst. The Suma
                // label keeps fntTekst, and right alignment measures with the bold font so the
                // wider digits still end mf before the border.
                Font fnt = new Font(fntTekst.FontFamily, fntTekst.Size + 1f, FontStyle.Bold);
                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                pStart.Y += wysPolaTabelki;
                // The second check and advance leave a blank row between the last totals row and
                // Suma.
                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                pStart.Y += wysPolaTabelki;
                //			Обрамление строки
                pStart.X += wysPola;
                // Nazwa i Powierzchnia	
                pStart.X += 3.25f * wysPola;
                // Numer
                pStart.X += 1.5f * wysPola;
                // nazwa
                nazWidth = g.MeasureString("Suma:", fntTekst).Width;
                // The Suma label is right-aligned in the Wymiary column, like the section totals.
                g.DrawRectangle(penLine, pStart.X, pStart.Y
                  , 3.25f * wysPola, wysPolaTabelki);
                g.DrawString("Suma:", fntTekst, brCzarny
                    , new RectangleF(pStart.X + 3.25f * wysPola - mf - nazWidth, pStart.Y, nazWidth, wysPolaTabelki), formatRightWrap);
                pStart.X += 3.25f * wysPola;




                // The grand total adds the three section totals; risers and stringers contribute 0
                // when their sections were skipped. For example, treads 500, risers 120 and no
                // stringers give 620, printed as 6.20.
                suma = sumaSt + sumaPd + sumaPp;
                // Powierzchnia netto
                sTmp = (string)(string.Format("{0:F2}", suma / 100f));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
             , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fnt, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fnt).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;

                // Powierzchnia brutto
                suma = sumb + sumbPd + sumbPp;
                sTmp = (string)(string.Format("{0:F2}", suma / 100f));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
              , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fnt, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fnt).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;

                // Kubatura netto
                suma = sumc + sumcPd + sumcPp;
                sTmp = (string)(string.Format("{0:F2}", suma / 1000));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
              , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fnt, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fnt).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;

                // Kubatura brutto
                suma = sumd + sumdPd + sumdPp;
                sTmp = (string)(string.Format("{0:F2}", suma / 1000));
                g.DrawRectangle(penLine, pStart.X, pStart.Y
              , 2 * wysPola, wysPolaTabelki);
                g.DrawString(sTmp, fnt, brCzarny,
                                new RectangleF(pStart.X + 2 * wysPola - mf - g.MeasureString(sTmp, fnt).Width
                                              , pStart.Y, 2 * wysPola - 2 * mf, wysPolaTabelki), formatRightWrap);
                pStart.X += 2 * wysPola;

                // The Suma row has no Szt cell; X resets after the last volume cell.
                pStart.X = rc.Left;
            }


            // ********************
            //  OPIS
            // ********************
            if (DrukujOpis)
            {
                // The description block is printed only when DrukujOpis is set. It starts with the
                // usual blank row and a borderless title.
                pStart.X = rc.Left;
                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                pStart.Y += wysPolaTabelki;
                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                pStart.Y += wysPolaTabelki;

                // The Opis title has no border and uses the whole rc.Width.
                g.DrawString("Opis", fntPodtytul, brCzarny
                    , new RectangleF(pStart.X, pStart.Y, rc.Width, wysPolaTabelki), formatRightWrap);


                // The body is printed only when Opis differs from string.Empty.
                if (_data.myStairProject.ProjektInfo.Opis != string.Empty)
                {
                    if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                    {
                        currY = pStart.Y + wysPolaTabelki;
                        return rc;
                    }
                    pStart.Y += wysPolaTabelki;

                    // The splitter receives the Graphics, the description text, rc.Width, fntTekst
                    // and word mode. It returns the lines that are drawn one below another.
                    meldeFen.cStringSplitterParams opisSplitterParams = new meldeFen.cStringSplitterParams(g, _data.myStairProject.ProjektInfo.Opis, rc.Width, fntTekst, meldeFen.cStringSplitterParams.enSplitMode.words);
                    meldeFen.cStringSplitter opisSplitter = new meldeFen.cStringSplitter();
                    List<string> opisList = opisSplitter.SplitLine(opisSplitterParams);
                    // Description lines are spaced by the measured height of a sample string in
                    // fntTekst, not by the table row height wysPolaTabelki.
                    float tekstH = g.MeasureString("Abc", fntTekst).Height;
                    foreach (string sTxt in opisList)
                    {
                        // Each line is drawn before the fit check, and the check tests room for
                        // the following line. When it fails, currY is set one line lower so the
                        // next page resumes with the line after this one.
                        g.DrawString(sTxt, fntTekst, brCzarny
                            , new RectangleF(pStart.X, pStart.Y, rc.Width, wysPolaTabelki));

                        if (pStart.Y + 2 * tekstH > rc.Top + rc.Height)
                        {
                            currY = pStart.Y + tekstH;
                            return rc;
                        }
                        pStart.Y += tekstH;
                    }
                }

            }

            // ********************
            //   LEGENDA
            // ********************
            if (DrukujLegende)
            {
                // The legend block is printed only when DrukujLegende is set, after its own blank
                // row.
                pStart.X = rc.Left;
                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                pStart.Y += wysPolaTabelki;

                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                pStart.Y += wysPolaTabelki;

                // podkreślona czcionka tyłulu
                Font fntUnderline = new Font(fntPodtytul.FontFamily, 8f, FontStyle.Underline);
                // The legend title is underlined at a fixed 8 size in the fntPodtytul family.
                g.DrawString("Legenda", fntUnderline, brCzarny
                    , new RectangleF(pStart.X, pStart.Y, rc.Width, wysPolaTabelki), formatRightWrap);

                if (pStart.Y + 2 * wysPolaTabelki > rc.Top + rc.Height)
                {
                    currY = pStart.Y + wysPolaTabelki;
                    return rc;
                }
                pStart.Y += wysPolaTabelki;

                // Codes and descriptions are parallel lists matched by index. The loop runs to
                // legkat.Count and reads legend[i], so both lists must keep the same length and
                // order; both currently have 16 entries.
                List<string> legkat = new List<string>();
                legkat.Add("STD");
                legkat.Add("ZAB");
                legkat.Add("OST");
                legkat.Add("SPO");
                legkat.Add("WD");
                legkat.Add("WS");
                legkat.Add("WG");
                legkat.Add("ZD");
                legkat.Add("ZS");
                legkat.Add("ZG");
                legkat.Add("PW");
                legkat.Add("LZ");
                legkat.Add("RW");
                legkat.Add("RZ");
                legkat.Add("RP");
                legkat.Add("RL");

                // The code column width is the measured width of STD followed by two spaces. Every
                // description starts that far from the left edge, so a longer code would run into
                // its description.
                float lKsize = g.MeasureString("STD  ", fntTekst).Width;

                // definicja legendy kategorii
                List<string> legend = new List<string>();
                legend.Add("- stopień / podstopień prosty, standardowy");
                legend.Add("- stopień / podstopień zabiegowy");
                legend.Add("- stopień ostatni");
                legend.Add("- stopień spocznikowy");
                legend.Add("- policzek, wewn dolny");
                legend.Add("- policzek, wewn środkowy");
                legend.Add("- policzek, wewn górny");
                legend.Add("- policzek, zewn dolny");
                legend.Add("- policzek, zewn środkowy");
                legend.Add("- policzek, zewn górny");
                legend.Add("- policzek, prawy");
                legend.Add("- policzek, lewy");
                legend.Add("- policzek, rozwinięcie wewnętrzne");
                legend.Add("- policzek, rozwinięcie zewnętrzne ");
                legend.Add("- policzek, rozwinięcie prawe");
                legend.Add("- policzek, rozwinięcie lewe");

                // wyskość tekstu
                float ts = g.MeasureString("Abc", fntTekst).Height;

                // Each legend line draws the code at the left edge, then the description offset by
                // lKsize. Lines are spaced by the sample text height ts.
                for (int i = 0; i < legkat.Count; i++)
                {
                    g.DrawString(legkat[i], fntTekst, brCzarny
                        , new RectangleF(pStart.X, pStart.Y, rc.Width, wysPolaTabelki));
                    pStart.X += lKsize;
                    g.DrawString(legend[i], fntTekst, brCzarny
                       , new RectangleF(pStart.X, pStart.Y, rc.Width, wysPolaTabelki));

                    pStart.X = rc.Left;
                    // As in the description, the fit check runs after drawing and tests room for
                    // the next legend line. A break resumes the following page at the next code.
                    if (pStart.Y + 2 * ts > rc.Top + rc.Height)
                    {
                        currY = pStart.Y + ts;
                        return rc;
                    }
                    pStart.Y += ts;
                }
            }

            // Reaching this point means the whole table fitted in rc on this call.
            return rc;



        }

    }

}
