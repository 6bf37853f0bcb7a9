/*
 * Builds ordered key/value rows that describe stair parameters, and draws them on a print page
 * together with a drawing title block. GetSchodyInfo_C and GetSchodyInfo_O turn a C- or O-type
 * stair object into a list of DictionaryEntry rows whose first entry, "NazwaSekcji", is a section
 * header. DrukujSchodyInfo picks the landscape or portrait layout from the document's default page
 * orientation. The landscape variant shown here measures the rows returned by GetSchodyInfo, draws
 * the title block's frame and labelled cells against the right margin, and prints the rows in a
 * clipped column. It then returns the rectangle left free for the stair drawing, after setting the
 * shared m_LineHeight field that all its spacing uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using SP_Data;

namespace GarbeLor {
	public partial class cWydruk {
		#region DodatkowaInformacja
		/// <summary>
		/// Which slots are read depends on the stair variant. SpocznikSpocznik reads Spoczniki[0]
		/// and [1], SpocznikZabieg reads Spoczniki[2] and Zabiegi[0], ZabiegSpocznik reads
		/// Zabiegi[1] and Spoczniki[3], and ZabiegZabieg reads Zabiegi[2] and [3]. Any other
		/// TypSchodow returns an empty list. Step counts are stored as raw values; widths are
		/// stored as one-decimal strings, so 12.345 becomes "12.3" with the current culture's
		/// separator.
		/// </summary>
		List<DictionaryEntry> GetSchodyInfo_C(Schody_C data) {
			List<DictionaryEntry> l_Info = new List<DictionaryEntry>();

			// The casts need these slots to hold Spocznik2D objects; an element of another type
			// throws InvalidCastException when the row is built.
			if (data.TypSchodow == enTypSchodow.C_SpocznikSpocznik) {
                // The header row comes first because the printing loop matches the key
                // "NazwaSekcji" and prints only its value, in bold, with no ": value" column.
                l_Info.Add(new DictionaryEntry("NazwaSekcji", "Parametry - typ C"));

                l_Info.Add(new DictionaryEntry("SpocznikDolny_LiczbaStopniPrzed", ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed));
                l_Info.Add(new DictionaryEntry("SpocznikDolny_LiczbaStopniZa", ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa));
                l_Info.Add(new DictionaryEntry("SpocznikDolny_SzerDodPrzedSpocz", String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaPrzed)));
                l_Info.Add(new DictionaryEntry("SpocznikDolny_SzerDodZaSpocz", String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaZa)));
                l_Info.Add(new DictionaryEntry("SpocznikGorny_LiczbaStopniPrzed", ((Spocznik2D)data.Spoczniki[1]).LiczbaStopniPrzed));
                l_Info.Add(new DictionaryEntry("SpocznikGorny_LiczbaStopniZa", ((Spocznik2D)data.Spoczniki[1]).LiczbaStopniZa));
                l_Info.Add(new DictionaryEntry("SpocznikGorny_SzerDodPrzedSpocz", String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaPrzed)));
                l_Info.Add(new DictionaryEntry("SpocznikGorny_SzerDodZaSpocz", String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaZa)));
            }
			// spocznik i zabieg
			else if (data.TypSchodow == enTypSchodow.C_SpocznikZabieg) {
                l_Info.Add(new DictionaryEntry("NazwaSekcji", "Parametry - typ C"));

                // The lower values here come from Spoczniki[2], not [0], so each variant reads its
                // own slots in the collections.
                l_Info.Add(new DictionaryEntry("SpocznikDolny_LiczbaStopniPrzed", ((Spocznik2D)data.Spoczniki[2]).LiczbaStopniPrzed));
                l_Info.Add(new DictionaryEntry("SpocznikDolny_LiczbaStopniZa", ((Spocznik2D)data.Spoczniki[2]).LiczbaStopniZa));
                l_Info.Add(new DictionaryEntry("SpocznikDolny_SzerDodPrzedSpocz", String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[2]).SzerDodatkowaPrzed)));
                l_Info.Add(new DictionaryEntry("SpocznikDolny_SzerDodZaSpocz", String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[2]).SzerDodatkowaZa)));
                // Rows keyed "ZabiegGorny" in this variant are read from Zabiegi[0].
                l_Info.Add(new DictionaryEntry("ZabiegGorny_LiczbaStopniPonizejZabiegu", ((Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed));
                l_Info.Add(new DictionaryEntry("ZabiegGorny_LiczbaStopniZabiegowych", ((Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych));
                l_Info.Add(new DictionaryEntry("ZabiegGorny_LiczbaStopniPowyzejZabiegu", ((Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa));

                l_Info.Add(new DictionaryEntry("ZabiegGorny_SzerStopniaZab", String.Format("{0:F1}", ((Zabieg2D)data.Zabiegi[0]).SzerokoscStopniaZabiegowego)));
                l_Info.Add(new DictionaryEntry("ZabiegGorny_OdstepSzerStopZabOdWewnPol", String.Format("{0:F1}", ((Zabieg2D)data.Zabiegi[0]).OdstepOdWewnPoliczka)));
            } else if (data.TypSchodow == enTypSchodow.C_ZabiegSpocznik) {
                l_Info.Add(new DictionaryEntry("NazwaSekcji", "Parametry - typ C"));

                l_Info.Add(new DictionaryEntry("ZabiegDolny_LiczbaStopniPonizejZabiegu", ((Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed));
                l_Info.Add(new DictionaryEntry("ZabiegDolny_LiczbaStopniZabiegowych", ((Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych));
                l_Info.Add(new DictionaryEntry("ZabiegDolny_LiczbaStopniPowyzejZabiegu", ((Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa));
                l_Info.Add(new DictionaryEntry("ZabiegDolny_SzerStopniaZab", String.Format("{0:F1}", ((Zabieg2D)data.Zabiegi[1]).SzerokoscStopniaZabiegowego)));
                l_Info.Add(new DictionaryEntry("ZabiegDolny_OdstepSzerStopZabOdWewnPol", String.Format("{0:F1}", ((Zabieg2D)data.Zabiegi[1]).OdstepOdWewnPoliczka)));
                l_Info.Add(new DictionaryEntry("SpocznikGorny_LiczbaStopniPrzed", ((Spocznik2D)data.Spoczniki[3]).LiczbaStopniPrzed));
                l_Info.Add(new DictionaryEntry("SpocznikGorny_LiczbaStopniZa", ((Spocznik2D)data.Spoczniki[3]).LiczbaStopniZa));
                l_Info.Add(new DictionaryEntry("SpocznikGorny_SzerDodPrzedSpocz", String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[3]).SzerDodatkowaPrzed)));
                l_Info.Add(new DictionaryEntry("SpocznikGorny_SzerDodZaSpocz", String.Format("{0:F1}", ((Spocznik2D)data.Spoczniki[3]).SzerDodatkowaZa)));
            }
			// zabieg - zabieg
			else if (data.TypSchodow == enTypSchodow.C_ZabiegZabieg) {
                l_Info.Add(new DictionaryEntry("NazwaSekcji", "Parametry - typ C"));

                l_Info.Add(new DictionaryEntry("ZabiegDolny_LiczbaStopniPonizejZabiegu", ((Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed));
                l_Info.Add(new DictionaryEntry("ZabiegDolny_LiczbaStopniZabiegowych", ((Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych));
                l_Info.Add(new DictionaryEntry("ZabiegDolny_LiczbaStopniPowyzejZabiegu", ((Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa));
                l_Info.Add(new DictionaryEntry("ZabiegDolny_SzerStopniaZab", String.Format("{0:F1}", ((Zabieg2D)data.Zabiegi[2]).SzerokoscStopniaZabiegowego)));
                l_Info.Add(new DictionaryEntry("ZabiegDolny_OdstepSzerStopZabOdWewnPol", String.Format("{0:F1}", ((Zabieg2D)data.Zabiegi[2]).OdstepOdWewnPoliczka)));
                l_Info.Add(new DictionaryEntry("ZabiegGorny_LiczbaStopniPonizejZabiegu", ((Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed));
                l_Info.Add(new DictionaryEntry("ZabiegGorny_LiczbaStopniZabiegowych", ((Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych));
                l_Info.Add(new DictionaryEntry("ZabiegGorny_LiczbaStopniPowyzejZabiegu", ((Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa));
                l_Info.Add(new DictionaryEntry("ZabiegGorny_SzerStopniaZab", String.Format("{0:F1}", ((Zabieg2D)data.Zabiegi[3]).SzerokoscStopniaZabiegowego)));
                l_Info.Add(new DictionaryEntry("ZabiegGorny_OdstepSzerStopZabOdWewnPol", String.Format("{0:F1}", ((Zabieg2D)data.Zabiegi[3]).OdstepOdWewnPoliczka)));
			}

			return l_Info;
		}
		List<DictionaryEntry> GetSchodyInfo_O(Schody_O data) {
			List<DictionaryEntry> l_Info = new List<DictionaryEntry>();

			// Only O_BezSpocznika produces rows; for any other type the info column gets no rows.
			if (data.TypSchodow == enTypSchodow.O_BezSpocznika) {
                l_Info.Add(new DictionaryEntry("NazwaSekcji", "Parametry - typ O"));

                l_Info.Add(new DictionaryEntry("PromWewnKrawBiegu", String.Format("{0:F1}", data.PromienWewn)));
                l_Info.Add(new DictionaryEntry("PromZewnKrawBiegu", String.Format("{0:F1}", data.PromienZewn)));
                l_Info.Add(new DictionaryEntry("SzerStopniaWachl", String.Format("{0:F1}", data.SzerStopniaWachlarzowego)));
                l_Info.Add(new DictionaryEntry("OdstepSzerStopWachlOdWewnPol", String.Format("{0:F1}", data.OdstepOdWewnPoliczka)));
                // Angles are formatted with two decimals, while radii and widths use one, so an
                // angle of 37.5 prints as "37.50".
                l_Info.Add(new DictionaryEntry("KatSchodow", String.Format("{0:F2}", data.KatSchodow)));
                l_Info.Add(new DictionaryEntry("KatStopnia", String.Format("{0:F2}", data.KatStopnia)));
            }
			
			return l_Info;
		}

        /// <summary>
        /// Whichever variant runs, its return value is passed straight back as the area for the
        /// stair drawing.
        /// </summary>
        RectangleF DrukujSchodyInfo(object sender, PrintPageEventArgs e) {
			if (Document.DefaultPageSettings.Landscape)
				return DrukujSchodyInfo_Landscape(sender, e);
			return DrukujSchodyInfo_Portrait(sender, e);
		}
        /// <summary>
        /// The steps run in a fixed order: measure the rows, size the title block, draw its frame,
        /// captions and values, print the clipped rows, then return the free area to the left. All
        /// positions are relative to e.MarginBounds.
        /// </summary>
        RectangleF DrukujSchodyInfo_Landscape_v1(object sender, PrintPageEventArgs e) {
			Graphics graph = e.Graphics;

			// informacja o wykresie
			SizeF sizeLeft = new SizeF();
			sizeLeft.Width = 60F;
			SizeF sizeRight = new SizeF();
			sizeRight.Width = 60F;

			float width = 0F, height = 0F;

			float m_borderWidth = 2f;

			// m_LineHeight is a field, so this overwrites the spacing that other code in the class
			// may read; the extra 10% adds leading between rows.
			m_LineHeight = 0f;
			Font font = new Font("Arial", 9);
			m_LineHeight = font.GetHeight(graph);
			m_LineHeight *= 1.1f;

			// Each title-block cell is two line heights tall. The block has four rows of cells:
			// the title on top, then the Projekt, Inwestor and Rysunek/Skala/Data rows at the
			// bottom.
			float lInfo_Height = 2 * m_LineHeight;	// wysokosc listy info
			
			// pozycja informacji o wykresie
			float pozX, pozY, pozXinfo;
			PointF _from, _to;

			// tworzenie stopki rysunku schodow
			width = e.MarginBounds.Width / 3;
			// From that third, two line heights and two borders are removed; labels may take two
			// thirds of the rest and values one third. For example, 333 with a line height of 15
			// leaves 299, giving caps of about 199.3 and 99.7.
			float lInfoLeft_MaxWidth = 0.6666667f * (width - 2 * m_LineHeight - 2 * m_borderWidth);
			float lInfoRight_MaxWidth = 0.33333334f * (width - 2 * m_LineHeight - 2 * m_borderWidth);

			// kalkulacja rozmiaru list info
			height += m_LineHeight;
			// The rows are fetched again for drawing, so GetSchodyInfo must return the same rows
			// in the same order both times for these measurements to fit.
			foreach(DictionaryEntry entry in GetSchodyInfo(_data)) {
				SizeF size = graph.MeasureString(entry.Key.ToString(), font);
				width = size.Width;
				sizeLeft.Width = (sizeLeft.Width > width) ? sizeLeft.Width : width;
				width = graph.MeasureString(": " + entry.Value.ToString(), font).Width;
				sizeRight.Width = (sizeRight.Width > width) ? sizeRight.Width : width;
				height += m_LineHeight;
			}
			sizeLeft.Width = (sizeLeft.Width < lInfoLeft_MaxWidth) ? sizeLeft.Width : lInfoLeft_MaxWidth;
			sizeRight.Width = (sizeRight.Width < lInfoRight_MaxWidth) ? sizeRight.Width : lInfoRight_MaxWidth;

			// The truncation test below uses pozYBottom to keep the rows above the three lower
			// title-block cells and one line of spacing.
			float pozYBottom = e.MarginBounds.Height - 4 * lInfo_Height - 2 * m_LineHeight;

			// schody
			SizeF sSchodyInfo = new SizeF(sizeLeft.Width + m_borderWidth + sizeRight.Width + m_borderWidth, height);
			// stopka rysunku
			SizeF sStopka = new SizeF(sSchodyInfo.Width + 2 * m_LineHeight, sSchodyInfo.Height + 4 * lInfo_Height + 2 * m_LineHeight);

			// kontrola rozmiaru wysokosci papieru
			bool ramka_lewa = false;
			// The block is one line height wider than the info column and four cells plus two
			// lines taller than the rows. If the printer's paper width is not more than 1.35 times
			// that height, ramka_lewa stretches the block over the full margin height. Otherwise
			// the block is a box of sStopka.Height resting on the bottom margin.
			if (!(m_PrintDocument.PrinterSettings.DefaultPageSettings.PaperSize.Width > 1.35f * sStopka.Height)) {
				ramka_lewa = true;
			}

			// The info column is right-aligned to the margin; the value column starts one border
			// past the label column.
			pozX = e.MarginBounds.Right - sSchodyInfo.Width;		// wspolrzedna pozioma schodow
			pozXinfo = pozX + sizeLeft.Width + m_borderWidth;		// wspolrzedna pozioma info schodow

			pozY = e.MarginBounds.Top;	// wspolrzedna pionowa schodow

			// stopka wykresu
			if (ramka_lewa) {
				// linie pionowe stopki wykresu
				_from = new PointF(pozX - m_LineHeight, e.MarginBounds.Top);
				// This draws the block's full-height left edge and the line under the title cell
				// at the top.
				_to = new PointF(_from.X, e.MarginBounds.Bottom);
				graph.DrawLine(Pens.Black, _from, _to);
				_from = new PointF(_from.X, e.MarginBounds.Top + lInfo_Height);
				_to = new PointF(e.MarginBounds.Right, _from.Y);
				graph.DrawLine(Pens.Black, _from, _to);
			} else {
				// linie pionowe stopki wykresu
				_from = new PointF(pozX - m_LineHeight, e.MarginBounds.Bottom - sStopka.Height);
				_to = new PointF(_from.X, e.MarginBounds.Bottom);
				graph.DrawLine(Pens.Black, _from, _to);
				_from = new PointF(_from.X, e.MarginBounds.Bottom - sStopka.Height);
				_to = new PointF(e.MarginBounds.Right, _from.Y);
				graph.DrawLine(Pens.Black, _from, _to);
				_from = new PointF(_from.X, e.MarginBounds.Bottom - sStopka.Height + lInfo_Height);
				_to = new PointF(e.MarginBounds.Right, _from.Y);
				graph.DrawLine(Pens.Black, _from, _to);
			}
			// _from.X still holds the block's left edge from either branch. These three lines
			// separate the bottom three rows at one, two and three cell heights above the bottom
			// margin.
			for (int i = 1; i < 4; i++) {
				_from = new PointF(_from.X, e.MarginBounds.Bottom - i * lInfo_Height);
				_to = new PointF(e.MarginBounds.Right, _from.Y);
				graph.DrawLine(Pens.Black, _from, _to);
			}
			// d is a third of the distance from the block's left edge to the right margin. The
			// loop moves _from.X by d twice to split the bottom row into Rysunek, Skala and Data
			// cells. That leaves _from.X at 2d for the single divider in the Inwestor / Nr
			// projektu row.
			float d = (e.MarginBounds.Right - (pozX - m_LineHeight)) / 3f;
			for (int i = 0; i < 2; i++) {
				_from = new PointF(_from.X + d, e.MarginBounds.Bottom - lInfo_Height);
				_to = new PointF(_from.X, e.MarginBounds.Bottom);
				graph.DrawLine(Pens.Black, _from, _to);
			}
			_from = new PointF(_from.X, e.MarginBounds.Bottom - 2 * lInfo_Height);
			_to = new PointF(_from.X, e.MarginBounds.Bottom - lInfo_Height);
			graph.DrawLine(Pens.Black, _from, _to);

			Font stopkaFont = new Font("Arial", 6);
			// Small uppercase captions sit at the top-left of their cells; values are drawn below
			// them, offset by the caption font height.
			graph.DrawString("Projekt".ToUpper(), stopkaFont, Brushes.Black, new PointF(pozX - m_LineHeight, e.MarginBounds.Bottom - 3 * lInfo_Height));
			graph.DrawString("Inwestor".ToUpper(), stopkaFont, Brushes.Black, new PointF(pozX - m_LineHeight, e.MarginBounds.Bottom - 2 * lInfo_Height));
			graph.DrawString("Nr projektu".ToUpper(), stopkaFont, Brushes.Black, new PointF(pozX - m_LineHeight + 2 * d, e.MarginBounds.Bottom - 2 * lInfo_Height));
			graph.DrawString("Rysunek".ToUpper(), stopkaFont, Brushes.Black, new PointF(pozX - m_LineHeight, e.MarginBounds.Bottom - lInfo_Height));
			graph.DrawString("Skala".ToUpper(), stopkaFont, Brushes.Black, new PointF(pozX - m_LineHeight + d, e.MarginBounds.Bottom - lInfo_Height));
			graph.DrawString("Data".ToUpper(), stopkaFont, Brushes.Black, new PointF(pozX - m_LineHeight + 2 * d, e.MarginBounds.Bottom - lInfo_Height));

			float stopkaInPropFont_Height = stopkaFont.GetHeight(graph);
			string strInfo = "PROJEKT SCHODÓW".ToUpper();
			Font lInfoZawFont = new Font("Arial", 12, FontStyle.Bold);
			// The title is drawn in the first cell, which is at the page top when stretched, or at
			// the top of the bottom-anchored box otherwise.
			if (ramka_lewa) {
				pozY = e.MarginBounds.Top;
			} else {
				pozY = e.MarginBounds.Bottom - sStopka.Height;
			}

			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Center;
			graph.DrawString(strInfo, lInfoZawFont, Brushes.Black,
					new RectangleF(pozX, pozY + 0.1f * lInfo_Height, sSchodyInfo.Width, lInfo_Height), format);
			pozY = e.MarginBounds.Bottom - lInfo_Height;
			// The bottom-row values are centred in each cell below its caption: the print type,
			// the scale, then the date.
			strInfo = m_TypWydruku.ToString();
			lInfoZawFont = new Font("Arial", 10);
			format.Alignment = StringAlignment.Center;
			graph.DrawString(strInfo, lInfoZawFont, Brushes.Black,
					new RectangleF(pozX - m_LineHeight, pozY + stopkaInPropFont_Height, d, lInfo_Height - stopkaInPropFont_Height), format);
			strInfo = "1: " + Skala.ToString();
			lInfoZawFont = new Font("Arial", 10, FontStyle.Bold);
			// The 1:n ratio is printed only when the scale is fitted to the page; in the other
			// mode a dash is printed instead.
			if (TrybSkali == enTrybSkaliWydruku.DopasujDoStrony) {	// wypelniaj cala kartke
				graph.DrawString(strInfo, lInfoZawFont, Brushes.Black,
						new RectangleF(pozX - m_LineHeight + d, pozY + stopkaInPropFont_Height, d, lInfo_Height - stopkaInPropFont_Height), format);
			} else {	// skala uzytkownika
				graph.DrawString("-", lInfoZawFont, Brushes.Black,
						new RectangleF(pozX - m_LineHeight + d, pozY + stopkaInPropFont_Height, d, lInfo_Height - stopkaInPropFont_Height), format);
			}
			// The date uses the current culture's short format at print time.
			strInfo = DateTime.Now.ToShortDateString();
			lInfoZawFont = new Font("Arial", 10);
			graph.DrawString(strInfo, lInfoZawFont, Brushes.Black,
					new RectangleF(pozX - m_LineHeight + 2 * d, pozY + stopkaInPropFont_Height, d, lInfo_Height - stopkaInPropFont_Height), format);

			// przygotowanie do wydrukowania listy info
			if (ramka_lewa)
				pozY = e.MarginBounds.Top + lInfo_Height + m_LineHeight;
			else
				pozY = e.MarginBounds.Bottom - sStopka.Height + lInfo_Height + m_LineHeight;
			// obszar wewnetrzny
			graph.ResetClip();
			// Rows start one line below the title cell. In the stretched case the clip ends three
			// cells plus one line above the bottom margin, so no glyph of a row enters the lower
			// cells.
			RectangleF lInfo_ClientArea = new RectangleF(pozX, pozY, sSchodyInfo.Width,
				e.MarginBounds.Height - 2 * m_LineHeight - 4 * lInfo_Height);
			graph.Clip = new Region(lInfo_ClientArea);
			// wydrukowanie informacji
			List<DictionaryEntry> lInfo = GetSchodyInfo(_data);
			int nrPozycji = -1;
			foreach (DictionaryEntry entry in lInfo) {
				nrPozycji++;
				if ((pozY + 2 * m_LineHeight) > (e.MarginBounds.Top + lInfo_Height + m_LineHeight + pozYBottom)
				&& (nrPozycji != (lInfo.Count - 1))) {
					graph.DrawString("...", font, Brushes.Black,
						new RectangleF(pozX, pozY, sizeLeft.Width, m_LineHeight));
					break;
				}
				// Header rows print their value in bold in the label column only.
				if (entry.Key.ToString().Equals("NazwaSekcji")) {
					graph.DrawString(entry.Value.ToString(),
					new Font(font.Name, font.Size, FontStyle.Bold), Brushes.Black,
					new RectangleF(pozX, pozY, sizeLeft.Width, m_LineHeight));
				} else {
					graph.DrawString(entry.Key.ToString(), font, Brushes.Black,
						new RectangleF(pozX, pozY, sizeLeft.Width, m_LineHeight));
					graph.DrawString(": " + entry.Value.ToString(), font, Brushes.Black,
					new RectangleF(pozXinfo, pozY, sizeRight.Width, m_LineHeight));
				}
				// Each row advances by one line height, including header rows.
				pozY += m_LineHeight;
			}
			// koniec obszaru wewnetrznego
			graph.ResetClip();

			// The returned area starts one line inside the top-left margin and is the margin
			// height minus two lines. Its right edge lies three line heights left of the info
			// column, which is two line heights before the block's left edge at pozX -
			// m_LineHeight.
			float pozXCenter = e.MarginBounds.Left + m_LineHeight;
			float pozYCenter = e.MarginBounds.Top + m_LineHeight;
			float sSchodyCenter = e.MarginBounds.Width - sSchodyInfo.Width - 4 * m_LineHeight;

			RectangleF r = new RectangleF(pozXCenter, pozYCenter, sSchodyCenter, e.MarginBounds.Height - 2 * m_LineHeight);

			return r;
		}
		#endregion
	}
}
