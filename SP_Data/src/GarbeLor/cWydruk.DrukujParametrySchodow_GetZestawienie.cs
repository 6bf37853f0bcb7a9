/*
 * Draws a parameter table on a printed page in two layouts, and builds lists of cListRow rows from
 * the '#'-separated entries in ListaStopni_Ext, ListaPodstopni_Ext and ListaPoliczkow_Ext. The
 * landscape layout is a single column placed up and to the left of a given point. The portrait
 * layout is a two-column block at the bottom of the margin area. Both drawing methods rebuild the
 * list from GetSchodyInfo, overwrite the shared field m_LineHeight with the 9-point Arial line
 * height times 1.1, set a clip while drawing, reset it afterwards and return a rectangle. Each
 * list builder works out a piece count, a bounding size, a gross and a net area and two volumes
 * for each entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;


namespace GarbeLor
{
    public partial class cWydruk
    {
        /// <summary>
        /// Draws the table as one column whose lower-right corner sits one margines up and to the
        /// left of ptBase, and returns a rectangle of the same size whose lower-right corner is
        /// ptBase itself.
        /// </summary>
        private RectangleF DrukujParametrySchodow_Landscape(PointF ptBase , object sender, PrintPageEventArgs e)
        {
            Graphics g                                  = e.Graphics;
            cWydruk  wydruk;
            // The selected print setting is read only for RysujTabliczke, which decides how much
            // of the margin height the table may use.
            wydruk = _data.UstawieniaWydruku.Wydruki[_data.UstawieniaWydruku.SelIndex];

            // Runs before the measuring loop, which looks up the label for every key in
            // htSchodyProps.
            LoadNazwyWlasciwosciSchodow();

            // These fixed sizes are used as given: maxWidth becomes the block width, and maxHeight
            // is subtracted only when RysujTabliczke is set.
            float   maxHeight       = 157.48032f;
            float   margines        = 19.68504f;
            float   maxWidth        = 354.33072f;
            float   PageWidth       = maxWidth;
            int     liczbaKolumn    = 1;

            float   stybluj         = 60f;
            float   parwidth        = 60f;
            float   w1              = 0f;
            float   pad             = 2f; // odległość pomiędzy kolumnami
            Font    stdfont         = new Font("Arial",11f);
            Font    font            = new Font("Arial",9f);
            Font    font_bold       = new Font(font.Name,font.Size,FontStyle.Bold);
            // Every row offset below is a multiple of m_LineHeight, so this must be set before any
            // sizes are derived.
            m_LineHeight            = font.GetHeight( g );
            m_LineHeight           *= 1.1f;

            float   parheight       = 0f;

            float maxUsefulWidth   = PageWidth;

            // The label column may take at most three quarters of the width left after two line
            // heights and two pads, and the value column at most one quarter. For example, if W -
            // 2L - 4 = 300, the caps are 225 and 75.
            float   wT              = 0.75f*(   maxUsefulWidth/liczbaKolumn
                                              - 2f*m_LineHeight
                                              - 2f*pad);

            float   w4              = 0.25f*(   maxUsefulWidth/liczbaKolumn
                                              - 2f*m_LineHeight
                                              - 2f*pad);

            SizeF   size;
            bool    print_dots_left =  false;
            int     numRow          =  0;
            List< DictionaryEntry> liInfo  = GetSchodyInfo     ( _data );
            // Both column widths start from a floor of 60 and grow to the widest measured label
            // and ": value" text. parheight and numRow count one line per entry.
            foreach (DictionaryEntry  element in liInfo)
            {
                size                = g.MeasureString(htSchodyProps[ element.Key ].ToString() , font);
                w1                  = size.Width;
                stybluj             = stybluj > w1 ? stybluj : w1;
                w1                  = g.MeasureString(": " + element.Value.ToString() , font).Width;
                parwidth      = parwidth > w1 ? parwidth : w1;

                parheight          += m_LineHeight;
                numRow++;
            }
            // The measured widths are clamped to the caps, so longer text is cut at the edge of
            // its layout rectangle.
            stybluj             = stybluj < wT     ? stybluj : wT;
            parwidth      = parwidth < w4 ? parwidth : w4;
            RectangleF sizeBoundary;
            RectangleF rectSchodyRobocze = new RectangleF();
            {
                // Page_WIDTH holds a vertical budget taken from MarginBounds.Height: the height
                // minus maxHeight and four margins when RysujTabliczke is set, otherwise the
                // height minus three margins.
                float Page_WIDTH;
                // pomijam ewentualna tabliczke
                if ( wydruk.RysujTabliczke)
                    { Page_WIDTH  = e.MarginBounds.Height - maxHeight - 4f*margines; }
                else
                    { Page_WIDTH  = e.MarginBounds.Height - 3f*margines; }
                int j = numRow;

                // The rows area is (numRow + 1) line heights, but never more than the budget. With
                // 12 rows and L = 16 that is 208, unless Page_WIDTH is smaller.
                float h                 = (float)j * m_LineHeight + m_LineHeight < Page_WIDTH ? (float)j * m_LineHeight + m_LineHeight : Page_WIDTH;


                System.Drawing.Size PageSIZE = new System.Drawing.Size( (int)(stybluj + pad + parwidth + pad) , (int)parheight)  ;
                // Two further line heights are added above the rows for the header and its rule.
                rectSchodyRobocze.Height = h + 2f * m_LineHeight;
                g.ResetClip();

                // The clip box spans the full block width and ends one margines above and to the
                // left of ptBase.
                sizeBoundary           =  new RectangleF(ptBase.X - PageWidth - margines
                                                                       , ptBase.Y - margines - rectSchodyRobocze.Height
                                                                       , PageWidth
                                                                       , rectSchodyRobocze.Height);

                // Anything drawn outside this box, including rows past the cap on h, is not
                // painted.
                g.SetClip(sizeBoundary); // ustawiam obszar "dozwolony" do ktorego można rysować

                // Rysuje nagłówek u góry
                float sxQ  = ptBase.X - PageWidth - margines;
                float eyQ  = sxQ + stybluj + pad;
                // osty is the top of the whole block, so the header sits two line heights above
                // the first row.
                float osty = ptBase.Y - margines - rectSchodyRobocze.Height ;

                g.DrawString("Parametry schodów".ToUpper() , new Font(font.Name,font.Size,FontStyle.Bold), Brushes.Black , new RectangleF(sxQ , osty , PageWidth ,  m_LineHeight));
                // The rule is drawn at the 11-point font height below the header top, not at
                // m_LineHeight.
                g.DrawLine  ( Pens.Black , sxQ , osty + stdfont.GetHeight(g) , sxQ + PageWidth , osty + stdfont.GetHeight(g));


                // Idę po parametrach i wyświetlam je w kolumnie
                float sx = 0f;
                float ex = 0f;
                float osy= 0f;
                string temp = String.Empty;
                {
                    sx  = ptBase.X - PageWidth - margines;
                    ex  = sx  + stybluj + pad;
                    // Rows begin h above the block bottom, directly under the two header lines.
                    osy = ptBase.Y - margines - h;
                    for ( int i = 0; i < numRow; i++ )
                    {
                        DictionaryEntry elem = liInfo[i];
                        // An entry keyed "NazwaSekcji" prints its value in bold in the label
                        // column, with no ": value" part.
                        if ( elem.Key.ToString().Equals("NazwaSekcji")  )
                        {
                            temp    = elem.Value.ToString();
                            temp    = temp.Trim();
                            g.DrawString(elem.Value.ToString(), new Font(font.Name,font.Size,FontStyle.Bold) ,Brushes.Black , new RectangleF(sx , osy ,stybluj ,  m_LineHeight));
                        }
                        else
                        {
                            temp    = htSchodyProps[ elem.Key ].ToString();
                            temp    = temp.Trim();
                            g.DrawString( htSchodyProps[ elem.Key ].ToString() , font  , Brushes.Black , new RectangleF( sx , osy ,stybluj ,  m_LineHeight));
                            g.DrawString( ": " + elem.Value.ToString()    , font  , Brushes.Black , new RectangleF( ex , osy ,parwidth ,  m_LineHeight));
                        }
                        osy        += m_LineHeight;
                        // The loop stops once the next row would start within three line heights
                        // of ptBase.Y. The last row is exempt, so the "(...)" marker appears only
                        // when rows are actually skipped.
                        if ( osy > ptBase.Y - 3f*m_LineHeight && i != numRow-1) { print_dots_left = true; break;}
                    }
                    // The marker takes the place of the next row in the label column.
                    if (print_dots_left ) g.DrawString("(...)", font  , Brushes.Black , new RectangleF( sx , osy ,stybluj ,  m_LineHeight));
                }
                // The clip is cleared so that the caller's later drawing is not limited to this
                // box.
                g.ResetClip();

                // The returned box is offset by margines from the box that was drawn.
                return new RectangleF( ptBase.X - PageWidth , ptBase.Y - rectSchodyRobocze.Height
                                                            , PageWidth
                                                            , rectSchodyRobocze.Height );
            }

        }

        /// <summary>
        /// Draws the same entries in two columns in the bottom part of the margin area and returns
        /// the free area above them, inset by one line height.
        /// </summary>
        private RectangleF DrukujSchodyInfo_Portrait_v2( object sender, PrintPageEventArgs e)
        {
            Graphics g                      = e.Graphics;

            float   maxWidthSchody          = 60f;
            float   maxWidthTable           = 60f;
            float   w                       = 0f;
            float   y                       = 0f;
            float   pad                     = 2f;       // odległość pomiędzy kolumnami
            Font    font                    = new Font("Arial",9f);

            m_LineHeight                    = font.GetHeight( g );
            m_LineHeight                   *= 1.1f;

            float   rectStringHeight        = 2f*m_LineHeight;
            float   PageWidth               = 0f;
            bool    TwiceWidth              = false;
            {
                // The width comes from the printer's default page settings, not from
                // e.PageSettings: paper width minus the left and right margins.
                PageWidth  = m_PrintDocument.PrinterSettings.DefaultPageSettings.PaperSize.Width
                                - m_PrintDocument.PrinterSettings.DefaultPageSettings.Margins.Left
                                - m_PrintDocument.PrinterSettings.DefaultPageSettings.Margins.Right;
                // At or below 850, the block spans the full MarginBounds width. Otherwise it uses
                // the fixed width 669, aligned to the right margin.
                if ( PageWidth <= 850)
                { TwiceWidth = true; }
            }

            float   szerokosc;
            if (TwiceWidth)
            {
                szerokosc               = e.MarginBounds.Width;
            }
            else
            {
                szerokosc               = 669f;
            }

            // Each column pair gets half of szerokosc. Names get two thirds of the half-width left
            // after two line heights and two pads, and values get one third.
            float   maxKolumnaNazw          = 2f/3f*(szerokosc /2f - 2f*m_LineHeight - 2f*pad);
            float   maxKolumnaWartosci      = 1f/3f*(szerokosc /2f - 2f*m_LineHeight - 2f*pad);

            // The table may take at most half of the margin height left after the string area and
            // two line heights.
            float   maxHeight               = (e.MarginBounds.Height - rectStringHeight - 2f*m_LineHeight)/2f;

            // Zmierz wysokość właściwości
            y          += m_LineHeight;
            // Here the raw key is measured, not an htSchodyProps label. y starts at one line and
            // adds one line per entry.
            foreach ( DictionaryEntry  element in GetSchodyInfo     ( _data ))
            {
                SizeF   size        = g.MeasureString(element.Key.ToString(), font);
                w                   = size.Width;
                maxWidthSchody      = maxWidthSchody > w ? maxWidthSchody : w;
                w                   = g.MeasureString(": " + element.Value.ToString(), font).Width;
                maxWidthTable       = maxWidthTable > w ? maxWidthTable : w;
                y                  += m_LineHeight;
            }
            maxWidthSchody      = maxWidthSchody < maxKolumnaNazw ? maxWidthSchody : maxKolumnaNazw;
            maxWidthTable       = maxWidthTable < maxKolumnaWartosci ? maxWidthTable : maxKolumnaWartosci;

            // The block is half of y plus ten line heights, capped at maxHeight. With 10 entries,
            // y = 11L, so heightTable = 21L / 2 = 10.5L.
            float heightTable      = y + 3f*rectStringHeight + m_LineHeight*4f;     heightTable      = heightTable /2f < maxHeight ? heightTable /2f : maxHeight;  // Ograniczam wysokość prostokąta jeżeli ilość właściwości jest mała
            System.Drawing.Size PageSIZE        = new System.Drawing.Size( (int)(maxWidthSchody + pad + maxWidthTable + pad) , (int)y );

            // Both columns start one line height inside the block, whose top edge is heightTable
            // above MarginBounds.Bottom.
            float sx      = e.MarginBounds.Right - szerokosc + m_LineHeight;
            float ex      = sx + maxWidthSchody + pad;
            float sy      = e.MarginBounds.Bottom - heightTable + m_LineHeight;

            List<DictionaryEntry> liInfo  = GetSchodyInfo     ( _data );
            int j           = 0;
            int i;

            g.ResetClip();
            // MarginBounds.Width/2 is integer division, so an odd width loses half a unit. The
            // clip is two line heights shorter than the block.
            RectangleF rect = new RectangleF (  sx
                                              , sy
                                              , e.MarginBounds.Width/2 - 2f*m_LineHeight
                                              , heightTable - 2f*m_LineHeight);
            g.Clip          = new Region(rect);   // ustawiam obszar "dozwolony" do ktorego można rysować

            // With 10 entries, the first column draws indices 0 to 7 and the second draws 8 and 9.
            // With 3 entries, all three go in the first column and the second loop draws nothing.
            // With none, j stays 0 and both loops are skipped.
            const  int  potegaDwojki = 2;
            // The first column takes half the rows plus three, but never more rows than the list
            // holds. j remembers the last index drawn, so the second column
            // carries on from there.
            for ( i = 0; i < liInfo.Count/potegaDwojki + 3 && i < liInfo.Count ; i++)
            {
                DictionaryEntry  element = liInfo[i];

                // Section entries are drawn in bold in the name column only, as in the landscape
                // layout.
                if ( element.Key.ToString().Equals("NazwaSekcji") )
                {
                    g.DrawString(  element.Value.ToString() , new Font(font.Name,font.Size,FontStyle.Bold) , Brushes.Black , new RectangleF(sx , sy , maxWidthSchody , m_LineHeight));
                }
                else
                {
                    g.DrawString( element.Key.ToString() , font  , Brushes.Black , new RectangleF(sx , sy , maxWidthSchody , m_LineHeight));
                    g.DrawString( ": " + element.Value.ToString() , font  , Brushes.Black , new RectangleF(ex , sy , maxWidthTable , m_LineHeight));
                }
                sy += m_LineHeight;
                j = i;
            }

            // druga kolumna
            sx             += szerokosc/2f;
            ex              = sx + maxWidthSchody + pad;
            // The second column starts at the same height as the first, half of szerokosc to the
            // right.
            sy              = e.MarginBounds.Bottom - heightTable + m_LineHeight;

            g.ResetClip();
            // The second clip is a further 3 * rectStringHeight (six line heights) shorter, so
            // rows in its lower part are cut off.
            rect            = new RectangleF( sx , sy
                                            , e.MarginBounds.Width/2 - 2f*m_LineHeight
                                            , heightTable - 2f*m_LineHeight - 3f * rectStringHeight );
            g.Clip          = new Region(rect);

            // Picks up at the entry after the last one the first column drew.
            for ( j = j + 1; j < liInfo.Count; j++)
            {
                DictionaryEntry  element = liInfo[j];

                if ( element.Key.ToString().Equals("NazwaSekcji") )
                {
                    g.DrawString(  element.Value.ToString(), new Font(font.Name,font.Size,FontStyle.Bold) , Brushes.Black , new RectangleF(sx , sy , maxWidthSchody , m_LineHeight));
                }
                else
                {
                    g.DrawString( element.Key.ToString() , font  , Brushes.Black , new RectangleF(sx , sy , maxWidthSchody , m_LineHeight));
                    g.DrawString( ": " + element.Value.ToString() , font  , Brushes.Black , new RectangleF(ex , sy , maxWidthTable , m_LineHeight));
                }
                sy += m_LineHeight;
            }
            g.ResetClip();

            // The returned height is what remains of the margin area after the string area, two
            // line heights and the table.
            return new RectangleF( e.MarginBounds.Left + m_LineHeight
                                 , e.MarginBounds.Top + m_LineHeight
                                 , e.MarginBounds.Width - 2f*m_LineHeight
                                 , e.MarginBounds.Height - rectStringHeight - 2f*m_LineHeight - heightTable);
        }

        /// <summary>
        /// Builds one row per ListaStopni_Ext entry. Each entry is split on '#' into Numer, a list
        /// of numbers, a code and, for codes ZAB and SPO, an extra index. The rows carry the
        /// bounding size from GetDrawingSize_Stopien, areas and volumes.
        /// </summary>
        private List<cListRow> GetZestawienieStopni(Rectangle pageRect , Graphics g )
        {
            List<cListRow> zestawienieStopni        = new List<cListRow>();
            cListRow zestRow;
            foreach (string sSchod in _data.ListaStopni_Ext)
            {
                zestRow                 = new cListRow();
                string[] separatory     = { "#" };
                string[] splSchod = sSchod.Split (separatory , StringSplitOptions.None);
                zestRow.Numer           = splSchod[ 0 ];
                zestRow.Numery          = splSchod[ 1 ];
                // The count adds each comma-separated item: a range "a-b" counts b - a + 1 and a
                // single number counts 1. For example, "1-3,5,7-8" gives 3 + 1 + 2 = 6.
                // Int32.Parse throws FormatException on a non-numeric part.
                if (zestRow.Numery.Contains(","))       // wyciągam sztuki
                {
                    string[] tempTab;
                    string[] sep            = { "," };
                    tempTab = zestRow.Numery.Split(sep, StringSplitOptions.None);
                    for (int i=0; i<tempTab.GetLength(0); i++)
                    {
                        if (tempTab[i].Contains("-"))
                        {
                            string[] tempTab2;
                            string[] sep2   = {"-"};
                            tempTab2        = tempTab[i].Split(sep2,StringSplitOptions.None);
                            int x           = Int32.Parse(tempTab2[0]);
                            int y           = Int32.Parse(tempTab2[1]);
                            zestRow.Sztuk   += y-x+1;
                        }
                        else
                        {
                            zestRow.Sztuk++;
                        }
                    }
                }
                else
                {
                    // Without commas, "4-6" gives 3 and any other value gives 1.
                    if (zestRow.Numery.Contains("-"))
                    {
                        string[] tempTab;
                        string[] sep           = {"-"};
                        tempTab                = zestRow.Numery.Split(sep,StringSplitOptions.None);
                        int x                  = Int32.Parse(tempTab[0]);
                        int y                  = Int32.Parse(tempTab[1]);
                        zestRow.Sztuk          = y-x + 1;
                    }
                    else zestRow.Sztuk          = 1;
                }
                zestRow.Kod            = splSchod[ 2 ];

                // Finds the first list entry whose whole-number part of field 0 (the text before
                // ".") equals that of Numer. Entries "12.1" and "12.2" therefore both map to the
                // first entry starting with 12.
                int indexStopnia    = -1;
                for (int s=0; s< _data.ListaStopni_Ext.Count; s++)
                {
                    string         sTemp       = _data.ListaStopni_Ext[ s ];

                    string[] temp2                = sTemp.Split(separatory,StringSplitOptions.None);
                    string[] temp4                = temp2[0].Split(new string[] {"."},StringSplitOptions.None);
                    int    iTemp              = Int32.Parse(temp4[0]);
                    if (iTemp == Int32.Parse(zestRow.Numer.Split(new string[] {"."},StringSplitOptions.None)[0]))
                    {
                        indexStopnia = s;
                        break;

                    }
                }
                // Only the first size returned is used. The gross area is the area of that
                // bounding box.
                SizeF[] stopienSize       = _data.GetDrawingSize_Stopien(indexStopnia);
                zestRow.RozmiarBBox       = stopienSize[0];
                zestRow.PowBrutto         = zestRow.RozmiarBBox.Width*zestRow.RozmiarBBox.Height;

                // This compares the exact runtime type, so only Schody_O itself takes the else
                // branch. Here, codes other than STD, OST, ZAB and SPO leave PowNetto as cListRow
                // set it.
                if ( _data.GetType() != typeof( SP_Data.Schody_O ) ) // musiałem wykluczyć dla schodów pozostałych bo clone Schody _O bazuje na metodzie bazowej
{
                    // For these codes, the net area is the same as the gross area.
                    if ( splSchod[2] == "STD" || splSchod[2] == "OST")
                    {
                        zestRow.PowNetto          = zestRow.PowBrutto;
                    }
                    else if (splSchod[2] == "ZAB")
                    {
                        // Field 3 selects the Zabieg2D in Zabiegi. The step is matched on
                        // NumStopnia equal to the whole of Numer, so Numer must parse as a plain
                        // integer here.
                        int numZab = Int32.Parse(splSchod[3]);
                        indexStopnia = -1;
                        for (int s = 0; s < ((Zabieg2D)_data.Zabiegi[numZab]).StopnieFullInfo.Count; s++)
                        {
                            int iTemp = ((Zabieg2D)_data.Zabiegi[numZab]).StopnieFullInfo[s].NumStopnia;
                            if (iTemp == Int32.Parse(zestRow.Numer))
                            {
                                indexStopnia = s;
                                break;
                            }
                        }
                        // Math.Abs makes the area positive whatever the sign GetPowNetto returns.
                        zestRow.PowNetto = (float)Math.Abs(GetPowNetto(((Zabieg2D)_data.Zabiegi[numZab]).StopnieFullInfo[indexStopnia].Wspolrzedne));
                    }
                    else if (splSchod[2] == "SPO")
                    { zestRow.PowNetto          = (float) Math.Abs(GetPowNetto( _data.ObliczWspSpocznika(pageRect , g , Int32.Parse(splSchod[ 3 ]) )));  }
                }
                else
                {
                    // For Schody_O, the net area comes from the polygon in FullStopnieInfo whose
                    // NumStopnia equals Numer.
                    indexStopnia = -1;
                    var dataS2D = (SP_Data.Schody_O)_data;
                    for (int s = 0; s < dataS2D.FullStopnieInfo.Count; s++)
                    {
                        int iTemp = dataS2D.FullStopnieInfo[s].NumStopnia;
                        if (iTemp == Int32.Parse(zestRow.Numer))
                        {
                            indexStopnia = s;
                            break;
                        }
                    }
                    zestRow.PowNetto = (float)Math.Abs(GetPowNetto(dataS2D.FullStopnieInfo[indexStopnia].Wspolrzedne));
                    // A net area of exactly zero is replaced by the gross area.
                    zestRow.PowNetto = zestRow.PowNetto == 0f ? zestRow.PowBrutto : zestRow.PowNetto;
                }
                // Both volumes use the GruboscStopnicy of the first flight for every row. For
                // example, a 1.0 × 0.3 box with a thickness of 0.04 gives 0.3 × 0.04 = 0.012.
                zestRow.KubBrutto   = zestRow.PowBrutto*((Bieg2D)_data.Biegi[0]).Stopien.GruboscStopnicy;
                zestRow.KubNetto    = zestRow.PowNetto*( ((Bieg2D)_data.Biegi[0]).Stopien.GruboscStopnicy );

                zestawienieStopni.Add(zestRow);
            }
            return zestawienieStopni;

        }
        /// <summary>
        /// Builds one row per ListaPodstopni_Ext entry, with the same '#' fields and piece counting
        /// as GetZestawienieStopni. The net values equal the gross values.
        /// </summary>
        private List<cListRow> GetZestawieniePodstopni()
        {
            List<cListRow> zestawieniePodstopni     = new List<cListRow>();
            cListRow zestRow;
            foreach (string sSchod in _data.ListaPodstopni_Ext)
            {
                zestRow                 = new cListRow();
                string[] separatory     = { "#" };
                string[] splSchod = sSchod.Split (separatory , StringSplitOptions.None);
                zestRow.Numer           = splSchod[ 0 ];
                zestRow.Numery          = splSchod[ 1 ];
                if (zestRow.Numery.Contains(","))       // wyciągam sztuki
                {
                    string[] tempTab;
                    string[] sep            = {","};
                    tempTab                 = zestRow.Numery.Split(sep,StringSplitOptions.None);
                    for (int i=0; i<tempTab.GetLength(0); i++)
                    {
                        if (tempTab[i].Contains("-"))
                        {
                            string[] tempTab2;
                            string[] sep2   = {"-"};
                            tempTab2        = tempTab[i].Split(sep2,StringSplitOptions.None);
                            int x           = Int32.Parse(tempTab2[0]);
                            int y           = Int32.Parse(tempTab2[1]);
                            zestRow.Sztuk   += y-x+1;
                        }
                        else
                        {
                            zestRow.Sztuk++;
                        }
                    }
                }
                else
                {
                    if (zestRow.Numery.Contains("-"))
                    {
                        string[] tempTab;
                        string[] sep           = {"-"};
                        tempTab                = zestRow.Numery.Split(sep,StringSplitOptions.None);
                        int x                  = Int32.Parse(tempTab[0]);
                        int y                  = Int32.Parse(tempTab[1]);
                        zestRow.Sztuk          = y-x + 1;
                    }
                    else zestRow.Sztuk          = 1;
                }
                zestRow.Kod            = splSchod[ 2 ];


                // Unlike the lookup in GetZestawienieStopni, this parses the whole of Numer, so
                // Numer must be a plain integer. The list side still uses only the part before
                // ".".
                int indexPodstopnia = -1;
                for (int s=0; s< _data.ListaPodstopni_Ext.Count; s++)
                {
                    string        sTemp        = _data.ListaPodstopni_Ext[s];


                    string[] temp2                = sTemp.Split(separatory,StringSplitOptions.None);
                    string[] temp4                = temp2[0].Split(new string[] {"."},StringSplitOptions.None);
                    int    iTemp              = Int32.Parse(temp4[0]);
                    if (iTemp == Int32.Parse(zestRow.Numer))
                    {
                        indexPodstopnia = s;
                        break;

                    }
                }

                // Only the width of the returned box is used, for the area below.
                SizeF[] podstopienSize       = _data.GetDrawingSize_Podstopien( indexPodstopnia , false ); // przekazuje info ze nie rysuje środka
                zestRow.RozmiarBBox       = podstopienSize[0];
                // The height is the first flight's Wysokosc minus GruboscStopnicy. For example, a
                // width of 0.9 with 0.18 and 0.04 gives 0.9 × 0.14 = 0.126.
                zestRow.PowBrutto         = zestRow.RozmiarBBox.Width*( ( (Bieg2D)_data.Biegi[0]).Stopien.Wysokosc - ((Bieg2D)_data.Biegi[0]).Stopien.GruboscStopnicy );
                zestRow.PowNetto          = zestRow.PowBrutto;
                // The volume uses GruboscPodstopnicy, not the tread thickness used for height.
                zestRow.KubBrutto   = zestRow.PowBrutto*((Bieg2D)_data.Biegi[0]).Stopien.GruboscPodstopnicy;
                zestRow.KubNetto    = zestRow.KubBrutto;
                zestawieniePodstopni.Add(zestRow);
            }


            return zestawieniePodstopni;
        }
        /// <summary>
        /// Builds rows for one half of ListaPoliczkow_Ext, chosen by indexPoliczka, using that
        /// entry's thickness from PoliczkiCollection.
        /// </summary>
        private List<cListRow> GetZestawieniePoliczkow(Rectangle pageRect , Graphics g, int indexPoliczka)
        {
            List<cListRow> zestawieniePoliczkow     = new List<cListRow>();

            float grubosc_policzka  =  _data.Policzki.PoliczkiCollection[ indexPoliczka ].Grubosc;

            // Leaves out the last two entries and splits the rest in half. With 10 entries,
            // ilePoliczkow = 4: index 1 reads entries 0 to 3 and any other index reads 4 to 7.
            // Fewer than four entries give an empty list.
            int ilePoliczkow        = (_data.ListaPoliczkow_Ext.Count - 2) / 2;
            int poliStart           = (indexPoliczka == 1 ) ? 0 : ilePoliczkow;
            for (int i = poliStart; i < poliStart + ilePoliczkow ; i++)
            {
                string  strPoliczek         =  _data.ListaPoliczkow_Ext[ i ];
                string[] separatory         = { "#" };
                string[] splSchod           = strPoliczek.Split (separatory , StringSplitOptions.None);
                cListRow zestPoliczekRow    = new cListRow();

                zestPoliczekRow.Numer       = splSchod[ 0 ];
                zestPoliczekRow.Sztuk       = 1;
                zestPoliczekRow.Kod         = splSchod[ 2 ];
                // The list position i, not the parsed Numer, selects what RysujPoliczekWgMinBBox
                // measures.
                zestPoliczekRow.RozmiarBBox = _data.RysujPoliczekWgMinBBox( pageRect ,g , i , false );
                zestPoliczekRow.PowBrutto   = zestPoliczekRow.RozmiarBBox.Width*zestPoliczekRow.RozmiarBBox.Height;
                // liPolKrawAll is not indexed by i. The net area is whatever that list holds once
                // RysujPoliczekWgMinBBox has run for this row.
                zestPoliczekRow.PowNetto    = (float) Math.Abs( GetPowNetto(  _data.liPolKrawAll ) ) ; // pomijam pomnozenie przez sztuki - jest zawarte w kraw
                // Both volumes use the thickness of the PoliczkiCollection entry chosen by
                // indexPoliczka.
                zestPoliczekRow.KubBrutto   = zestPoliczekRow.PowBrutto*grubosc_policzka;
                zestPoliczekRow.KubNetto    =  zestPoliczekRow.PowNetto*grubosc_policzka;

                zestawieniePoliczkow.Add(zestPoliczekRow);

            }

            return zestawieniePoliczkow;
        }
    }


}
