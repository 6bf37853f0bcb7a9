/*
 * Builds parts of a printed page for a stair project. It counts how many table rows the element
 * summary needs, computes signed polygon areas, sets a black-on-white print palette, and draws the
 * title block: a ruled frame of labelled cells filled from the project info. GetZestawienieElem
 * rebuilds the step, riser and stringer row lists kept on the instance, so any printing of those
 * lists reads what that call left there. DrukujTabliczke chooses between the 4x3_90 and 2x6_xx
 * layouts from the page orientation, the RysujSchodyInfo flag and the width of the margin box.
 * Each layout draws up and to the left of its anchor point and returns the rectangle it covered.
 * Drawing a title block also writes the scale text and today's date back into the project info.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Drawing2D;
using meldeFen;

namespace GarbeLor
{
    public partial class cWydruk
    {
        /// <summary>
        /// Returns the height of the element summary counted in table rows, and rebuilds
        /// liZestStopni, liZestPodstopni and liZestPoliczkow for later printing. Worked example
        /// without description or legend: 10 step rows, no riser rows and 4 stringer rows give 1
        /// blank + 14 rows + 3 header + 3 for the stringer section + 2 for the date = 23.
        /// </summary>
        private int GetZestawienieElem(Rectangle c, Graphics g)
        {

            liZestStopni = GetZestawienieStopni(c, g);

            liZestPodstopni = new List<cListRow>();
            // Riser rows are gathered only when the first flight's step is marked IsPodstopnica.
            // Otherwise the list stays empty and its section adds no header rows below.
            if (_data.Biegi[0].Stopien.IsPodstopnica)
            {
                liZestPodstopni = GetZestawieniePodstopni();
            }

            liZestPoliczkow = new List<cListRow>();

            List<cListRow> liZest_ZZ = new List<cListRow>();
            List<cListRow> liZest_LP = new List<cListRow>();
            // Needs at least two stringer entries, because index 1 is read. Each list is built
            // only when its Pokaz flag is set, and entry 1's rows are added before entry 0's, so
            // that is their order in liZestPoliczkow.
            List<Policzek2D> _policzki = _data.Policzki.PoliczkiCollection;
            if (_policzki[1].Pokaz) liZest_ZZ = GetZestawieniePoliczkow(c, g, 1);
            if (_policzki[0].Pokaz) liZest_LP = GetZestawieniePoliczkow(c, g, 0);
            foreach (cListRow item in liZest_ZZ) liZestPoliczkow.Add(item);
            foreach (cListRow item in liZest_LP) liZestPoliczkow.Add(item);

            //Obliczenie wysokości:
            int retval = 0;

            retval++; //Pusty

            retval += liZestStopni.Count + liZestPodstopni.Count + liZestPoliczkow.Count;

            retval += 3; //Naglowek

            // Each non-empty extra section gets its own three header rows. The step section's
            // header is the fixed 3 above, and it is counted even when there are no steps.
            if (liZestPodstopni.Count > 0) retval += 3;
            if (liZestPoliczkow.Count > 0) retval += 3;

            retval += 2; //Data

            // Converts text lines into table rows: rowCount is the height of one line of fntTekst
            // divided by the height of one table row (wysPolaTabelki). For example, a 15-unit line
            // over 20-unit rows gives 0.75 table rows per text line.
            float wysLinii = g.MeasureString("Abc", fntTekst).Height;
            float rowCount = wysLinii / wysPolaTabelki;

            if (DrukujOpis)
            {
                retval += 2; //Pusty + naglowek

                int wierszyOpisu = 0;

                // Wraps the project description at word boundaries to the width of c, measuring
                // with fntTekst, so the number of wrapped lines drives the height.
                cStringSplitterParams _param = new cStringSplitterParams //meldeFen
                (
                    g,
                    _data.myStairProject.ProjektInfo.Opis,
                    c.Width
                ,
                    fntTekst
                ,
                    cStringSplitterParams.enSplitMode.words
                );

                cStringSplitter _ss = new cStringSplitter();
                List<string> _retval = _ss.SplitLine(_param);
                wierszyOpisu = _retval.Count;

                // The int cast truncates, which can drop part of a row, so one row is added. With
                // rowCount 0.75 and 5 wrapped lines this gives (int)3.75 + 1 = 4, on top of the 2
                // added above.
                retval += (int)(rowCount * wierszyOpisu) +1;
            }

            if (DrukujLegende)
            {
                // The legend is budgeted as a fixed 18 text lines, scaled the same way as the
                // description. At 0.75 that is (int)13.5 + 1 = 14 rows.
                retval += (int)(rowCount * 18) +1;
            }

            return retval;
        }

        /// <summary>
        /// Signed polygon area by the shoelace formula. Each edge adds (x1 - x2) * (y1 + y2), the
        /// closing edge from the last point back to the first is added after the loop, and the sum
        /// is halved. For the square (0,0),(1,0),(1,1),(0,1) the terms 0, 0, 2 and 0 give 2 / 2 =
        /// 1, while listing the points the other way round gives -1. Callers wanting a size must
        /// take the absolute value. The list must hold at least one point, and one or two points
        /// give 0.
        /// </summary>
        private float GetPowNetto(List<Punkt> liWspolrzedne)
        {
            float retval = 0f;
            
            Punkt p1,p2;

            for (int i = 0; i < liWspolrzedne.Count -1 ; i++)
            {
                p1 = liWspolrzedne[i];
                p2 = liWspolrzedne[i+1];

                retval += (float)((p1.X - p2.X) * (p1.Y + p2.Y));
            }        


            p1 = liWspolrzedne[liWspolrzedne.Count - 1];
            p2 = liWspolrzedne[0];

            retval += (float)((p1.X - p2.X) * (p1.Y + p2.Y));

            retval = retval / 2f;

            return retval;
        }

        /// <summary>
        /// Same shoelace computation as the Punkt overload, here for PointF vertices, with the
        /// products computed in float.
        /// </summary>
        private float GetPowNetto(List<PointF> liWspolrzedne)
        {
            float retval = 0f;

            PointF p1, p2;

            for (int i = 0; i < liWspolrzedne.Count - 1; i++)
            {
                p1 = liWspolrzedne[i];
                p2 = liWspolrzedne[i + 1];

                retval += (float)((p1.X - p2.X) * (p1.Y + p2.Y));
            }


            p1 = liWspolrzedne[liWspolrzedne.Count - 1];
            p2 = liWspolrzedne[0];

            retval += (float)((p1.X - p2.X) * (p1.Y + p2.Y));

            retval = retval / 2f;

            return retval;
        }

        /// <summary>
        /// Builds a palette for paper: a white background with every drawing element black, except
        /// the active element, which is red.
        /// </summary>
        private cKoloryPodgladu SetPrintColors()
        {
            cKoloryPodgladu retval = new cKoloryPodgladu();
            retval.Tlo = Color.White;

            retval.Stopnie = Color.Black;
            retval.Spocznik = Color.Black;
            retval.Zabieg = Color.Black;
            retval.Porecze = Color.Black;
            retval.Policzki = Color.Black;
            retval.LiniaBiegu = Color.Black;

            retval.LiniaPrzekroju = Color.Black;
            retval.Opis = Color.Black;
            retval.AktywnyElement = Color.Red;

            retval.LinieWymiarowe = Color.Black;
            retval.NumeracjaStopni = Color.Black;
            retval.LiczbyWymiarowe = Color.Black;
            retval.OtworWstropie = Color.Black;

            return retval;
        }

        #region TESTOWE RYSOWANIE TABLICZKI:

        /// <summary>
        /// Draws a 14 cm by 4 cm title block of four 1 cm rows. The top row is split 3/4 and 1/4
        /// for PROJEKT and NR PROJEKTU, the INWESTOR row is full width, the RYSUNEK row is split
        /// like the top row, and the bottom row has four equal cells (OPRACOWAŁ, SKALA, DATA,
        /// STRONA). ptBase is the bottom-right anchor, and the block sits 0.5 cm up and left of it.
        /// </summary>
        private RectangleF DrukujTabliczke_4x4_140(PointF ptBase, object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            // Lengths are written in centimetres and turned into hundredths of an inch, the unit
            // of MarginBounds and of the default printer page unit. For example, 0.5 cm = 5 mm *
            // 100 / 25.4 ≈ 19.7.
            float marg = 0.5f * 10 * 100 / 25.4f; //0.5cm
            ptBase.X -= marg;
            ptBase.Y -= marg;

            // 14 cm ≈ 551.2 and 1 cm ≈ 39.4 in these units; _wys is the height of one row.
            float _szer = 14f * 10 * 100 / 25.4f; // cm to inch
            float _wys = 1f * 10 * 100 / 25.4f; // cm to inch

            Font fntTiny = new Font("Arial", 6);
            Font fntText = new Font("Arial", 10);
            // lineH, the height of the 6-point label font, is the space kept free at the top of
            // each cell for its label. hh, one 10-point line, is the left inset of the value text
            // and is taken twice off the cell width.
            float lineH = fntTiny.GetHeight(g);
            float lineHTxt = fntText.GetHeight(g);
            float hh = lineHTxt;


            // Places value text at the left edge of its rectangle (Near) and centres it
            // vertically.
            StringFormat sfAlignRight = new StringFormat();
            sfAlignRight.Alignment = StringAlignment.Near;
            sfAlignRight.LineAlignment = StringAlignment.Center;

            #region NAG5Ą (ramka z treścią)
            // Left, bottom and right sides are added as open lines from the top-left corner round
            // to the top-right. CloseFigure then adds the top edge back to the start, completing
            // the outer frame.
            GraphicsPath gpNag = new GraphicsPath();

            PointF _ptSt, _ptEn;
            _ptSt = new PointF(ptBase.X - _szer, ptBase.Y - 4f * _wys);
            _ptEn = new PointF(_ptSt.X, ptBase.Y);
            gpNag.AddLine(_ptSt, _ptEn);
            _ptSt = new PointF(_ptEn.X, _ptEn.Y);
            _ptEn = new PointF(ptBase.X, ptBase.Y);
            gpNag.AddLine(_ptSt, _ptEn);
            _ptSt = new PointF(_ptEn.X, _ptEn.Y);
            _ptEn = new PointF(ptBase.X, ptBase.Y - 4f * _wys);
            gpNag.AddLine(_ptSt, _ptEn);

            gpNag.CloseFigure();

            g.DrawPath(Pens.Black, gpNag);

            #endregion

            #region POZIOME LINIE:
            int i = 0;
            // Draws row separators 1, 2, 3 and 4 row heights above the base; the fourth lies on
            // the frame's top edge.
            for (i = 0; i < 4; i++)
            {
                _ptSt = new PointF(ptBase.X - _szer, ptBase.Y - (i + 1) * _wys);
                _ptEn = new PointF(ptBase.X, _ptSt.Y);
                g.DrawLine(Pens.Black, _ptSt, _ptEn);
            }
            #endregion

            #region PIONOWE LINIE:

            // Divider at the start of the right quarter, in the top row only. _ptSt is left at its
            // top end so the next label can be drawn there.
            _ptSt = new PointF(ptBase.X - _szer / 4f, ptBase.Y - 4f * _wys);
            _ptEn = new PointF(_ptSt.X, _ptSt.Y + _wys);
            g.DrawLine(Pens.Black, _ptSt, _ptEn);
            #endregion

            #region N A G Ł O W E K
            // Each label is drawn at the top-left corner of its cell in the small font.
            g.DrawString("Projekt".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer, ptBase.Y - 4f * _wys));
            // Takes its position from the top of the divider drawn just before, so moving that
            // divider moves this label.
            g.DrawString("Nr projektu".ToUpper(), fntTiny, Brushes.Black, _ptSt);

            g.DrawString("Inwestor".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer, ptBase.Y - 3f * _wys));
            
            _ptSt = new PointF(ptBase.X - _szer / 4f, ptBase.Y - 2f * _wys);
            _ptEn = new PointF(_ptSt.X, _ptSt.Y + _wys);
            g.DrawLine(Pens.Black, _ptSt, _ptEn);
            g.DrawString("Rysunek".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer, ptBase.Y - 2f * _wys));
           
            g.DrawString("Nr rysunku".ToUpper(), fntTiny, Brushes.Black, _ptSt);


            // The bottom row gets dividers at 1/4, 1/2 and 3/4 of the width from the right, making
            // four equal cells. The STRONA cell gets a label but no value.
            _ptSt = new PointF(ptBase.X - _szer / 4f, ptBase.Y - 1f * _wys);
            _ptEn = new PointF(_ptSt.X, _ptSt.Y + _wys);
            g.DrawLine(Pens.Black, _ptSt, _ptEn);
            _ptSt = new PointF(ptBase.X - _szer / 2f, ptBase.Y - 1f * _wys);
            _ptEn = new PointF(_ptSt.X, _ptSt.Y + _wys);
            g.DrawLine(Pens.Black, _ptSt, _ptEn);
            _ptSt = new PointF(ptBase.X - 0.75f * _szer, ptBase.Y - 1f * _wys);
            _ptEn = new PointF(_ptSt.X, _ptSt.Y + _wys);
            g.DrawLine(Pens.Black, _ptSt, _ptEn);
            g.DrawString("Opracował".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer, ptBase.Y - 1f * _wys));

            g.DrawString("Skala".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - 0.75f * _szer, ptBase.Y - 1f * _wys));
            g.DrawString("Data".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer / 2f, ptBase.Y - 1f * _wys));
            g.DrawString("Strona".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer / 4f, ptBase.Y - 1f * _wys));
            #endregion

            #region DANE W POLACH:

            // Value rectangles start lineH below the cell top and hh in from the cell's left, and
            // are 2 * hh narrower than the cell. This keeps the text clear of the label and the
            // ruling.
            g.DrawString(Data.myStairProject.ProjektInfo.TytulProjektu, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer + hh, ptBase.Y - 4f * _wys + lineH, 0.75f * _szer - 2 * hh, _wys - lineH), sfAlignRight);
            g.DrawString(Data.myStairProject.ProjektInfo.NrProjektu, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer / 4f + hh, ptBase.Y - 4f * _wys + lineH, _szer / 4f - 2 * hh, _wys - lineH), sfAlignRight);

            g.DrawString(Data.myStairProject.ProjektInfo.Inwestor_1 + " " + Data.myStairProject.ProjektInfo.Inwestor_2, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer + hh, ptBase.Y - 3f * _wys + lineH, _szer - 2 * hh, _wys - lineH), sfAlignRight);


            g.DrawString(Data.myStairProject.ProjektInfo.TytulRysunku, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer + hh, ptBase.Y - 2f * _wys + lineH, 0.75f * _szer - 2 * hh, _wys - lineH), sfAlignRight);
            g.DrawString(Data.myStairProject.ProjektInfo.NrRysunku, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer / 4f + hh, ptBase.Y - 2f * _wys + lineH, _szer / 4f - 2 * hh, _wys - lineH), sfAlignRight);


            g.DrawString(Data.myStairProject.ProjektInfo.Opracowal, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer + hh, ptBase.Y - 1f * _wys + lineH, _szer / 4f - 2 * hh, _wys - lineH), sfAlignRight);
            // In fit-to-page mode a dash is shown instead of "1: " followed by Skala.
            string sSkala = "1: " + Skala.ToString(); ;
            if (TrybSkali == enTrybSkaliWydruku.DopasujDoStrony) sSkala = "-";

            // Writes the shown scale into the project info before drawing it, so the stored value
            // matches the last printed title block.
            Data.myStairProject.ProjektInfo.Skala = sSkala;
            g.DrawString(Data.myStairProject.ProjektInfo.Skala, fntText, Brushes.Black, new RectangleF(
                ptBase.X - 0.75f * _szer + hh, ptBase.Y - 1f * _wys + lineH, _szer / 4f - 2 * hh, _wys - lineH), sfAlignRight);

            // Uses today's date in the current culture's short format, replacing whatever date the
            // project info held.
            string sData = System.DateTime.Now.ToShortDateString();

            Data.myStairProject.ProjektInfo.Data = sData;
            g.DrawString(Data.myStairProject.ProjektInfo.Data, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer / 2f + hh, ptBase.Y - 1f * _wys + lineH, _szer / 4f - 2 * hh, _wys - lineH), sfAlignRight);


            #endregion

            // Returns the block's bounds after the 0.5 cm shift, so the gap between the block and
            // ptBase is not included.
            return new RectangleF(ptBase.X - _szer, ptBase.Y - 4f * _wys, _szer, 4f * _wys);
        }

        /// <summary>
        /// Chooses the layout from the orientation of the printout selected in
        /// Data.UstawieniaWydruku, not from this instance's own page settings.
        /// </summary>
        private RectangleF DrukujTabliczke(PointF ptBase, object sender, PrintPageEventArgs e)
        {
            if (Data.UstawieniaWydruku.Wydruki[Data.UstawieniaWydruku.SelIndex].Document.DefaultPageSettings.Landscape) return DrukujTabliczke_Landscape(ptBase, sender, e);
            return DrukujTabliczke_Portrait(ptBase, sender, e);
        }

        /// <summary>
        /// Narrower 9 cm by 4 cm block. Rows one to three are split 2/3 and 1/3 (PROJEKT | NR
        /// PROJEKTU, INWESTOR | OPRACOWAŁ, RYSUNEK | NR RYSUNKU), and the bottom row has three
        /// equal cells for SKALA, DATA and STRONA. Anchoring, units, value insets and returned
        /// bounds follow the 14 cm variant.
        /// </summary>
        private RectangleF DrukujTabliczke_4x3_90(PointF ptBase, object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            float marg = 0.5f * 10 * 100 / 25.4f; //0.5cm
            ptBase.X -= marg;
            ptBase.Y -= marg;

            float _wys =  1f * 10 * 100 / 25.4f; // cm to inch
            // 9 cm ≈ 354.3 hundredths of an inch.
            float _szer =  9f * 10 * 100 / 25.4f; // cm to inch

            Font fntTiny = new Font("Arial", 6);
            Font fntText = new Font("Arial", 10);
            float lineH = fntTiny.GetHeight(g);
            float lineHTxt = fntText.GetHeight(g);
            float hh = lineHTxt;

            StringFormat sfAlignRight = new StringFormat();
            sfAlignRight.Alignment = StringAlignment.Near;
            sfAlignRight.LineAlignment = StringAlignment.Center;

            #region NAG5Ą (ramka z treścią)
            GraphicsPath gpNag = new GraphicsPath();

            PointF _ptSt, _ptEn;
            _ptSt = new PointF(ptBase.X - _szer, ptBase.Y - 4f * _wys);
            _ptEn = new PointF(_ptSt.X, ptBase.Y);
            gpNag.AddLine(_ptSt, _ptEn);
            _ptSt = new PointF(_ptEn.X, _ptEn.Y);
            _ptEn = new PointF(ptBase.X, ptBase.Y);
            gpNag.AddLine(_ptSt, _ptEn);
            _ptSt = new PointF(_ptEn.X, _ptEn.Y);
            _ptEn = new PointF(ptBase.X, ptBase.Y - 4f * _wys);
            gpNag.AddLine(_ptSt, _ptEn);

            gpNag.CloseFigure();

            g.DrawPath(Pens.Black, gpNag);

            #endregion

            #region POZIOME LINIE:
            int i = 0;
            for (i = 0; i < 4; i++)
            {
                _ptSt = new PointF(ptBase.X - _szer, ptBase.Y - (i + 1) * _wys);
                _ptEn = new PointF(ptBase.X, _ptSt.Y);
                g.DrawLine(Pens.Black, _ptSt, _ptEn);
            }
            #endregion

            #region PIONOWE LINIE:
            // This line lies on the frame's left side.
            _ptSt = new PointF(ptBase.X - _szer, ptBase.Y);
            _ptEn = new PointF(_ptSt.X, _ptSt.Y - 4f * _wys);
            g.DrawLine(Pens.Black, _ptSt, _ptEn);

            // Divider at one third from the right in the top row. _ptSt keeps its top end as the
            // anchor for the NR PROJEKTU label.
            _ptSt = new PointF(ptBase.X - _szer / 3, ptBase.Y - 4f * _wys);
            _ptEn = new PointF(_ptSt.X, _ptSt.Y + _wys);
            g.DrawLine(Pens.Black, _ptSt, _ptEn);
            #endregion

            #region N A G Ł O W E K
            g.DrawString("Projekt".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer, ptBase.Y - 4f * _wys));
            g.DrawString("Nr projektu".ToUpper(), fntTiny, Brushes.Black, _ptSt);

            _ptSt = new PointF(ptBase.X - _szer / 3, ptBase.Y - 3f * _wys);
            _ptEn = new PointF(_ptSt.X, _ptSt.Y + _wys);
            g.DrawLine(Pens.Black, _ptSt, _ptEn);
            g.DrawString("Inwestor".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer, ptBase.Y - 3f * _wys));
            g.DrawString("Opracował".ToUpper(), fntTiny, Brushes.Black, _ptSt);


            _ptSt = new PointF(ptBase.X - _szer / 3, ptBase.Y - 2f * _wys);
            _ptEn = new PointF(_ptSt.X, _ptSt.Y + _wys);
            g.DrawLine(Pens.Black, _ptSt, _ptEn);
            g.DrawString("Rysunek".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer, ptBase.Y - 2f * _wys));
            g.DrawString("Nr rysunku".ToUpper(), fntTiny, Brushes.Black, _ptSt);

            _ptSt = new PointF(ptBase.X - _szer / 3, ptBase.Y - 1f * _wys);
            _ptEn = new PointF(_ptSt.X, _ptSt.Y + _wys);
            g.DrawLine(Pens.Black, _ptSt, _ptEn);
            // Second bottom-row divider at two thirds from the right; together with the one at one
            // third it makes three equal cells.
            _ptSt = new PointF(ptBase.X - 2f * _szer / 3, ptBase.Y - 1f * _wys);
            _ptEn = new PointF(_ptSt.X, _ptSt.Y + _wys);
            g.DrawLine(Pens.Black, _ptSt, _ptEn);
            g.DrawString("Skala".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer, ptBase.Y - 1f * _wys));
            g.DrawString("Data".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - 2f * _szer / 3, ptBase.Y - 1f * _wys));
            g.DrawString("Strona".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer / 3, ptBase.Y - 1f * _wys));
            #endregion

            #region DANE W POLACH:

            g.DrawString(Data.myStairProject.ProjektInfo.TytulProjektu, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer + hh, ptBase.Y - 4f * _wys + lineH, 2f * _szer / 3 - 2 * hh, _wys - lineH), sfAlignRight);
            g.DrawString(Data.myStairProject.ProjektInfo.NrProjektu, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer / 3 + hh, ptBase.Y - 4f * _wys + lineH, _szer / 3 - 2 * hh, _wys - lineH), sfAlignRight);


            g.DrawString(Data.myStairProject.ProjektInfo.Inwestor_1 + " " + Data.myStairProject.ProjektInfo.Inwestor_2, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer + hh, ptBase.Y - 3f * _wys + lineH, 2f * _szer / 3 - 2 * hh, _wys - lineH), sfAlignRight);
            g.DrawString(Data.myStairProject.ProjektInfo.Opracowal, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer / 3 + hh, ptBase.Y - 3f * _wys + lineH, _szer / 3 - 2 * hh, _wys - lineH), sfAlignRight);

            g.DrawString(Data.myStairProject.ProjektInfo.TytulRysunku, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer + hh, ptBase.Y - 2f * _wys + lineH, 2f * _szer / 3 - 2 * hh, _wys - lineH), sfAlignRight);
            g.DrawString(Data.myStairProject.ProjektInfo.NrRysunku, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer / 3 + hh, ptBase.Y - 2f * _wys + lineH, _szer / 3 - 2 * hh, _wys - lineH), sfAlignRight);

            // Same scale rule and project-info write-back as in the 14 cm block.
            string sSkala = "1: " + Skala.ToString();; 
            if (TrybSkali == enTrybSkaliWydruku.DopasujDoStrony) sSkala = "-";

            Data.myStairProject.ProjektInfo.Skala = sSkala;
            g.DrawString(Data.myStairProject.ProjektInfo.Skala, fntText, Brushes.Black, new RectangleF(
                ptBase.X - _szer + hh, ptBase.Y - 1f * _wys + lineH, _szer / 3 - 2 * hh, _wys - lineH), sfAlignRight);

            string sData = System.DateTime.Now.ToShortDateString();
                        
            Data.myStairProject.ProjektInfo.Data = sData;
            g.DrawString(Data.myStairProject.ProjektInfo.Data, fntText, Brushes.Black, new RectangleF(
                ptBase.X - 2f * _szer / 3 + hh, ptBase.Y - 1f * _wys + lineH, _szer / 3 - 2 * hh, _wys - lineH), sfAlignRight);
            
            #endregion

            return new RectangleF(ptBase.X - _szer, ptBase.Y - 4f * _wys, _szer, 4f * _wys);
        }

        
        /// <summary>
        /// In landscape the 9 cm block is used whenever RysujSchodyInfo is set, with no width
        /// check; otherwise the two-row block is used.
        /// </summary>
        private RectangleF DrukujTabliczke_Landscape(PointF ptBase, object sender, PrintPageEventArgs e)
        {
            cWydruk w = Data.UstawieniaWydruku.Wydruki[Data.UstawieniaWydruku.SelIndex];
            if (w.RysujSchodyInfo) return DrukujTabliczke_4x3_90(ptBase, sender, e);
            return DrukujTabliczke_2x6_xx(ptBase, sender, e);
        }

        /// <summary>
        /// In portrait the 9 cm block is used only when RysujSchodyInfo is set and the margin box
        /// is at least 18 cm + 9 cm + three 0.5 cm margins wide: 708.7 + 354.3 + 59.1 ≈ 1122.0
        /// hundredths of an inch. Narrower boxes, or RysujSchodyInfo off, get the two-row block.
        /// </summary>
        private RectangleF DrukujTabliczke_Portrait(PointF ptBase, object sender, PrintPageEventArgs e)
        {
            cWydruk w = Data.UstawieniaWydruku.Wydruki[Data.UstawieniaWydruku.SelIndex];

            float marg = 0.5f * 10 * 100 / 25.4f; //0.5cm

            float _szer = 9f * 10 * 100 / 25.4f; // cm to inch
            float _szer_2x6 = 18f * 10 * 100 / 25.4f; // cm to inch

            if(!w.RysujSchodyInfo) return DrukujTabliczke_2x6_xx(ptBase, sender, e);
            if(e.MarginBounds.Width >= _szer_2x6 + _szer + 3*marg) return DrukujTabliczke_4x3_90(ptBase, sender, e);
            return DrukujTabliczke_2x6_xx(ptBase, sender, e);
        }

        /// <summary>
        /// Two-row block, each row 1 cm high. The top row has three equal cells (PROJEKT, INWESTOR,
        /// RYSUNEK) and the bottom row six (NR PROJEKTU, NR RYSUNKU, OPRACOWAŁ, SKALA, DATA,
        /// STRONA). Unlike the other layouts, its width follows the page and its returned rectangle
        /// includes the 0.5 cm gap to the anchor.
        /// </summary>
        private RectangleF DrukujTabliczke_2x6_xx(PointF ptBase, object sender, PrintPageEventArgs e)
        {
           Graphics g = e.Graphics;

           float _szer;

           
           float marg = 0.5f * 10 * 100 / 25.4f; //0.5cm
           Rectangle mb = e.MarginBounds; //Dla 2x6 liczy się mb

           // Margin boxes wider than 850 hundredths of an inch get a fixed 18 cm (≈708.7) block.
           // Narrower ones use the full box width less two margins, e.g. 700 - 39.4 = 660.6.
           if(mb.Width > 10*85) _szer = 18f * 10 * 100 / 25.4f; // cm to inch
           else _szer = e.MarginBounds.Width - 2 * marg; // margin width

           ptBase.X -= marg;
           ptBase.Y -= marg;

           #region INITIA PENS AND SO

           Font fntTiny = new Font("Arial", 6);
           Font fntText = new Font("Arial", 10);
           float lineH = fntTiny.GetHeight(g);
           float lineHTxt = fntText.GetHeight(g);
           float margin = lineHTxt;

           // One row is 1 cm ≈ 39.4; wiersz2 is the full two-row height.
           float wiersz = 1f * 10 * 100 / 25.4f; // cm to inch
           float wiersz2 = 2*wiersz; // cm to inch

           StringFormat sfAlignRight = new StringFormat();
           sfAlignRight.Alignment = StringAlignment.Near;
           sfAlignRight.LineAlignment = StringAlignment.Center;
           
           #endregion

           #region NAG5Ą (ramka z treścią)
           GraphicsPath gpNag = new GraphicsPath();

           PointF _ptSt, _ptEn;
           _ptSt = new PointF(ptBase.X - _szer, ptBase.Y - wiersz2);
           _ptEn = new PointF(_ptSt.X, ptBase.Y);
           gpNag.AddLine(_ptSt, _ptEn);
           _ptSt = new PointF(_ptEn.X, _ptEn.Y);
           _ptEn = new PointF(ptBase.X, ptBase.Y);
           gpNag.AddLine(_ptSt, _ptEn);
           _ptSt = new PointF(_ptEn.X, _ptEn.Y);
           _ptEn = new PointF(ptBase.X, ptBase.Y - wiersz2);
           gpNag.AddLine(_ptSt, _ptEn);

           gpNag.CloseFigure();

           g.DrawPath(Pens.Black, gpNag);

           #endregion

           #region POZIOME LINIE:           
           for (int i = 0; i < 2; i++)
           {
               _ptSt = new PointF(ptBase.X - _szer, ptBase.Y - (i + 1) * wiersz);
               _ptEn = new PointF(ptBase.X, _ptSt.Y);
               g.DrawLine(Pens.Black, _ptSt, _ptEn);
           }
           #endregion

           #region PIONOWE LINIE:

           // Top-row dividers at two thirds and one third from the right split that row into three
           // cells.
           _ptSt = new PointF(ptBase.X - _szer * 2f / 3, ptBase.Y - 2f * wiersz);
           _ptEn = new PointF(_ptSt.X, _ptSt.Y + wiersz);
           g.DrawLine(Pens.Black, _ptSt, _ptEn);

           _ptSt = new PointF(ptBase.X - _szer / 3, ptBase.Y - 2f * wiersz);
           _ptEn = new PointF(_ptSt.X, _ptSt.Y + wiersz);
           g.DrawLine(Pens.Black, _ptSt, _ptEn);
           #endregion

           #region N A G Ł O W E K
           g.DrawString("Projekt".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer, ptBase.Y - 2f * wiersz));
           g.DrawString("Inwestor".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer * 2f / 3, ptBase.Y - 2f * wiersz));
           g.DrawString("Rysunek".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer / 3, ptBase.Y - 2f * wiersz));

           // Five dividers at 1/6 to 5/6 of the width from the right split the bottom row into six
           // cells of _szer / 6.
           for (int i = 0; i < 5; i++)
           {
               _ptSt = new PointF(ptBase.X - _szer / 6 * (i + 1), ptBase.Y - 1f * wiersz);
               _ptEn = new PointF(_ptSt.X, ptBase.Y);
               g.DrawLine(Pens.Black, _ptSt, _ptEn);            
           }
           
           g.DrawString("Nr projektu".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer, ptBase.Y - 1f * wiersz));
           g.DrawString("Nr rysunku".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer * 5f / 6f, ptBase.Y - 1f * wiersz));
           g.DrawString("Opracował".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer * 2f / 3f, ptBase.Y - 1f * wiersz));
           g.DrawString("Skala".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer / 2f, ptBase.Y - 1f * wiersz));
           g.DrawString("Data".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer / 3f, ptBase.Y - 1f * wiersz));
           g.DrawString("Strona".ToUpper(), fntTiny, Brushes.Black, new PointF(ptBase.X - _szer / 6f, ptBase.Y - 1f * wiersz));
           #endregion

           #region DANE W POLACH:

           // Values use the same insets as the other layouts: lineH below the cell top, lineHTxt
           // in from the left, and 2 * margin (the same value) off the width.
           g.DrawString(Data.myStairProject.ProjektInfo.TytulProjektu, fntText, Brushes.Black, new RectangleF(
               ptBase.X - _szer + lineHTxt, ptBase.Y - 2f * wiersz + lineH, _szer / 3 - 2 * margin, wiersz - lineH), sfAlignRight);

           g.DrawString(Data.myStairProject.ProjektInfo.Inwestor_1 +  " " + Data.myStairProject.ProjektInfo.Inwestor_2, fntText, Brushes.Black, new RectangleF(
               ptBase.X - _szer * 2f / 3 + lineHTxt, ptBase.Y - 2f * wiersz + lineH, _szer / 3 - 2 * margin, wiersz - lineH), sfAlignRight);

           g.DrawString(Data.myStairProject.ProjektInfo.TytulRysunku, fntText, Brushes.Black, new RectangleF(
               ptBase.X - _szer / 3 + lineHTxt, ptBase.Y - 2f * wiersz + lineH, _szer / 3 - 2 * margin, wiersz - lineH), sfAlignRight);

           g.DrawString(Data.myStairProject.ProjektInfo.NrProjektu, fntText, Brushes.Black, new RectangleF(
               ptBase.X - _szer + lineHTxt, ptBase.Y - 1f * wiersz + lineH, _szer / 6 - 2 * margin, wiersz - lineH), sfAlignRight);

           g.DrawString(Data.myStairProject.ProjektInfo.NrRysunku, fntText, Brushes.Black, new RectangleF(
               ptBase.X - _szer * 5f / 6f + lineHTxt, ptBase.Y - 1f * wiersz + lineH, _szer / 6 - 2 * margin, wiersz - lineH), sfAlignRight);

           g.DrawString(Data.myStairProject.ProjektInfo.Opracowal, fntText, Brushes.Black, new RectangleF(
               ptBase.X - _szer * 2f / 3f + lineHTxt, ptBase.Y - 1f * wiersz + lineH, _szer / 6 - 2 * margin, wiersz - lineH), sfAlignRight);

           string sSkala = "1: " + Skala.ToString();
           if (TrybSkali == enTrybSkaliWydruku.DopasujDoStrony) sSkala = "-";

           Data.myStairProject.ProjektInfo.Skala = sSkala;
           g.DrawString(Data.myStairProject.ProjektInfo.Skala, fntText, Brushes.Black, new RectangleF(
               ptBase.X - _szer / 2f + lineHTxt, ptBase.Y - 1f * wiersz + lineH, _szer / 6 - 2 * margin, wiersz - lineH), sfAlignRight);

           string sData =  System.DateTime.Now.ToShortDateString();
           
           Data.myStairProject.ProjektInfo.Data = sData;
           g.DrawString(Data.myStairProject.ProjektInfo.Data, fntText, Brushes.Black, new RectangleF(
               ptBase.X - _szer / 3f + lineHTxt, ptBase.Y - 1f * wiersz + lineH, _szer / 6 - 2 * margin, wiersz - lineH), sfAlignRight);

           #endregion

           // Width and height include marg, so the rectangle's bottom-right corner is the
           // unshifted anchor.
           return new RectangleF(ptBase.X - _szer, ptBase.Y - 2f * wiersz, _szer + marg, 2f * wiersz + marg);
        }
        /// <summary>
        /// Draws the outline of the page's margin box in black.
        /// </summary>
        private void DrukujRamke(PointF ptBase, object sender, PrintPageEventArgs e)
        {

            Graphics g = e.Graphics;
            g.DrawRectangle(Pens.Black, e.MarginBounds);

            return;
        }
        #endregion

    }
}
