/*
 * Turns a stair model held in _data into print output by doing two jobs. The first is splitting a
 * page's free area into rectangles for drawings of stopnie, podstopnie or policzki. The second is
 * flattening the stair's parameters into an ordered list of key/value entries. The layout methods
 * pick a grid from the page orientation and m_LiczbaRysunkowNaStrone, or from the length of the
 * matching list in _data, and separate cells by m_LineHeight. The GetSchodyInfo family builds the
 * list section by section, and each section opens with a "NazwaSekcji" entry.
 * RollbackPreviewSettings and ResetPrintDataSettings restore or zero the preview and pagination
 * state shared with the rest of cWydruk.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using SP_Data;

namespace GarbeLor
{
    public partial class cWydruk
    {
        #region Metody prywatne

        #region Przywracanie ustawień podglądu

        /// <summary>
        /// Writes the values kept in bcpKolory, bcpPanOrigin and bcpZoomFactor back into _data's
        /// preview colours, pan origin and zoom, so it is only meaningful after those bcp fields
        /// have been filled from _data.
        /// </summary>
        private void RollbackPreviewSettings()
        {
            // Przywrócenie zmienionych ustawień wyświetlania na podglądzie
            _data.Podglad.KolorUzytk = new cKoloryPodgladu(bcpKolory);
            _data.PanOrigin = new PointF(bcpPanOrigin.X, bcpPanOrigin.Y);
            _data.ZoomFactor = bcpZoomFactor;
        }

        #endregion

        #region Reset ustawień w obiekcie Schody2D
        /// <summary>
        /// Zeroes the page counter, the four print selection indexes in _data and the grid cursor
        /// (rows, columns, currRow, currColumn, currY), so the next pass starts at the first page,
        /// the first element of each list and the top of the grid.
        /// </summary>
        private void ResetPrintDataSettings()
        {
            pageNumber = 0;
            _data.SelIndexStopnia_Print = 0;
            _data.SelIndexPoliczka_Print = 0;
            _data.SelIndexPodstopnia_Print = 0;
            _data.SelIndexArkuszaRzutu_Print = 0;

            rows = 0;
            columns = 0;
            currRow = 0;
            currColumn = 0;
            currY = 0;
        }
        #endregion Reset ustawień w obiekcie Schody2D

        #region Metody - rozmieszczanie rysunków na stronie (20.11.2014)

        // Metody zwracają obszary drukowania elementów - jako listę RectangleF

        private List<RectangleF> GetPrintItemsBounds_1column(RectangleF rectFreeBounds, int liczbaRysunkow)
        {
            // Splits the free area into liczbaRysunkow rows of equal height. Each row is
            // as wide as the area. The rows are separated by m_LineHeight, and there is no gap
            // before the first row or after the last. For example, a height of 300, a line height
            // of 10 and 3 drawings give rows (300 - 2*10) / 3 = 93.33 high, starting at Y+0,
            // Y+103.33 and Y+206.67.
            List<RectangleF> rectangles = new List<RectangleF>();
            // When liczbaRysunkow is 0 the float division gives infinity instead of throwing, and
            // the loop adds nothing, so the result is an empty list.
            float row_h = (rectFreeBounds.Height - (liczbaRysunkow - 1) * m_LineHeight) / liczbaRysunkow;
            for (int r = 0; r < liczbaRysunkow; r++)
            {
                rectangles.Add(new RectangleF
                    (rectFreeBounds.X,
                     rectFreeBounds.Y + r * row_h + r * m_LineHeight,
                     rectFreeBounds.Width,
                     row_h));
            }
            return rectangles;
        }

        /// <summary>
        /// Lays out drawings in two equal columns separated by m_LineHeight, with rows as tall as
        /// the row count allows. The list is column-major: every cell of the left column top to
        /// bottom, then every cell of the right column. For an odd count the list holds one cell
        /// more than needed; for example 5 drawings give 3 rows and 6 rectangles.
        /// </summary>
        private List<RectangleF> GetPrintItemsBounds_2columns(RectangleF rectFreeBounds, int liczbaRysunkow)
        {
            List<RectangleF> rectangles = new List<RectangleF>();
            float row_h, col_w;
            int r = liczbaRysunkow / 2;
            // Integer ceiling of liczbaRysunkow / 2, for example 7 gives 3 + 1 = 4 rows and 8
            // gives 4.
            r = ((liczbaRysunkow % 2) == 0) ? r : r + 1;
            // Height of 400, gap of 10 and 4 rows give (400 - 3*10) / 4 = 92.5 per row.
            row_h = (rectFreeBounds.Height - (r - 1) * m_LineHeight) / r;
            // One gap sits between the two columns, so a width of 610 with a gap of 10 gives
            // columns 300 wide, the second starting at X + 310.
            col_w = (rectFreeBounds.Width - m_LineHeight) / 2;
            for (int row = 0; row < r; row++) {
                rectangles.Add(new RectangleF
                    (rectFreeBounds.X,
                     rectFreeBounds.Y + row * row_h + row * m_LineHeight,
                     col_w,
                     row_h));
            }
            for (int row = 0; row < r; row++) {
                rectangles.Add(new RectangleF
                    (rectFreeBounds.X + col_w + m_LineHeight,
                     rectFreeBounds.Y + row * row_h + row * m_LineHeight,
                     col_w,
                     row_h));
            }
            return rectangles;
        }

        /// <summary>
        /// Lays out every entry of _data.ListaStopni_Ext_Print on one page, whatever
        /// m_LiczbaRysunkowNaStrone is. Counts of 2 to 3 and 4 to 8 reuse the one- and two-column
        /// layouts. Larger counts get a grid of 3 to 6 rows and as many columns as needed.
        /// </summary>
        private List<RectangleF> GetStopnieBounds_WszystkieStNaStrone(RectangleF rectFreeBounds)
        {
            List<RectangleF> rectangles = new List<RectangleF>();

            if (_data.ListaStopni_Ext_Print.Count >= 2 && _data.ListaStopni_Ext_Print.Count <= 3) {
                return GetPrintItemsBounds_1column(rectFreeBounds, _data.ListaStopni_Ext_Print.Count);
            }

            if (_data.ListaStopni_Ext_Print.Count >= 4 && _data.ListaStopni_Ext_Print.Count <= 8) {
                return GetPrintItemsBounds_2columns(rectFreeBounds, _data.ListaStopni_Ext_Print.Count);
            }

            // Grid case, reached for counts above 8, and also for 0 and 1, which the two checks
            // above do not catch.
            float row_h, col_w;
            int resztaKolumn = 0;
            int resztaWierszy = 0;
            // Three rows is the fallback when the loop below finds no better row count.
            int liczbaWierszy= 3;

            // szukam liczby wierszy oraz resztę z dzielenia liczby stopni przez liczbę wierszy
            for (int testliczbaWierszy = 3; testliczbaWierszy <= 6; testliczbaWierszy++)
            {
                // The first row count from 3 to 6 that divides the count evenly is taken and the
                // loop stops. For example, 10 gives 10 % 3 = 1, 10 % 4 = 2 and 10 % 5 = 0, so 5
                // rows. When none divides it, as with 11, liczbaWierszy stays at 3.
                resztaWierszy = _data.ListaStopni_Ext_Print.Count % testliczbaWierszy;
                if (resztaWierszy == 0) {
                    liczbaWierszy = testliczbaWierszy;
                    break;
                }
                if (testliczbaWierszy - resztaWierszy < resztaKolumn && 
                    testliczbaWierszy - resztaWierszy > 0) {
                    resztaKolumn = testliczbaWierszy - resztaWierszy;
                    liczbaWierszy = testliczbaWierszy;
                }
            }
            int liczbaKolumn = _data.ListaStopni_Ext_Print.Count / liczbaWierszy;
            // Ceiling of count / rows: 10 with 5 rows gives 2 columns, and 11 with 3 rows gives 3
            // + 1 = 4 columns.
            liczbaKolumn = (_data.ListaStopni_Ext_Print.Count % liczbaWierszy == 0) ? liczbaKolumn : liczbaKolumn + 1;

            row_h = (rectFreeBounds.Height - (liczbaWierszy - 1) * m_LineHeight) / liczbaWierszy;
            // With 0 entries liczbaKolumn is 0, the division yields infinity and the loop below
            // adds nothing, so an empty list comes back.
            col_w = (rectFreeBounds.Width - (liczbaKolumn - 1) * m_LineHeight) / liczbaKolumn;
            // Cells are added column by column, top to bottom within each column, so index i of
            // the list is row i % liczbaWierszy of column i / liczbaWierszy. The list holds rows ×
            // columns cells, which can exceed the entry count; for example 11 entries get 12
            // cells.
            for (int kol = 0; kol < liczbaKolumn; kol++)
                for (int wier = 0; wier < liczbaWierszy; wier++)
                    rectangles.Add(new RectangleF
                        (rectFreeBounds.X + (kol * col_w) + (kol * m_LineHeight),
                        rectFreeBounds.Y + (wier * row_h) + (wier * m_LineHeight),
                        col_w,
                        row_h));

            return rectangles;
        }

        /// <summary>
        /// Picks the stopnie layout from the page orientation and the drawings-per-page setting.
        /// Landscape switches to two columns from 4 drawings and portrait from 5, so portrait keeps
        /// a single column for 4. Settings above 8 ignore the setting itself and fit the whole
        /// print list on the page.
        /// </summary>
        private List<RectangleF> GetStopnieBounds(RectangleF rectFreeBounds)
        {
            List<RectangleF> rectangles = new List<RectangleF>();

            if (Document.DefaultPageSettings.Landscape)
            {
                if (m_LiczbaRysunkowNaStrone >= 2 && m_LiczbaRysunkowNaStrone <= 3)
                    return GetPrintItemsBounds_1column(rectFreeBounds, m_LiczbaRysunkowNaStrone);

                if (m_LiczbaRysunkowNaStrone >= 4 && m_LiczbaRysunkowNaStrone <= 8)
                    return GetPrintItemsBounds_2columns(rectFreeBounds, m_LiczbaRysunkowNaStrone);

                if (m_LiczbaRysunkowNaStrone > 8)
                    return GetStopnieBounds_WszystkieStNaStrone(rectFreeBounds);
            }
            else
            {
                if (m_LiczbaRysunkowNaStrone >= 2 && m_LiczbaRysunkowNaStrone <= 4)
                    return GetPrintItemsBounds_1column(rectFreeBounds, m_LiczbaRysunkowNaStrone);

                if (m_LiczbaRysunkowNaStrone >= 5 && m_LiczbaRysunkowNaStrone <= 8)
                    return GetPrintItemsBounds_2columns(rectFreeBounds, m_LiczbaRysunkowNaStrone);

                if (m_LiczbaRysunkowNaStrone > 8)
                    return GetStopnieBounds_WszystkieStNaStrone(rectFreeBounds);
            }
            // A setting below 2 matches no branch and yields an empty list, so nothing gets a
            // drawing area.
            return rectangles;
        }

        /// <summary>
        /// Same thresholds as GetStopnieBounds. The only difference is that settings above 8 hand
        /// over to the podstopnie all-on-one-page layout.
        /// </summary>
        private List<RectangleF> GetPodstopnieBounds(RectangleF rectFreeBounds)
        {
            List<RectangleF> rectangles = new List<RectangleF>();

            if (Document.DefaultPageSettings.Landscape)
            {
                if (m_LiczbaRysunkowNaStrone >= 2 && m_LiczbaRysunkowNaStrone <= 3)
                    return GetPrintItemsBounds_1column(rectFreeBounds, m_LiczbaRysunkowNaStrone);

                if (m_LiczbaRysunkowNaStrone >= 4 && m_LiczbaRysunkowNaStrone <= 8)
                    return GetPrintItemsBounds_2columns(rectFreeBounds, m_LiczbaRysunkowNaStrone);

                if (m_LiczbaRysunkowNaStrone > 8)
                    return GetPodstopnieBounds_WszystkieStNaStrone(rectFreeBounds);
            }
            else
            {
                if (m_LiczbaRysunkowNaStrone >= 2 && m_LiczbaRysunkowNaStrone <= 4)
                    return GetPrintItemsBounds_1column(rectFreeBounds, m_LiczbaRysunkowNaStrone);

                if (m_LiczbaRysunkowNaStrone >= 5 && m_LiczbaRysunkowNaStrone <= 8)
                    return GetPrintItemsBounds_2columns(rectFreeBounds, m_LiczbaRysunkowNaStrone);

                if (m_LiczbaRysunkowNaStrone > 8)
                    return GetPodstopnieBounds_WszystkieStNaStrone(rectFreeBounds);
            }
            return rectangles;
        }

        /// <summary>
        /// Same grid rules as GetStopnieBounds_WszystkieStNaStrone, here sized by
        /// _data.ListaPodstopni_Ext. For example, 12 entries give 12 % 3 = 0, so 3 rows and 4
        /// columns.
        /// </summary>
        private List<RectangleF> GetPodstopnieBounds_WszystkieStNaStrone(RectangleF rectFreeBounds)
        {
            List<RectangleF> rectangles = new List<RectangleF>();

            if (_data.ListaPodstopni_Ext.Count >= 2 && _data.ListaPodstopni_Ext.Count <= 3) {
                return GetPrintItemsBounds_1column(rectFreeBounds, _data.ListaPodstopni_Ext.Count);
            }

            if (_data.ListaPodstopni_Ext.Count >= 4 && _data.ListaPodstopni_Ext.Count <= 8) {
                return GetPrintItemsBounds_2columns(rectFreeBounds, _data.ListaPodstopni_Ext.Count);
            }

            float row_h, col_w;
            int resztaKolumn = 0;
            int resztaWierszy = 0;
            int liczbaWierszy = 3;

            // szukam liczby wierszy oraz resztę z dzielenia liczby stopni przez liczbę wierszy
            for (int testliczbaWierszy = 3; testliczbaWierszy <= 6; testliczbaWierszy++)
            {
                resztaWierszy = _data.ListaPodstopni_Ext.Count % testliczbaWierszy;
                if (resztaWierszy == 0)
                {
                    liczbaWierszy = testliczbaWierszy;
                    break;
                }
                if (testliczbaWierszy - resztaWierszy < resztaKolumn && 
                    testliczbaWierszy - resztaWierszy > 0)
                {
                    resztaKolumn = testliczbaWierszy - resztaWierszy;
                    liczbaWierszy = testliczbaWierszy;
                }
            }
            // Ceiling division, so every entry gets a cell even when the last column is only
            // partly filled.
            int liczbaKolumn = _data.ListaPodstopni_Ext.Count / liczbaWierszy;
            liczbaKolumn = (_data.ListaPodstopni_Ext.Count % liczbaWierszy == 0) ? liczbaKolumn : liczbaKolumn + 1;

            row_h = (rectFreeBounds.Height - (liczbaWierszy - 1) * m_LineHeight) / liczbaWierszy;
            col_w = (rectFreeBounds.Width - (liczbaKolumn - 1) * m_LineHeight) / liczbaKolumn;
            for (int kol = 0; kol < liczbaKolumn; kol++)
                for (int wier = 0; wier < liczbaWierszy; wier++)
                    rectangles.Add(new RectangleF
                        (rectFreeBounds.X + (kol * col_w) + (kol * m_LineHeight),
                        rectFreeBounds.Y + (wier * row_h) + (wier * m_LineHeight),
                        col_w,
                        row_h));

            return rectangles;
        }

        /// <summary>
        /// Same orientation thresholds as the other dispatchers. Settings above 8 lay out the whole
        /// policzki print list on one page.
        /// </summary>
        private List<RectangleF> GetPoliczkiBounds(RectangleF rectFreeBounds)
        {
            List<RectangleF> rectangles = new List<RectangleF>();

            if (Document.DefaultPageSettings.Landscape)
            {
                if (m_LiczbaRysunkowNaStrone >= 2 && m_LiczbaRysunkowNaStrone <= 3)
                    return GetPrintItemsBounds_1column(rectFreeBounds, m_LiczbaRysunkowNaStrone);

                if (m_LiczbaRysunkowNaStrone >= 4 && m_LiczbaRysunkowNaStrone <= 8)
                    return GetPrintItemsBounds_2columns(rectFreeBounds, m_LiczbaRysunkowNaStrone);

                if (m_LiczbaRysunkowNaStrone > 8)
                    return GetPoliczkiBounds_WszystkieStNaStrone(rectFreeBounds);
            }
            else
            {
                if (m_LiczbaRysunkowNaStrone >= 2 && m_LiczbaRysunkowNaStrone <= 4)
                    return GetPrintItemsBounds_1column(rectFreeBounds, m_LiczbaRysunkowNaStrone);

                if (m_LiczbaRysunkowNaStrone >= 5 && m_LiczbaRysunkowNaStrone <= 8)
                    return GetPrintItemsBounds_2columns(rectFreeBounds, m_LiczbaRysunkowNaStrone);

                if (m_LiczbaRysunkowNaStrone > 8)
                    return GetPoliczkiBounds_WszystkieStNaStrone(rectFreeBounds);
            }
            return rectangles;
        }

        /// <summary>
        /// Same grid rules as the other all-on-one-page methods, sized by
        /// _data.ListaPoliczkow_Ext_Print. For example, 9 entries give 3 rows and 3 columns.
        /// </summary>
        private List<RectangleF> GetPoliczkiBounds_WszystkieStNaStrone(RectangleF rectFreeBounds)
        {
            List<RectangleF> rectangles = new List<RectangleF>();

            if (_data.ListaPoliczkow_Ext_Print.Count >= 2 && _data.ListaPoliczkow_Ext_Print.Count <= 3) {
                return GetPrintItemsBounds_1column(rectFreeBounds, _data.ListaPoliczkow_Ext_Print.Count);
            }

            if (_data.ListaPoliczkow_Ext_Print.Count >= 4 && _data.ListaPoliczkow_Ext_Print.Count <= 8) {
                return GetPrintItemsBounds_2columns(rectFreeBounds, _data.ListaPoliczkow_Ext_Print.Count);
            }

            float row_h, col_w;
            int resztaKolumn = 0;
            int resztaWierszy = 0;
            int liczbaWierszy = 3;

            // szukam liczby wierszy oraz resztę z dzielenia liczby stopni przez liczbę wierszy
            for (int testliczbaWierszy = 3; testliczbaWierszy <= 6; testliczbaWierszy++)
            {
                resztaWierszy = _data.ListaPoliczkow_Ext_Print.Count % testliczbaWierszy;
                if (resztaWierszy == 0)
                {
                    liczbaWierszy = testliczbaWierszy;
                    break;
                }
                if (testliczbaWierszy - resztaWierszy < resztaKolumn && 
                    testliczbaWierszy - resztaWierszy > 0)
                {
                    resztaKolumn = testliczbaWierszy - resztaWierszy;
                    liczbaWierszy = testliczbaWierszy;
                }
            }
            int liczbaKolumn = _data.ListaPoliczkow_Ext_Print.Count / liczbaWierszy;
            liczbaKolumn = (_data.ListaPoliczkow_Ext_Print.Count % liczbaWierszy == 0) ? liczbaKolumn : liczbaKolumn + 1;

            row_h = (rectFreeBounds.Height - (liczbaWierszy - 1) * m_LineHeight) / liczbaWierszy;
            col_w = (rectFreeBounds.Width - (liczbaKolumn - 1) * m_LineHeight) / liczbaKolumn;
            for (int kol = 0; kol < liczbaKolumn; kol++)
                for (int wier = 0; wier < liczbaWierszy; wier++)
                    rectangles.Add(new RectangleF
                        (rectFreeBounds.X + (kol * col_w) + (kol * m_LineHeight),
                        rectFreeBounds.Y + (wier * row_h) + (wier * m_LineHeight),
                        col_w,
                        row_h));

            return rectangles;
        }
        #endregion Metody - rozmieszczanie rysunków na stronie (20.11.2014)

        #region Metody - uzyskanie informacji o schodach
        /// <summary>
        /// Builds the printable parameter list in a fixed order: basic parameters, then the section
        /// for the stair's own type, then policzki, then poręcze. Every section may add a
        /// "NazwaSekcji" entry, so keys repeat. A List rather than a keyed table keeps both the
        /// duplicates and the order.
        /// </summary>
        private List<DictionaryEntry> GetSchodyInfo(Schody2D data)
        {
            List<DictionaryEntry> listToPrint = new List<DictionaryEntry>();
            DictionaryEntry de;

            // Tworzenie listy z parametrami
            // Parametry podstawowe
            foreach (DictionaryEntry item in GetSchodyInfo_ParamPodstawowe(data))
            {
                // DictionaryEntry is a struct, so this adds a new entry holding the same key and
                // value.
                de = new DictionaryEntry(item.Key, item.Value);
                listToPrint.Add(de);
            }
            // parametry dodatkowe
            // parametry dodatkowe w zal. od typu schodow
            if (data.GetType() == typeof(Schody_I))
            {
                // The branches compare the exact runtime type, so an object whose class derives
                // from one of these five types matches none of them and gets no type section.
                foreach (DictionaryEntry item in GetSchodyInfo_I((Schody_I)data))
                {
                    de = new DictionaryEntry(item.Key, item.Value);
                    listToPrint.Add(de);
                }
            }
            if (data.GetType() == typeof(Schody_L))
            {
                foreach (DictionaryEntry item in GetSchodyInfo_L((Schody_L)data))
                {
                    de = new DictionaryEntry(item.Key, item.Value);
                    listToPrint.Add(de);
                }
            }
            if (data.GetType() == typeof(Schody_U))
            {
                foreach (DictionaryEntry item in GetSchodyInfo_U((Schody_U)data))
                {
                    de = new DictionaryEntry(item.Key, item.Value);
                    listToPrint.Add(de);
                }
            }
            if (data.GetType() == typeof(Schody_C))
            {
                foreach (DictionaryEntry item in GetSchodyInfo_C((Schody_C)data))
                {
                    de = new DictionaryEntry(item.Key, item.Value);
                    listToPrint.Add(de);
                }
            }
            if (data.GetType() == typeof(Schody_O))
            {
                foreach (DictionaryEntry item in GetSchodyInfo_O((Schody_O)data))
                {
                    de = new DictionaryEntry(item.Key, item.Value);
                    listToPrint.Add(de);
                }
            }
            // policzki
            foreach (DictionaryEntry item in GetSchodyInfo_Policzki(data))
            {
                de = new DictionaryEntry(item.Key, item.Value);
                listToPrint.Add(de);
            }
            // poręcze
            foreach (DictionaryEntry item in GetSchodyInfo_Porecze(data))
            {
                de = new DictionaryEntry(item.Key, item.Value);
                listToPrint.Add(de);
            }

            // The result is never null; an entry count of zero is not possible, because the basic
            // and poręcze sections always add entries.
            return listToPrint;
        }

        /// <summary>
        /// Reads nearly every value from the first element of data.Biegi cast to Bieg2D, so the
        /// list must hold at least one Bieg2D. Measurements are formatted as strings with one or
        /// two decimals, while the step count stays a raw value.
        /// </summary>
        private List<DictionaryEntry> GetSchodyInfo_ParamPodstawowe(Schody2D data)
        {
            List<DictionaryEntry> lstTemp = new List<DictionaryEntry>();

            lstTemp.Add(new DictionaryEntry("NazwaSekcji", "Parametry podstawowe"));
            // The enum's name is the key into htSchodyProps, and the stored value's text is what
            // gets printed.
            lstTemp.Add(new DictionaryEntry("TypSchodow", htSchodyProps[data.TypSchodow.ToString()].ToString()));
            lstTemp.Add(new DictionaryEntry(
                "WysKond",
                String.Format("{0:F1}", ((Bieg2D)data.Biegi[0]).Wysokosc)));
            // Kept unformatted, so the entry's value is whatever type LiczbaStopni has rather than
            // a string.
            lstTemp.Add(new DictionaryEntry("LiczbaStopni", ((Bieg2D)data.Biegi[0]).LiczbaStopni));
            lstTemp.Add(new DictionaryEntry(
                "WysStopnia",
                String.Format("{0:F2}", ((Bieg2D)data.Biegi[0]).Stopien.Wysokosc)));
            lstTemp.Add(new DictionaryEntry(
                "SzerStopnia",
                String.Format("{0:F1}", ((Bieg2D)data.Biegi[0]).Stopien.Szerokosc)));
            lstTemp.Add(new DictionaryEntry(
                "SzerBiegu",
                String.Format("{0:F1}", ((Bieg2D)data.Biegi[0]).Szerokosc)));
            // Straight (Schody_I) stairs get no KierBiegu row; every other type, including ones
            // without a type section, does.
            if (data.GetType() != typeof(Schody_I))
            {
                lstTemp.Add(new DictionaryEntry("KierBiegu",
                    htSchodyProps[data.KierunekBiegu.ToString()].ToString()));
            }

            lstTemp.Add(new DictionaryEntry(
                "Konstr_DlugoscPlus_A",
                String.Format("{0:F1}", ((Bieg2D)data.Biegi[0]).Stopien.SzerokoscPlus)));
            lstTemp.Add(new DictionaryEntry(
                "Konstr_GrubStopnicy_B",
                String.Format("{0:F1}", ((Bieg2D)data.Biegi[0]).Stopien.GruboscStopnicy)));
            lstTemp.Add(new DictionaryEntry(
                "Konstr_GrubPodstopnicy_C",
                String.Format("{0:F1}", ((Bieg2D)data.Biegi[0]).Stopien.GruboscPodstopnicy)));
            lstTemp.Add(new DictionaryEntry(
                "Konstr_Nosek_D",
                String.Format("{0:F1}", ((Bieg2D)data.Biegi[0]).Stopien.Nosek)));
            // Regula_2hs is the one stopień value printed with two decimals, so 63.456 becomes
            // "63.46".
            lstTemp.Add(new DictionaryEntry(
                "Konstr_Regula2HS",
                String.Format("{0:F2}", ((Bieg2D)data.Biegi[0]).Stopien.Regula_2hs)));

            return lstTemp;
        }

        /// <summary>
        /// Produces either one shared "Policzki" section or separate sections for index 0
        /// (zewnętrzny) and index 1 (wewnętrzny). Both indexes are read, so the collection must
        /// hold at least two elements. When neither is shown, the list is empty.
        /// </summary>
        private List<DictionaryEntry> GetSchodyInfo_Policzki(Schody2D data)
        {
            List<DictionaryEntry> lstTemp = new List<DictionaryEntry>();

            // The JednKonstrukcja flag comes from the _data field, while the Pokaz flags and all
            // printed values come from the data argument. The shared section is used only when the
            // flag is set and both policzki are shown.
            if (_data.Policzki.JednKonstrukcja &&
                data.Policzki.PoliczkiCollection[0].Pokaz &&
                data.Policzki.PoliczkiCollection[1].Pokaz)
            {
                // In the shared section every value is taken from element 0 and the keys use the
                // Policzki_ prefix.
                lstTemp.Add(new DictionaryEntry("NazwaSekcji", "Policzki"));
                lstTemp.Add(new DictionaryEntry(
                    "Policzki_Grubosc",
                    String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].Grubosc)));
                lstTemp.Add(new DictionaryEntry(
                    "Policzki_WciecieNaStopnice",
                    String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].WciecieNaStopnice)));
                lstTemp.Add(new DictionaryEntry(
                    "Policzki_Wysokosc",
                    String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].Wysokosc)));
                lstTemp.Add(new DictionaryEntry(
                    "Policzki_WysokoscPion",
                    String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].WysokoscPion)));
                lstTemp.Add(new DictionaryEntry(
                    "Policzki_OdstepPionStopKrawGorna",
                    String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna)));
                lstTemp.Add(new DictionaryEntry(
                    "Policzki_WystepDolny",
                    String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].WystepDolny)));
                lstTemp.Add(new DictionaryEntry(
                    "Policzki_KatPoliczka",
                    String.Format("{0:F2}", data.Policzki.PoliczkiCollection[0].Info_KatPoliczka)));
                lstTemp.Add(new DictionaryEntry(
                    "Policzki_Info_OdstUkosnyStopKrawDolna",
                    String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].Info_OdstUkosnyStopKrawDolna)));
                lstTemp.Add(new DictionaryEntry(
                    "Policzki_Info_Podstawa",
                    String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].Info_Podstawa)));
            }
            else
            {
                // Reached when the flag is off or only one policzek is shown. Each shown policzek
                // gets its own section, with the PolZewn_ or PolWewn_ key prefix.
                if (data.Policzki.PoliczkiCollection[0].Pokaz)
                {
                    lstTemp.Add(new DictionaryEntry("NazwaSekcji", "Policzek zewnętrzny"));
                    lstTemp.Add(new DictionaryEntry(
                        "PolZewn_Grubosc",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].Grubosc)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolZewn_WciecieNaStopnice",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].WciecieNaStopnice)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolZewn_Wysokosc",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].Wysokosc)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolZewn_WysokoscPion",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].WysokoscPion)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolZewn_OdstepPionStopKrawGorna",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].OdstepPionStopKrawGorna)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolZewn_WystepDolny",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].WystepDolny)));
                    // The angle is the one value here printed with two decimals.
                    lstTemp.Add(new DictionaryEntry(
                        "PolZewn_KatPoliczka",
                        String.Format("{0:F2}", data.Policzki.PoliczkiCollection[0].Info_KatPoliczka)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolZewn_Info_OdstUkosnyStopKrawDolna",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].Info_OdstUkosnyStopKrawDolna)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolZewn_Info_Podstawa",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[0].Info_Podstawa)));
                }
                // Checked independently of the block above, so both sections appear when both are
                // shown.
                if (data.Policzki.PoliczkiCollection[1].Pokaz)
                {
                    lstTemp.Add(new DictionaryEntry("NazwaSekcji", "Policzek wewnętrzny"));
                    lstTemp.Add(new DictionaryEntry(
                        "PolWewn_Grubosc",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[1].Grubosc)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolWewn_WciecieNaStopnice",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[1].WciecieNaStopnice)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolWewn_Wysokosc",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[1].Wysokosc)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolWewn_WysokoscPion",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[1].WysokoscPion)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolWewn_OdstepPionStopKrawGorna",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[1].OdstepPionStopKrawGorna)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolWewn_WystepDolny",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[1].WystepDolny)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolWewn_KatPoliczka",
                        String.Format("{0:F2}", data.Policzki.PoliczkiCollection[1].Info_KatPoliczka)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolWewn_Info_OdstUkosnyStopKrawDolna",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[1].Info_OdstUkosnyStopKrawDolna)));
                    lstTemp.Add(new DictionaryEntry(
                        "PolWewn_Info_Podstawa",
                        String.Format("{0:F1}", data.Policzki.PoliczkiCollection[1].Info_Podstawa)));
                }
            }

            return lstTemp;
        }

        /// <summary>
        /// Always emits the section header and the two tak/nie visibility rows. The dimension rows
        /// follow only when at least one poręcz is shown. Indexes 0 and 1 of PoreczeCollection are
        /// read, so it must have two elements.
        /// </summary>
        private List<DictionaryEntry> GetSchodyInfo_Porecze(Schody2D data)
        {
            List<DictionaryEntry> lstTemp = new List<DictionaryEntry>();

            bool p1 = data.Porecze.PoreczeCollection[0].Pokaz;
            bool p2 = data.Porecze.PoreczeCollection[1].Pokaz;
            // The axis offset plus half the grip thickness of element 0. For example, an offset of
            // 50 and a thickness of 40 give 50 + 20 = 70. It is computed even when no poręcz is
            // shown, in which case it is not printed.
            float odstep_od_krawedzi = data.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej +
                                     (data.Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2);

            string Porecze1 = p1 ? "tak" : "nie";
            string Porecze2 = p2 ? "tak" : "nie";

            lstTemp.Add(new DictionaryEntry("NazwaSekcji", "Poręcze"));
            lstTemp.Add(new DictionaryEntry("PorZewn_Pokaz", Porecze1));
            lstTemp.Add(new DictionaryEntry("PorWewn_Pokaz", Porecze2));

            // All dimensions come from element 0, including when only element 1 is shown.
            if (p1 || p2)
            {
                lstTemp.Add(new DictionaryEntry(
                    "Porecze_Grubosc",
                    String.Format("{0:F1}", data.Porecze.PoreczeCollection[0].Uchwyt.Grubosc)));
                lstTemp.Add(new DictionaryEntry(
                    "Porecze_OdstepOdKraw",
                    String.Format("{0:F1}", odstep_od_krawedzi)));
                lstTemp.Add(new DictionaryEntry(
                    "Porecze_NawisDolny",
                    String.Format("{0:F1}", data.Porecze.PoreczeCollection[0].WystepPozaKrawDolna)));
                lstTemp.Add(new DictionaryEntry(
                    "Porecze_NawisGorny",
                    String.Format("{0:F1}", data.Porecze.PoreczeCollection[0].WystepPozaKrawGorna)));
                lstTemp.Add(new DictionaryEntry(
                    "Porecze_WysBalustrady",
                    String.Format("{0:F1}", data.Porecze.PoreczeCollection[0].WysBalustrady)));
            }

            return lstTemp;
        }

        private List<DictionaryEntry> GetSchodyInfo_I(Schody_I data)
        {
            List<DictionaryEntry> lstTemp = new List<DictionaryEntry>();

            if (data.TypSchodow == enTypSchodow.I_ZeSpocznikiem)
            {
                lstTemp.Add(new DictionaryEntry("NazwaSekcji", "Parametry - typ I"));
                lstTemp.Add(new DictionaryEntry(
                    "SzerSpocznika",
                    String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[0]).Szerokosc)));
                lstTemp.Add(new DictionaryEntry(
                    "LiczbaStopniPrzed",
                    ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed));
                lstTemp.Add(new DictionaryEntry(
                    "LiczbaStopniZa",
                    ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa));
            }

            return lstTemp;
        }

        /// <summary>
        /// L stairs have two variants with the same section title. The spocznik variant reads
        /// Spoczniki[0] as Spocznik2D, the zabieg variant reads Zabiegi[0] as Zabieg2D, and any
        /// other TypSchodow yields an empty list.
        /// </summary>
        private List<DictionaryEntry> GetSchodyInfo_L(Schody_L data)
        {
            List<DictionaryEntry> lstTemp = new List<DictionaryEntry>();

            if (data.TypSchodow == enTypSchodow.L_ZeSpocznikiem)
            {
                lstTemp.Add(new DictionaryEntry("NazwaSekcji", "Parametry - typ L"));
                lstTemp.Add(new DictionaryEntry(
                    "LiczbaStopniPrzed",
                    ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed));
                lstTemp.Add(new DictionaryEntry(
                    "LiczbaStopniZa",
                    ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa));
                lstTemp.Add(new DictionaryEntry(
                    "SzerDodPrzedSpocz",
                    String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaPrzed)));
                lstTemp.Add(new DictionaryEntry(
                    "SzerDodZaSpocz",
                    String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaZa)));
            }
            else if (data.TypSchodow == enTypSchodow.L_Zabiegowe) {
                // Step counts below, within and above the zabieg are printed as raw values, and
                // the widths with one decimal.
                lstTemp.Add(new DictionaryEntry("NazwaSekcji", "Parametry - typ L"));
                lstTemp.Add(new DictionaryEntry(
                    "LiczbaStopniPonizejZabiegu",
                    ((Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed));
                lstTemp.Add(new DictionaryEntry(
                    "LiczbaStopniZabiegowych",
                    ((Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych));
                lstTemp.Add(new DictionaryEntry(
                    "LiczbaStopniPowyzejZabiegu",
                    ((Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa));
                lstTemp.Add(new DictionaryEntry(
                    "SzerStopniaZab",
                    String.Format("{0:F1}", ((Zabieg2D)data.Zabiegi[0]).SzerokoscStopniaZabiegowego)));
                lstTemp.Add(new DictionaryEntry(
                    "OdstepSzerStopZabOdWewnPol",
                    String.Format("{0:F1}", ((Zabieg2D)data.Zabiegi[0]).OdstepOdWewnPoliczka)));
            }

            return lstTemp;
        }

        /// <summary>
        /// Only U_ZeSpocznikiem has a section, built like the L spocznik variant plus SzerSpocznika
        /// and the Dusza value taken straight from the Schody_U object.
        /// </summary>
        private List<DictionaryEntry> GetSchodyInfo_U(Schody_U data)
        {
            List<DictionaryEntry> lstTemp = new List<DictionaryEntry>();

            if (data.TypSchodow == enTypSchodow.U_ZeSpocznikiem)
            {
                lstTemp.Add(new DictionaryEntry("NazwaSekcji", "Parametry - typ U"));
                lstTemp.Add(new DictionaryEntry(
                    "SzerSpocznika",
                    String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[0]).Szerokosc)));
                // Dusza is a member of the stair itself, not of the spocznik, and is printed with
                // one decimal.
                lstTemp.Add(new DictionaryEntry(
                    "Dusza",
                    String.Format("{0:F1}", data.Dusza)));
                lstTemp.Add(new DictionaryEntry(
                    "LiczbaStopniPrzed",
                    ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed));
                lstTemp.Add(new DictionaryEntry(
                    "LiczbaStopniZa",
                    ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa));
                lstTemp.Add(new DictionaryEntry(
                    "SzerDodPrzedSpocz",
                    String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaPrzed)));
                lstTemp.Add(new DictionaryEntry(
                    "SzerDodZaSpocz",
                    String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaZa)));
            }

            return lstTemp;
        }
        #endregion Metody - uzyskanie informacji o schodach

        #endregion Metody prywatne
    }
}
