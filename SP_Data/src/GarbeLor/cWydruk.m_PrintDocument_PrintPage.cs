/*
 * Prints one page of the stair drawings for each PrintPage event, and tracks the job through the
 * shared pageNumber and pagesCount fields. On the first page it saves the preview colours,
 * dimension text brush, pan origin and zoom into backup fields. It then switches the shared _data
 * to print colours, zoom 1 and a scale factor derived from Skala, and works out the page count for
 * the selected TypWydruku. Every page draws the info block, an optional page number box and then
 * the drawings. For the drawings it moves _data.PanOrigin and a per-type selection index, and
 * calls _data.RysujPodglad2D. After the last page, or when printing is cancelled, it calls
 * ResetPrintDataSettings and RollbackPreviewSettings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace GarbeLor
{
   public partial class cWydruk
    {

        //=======================================================================
        private void m_PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
                // pageNumber is 0 only before the first page of a job is printed, so the print
                // data settings are reset once before any drawing starts.
                if (pageNumber == 0)
                {
                    ResetPrintDataSettings();
                }
                // pageNumber is raised before use, so the first page is numbered 1 and all
                // first-page work below tests for 1.
                Graphics g = e.Graphics;
                pageNumber++;
                if (pageNumber == 1)
                {
                    //Kolory rysowania
                    bcpKolory = new cKoloryPodgladu(_data.Podglad.KolorUzytk);
                    // bcpKolory is built from the user colours before SetPrintColors replaces
                    // them, so the original preview colours stay available after printing.
                    _data.Podglad.KolorUzytk = SetPrintColors();

                    //Kolory wymiarow
                    bcpDimLineTextBrush = cLiniaWymiarowa.TextBrush;
                    // The dimension line text brush is static on cLiniaWymiarowa, so it affects
                    // every dimension drawn while printing. The previous brush is kept in
                    // bcpDimLineTextBrush.
                    cLiniaWymiarowa.TextBrush = Brushes.Black;

                    //PanOrigin
                    bcpPanOrigin = new PointF(_data.PanOrigin.X, _data.PanOrigin.Y);

                    //Zoom
                    bcpZoomFactor = _data.ZoomFactor;
                    // The user's zoom is saved and replaced by 1, so the print scale depends only
                    // on WspSkalowania set next.
                    _data.ZoomFactor = 1.0f;

                    // The scale factor is 39.37008 divided by Skala. For example, Skala 50 gives
                    // 0.7874 and Skala 10 gives 3.937008. Later pages reuse this value because it
                    // is set only on page 1.
                    _data.WspSkalowania = 1.0f / Skala * 39.37008f;
                }

                //Rysuj Info - metoda zwraca obszar do rysowania
                RectangleF printingBounds = DrukujSchodyInfo(sender, e);

                //Liczba stron
                if (pageNumber == 1)
                {
                    // The page count is computed once, on page 1, and kept in pagesCount for the
                    // rest of the job. Each TypWydruku counts pages from its own list.
                    if (TypWydruku == enTypWydruku.Stopnie)
                    {
                        // With several drawings per page the count is a ceiling division.
                        if (m_LiczbaRysunkowNaStrone > 1)
                        {
                            // Example: 7 entries at 4 per page gives 7 / 4 = 1, and the remainder
                            // 3 is not 0, so pagesCount becomes 2. With 8 entries the remainder is
                            // 0 and it stays at 2.
                            pagesCount = _data.ListaStopni_Ext_Print.Count / this.m_LiczbaRysunkowNaStrone;
                            pagesCount = (_data.ListaStopni_Ext_Print.Count % this.m_LiczbaRysunkowNaStrone == 0) ? pagesCount : pagesCount + 1;
                        }
                        else
                        {
                            // One drawing per page gives one page per entry. An empty list gives 0
                            // pages, and the drawing switch then jumps straight to End.
                            pagesCount = _data.ListaStopni_Ext_Print.Count;
                        }
                    }
                    else if (TypWydruku == enTypWydruku.Policzki)
                    {
                        if (m_LiczbaRysunkowNaStrone > 1)
                        {
                            // Same ceiling division as for Stopnie, but over
                            // ListaPoliczkow_Ext_Print.
                            pagesCount = _data.ListaPoliczkow_Ext_Print.Count / this.m_LiczbaRysunkowNaStrone;
                            pagesCount = (_data.ListaPoliczkow_Ext_Print.Count % this.m_LiczbaRysunkowNaStrone == 0) ? pagesCount : pagesCount + 1;
                        }
                        else
                        {
                            pagesCount = _data.ListaPoliczkow_Ext_Print.Count;
                        }
                    }
                    else if (TypWydruku == enTypWydruku.Podstopnie)
                    {
                        if (m_LiczbaRysunkowNaStrone > 1)
                        {
                            // Podstopnie counts ListaPodstopni_Ext, the same list its drawing
                            // branch below indexes and checks against.
                            pagesCount = _data.ListaPodstopni_Ext.Count / this.m_LiczbaRysunkowNaStrone;
                            pagesCount = (_data.ListaPodstopni_Ext.Count % this.m_LiczbaRysunkowNaStrone == 0) ? pagesCount : pagesCount + 1;
                        }
                        else
                        {
                            pagesCount = _data.ListaPodstopni_Ext.Count;
                        }
                    }
                    else if (TypWydruku == enTypWydruku.Rzut)
                    {
                        // Here the count uses PodzielPonadwymWydruk alone, giving one page per
                        // sheet in ListaArkuszyRzutu_Print. The Rzut drawing branch below tests
                        // m_PodzielPonadwymWydruk together with m_TrybSkali.
                        if (PodzielPonadwymWydruk)
                        {
                            pagesCount = _data.ListaArkuszyRzutu_Print.Count;
                        }
                        else
                        {
                            pagesCount = 1;
                        }
                    }
                    else if (TypWydruku == enTypWydruku.Zestawienia)
                    {
                        rowsCount = 0;
                        // The table area is the printing bounds shrunk by 1 unit on every side,
                        // with the floats truncated to int. GetZestawienieElem measures the rows
                        // against this area.
                        Rectangle r = new Rectangle((int)printingBounds.X + 1, (int)printingBounds.Y + 1, (int)printingBounds.Width - 2, (int)printingBounds.Height - 2);
                        rowsCount = GetZestawienieElem(r, g);
                        // The pages needed are the total table height divided by the usable
                        // height.
                        pagesCount = (int)((rowsCount * wysPolaTabelki) / r.Height);
                        // Adds a page for any leftover rows. Example: 50 rows of height 20 give
                        // 1000. Against a height of 600 that is 1 full page plus a remainder of
                        // 400, so pagesCount is 2.
                        pagesCount = (rowsCount * wysPolaTabelki) % r.Height == 0 ? pagesCount : pagesCount + 1;
                    }
                    else
                    {
                        // Every other print type is treated as a single page.
                        pagesCount = 1;
                        
                    }
                }
            // Produces text such as "2/5" for page 2 of 5. The page number box below prints this
            // string.
            _data.myStairProject.ProjektInfo.Strona = pageNumber + "/" + pagesCount.ToString();

                // Rysuj tabliczke
                if (RysujTabliczke)
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;

                    // fMargin is used only to measure a small line height for the box's top inset.
                    // fPage is the font the page string is drawn in.
                    Font fMargin = new Font("Arial", 6);
                    Font fPage = new Font("Arial", 10);
                    float hMargin = fMargin.GetHeight(g);
                    // The side inset vRMargin comes from fntTekst's height, not from fPage.
                    float hPage = fntTekst.GetHeight(g);
                    float vRMargin = hPage;

                    // These constants are exactly 0.5, 3 and 1 times the factor 39.37008 used for
                    // WspSkalowania. They set the gap to the margin, the box width and the box
                    // height.
                    float xPage = 19.68504f;
                    float wPage = 118.11024f;
                    float hPageBox = 39.37008f;

                    // Fallback text for the case where the page string is empty when the box is
                    // drawn.
                    if (Data.myStairProject.ProjektInfo.Strona == string.Empty)
                    {
                        Data.myStairProject.ProjektInfo.Strona = "1/1";
                    }

                    // The box is a wPage by hPageBox slot ending xPage left of and above the
                    // margin corner. It is narrowed by vRMargin on each side and lowered by
                    // hMargin at the top. Example: MarginBounds.Right 800 with vRMargin 15 gives x
                    // = 800 - 19.685 - 118.11 + 15 = 677.205 and width 88.11, so the text ends at
                    // 765.315.
                    g.DrawString(Data.myStairProject.ProjektInfo.Strona, fPage, Brushes.Black,
                            new RectangleF(e.MarginBounds.Right - xPage - wPage + vRMargin,
                            e.MarginBounds.Bottom - xPage - hPageBox + hMargin,
                            wPage - 2 * vRMargin, hPageBox - hMargin), 
                            format);

                }
                // Clears whatever clip is in effect after the info block and page box, so each
                // drawing branch starts unclipped and sets its own clip.
                g.ResetClip();

                //Rysuj stopnie
                    switch (TypWydruku)
                    {
                        // Stopnie entries are '#'-separated strings. Field 0 is an identifier,
                        // which in split sheet mode is "sheet.row.column". Field 1 is a range or
                        // list used for the label.
                        case enTypWydruku.Stopnie:
                            // With nothing to print, control jumps to End, skipping the cancel
                            // check. HasMorePages is still false there, so the cleanup runs.
                            if (_data.ListaStopni_Ext_Print.Count == 0) goto End;
                            Font fontStopien = new Font("Arial", 9);

                            StringFormat formatStopien = new StringFormat();
                            formatStopien.Alignment = StringAlignment.Near;
                            formatStopien.LineAlignment = StringAlignment.Near;

                            // SelIndexStopnia_Print must be a valid index at this point, otherwise
                            // the list access throws. The multi-drawing branch below reads each
                            // entry again itself.
                            string currInfo = _data.ListaStopni_Ext_Print[_data.SelIndexStopnia_Print];
                            string[] separator = { "#" };
                            string[] infoTable = currInfo.Split(separator, StringSplitOptions.None);
                            
                            // There are three layouts: several drawings in a grid of slots, one
                            // oversized drawing cut into sheets (split mode together with Skala
                            // scale mode), or one drawing filling the print area.
                            if (m_LiczbaRysunkowNaStrone != 1)
                            {
                                rows = 0;
                                columns = 0;
                                currRow = 0;
                                currColumn = 0;
                                // The graphics state saved before the loop is restored at the
                                // start of each slot, so transforms and clips from the previous
                                // drawing and label do not carry over.
                                GraphicsState stPrev = g.Save();
                                // One rectangle per slot. It is indexed by i up to
                                // m_LiczbaRysunkowNaStrone, so it must hold at least that many
                                // rectangles.
                                List<RectangleF> stopnieBounds = GetStopnieBounds(printingBounds);
                                for (int i = 0; i < this.m_LiczbaRysunkowNaStrone; i++)
                                {
                                    g.Restore(stPrev);
                                    stPrev = g.Save();
                                    // Stops filling slots once every entry is printed, so the last
                                    // page can be partly filled. With 7 entries at 4 per page,
                                    // page 2 draws 3 and breaks at i = 3.
                                    if (_data.SelIndexStopnia_Print > _data.ListaStopni_Ext_Print.Count - 1)
                                    {
                                        break;
                                    }
                                    Rectangle streamBounds = new Rectangle((int)stopnieBounds[i].X, (int)stopnieBounds[i].Y, (int)stopnieBounds[i].Width, (int)stopnieBounds[i].Height);
                                    g.Clip = new Region(streamBounds);
                                    // Moving PanOrigin to the slot's top-left corner makes
                                    // RysujPodglad2D draw the drawing inside this slot. The clip
                                    // keeps anything larger inside it too.
                                    _data.PanOrigin = new PointF(streamBounds.Left, streamBounds.Top);

                                    _data.RysujPodglad2D(streamBounds, g);
                                    // The label comes from the same entry as the drawing just
                                    // made, because the index advances only after both.
                                    string currLabel = _data.ListaStopni_Ext_Print[_data.SelIndexStopnia_Print];
                                    string[] separatorLabel = { "#" };
                                    string[] infoTableLabel = currLabel.Split(separatorLabel, StringSplitOptions.None);
                                    string strLabel;
                                    // A field 1 containing a comma is used as the label as it is.
                                    if (infoTableLabel[1].ToString().Contains(","))
                                    {
                                        strLabel = infoTableLabel[1].ToString();
                                    }
                                    else
                                    {
                                        string strTmpLabel = infoTableLabel[1].ToString();
                                        string[] separatorXTmpLabel = { "-" };
                                        string[] splitStringTmpLabel = strTmpLabel.Split(separatorXTmpLabel, StringSplitOptions.None);
                                        // Otherwise field 1 is split on '-'. If its first and last
                                        // parts are equal, as in "3-3" or a plain "3" with no
                                        // dash, field 0 is used. A range such as "3-5" keeps field
                                        // 1.
                                        if (splitStringTmpLabel[0].Equals(splitStringTmpLabel[splitStringTmpLabel.GetLength(0) - 1]))
                                        {
                                            strLabel = infoTableLabel[0].ToString();
                                        }
                                        else
                                        {
                                            strLabel = infoTableLabel[1].ToString();
                                        }
                                    }
                                    strLabel = "Stopień " + strLabel;

                                    // With KierunekBiegu 0 the label is mirrored. The translate
                                    // and scale pair maps x to Width - x in the active coordinate
                                    // space, so text drawn at 0 starts at x = Width and runs
                                    // leftward reversed. The label uses whatever transform
                                    // RysujPodglad2D left active.
                                    if ((int)_data.KierunekBiegu == 0)
                                    {
                                        GraphicsState st = g.Save();
                                        PointF pTransTxt = new PointF(0, 0);
                                        pTransTxt.X += streamBounds.Width;
                                        g.TranslateTransform(pTransTxt.X, pTransTxt.Y);
                                        g.ScaleTransform(-1.0f, 1.0f);
                                        g.DrawString(strLabel, fontStopien, Brushes.Black, new PointF(0 + 0, 0 + 0));
                                        g.Restore(st);
                                        st = g.Save();
                                    }
                                    else
                                    {
                                        g.DrawString(strLabel, fontStopien, Brushes.Black, new PointF(0 + 0, 0 + 0));
                                    }
                                    // Advances to the next entry for the next slot. Because the
                                    // index carries over between pages, the next page continues
                                    // where this one stopped.
                                    _data.SelIndexStopnia_Print++;
                                }
                                // In grid mode, further pages follow from the page count computed
                                // on page 1.
                                if (pageNumber < pagesCount)
                                {
                                    e.HasMorePages = true;
                                }
                            }
                            else if (m_PodzielPonadwymWydruk && m_TrybSkali == enTrybSkaliWydruku.Skala)
                            {
                                string[] separatorX = { "." };
                                string[] subInfoTable = infoTable[0].Split(separatorX, StringSplitOptions.None);
                                // Field 0 is split on '.' into sheet id, row and column. int.Parse
                                // throws if the sheet id is not a whole number.
                                int arkuszId = int.Parse(subInfoTable[0]);
                                // More than one part means this entry is one sheet of an oversized
                                // drawing. A single part means the whole drawing fits on one page.
                                if (subInfoTable.GetLength(0) > 1)
                                {
                                    string label = infoTable[0].ToString();

                                    // GetStopienShortInfo turns the raw identifier into the
                                    // caption printed at the top-left margin, offset by
                                    // LineHeight.
                                    label = GetStopienShortInfo(label);

                                    g.DrawString(label, fontStopien, Brushes.Black, new PointF(e.MarginBounds.X + LineHeight, e.MarginBounds.Y + LineHeight));
                                    // Row and column are 1-based and choose which page-sized
                                    // section of the full drawing appears on this sheet.
                                    currRow = int.Parse(subInfoTable[1]);
                                    currColumn = int.Parse(subInfoTable[2]);

                                    float skala = _data.WspSkalowania;

                                    int arrayIndex = -1;
                                    // Finds the first entry in ListaStopni_Ext with the same sheet
                                    // id. Its position is the index passed to
                                    // GetDrawingSize_Stopien, and it stays -1 when no entry
                                    // matches.
                                    for (int tmpInx = 0; tmpInx < _data.ListaStopni_Ext.Count; tmpInx++)
                                    {
                                        string tmpCurrInfo = _data.ListaStopni_Ext[tmpInx];
                                        string[] tmpInfoTable = tmpCurrInfo.Split(separator, StringSplitOptions.None);

                                        string[] tmpSeparatorX = { "." };
                                        string[] tmpSubInfoTable = tmpInfoTable[0].Split(tmpSeparatorX, StringSplitOptions.None);
                                        int tmpArkuszId = int.Parse(tmpSubInfoTable[0]);
                                        if (tmpArkuszId == arkuszId)
                                        {
                                            arrayIndex = tmpInx;
                                            break;
                                        }
                                      }
                                    SizeF[] SFsize = _data.GetDrawingSize_Stopien(arrayIndex);
                                    // The full drawing size is the first size scaled by
                                    // WspSkalowania plus the second size unscaled. Example: 2000 x
                                    // 800 at 0.5 plus 40 x 40 gives 1040 x 440.
                                    SizeF SZsize = new SizeF(SFsize[0].Width * skala + SFsize[1].Width, SFsize[0].Height * skala + SFsize[1].Height);
                                    Rectangle pageBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)printingBounds.Width, (int)printingBounds.Height);
                                    float[] dashValues = { 6, 2 };
                                    Pen pen1 = new Pen(Brushes.Black);
                                    pen1.DashPattern = dashValues;
                                    // The dashed frame marks the sheet edge, 6 on and 2 off in
                                    // pen-width units, so cut sheets can be lined up.
                                    g.DrawRectangle(pen1, pageBounds);

                                    g.Clip = new Region(pageBounds);
                                    // The drawing rectangle has the full scaled size and is
                                    // usually larger than the page. The page clip set above keeps
                                    // only this sheet's section visible.
                                    Rectangle streamBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)SZsize.Width, (int)SZsize.Height);
                                                     
                                    // Shifts the origin left by (column - 1) page widths and up by
                                    // (row - 1) page heights. Example: column 2, row 1 and a page
                                    // width of 700 put X at Left - 700, so the section starting
                                    // 700 units in lands on this sheet.
                                    _data.PanOrigin = new PointF(streamBounds.Left - (currColumn - 1) * pageBounds.Width  , streamBounds.Top - (currRow - 1) * pageBounds.Height );
                                    _data.RysujPodglad2D(streamBounds, e.Graphics);
                                    // The saved pan origin is put back right after drawing, so
                                    // each sheet computes its own offset from a known start.
                                    _data.PanOrigin = new PointF(bcpPanOrigin.X, bcpPanOrigin.Y);
                                    // One entry per page here. The index advances only when
                                    // another page follows, so after the last page it still points
                                    // at the last entry.
                                    if (pageNumber < _data.ListaStopni_Ext_Print.Count)
                                    {
                                        _data.SelIndexStopnia_Print += 1;
                                        e.HasMorePages = true;
                                    }
                                }
                                else
                                {
                                // For an unsplit entry, field 1 becomes the caption when it
                                // contains a comma, otherwise field 0 is used.
                                string strLabel = infoTable[1].ToString().Contains(",") ? infoTable[1].ToString() : infoTable[0].ToString();
                                strLabel = GetStopienShortInfo(strLabel);
                                g.DrawString(strLabel, fontStopien, Brushes.Black, new PointF(e.MarginBounds.X + LineHeight, e.MarginBounds.Y + LineHeight));

                                rows = 0;
                                columns = 0;
                                currRow = 0;
                                currColumn = 0;
                                // The drawing fills the whole print area, is clipped to it and
                                // starts at its top-left corner.
                                Rectangle streamBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)printingBounds.Width, (int)printingBounds.Height);
                                g.Clip = new Region(streamBounds);
                                _data.PanOrigin = new PointF(streamBounds.Left, streamBounds.Top);

                                _data.RysujPodglad2D(streamBounds, e.Graphics);
                                // As in the sheet branch, one page per entry, with the index
                                // advanced only when another page follows.
                                if (pageNumber < _data.ListaStopni_Ext_Print.Count)
                                {
                                    _data.SelIndexStopnia_Print += 1;
                                    e.HasMorePages = true;
                                }
                            }
                        }
                            else
                            {
                            string strLabel;
                            // Uses the same label rule as grid mode: a comma list in field 1,
                            // otherwise field 0 when the dash range has equal ends, otherwise
                            // field 1.
                            if (infoTable[1].ToString().Contains(","))
                            {
                                strLabel = infoTable[1].ToString();
                            }
                            else
                            {
                                string tmpStrTabel = infoTable[1].ToString();
                                string[] tmpSeparator = { "-" };
                                string[] tmpSplitString = tmpStrTabel.Split(tmpSeparator, StringSplitOptions.None);
                                if (tmpSplitString[0].Equals(tmpSplitString[tmpSplitString.GetLength(0) - 1]))
                                {
                                    strLabel = infoTable[0].ToString();
                                }
                                else
                                {
                                  strLabel = infoTable[1].ToString();
                                }
                            }

                                string label = "Stopień " + strLabel;

                            // In single-drawing mode the label is drawn unmirrored at the top-left
                            // margin, before the drawing.
                            g.DrawString(label, fontStopien, Brushes.Black, new PointF(e.MarginBounds.X + LineHeight, e.MarginBounds.Y + LineHeight));
                                rows = 0;
                                columns = 0;
                                currRow = 0;
                                currColumn = 0;
                                Rectangle streamBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)printingBounds.Width, (int)printingBounds.Height);
                                g.Clip = new Region(streamBounds);
                                _data.PanOrigin = new PointF(streamBounds.Left, streamBounds.Top);

                                _data.RysujPodglad2D(streamBounds, e.Graphics);
                                // The page count here is the list length, not pagesCount, which
                                // matches it when one drawing fits per page.
                                if (pageNumber < _data.ListaStopni_Ext_Print.Count)
                                {
                                    _data.SelIndexStopnia_Print += 1;
                                    e.HasMorePages = true;
                                }
                            }

                            break;
                        // Policzki entries are '#'-separated. Field 0 is a 1-based number, or
                        // "sheet.row.column" in split sheet mode. The label is field 0 and field 1
                        // joined by a space.
                        case enTypWydruku.Policzki:
                            // An empty list jumps straight to End, where the cleanup runs.
                            if (_data.ListaPoliczkow_Ext_Print.Count == 0) goto End;
                            Font fontPoliczek = new Font("Arial", 9);

                            StringFormat formatPoliczek = new StringFormat();
                            formatPoliczek.Alignment = StringAlignment.Near;
                            formatPoliczek.LineAlignment = StringAlignment.Near;

                            // SelIndexPoliczka_Print must be a valid index into
                            // ListaPoliczkow_Ext_Print here.
                            string currInfoPoliczka = _data.ListaPoliczkow_Ext_Print[_data.SelIndexPoliczka_Print];
                            string[] separatorPoliczka = { "#" };
                            string[] infoTablePoliczka = currInfoPoliczka.Split(separatorPoliczka, StringSplitOptions.None);

                            if (m_LiczbaRysunkowNaStrone != 1)
                            {
                                rows = 0;
                                columns = 0;
                                currRow = 0;
                                currColumn = 0;
                                // Each slot restores and then saves this state again, so one
                                // drawing's transforms do not reach the next slot.
                                GraphicsState poPrev = g.Save();

                                List<RectangleF> poliBounds = GetPoliczkiBounds(printingBounds);
                                for (int i = 0; i < this.m_LiczbaRysunkowNaStrone; i++)
                                {
                                    g.Restore(poPrev);
                                    poPrev = g.Save();
                                    // The loop breaks when the entries run out, leaving the
                                    // remaining slots of the final page empty.
                                    if (_data.SelIndexPoliczka_Print > _data.ListaPoliczkow_Ext_Print.Count - 1)

                                    {
                                        break;
                                    }
                                    string currLabelP = _data.ListaPoliczkow_Ext_Print[_data.SelIndexPoliczka_Print];
                                    string[] separatorLabelP = { "#" };
                                    string[] infoTableLabelP = currLabelP.Split(separatorLabelP, StringSplitOptions.None);


                                    string label = infoTableLabelP[0] + " " + infoTableLabelP[1];

                                    label = "Policzek " + label;

                                    // Field 0 is 1-based, so "3" selects fragment index 2.
                                    // int.Parse throws if field 0 is not a plain whole number.
                                    // This index is set before RysujPodglad2D runs.
                                    _data.SelIndexFragmPoliczka_Print = int.Parse(infoTableLabelP[0]) - 1;
                                    Rectangle streamBounds = new Rectangle((int)poliBounds[i].X, (int)poliBounds[i].Y, (int)poliBounds[i].Width, (int)poliBounds[i].Height);
                                    // No clip here: libgdiplus empties it when a mirrored stringer intersects its own clip with it.
                                    g.ResetClip();
                                    _data.PanOrigin = new PointF(streamBounds.Left, streamBounds.Top);

                                    _data.RysujPodglad2D(streamBounds, g);
                                    // With KierunekBiegu 0 the label is mirrored by mapping x to
                                    // Width - x, in the same way as for Stopnie.
                                    if ((int)_data.KierunekBiegu == 0)
                                    {
                                        GraphicsState poSt = g.Save();
                                        PointF poPTransTxt = new PointF(0, 0);
                                        poPTransTxt.X += streamBounds.Width;
                                        g.TranslateTransform(poPTransTxt.X, poPTransTxt.Y);
                                        g.ScaleTransform(-1.0f, 1.0f);
                                        g.DrawString(label, fontPoliczek, Brushes.Black, new PointF(0 + 0, 0 + 0));
                                        g.Restore(poSt);
                                        poSt = g.Save();
                                    }
                                    else
                                    {
                                        g.DrawString(label, fontPoliczek, Brushes.Black, new PointF(0 + 0, 0 + 0));
                                    }

                                    // The index moves on after both drawing and label. The next
                                    // slot, or the next page, starts from the following entry.
                                    _data.SelIndexPoliczka_Print++;
                                }

                                // Further pages depend on the page count fixed on page 1.
                                if (pageNumber < pagesCount)
                                {
                                    e.HasMorePages = true;
                                }
                            }
                            else if (m_PodzielPonadwymWydruk && m_TrybSkali == enTrybSkaliWydruku.Skala)
                            {
                                string[] separatorX = { "." };
                                string[] subInfoTable = infoTablePoliczka[0].Split(separatorX, StringSplitOptions.None);
                                // The sheet id is the part of field 0 before the first '.'. More
                                // parts mean a split sheet with row and column.
                                int arkuszId = int.Parse(subInfoTable[0]);
                                if (subInfoTable.GetLength(0) > 1)
                                {
                                    string label = infoTablePoliczka[0] + " " + infoTablePoliczka[1];

                                    label = GetPoliczekShortInfo(label);

                                    g.DrawString(label, fontPoliczek, Brushes.Black, new PointF(e.MarginBounds.X + LineHeight, e.MarginBounds.Y + LineHeight));
                                    // The fragment index is the sheet id minus 1. For "3.1.2" that
                                    // is 2, and row 1, column 2 follow.
                                    _data.SelIndexFragmPoliczka_Print = int.Parse(subInfoTable[0]) - 1;

                                    currRow = int.Parse(subInfoTable[1]);
                                    currColumn = int.Parse(subInfoTable[2]);
                                    float skala = _data.WspSkalowania;
                                    int arrayIndex = -1;
                                    // Finds the first ListaPoliczkow_Ext entry with the same sheet
                                    // id. Its position, or -1 if none matches, is passed to
                                    // GetDrawingSize_PoliczekPrint.
                                    for (int tmpInx = 0; tmpInx < _data.ListaPoliczkow_Ext.Count; tmpInx++)
                                    {
                                        string tmpCurrInfo = _data.ListaPoliczkow_Ext[tmpInx];
                                        string[] tmpInfoTable = tmpCurrInfo.Split(separatorPoliczka, StringSplitOptions.None);
                                        string[] tmpSeparatorX = { "." };
                                        string[] tmpSubInfoTable = tmpInfoTable[0].Split(tmpSeparatorX, StringSplitOptions.None);
                                        int tmpArkuszId = int.Parse(tmpSubInfoTable[0]);
                                        if (tmpArkuszId == arkuszId)
                                        {
                                            arrayIndex = tmpInx;
                                            break;
                                        }
                                    }

                                    Rectangle tmpPageBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)printingBounds.Width, (int)printingBounds.Height);
                                    float[] dashValues = { 6, 2 };
                                    Pen pen1 = new Pen(Brushes.Black);
                                    pen1.DashPattern = dashValues;
                                    // Draws the dashed sheet frame before setting the clip, and
                                    // the clip then limits the drawing to this page.
                                    g.DrawRectangle(pen1, tmpPageBounds);
                                    g.Clip = new Region(tmpPageBounds);


                                    // Unlike the Stopnie size call, this one also receives the
                                    // page rectangle and graphics. Its result is combined in the
                                    // same way: the first size scaled plus the second size.
                                    SizeF[] SFsize = _data.GetDrawingSize_PoliczekPrint(tmpPageBounds, e.Graphics, arrayIndex);
                                    SizeF SZsize = new SizeF(SFsize[0].Width * skala + SFsize[1].Width, SFsize[0].Height * skala + SFsize[1].Height);
                                    Rectangle streamBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)SZsize.Width, (int)SZsize.Height);
                                    // The origin moves back by (column - 1) page widths and (row -
                                    // 1) page heights, so only this sheet's section falls inside
                                    // the clip.
                                    _data.PanOrigin = new PointF(streamBounds.Left - (currColumn - 1) * tmpPageBounds.Width, streamBounds.Top - (currRow - 1) * tmpPageBounds.Height);
                                    _data.RysujPodglad2D(streamBounds, e.Graphics);
                                    // The saved pan origin is restored so the next sheet starts
                                    // from the same reference.
                                    _data.PanOrigin = new PointF(bcpPanOrigin.X, bcpPanOrigin.Y);
                                    // The index advances only when another page follows, one page
                                    // per entry.
                                    if (pageNumber < _data.ListaPoliczkow_Ext_Print.Count)
                                    {
                                        _data.SelIndexPoliczka_Print += 1;
                                        e.HasMorePages = true;
                                    }

                                }
                                else
                                {
                                    string label = infoTablePoliczka[0] + " " + infoTablePoliczka[1];

                                    label = GetPoliczekShortInfo(label);

                                    g.DrawString(label, fontPoliczek, Brushes.Black, new PointF(e.MarginBounds.X + LineHeight, e.MarginBounds.Y + LineHeight));
                                    // Without a '.', subInfoTable[0] is the whole of field 0, so
                                    // this matches the plain 1-based conversion used elsewhere.
                                    _data.SelIndexFragmPoliczka_Print = int.Parse(subInfoTable[0]) - 1;

                                    rows = 0;
                                    columns = 0;
                                    currRow = 0;
                                    currColumn = 0;
                                    Rectangle streamBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)printingBounds.Width, (int)printingBounds.Height);
                                    // No clip here: libgdiplus empties it when a mirrored stringer intersects its own clip with it.
                                    g.ResetClip();

                                    // The origin is the print area's top-left corner, so the
                                    // drawing starts there.
                                    _data.PanOrigin = new PointF(streamBounds.Left, streamBounds.Top);
                                    _data.RysujPodglad2D(streamBounds, e.Graphics);

                                    if (pageNumber < _data.ListaPoliczkow_Ext_Print.Count)
                                    {
                                        _data.SelIndexPoliczka_Print += 1;
                                        e.HasMorePages = true;
                                    }
                                }

                            }

                            else
                            {
                                // In single-drawing mode the caption is "Policzek" followed by
                                // fields 0 and 1, unshortened and unmirrored.
                                string label = infoTablePoliczka[0] + " " + infoTablePoliczka[1];
                                label = "Policzek " + label;

                                g.DrawString(label, fontPoliczek, Brushes.Black, new PointF(e.MarginBounds.X + LineHeight, e.MarginBounds.Y + LineHeight));
                                // Converts the 1-based field 0 into the fragment index before
                                // drawing.
                                _data.SelIndexFragmPoliczka_Print = int.Parse(infoTablePoliczka[0]) - 1;

                                rows = 0;
                                columns = 0;
                                currRow = 0;
                                currColumn = 0;
                                Rectangle streamBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)printingBounds.Width, (int)printingBounds.Height);

                                // No clip here: libgdiplus empties it when a mirrored stringer intersects its own clip with it.
                                g.ResetClip();

                                _data.PanOrigin = new PointF(streamBounds.Left, streamBounds.Top);
                                _data.RysujPodglad2D(streamBounds, e.Graphics);

                                // One page per entry, and the index stays on the last entry after
                                // the final page.
                                if (pageNumber < _data.ListaPoliczkow_Ext_Print.Count)
                                {
                                    _data.SelIndexPoliczka_Print += 1;
                                    e.HasMorePages = true;
                                }
                            }
                            break;
                        // Podstopnie reads ListaPodstopni_Ext directly, for its page count,
                        // emptiness check, entry lookup and range checks.
                        case enTypWydruku.Podstopnie:
                            if (_data.ListaPodstopni_Ext.Count == 0) goto End;
                            Font fontPodstopien = new Font("Arial", 9);

                            StringFormat formatPodstopien = new StringFormat();
                            formatPodstopien.Alignment = StringAlignment.Near;
                            formatPodstopien.LineAlignment = StringAlignment.Near;

                            // SelIndexPodstopnia_Print must be a valid index into
                            // ListaPodstopni_Ext here.
                            string currInfoPodstopnia = _data.ListaPodstopni_Ext[_data.SelIndexPodstopnia_Print];
                            string[] separatorPodstopnia = { "#" };
                            string[] infoTablePodstopnia = currInfoPodstopnia.Split(separatorPodstopnia, StringSplitOptions.None);


                            if (m_LiczbaRysunkowNaStrone != 1)
                            {
                                rows = 0;
                                columns = 0;
                                currRow = 0;
                                currColumn = 0;
                                // The state is saved before the loop and restored at each slot,
                                // keeping each slot's drawing independent.
                                GraphicsState podPrev = g.Save();

                                List<RectangleF> podstopnieBounds = GetPodstopnieBounds(printingBounds);
                                for (int i = 0; i < this.m_LiczbaRysunkowNaStrone; i++)
                                {
                                    g.Restore(podPrev);
                                    podPrev = g.Save();
                                    // Exits early once all entries are printed, which can leave
                                    // the final page partly filled.
                                    if (_data.SelIndexPodstopnia_Print > _data.ListaPodstopni_Ext.Count - 1)
                                    {
                                        break;
                                    }
                                    Rectangle streamBounds = new Rectangle((int)podstopnieBounds[i].X, (int)podstopnieBounds[i].Y, (int)podstopnieBounds[i].Width, (int)podstopnieBounds[i].Height);
                                    // Each slot is clipped to its own rectangle, and PanOrigin
                                    // places the drawing at the slot's corner.
                                    g.Clip = new Region(streamBounds);
                                    _data.PanOrigin = new PointF(streamBounds.Left, streamBounds.Top);

                                    _data.RysujPodglad2D(streamBounds, g);
                                    string currLabel = _data.ListaPodstopni_Ext[_data.SelIndexPodstopnia_Print];
                                    string[] separatorLabel = { "#" };
                                    string[] infoTableLabel = currLabel.Split(separatorLabel, StringSplitOptions.None);
                                    string strLabel;
                                    if (infoTableLabel[1].ToString().Contains(","))
                                    {
                                        strLabel = infoTableLabel[1].ToString();
                                    }
                                    else
                                    {
                                        string strTmpLabel = infoTableLabel[1].ToString();
                                        string[] separatorXTmpLabel = { "-" };
                                        string[] splitStringTmpLabel = strTmpLabel.Split(separatorXTmpLabel, StringSplitOptions.None);
                                        // The label rule is the same as for Stopnie. Example:
                                        // "4-4" or "4" picks field 0, while "4-6" keeps field 1.
                                        if (splitStringTmpLabel[0].Equals(splitStringTmpLabel[splitStringTmpLabel.GetLength(0) - 1]))
                                        {
                                            strLabel = infoTableLabel[0].ToString();
                                        }
                                        else
                                        {
                                            strLabel = infoTableLabel[1].ToString();
                                        }
                                    }
                                    string label = "Podstopień " + strLabel;
                                    // With KierunekBiegu 0 the label is mirrored through x to
                                    // Width - x before drawing.
                                    if ((int)_data.KierunekBiegu == 0)
                                    {
                                        GraphicsState stP = g.Save();
                                        PointF pTransTxt = new PointF(0, 0);
                                        pTransTxt.X += streamBounds.Width;
                                        g.TranslateTransform(pTransTxt.X, pTransTxt.Y);
                                        g.ScaleTransform(-1.0f, 1.0f);
                                        g.DrawString(label, fontPodstopien, Brushes.Black, new PointF(0 + 0, 0 + 0));
                                        g.Restore(stP);
                                        stP = g.Save();
                                    }
                                    else
                                    {
                                        g.DrawString(label, fontPodstopien, Brushes.Black, new PointF(0 + 0, 0 + 0));
                                    }
                                    // The index advances after each slot and carries over to the
                                    // next page.
                                    _data.SelIndexPodstopnia_Print++;
                                }
                                // In grid mode, more pages follow while pageNumber is below the
                                // page count from page 1.
                                if (pageNumber < pagesCount)
                                {
                                    e.HasMorePages = true;
                                }
                            }

                            else
                            {
                                string strLabel;
                                // The single-drawing label uses the same comma and dash rule
                                // before the "Podstopień" prefix is added.
                                if (infoTablePodstopnia[1].ToString().Contains(","))
                                {
                                    strLabel = infoTablePodstopnia[1].ToString();
                                }
                                else
                                {
                                    string strTmpLabel = infoTablePodstopnia[1].ToString();
                                    string[] separatorXTmpLabel = { "-" };
                                    string[] splitStringTmpLabel = strTmpLabel.Split(separatorXTmpLabel, StringSplitOptions.None);
                                    if (splitStringTmpLabel[0].Equals(splitStringTmpLabel[splitStringTmpLabel.GetLength(0) - 1]))
                                    {
                                        strLabel = infoTablePodstopnia[0].ToString();
                                    }
                                    else
                                    {
                                        strLabel = infoTablePodstopnia[1].ToString();
                                    }
                                }
                                string label = "Podstopień " + strLabel;
                                g.DrawString(label, fontPodstopien, Brushes.Black, new PointF(e.MarginBounds.X + LineHeight, e.MarginBounds.Y + LineHeight));

                                rows = 0;
                                columns = 0;
                                currRow = 0;
                                currColumn = 0;
                                Rectangle streamBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)printingBounds.Width, (int)printingBounds.Height);
                                // The drawing is clipped to the full print area and starts at its
                                // top-left corner.
                                g.Clip = new Region(streamBounds);

                                _data.PanOrigin = new PointF(streamBounds.Left, streamBounds.Top);

                                _data.RysujPodglad2D(streamBounds, e.Graphics);
                                // One page per entry. The index advances only when another page is
                                // requested.
                                if (pageNumber < _data.ListaPodstopni_Ext.Count)
                                {
                                    _data.SelIndexPodstopnia_Print++;
                                    e.HasMorePages = true;
                                }
                            }
                            break;
                        // Rzut prints one plan. It is cut into sheets only in split mode with
                        // Skala scale mode, and otherwise fills a single page.
                        case enTypWydruku.Rzut:
                            if (m_PodzielPonadwymWydruk && m_TrybSkali == enTrybSkaliWydruku.Skala)
                            {
                                // With no sheets listed, control jumps to End, where the cleanup
                                // runs.
                                if (_data.ListaArkuszyRzutu_Print.Count == 0) goto End;
                                Font fontRzut = new Font("Arial", 9);
                                float skala = _data.WspSkalowania;
                                // Whether to cut into sheets is decided by the count of
                                // ListaArkuszyRzutu. The entry itself is read from
                                // ListaArkuszyRzutu_Print.
                                if (_data.ListaArkuszyRzutu.Count > 1)
                                {
                                    string currInfoRzutu = _data.ListaArkuszyRzutu_Print[_data.SelIndexArkuszaRzutu_Print];
                                    string[] separatorX = { "." };
                                    // Rzut sheet entries have no '#' fields. They are
                                    // "row.column", so "2.3" gives row 2, column 3.
                                    string[] subInfoTable = currInfoRzutu.Split(separatorX, StringSplitOptions.None);

                                    currRow = int.Parse(subInfoTable[0]);
                                    currColumn = int.Parse(subInfoTable[1]);

                                    g.DrawString(GetRzutShortInfo(currInfoRzutu), fontRzut, Brushes.Black, new PointF(e.MarginBounds.X + LineHeight, e.MarginBounds.Y + LineHeight));
                                    // The plan size is taken without an index, as the first size
                                    // scaled by WspSkalowania plus the second size.
                                    SizeF[] SFsize = _data.GetDrawingSize_Rzut();
                                    SizeF SZsize = new SizeF(SFsize[0].Width * skala + SFsize[1].Width, SFsize[0].Height * skala + SFsize[1].Height);
                                    Rectangle pageBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)printingBounds.Width, (int)printingBounds.Height);

                                    float[] dashValues = { 6, 2 };
                                    Pen pen1 = new Pen(Brushes.Black);
                                    pen1.DashPattern = dashValues;
                                    // A dashed frame marks the sheet edge as an alignment guide,
                                    // and the clip then limits drawing to the page.
                                    g.DrawRectangle(pen1, pageBounds);

                                    g.Clip = new Region(pageBounds);
                                    Rectangle streamBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)SZsize.Width, (int)SZsize.Height);
                                        // The offset brings the section at (column - 1) page
                                        // widths and (row - 1) page heights to this page's
                                        // top-left corner.
                                        _data.PanOrigin = new PointF(streamBounds.Left - (currColumn - 1) * pageBounds.Width, streamBounds.Top - (currRow - 1) * pageBounds.Height);
                                    _data.RysujPodglad2D(streamBounds, e.Graphics);
                                    // The pan origin is restored from bcpPanOrigin after every
                                    // sheet.
                                    _data.PanOrigin = new PointF(bcpPanOrigin.X, bcpPanOrigin.Y);
                                    // One page per sheet. The sheet index moves on only when
                                    // another page follows.
                                    if (pageNumber < _data.ListaArkuszyRzutu_Print.Count)
                                    {
                                        _data.SelIndexArkuszaRzutu_Print++;
                                        e.HasMorePages = true;
                                    }

                                }
                                else
                                {
                                    // A single sheet is drawn whole into the print area, captioned
                                    // from ListaArkuszyRzutu[0]. HasMorePages is not set, so this
                                    // is the only page.
                                    string currInfoRzutu = _data.ListaArkuszyRzutu[0];
                                    g.DrawString(GetRzutShortInfo(currInfoRzutu), fontRzut, Brushes.Black, new PointF(e.MarginBounds.X + LineHeight, e.MarginBounds.Y + LineHeight));

                                    Rectangle streamBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)printingBounds.Width, (int)printingBounds.Height);
                                    g.Clip = new Region(streamBounds);
                                    _data.PanOrigin = new PointF(streamBounds.Left, streamBounds.Top);
                                    _data.RysujPodglad2D(streamBounds, e.Graphics);
                                }
                            }

                            else
                            {

                                // Outside split mode the plan fills the print area on one page,
                                // and the job ends after it.
                                Rectangle streamBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)printingBounds.Width, (int)printingBounds.Height);
                                g.Clip = new Region(streamBounds);

                                _data.PanOrigin = new PointF(streamBounds.Left, streamBounds.Top);
                                _data.RysujPodglad2D(streamBounds, e.Graphics);

                            }
                            break;
                       
                        case enTypWydruku.Zestawienia:

                            // The summary table uses the whole print area as its bounds and clip.
                            Rectangle newStreamBounds = new Rectangle((int)printingBounds.X, (int)printingBounds.Y, (int)printingBounds.Width, (int)printingBounds.Height);
                            g.Clip = new Region(newStreamBounds);

                            _data.PanOrigin = new PointF(newStreamBounds.Left, newStreamBounds.Top);
                            
                            // DrukujZestawienieElem draws this page's part of the table into the
                            // given bounds.
                            DrukujZestawienieElem(newStreamBounds, e.Graphics);

                            // Pages continue until pageNumber reaches the count derived from rows
                            // times row height.
                            if (pageNumber < pagesCount)
                            {
                                e.HasMorePages = true;
                            }

                            break;

                    }
                    // Removes the clip left by the drawing branch before the page ends.
                    g.ResetClip(); 

                    // A cancelled page resets the print data and rolls back the preview settings
                    // immediately.
                    if (e.Cancel)
                    {
                        ResetPrintDataSettings();
                        RollbackPreviewSettings();
                    }
                // Reached after every branch and by each goto. When no further page is requested,
                // the job ends here, so the print data is reset and the preview settings are
                // rolled back once.
                End:
                    if (!e.HasMorePages)
                    {
                        ResetPrintDataSettings();
                        RollbackPreviewSettings();
                    }

            
        }
    }
}
