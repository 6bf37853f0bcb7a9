/*
 * Builds two parallel step-range lists for the four C layouts handled here and dispatches stringer
 * drawing and print sizing to per-layout routines. AktualizujListePodstopni fills
 * ListaPodstopni_Disp with labels and ListaPodstopni_Ext with matching '#'-separated records, so
 * one index in both lists describes the same range. RysujPoliczek first recomputes indentation
 * data on the relevant Zabiegi steps, then draws through RysujPoliczekWgMinBBox or an inner or
 * outer routine chosen by fragment index. GetDrawingSize_PoliczekPrint makes the same split for
 * print mode. The size helpers return two SizeF values: the overall extent, then the
 * dimension-line offsets.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using GarbeLor;

namespace SP_Data
{
	public partial class Schody_C : Schody2D, ISerializable
	{
		/// <summary>
		/// Clears both lists, refills them in lockstep and resets SelIndexPodstopnia to 0, except
		/// for C_SpocznikSpocznik, which is left to the base implementation. Each Ext record reads
		/// 'first#range#kind#index': kind is STD for a plain range and ZAB for a single winder
		/// step. For ZAB the index is the Zabiegi entry that produced it, and for STD it is always
		/// 1. TypSchodow values not listed fall through and leave both lists untouched.
		/// </summary>
		override public void AktualizujListePodstopni() 
		{
			switch(TypSchodow)
			{
				case enTypSchodow.C_SpocznikSpocznik:
					base.AktualizujListePodstopni();
					return;
				case enTypSchodow.C_SpocznikZabieg:
					ListaPodstopni_Disp.Clear();
					ListaPodstopni_Ext.Clear();
					SelIndexPodstopnia = 0;
					string sStopnie = null;
					string sStopnieExt = null;
					int iPierwszyStopien = 1;
					int iStopien = iPierwszyStopien;
					int iKol = 1;
					string sStopnieSpocznik = string.Empty;
					int LiczbaStopni = ((Bieg2D)Biegi[0]).LiczbaStopni;
					// The leading range is computed only when Spoczniki[2] has steps before it.
					// Otherwise sStopnie stays null, and a null label is still added at index 0,
					// so both lists keep the same length. Example: LiczbaStopniPrzed 3 and
					// LiczbaStopniZa 2 give iKol 6 and the label '1 - 6'.
					if (((GarbeLor.Spocznik2D)Spoczniki[2]).LiczbaStopniPrzed > 0)
					{
						iStopien = 1;
						iKol = 1 + ((GarbeLor.Spocznik2D)Spoczniki[2]).LiczbaStopniPrzed
							+ ((GarbeLor.Spocznik2D)Spoczniki[2]).LiczbaStopniZa;
						if (iStopien == iKol) sStopnie = iStopien.ToString();
						else sStopnie = iStopien.ToString() + " - " + iKol.ToString();
						sStopnieSpocznik = sStopnie;
					}
					ListaPodstopni_Disp.Add(sStopnie);
					// The Ext range field uses '-' without spaces, unlike the label. With the
					// numbers above, the record is '1#1-6#STD#1'. With no leading range, it is
					// '1#1-1#STD#1'.
					sStopnieExt = iStopien.ToString() + "#" + iStopien.ToString()
						+ "-" + iKol.ToString() + "#STD#" + 1;
					ListaPodstopni_Ext.Add(sStopnieExt);

					// numstopcnia counts items so that the first StopnieZabInfo entry is skipped.
					// A ZAB entry is added only when NumStopnia differs from the previous step
					// number, so adjacent repeats collapse into one. iStopien is 1 on entry, so
					// the first counted item is always added. Example: NumStopnia 6, 7, 7, 8 adds
					// entries for 7 and 8.
					int numstopcnia = 0;
					foreach (StopienInfo stopInfo in ((GarbeLor.Zabieg2D)Zabiegi[0]).StopnieZabInfo)
					{
						numstopcnia++;
						if (numstopcnia != 1)
						{
							if (iStopien == 1 || iStopien != stopInfo.NumStopnia)
							{
								iStopien = stopInfo.NumStopnia;
								sStopnie = iStopien.ToString() + " (zabieg)";
								ListaPodstopni_Disp.Add(sStopnie);
								sStopnieExt = iStopien.ToString() + "#" + iStopien.ToString()
									+ "-" + iStopien.ToString() + "#ZAB#" + 0;
								ListaPodstopni_Ext.Add(sStopnieExt);
							}
						}
					}

					// The trailing range continues numbering after the last winder step, or from 2
					// if the loop added nothing. LiczbaStopniZa is positive here, so LiczbaStopni
					// is at least 0 and the inner test passes. Example: last ZAB step 8 and
					// LiczbaStopniZa 4 give '9 - 12'.
					if (((GarbeLor.Zabieg2D)Zabiegi[0]).LiczbaStopniZa > 0)
					{
						LiczbaStopni = ((GarbeLor.Zabieg2D)Zabiegi[0]).LiczbaStopniZa - 1;
						if (LiczbaStopni >= 0)
						{
							iStopien = iStopien + 1;
							iKol = iStopien + LiczbaStopni;
							sStopnie = iStopien.ToString();
							if (iStopien != iKol) sStopnie = sStopnie + " - " + iKol.ToString();
							// When a leading range exists, the trailing range is merged into entry
							// 0 instead of being added, giving the label '1 - 6, 9 - 12'. The Ext
							// record is split on '#', its range field is replaced by that label,
							// and the pieces are rejoined into '1#1 - 6, 9 - 12#STD#1'. The merged
							// field now uses the spaced label format.
							if (sStopnieSpocznik != "")
							{
								sStopnieSpocznik = sStopnieSpocznik + ", " + sStopnie;
								ListaPodstopni_Disp[0] = sStopnieSpocznik;
								string[] tabSplit;
								tabSplit = ListaPodstopni_Ext[0].Split(new string[] { "#" }, StringSplitOptions.None);
								tabSplit[1] = sStopnieSpocznik;
								ListaPodstopni_Ext[0] = "";
								for (int j = 0; j < tabSplit.GetLength(0); j++)
								{
									ListaPodstopni_Ext[0] = ListaPodstopni_Ext[0] + tabSplit[j];
									if (j != tabSplit.GetLength(0) - 1) ListaPodstopni_Ext[0] = ListaPodstopni_Ext[0] + "#";
								}
							}
							else
							{
								// Without a leading range, the trailing range becomes its own STD
								// entry after the winder entries.
								sStopnieSpocznik = sStopnie;
								ListaPodstopni_Disp.Add(sStopnie);
								sStopnieExt = iStopien.ToString() + "#" + iStopien.ToString()
									+ "-" + iKol.ToString() + "#STD#" + 1;
								ListaPodstopni_Ext.Add(sStopnieExt);
							}
						}
					}
					return;
				case enTypSchodow.C_ZabiegSpocznik:
					ListaPodstopni_Disp.Clear();
					ListaPodstopni_Ext.Clear();
					SelIndexPodstopnia = 0;
					string sStopnie2 = null;
					string sStopnieExt2 = null;
					int iStopien2 = 1;
					int iKol2 = 1;
					int iPierwszyStopien2 = 1;
					string sZabieg = string.Empty;
					int LiczbaStopni2 = ((Bieg2D)Biegi[0]).LiczbaStopni;

					// Here the leading range comes from Zabiegi[1].LiczbaStopniPrzed and is always
					// added, so entry 0 is a non-null STD range. Example: LiczbaStopniPrzed 4
					// gives '1 - 5' and '1#1-5#STD#1'.
					iStopien2 = iPierwszyStopien2;
					iKol2 = iStopien2
						+ ((GarbeLor.Zabieg2D)Zabiegi[1]).LiczbaStopniPrzed;
					if (iStopien2 == iKol2) sStopnie2 = iStopien2.ToString();
					else sStopnie2 = iStopien2.ToString() + " - " + iKol2.ToString();
					sZabieg = sStopnie2;
					ListaPodstopni_Disp.Add(sStopnie2);
					sStopnieExt2 = iStopien2.ToString() + "#" + iStopien2.ToString()
						+ "-" + iKol2.ToString() + "#STD#" + 1;
					ListaPodstopni_Ext.Add(sStopnieExt2);
										
					int numstopcnia2 = 0;
					// This is the same pass as above, skipping the first item and collapsing
					// adjacent duplicates, run over Zabiegi[1] with records tagged index 1.
					foreach (StopienInfo stopInfo in ((GarbeLor.Zabieg2D)Zabiegi[1]).StopnieZabInfo)
					{
						numstopcnia2++;
						if (numstopcnia2 != 1)
						{
							if (iStopien2 == 1 || iStopien2 != stopInfo.NumStopnia)
							{
								iStopien2 = stopInfo.NumStopnia;
								sStopnie2 = iStopien2.ToString() + " (zabieg)";
								ListaPodstopni_Disp.Add(sStopnie2);
								sStopnieExt2 = iStopien2.ToString() + "#" + iStopien2.ToString()
									+ "-" + iStopien2.ToString() + "#ZAB#" + 1;
								ListaPodstopni_Ext.Add(sStopnieExt2);
							}
						}
					}
					// The test uses Zabiegi[1].LiczbaStopniZa, but the range length comes from
					// Spoczniki[3] (steps before plus steps after, minus one). The range starts
					// one past the last winder step. Example: last step 9 and Spoczniki[3] counts
					// 2 and 3 give LiczbaStopni2 4 and '10 - 14'. A zero sum gives -1, and nothing
					// is added.
					if (((GarbeLor.Zabieg2D)Zabiegi[1]).LiczbaStopniZa > 0)
					{
						LiczbaStopni2 = ((GarbeLor.Spocznik2D)Spoczniki[3]).LiczbaStopniPrzed
							+ ((GarbeLor.Spocznik2D)Spoczniki[3]).LiczbaStopniZa - 1;
						if (LiczbaStopni2 >= 0)
						{
							iStopien2 = iStopien2 + 1;
							iKol2 = iStopien2 + LiczbaStopni2;
							sStopnie2 = iStopien2.ToString();
							if (iStopien2 != iKol2)
								sStopnie2 = sStopnie2 + " - " + iKol2.ToString();
							// sZabieg was set from a non-empty number above, so the trailing range
							// is merged into entry 0 by the same split-and-rejoin of its Ext
							// record.
							if (sZabieg != "")
							{
								sZabieg = sZabieg + ", " + sStopnie2;
								ListaPodstopni_Disp[0] = sZabieg;
								string[] tabSplit;
								tabSplit = ListaPodstopni_Ext[0].Split(new string[] { "#" }, StringSplitOptions.None);
								tabSplit[1] = sZabieg;
								ListaPodstopni_Ext[0] = "";
								for (int j = 0; j < tabSplit.GetLength(0); j++)
								{
									ListaPodstopni_Ext[0] = ListaPodstopni_Ext[0] + tabSplit[j];
									if (j != tabSplit.GetLength(0) - 1) ListaPodstopni_Ext[0] = ListaPodstopni_Ext[0] + "#";
								}
							}
							else
							{
								sZabieg = sStopnie2;
								ListaPodstopni_Disp.Add(sStopnie2);
								sStopnieExt2 = iStopien2.ToString() + "#" + iStopien2.ToString()
									+ "-" + iKol2.ToString() + "#STD#" + 1;
								ListaPodstopni_Ext.Add(sStopnieExt2);
							}
						}
					}
					return;

				case enTypSchodow.C_ZabiegZabieg:
					ListaPodstopni_Disp.Clear();
					ListaPodstopni_Ext.Clear();
					SelIndexPodstopnia = 0;
					string sStopnie3 = null;
					string sStopnieExt3 = null;
					int iStopien3 = 1;
					int iKol3 = 1;
					int iStopienZab3 = 1;
					int iPierwszyStopien3 = 1;
					string sZabieg3 = string.Empty;
					int LiczbaStopni3 = ((Bieg2D)Biegi[0]).LiczbaStopni;

					// Unlike the other layouts, the leading range is not added yet. It accumulates
					// in sZabieg3 with the middle and trailing ranges and is inserted at the end
					// as one STD entry. Example: Zabiegi[2].LiczbaStopniPrzed 3 gives '1 - 4'.
					iStopien3 = iPierwszyStopien3;
					iKol3 = iStopien3
						+ ((GarbeLor.Zabieg2D)Zabiegi[2]).LiczbaStopniPrzed;

					if (iStopien3 == iKol3) sStopnie3 = iStopien3.ToString();
					else sStopnie3 = iStopien3.ToString() + " - " + iKol3.ToString();
					sZabieg3 = sStopnie3;

					int numstopcnia3 = 0;
					// This collects ZAB entries for Zabiegi[2], tagged index 2, with the same skip
					// and duplicate rule. iStopienZab3 holds the last step number and carries
					// through both winder passes.
					foreach (StopienInfo stopInfo in ((GarbeLor.Zabieg2D)Zabiegi[2]).StopnieZabInfo)
					{
						numstopcnia3++;
						if (numstopcnia3 != 1)
						{
							if (iStopienZab3 == 1 || iStopienZab3 != stopInfo.NumStopnia)
							{
								iStopienZab3 = stopInfo.NumStopnia;
								sStopnie3 = iStopienZab3.ToString() + " (zabieg)";
								ListaPodstopni_Disp.Add(sStopnie3);
								sStopnieExt3 = iStopienZab3.ToString() + "#" + iStopienZab3.ToString()
									+ "-" + iStopienZab3.ToString() + "#ZAB#" + 2;
								ListaPodstopni_Ext.Add(sStopnieExt3);
							}
						}
					}

					// The middle range starts after the last Zabiegi[2] step and spans
					// LiczbaStopniZa plus one numbers, since nothing is subtracted here. Example:
					// last step 7 and LiczbaStopniZa 2 give '8 - 10', so sZabieg3 becomes '1 - 4,
					// 8 - 10'.
					iStopien3 = iStopienZab3 + 1;
					iKol3 = iStopien3
						+ ((GarbeLor.Zabieg2D)Zabiegi[2]).LiczbaStopniZa;
					if (iStopien3 == iKol3) sStopnie3 = iStopien3.ToString();
					else sStopnie3 = iStopien3.ToString() + " - " + iKol3.ToString();
					if (sZabieg3 != "")
					{
						sZabieg3 = sZabieg3 + ", " + sStopnie3;
					}
					else
					{
						sZabieg3 = sStopnie3;
					}

					int numstopcnia4 = 0;
					// This is the second winder pass, over Zabiegi[3], tagged index 3.
					// iStopienZab3 carries over from the first pass, so a first counted item whose
					// NumStopnia equals the last Zabiegi[2] step adds no entry.
					foreach (StopienInfo stopInfo in ((GarbeLor.Zabieg2D)Zabiegi[3]).StopnieZabInfo)
					{
						numstopcnia4++;
						if (numstopcnia4 != 1)
						{
							if (iStopienZab3 == 1 || iStopienZab3 != stopInfo.NumStopnia)
							{
								iStopienZab3 = stopInfo.NumStopnia;
								sStopnie3 = iStopienZab3.ToString() + " (zabieg)";
								ListaPodstopni_Disp.Add(sStopnie3);
								sStopnieExt3 = iStopienZab3.ToString() + "#" + iStopienZab3.ToString()
									+ "-" + iStopienZab3.ToString() + "#ZAB#" + 3;
								ListaPodstopni_Ext.Add(sStopnieExt3);
							}
						}
					}

					// The trailing range after Zabiegi[3] is sized as LiczbaStopniZa minus one and
					// appended to sZabieg3. Example: last step 12 and LiczbaStopniZa 3 give '13 -
					// 15'.
					if (((GarbeLor.Zabieg2D)Zabiegi[3]).LiczbaStopniZa > 0)
					{
						LiczbaStopni3 = ((GarbeLor.Zabieg2D)Zabiegi[3]).LiczbaStopniZa - 1;
						if (LiczbaStopni3 >= 0)
						{
							iStopien3 = iStopienZab3 + 1;
							iKol3 = iStopien3 + LiczbaStopni3;
							sStopnie3 = iStopien3.ToString();
							if (iStopien3 != iKol3)
								sStopnie3 = sStopnie3 + " - " + iKol3.ToString();
							if (sZabieg3 != "")
							{
								sZabieg3 = sZabieg3 + ", " + sStopnie3;
							}
							else
							{
								sZabieg3 = sStopnie3;
							}
						}
					}

					// The first step number of the combined ranges is recovered by cutting
					// sZabieg3 at ',' and then at '-'. For '1 - 4' this yields '1 ', which
					// Int32.TryParse accepts because trailing white space is allowed by default.
					// If parsing fails, nothing is inserted.
					string[] tabSplit2;
					tabSplit2 = sZabieg3.Split(new string[] { "," }, StringSplitOptions.None);
					string[] tabSplit3 = tabSplit2[0].Split(new string[] { "-" }, StringSplitOptions.None);
					int liczba;
					if (Int32.TryParse(tabSplit3[0], out liczba))
					{

						bool zmienione = false;
						// The combined STD entry goes before the first Ext record whose leading
						// number (the text before the first '#') is larger, keeping records
						// ordered by first step. The same index is used in both lists so they stay
						// aligned. Example: liczba 1 against a first record starting at 5 puts
						// '1#1 - 4, 8 - 10, 13 - 15#STD#1' at index 0.
						for (int i = 0; i < ListaPodstopni_Ext.Count; i++)
						{
							if (liczba < Int32.Parse(ListaPodstopni_Ext[i].Substring(0, ListaPodstopni_Ext[i].IndexOf("#"))))
							{
								// sZabieg is the variable declared in the C_ZabiegSpocznik
								// section. All switch sections share one declaration scope, and
								// the variable is assigned here before it is read.
								sZabieg = liczba.ToString() + "#" + sZabieg3 + "#STD#" + 1;
								ListaPodstopni_Ext.Insert(i, sZabieg);
								ListaPodstopni_Disp.Insert(i, sZabieg3);
								zmienione = true;
								break;
							}
						}
						// When no record has a larger leading number, including when the list is
						// empty, the entry is appended instead.
						if (!zmienione) 
						{
							if (sZabieg3 != "")
							{
								sZabieg = liczba.ToString() + "#" + sZabieg3 + "#STD#" + 1;
								ListaPodstopni_Ext.Add(sZabieg);
								ListaPodstopni_Disp.Add(sZabieg3);
								
							}

						}
					}
					return;
			}
		}

		/// <summary>
		/// Returns the per-fragment routine's two-element result, or two empty SizeF values when
		/// PoliczekAdvView is set or the index is outside 0 to 7. Fragments 0, 1, 2 and 6 go to the
		/// layout's _Wewn_ routine, and 3, 4, 5 and 7 go to its _Zewn_ routine. In PoliczekAdvView
		/// only fragments below 6 are drawn, through RysujPoliczekWgMinBBox.
		/// </summary>
		protected virtual SizeF[] RysujPoliczek(Rectangle RectOgolneRys, Graphics g, int indexFragmPoliczka)
		{
			SizeF[] gabarytyRys = new SizeF[2];
			// Ordinary-step indentation is read from stringer 1 and winder indentation from
			// stringer 0. Both PoliczkiCollection entries are read even for C_SpocznikSpocznik,
			// which does not use them.
			float WcieciaNaStopnice = Policzki.PoliczkiCollection[1].WciecieNaStopnice;
			float WcieciaNaZabiegi = Policzki.PoliczkiCollection[0].WciecieNaStopnice;
			switch(TypSchodow)
			{
				case enTypSchodow.C_SpocznikSpocznik:
					if (PoliczekAdvView)
					{
						if (indexFragmPoliczka < 6) RysujPoliczekWgMinBBox(RectOgolneRys, g, indexFragmPoliczka, true);
						return gabarytyRys;
					}
					else
					{
						if (indexFragmPoliczka == 0) return RysujPoliczekWR_Wewn_SpoczSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 1) return RysujPoliczekWR_Wewn_SpoczSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 2) return RysujPoliczekWR_Wewn_SpoczSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 3) return RysujPoliczekWR_Zewn_SpoczSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 4) return RysujPoliczekWR_Zewn_SpoczSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 5) return RysujPoliczekWR_Zewn_SpoczSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 6) return RysujPoliczekWR_Wewn_SpoczSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 7) return RysujPoliczekWR_Zewn_SpoczSpocz(RectOgolneRys, g, indexFragmPoliczka);
					}
					break;
				case enTypSchodow.C_SpocznikZabieg:
					// Before either view draws, every step of Zabiegi[0] recomputes its
					// indentation lengths with the upper-winder variant, so drawing uses values
					// from the current stringer settings.
					foreach (StopienInfo stopienInfo in ((Zabieg2D)Zabiegi[0]).StopnieFullInfo)
					{
						stopienInfo.ObliczDlugWciec_ZabiegGorny(WcieciaNaStopnice, WcieciaNaZabiegi);
					}
					if (PoliczekAdvView)
					{
						if (indexFragmPoliczka < 6) RysujPoliczekWgMinBBox(RectOgolneRys, g, indexFragmPoliczka, true);
						return gabarytyRys;
					}
					else
					{
						if (indexFragmPoliczka == 0) return RysujPoliczekWR_Wewn_SpoczZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 1) return RysujPoliczekWR_Wewn_SpoczZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 2) return RysujPoliczekWR_Wewn_SpoczZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 3) return RysujPoliczekWR_Zewn_SpoczZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 4) return RysujPoliczekWR_Zewn_SpoczZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 5) return RysujPoliczekWR_Zewn_SpoczZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 6) return RysujPoliczekWR_Wewn_SpoczZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 7) return RysujPoliczekWR_Zewn_SpoczZab(RectOgolneRys, g, indexFragmPoliczka);
					}
					break;
				case enTypSchodow.C_ZabiegSpocznik:
					// Zabiegi[1] uses the lower-winder variant of the same recalculation.
					foreach (StopienInfo stopienInfo in ((Zabieg2D)Zabiegi[1]).StopnieFullInfo)
					{
						stopienInfo.ObliczDlugWciec_ZabiegDolny(WcieciaNaStopnice, WcieciaNaZabiegi);
					}
					if (PoliczekAdvView)
					{
						if (indexFragmPoliczka < 6) RysujPoliczekWgMinBBox(RectOgolneRys, g, indexFragmPoliczka, true);
						return gabarytyRys;
					}
					else
					{
						if (indexFragmPoliczka == 0) return RysujPoliczekWR_Wewn_ZabSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 1) return RysujPoliczekWR_Wewn_ZabSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 2) return RysujPoliczekWR_Wewn_ZabSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 3) return RysujPoliczekWR_Zewn_ZabSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 4) return RysujPoliczekWR_Zewn_ZabSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 5) return RysujPoliczekWR_Zewn_ZabSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 6) return RysujPoliczekWR_Wewn_ZabSpocz(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 7) return RysujPoliczekWR_Zewn_ZabSpocz(RectOgolneRys, g, indexFragmPoliczka);
					}
					break;
				case enTypSchodow.C_ZabiegZabieg:
					// With two winders, Zabiegi[2] takes the lower variant and Zabiegi[3] the
					// upper one. Both are recomputed before either view draws.
					foreach (StopienInfo stopienInfo in ((Zabieg2D)Zabiegi[2]).StopnieFullInfo)
					{
						stopienInfo.ObliczDlugWciec_ZabiegDolny(WcieciaNaStopnice, WcieciaNaZabiegi);
					}
					foreach (StopienInfo stopienInfo in ((Zabieg2D)Zabiegi[3]).StopnieFullInfo)
					{
						stopienInfo.ObliczDlugWciec_ZabiegGorny(WcieciaNaStopnice, WcieciaNaZabiegi);
					}
					if (PoliczekAdvView)
					{
						if (indexFragmPoliczka < 6) RysujPoliczekWgMinBBox(RectOgolneRys, g, indexFragmPoliczka, true);
						return gabarytyRys;
					}
					else
					{
						if (indexFragmPoliczka == 0) return RysujPoliczekWR_Wewn_ZabZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 1) return RysujPoliczekWR_Wewn_ZabZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 2) return RysujPoliczekWR_Wewn_ZabZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 3) return RysujPoliczekWR_Zewn_ZabZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 4) return RysujPoliczekWR_Zewn_ZabZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 5) return RysujPoliczekWR_Zewn_ZabZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 6) return RysujPoliczekWR_Wewn_ZabZab(RectOgolneRys, g, indexFragmPoliczka);
						if (indexFragmPoliczka == 7) return RysujPoliczekWR_Zewn_ZabZab(RectOgolneRys, g, indexFragmPoliczka);
					}
					break;
			}
			return gabarytyRys;
		}

		/// <summary>
		/// Outside Print mode this returns two empty sizes and draws nothing. In PoliczekAdvView
		/// the size comes from GetDrawingSize_PoliczekOpt. Otherwise the layout's inner routine
		/// runs for fragments 0, 1, 2 and 6, and its outer routine for 3, 4, 5 and 7.
		/// GetDrawingSize_PoliczekWR then reads the edge point lists, so the result reflects
		/// whatever they hold after that call.
		/// </summary>
		public override SizeF[] GetDrawingSize_PoliczekPrint(Rectangle RectOgolneRys, Graphics g, int indexFragmPoliczka)
		{
			SizeF[] gabarytyRys = new SizeF[2];
			if (TrybRysowania != enTrybRysowania.Print) return gabarytyRys;

			int ZlacInfoOSpoczniku = indexFragmPoliczka;

			if (PoliczekAdvView)
			{
				gabarytyRys = GetDrawingSize_PoliczekOpt(RectOgolneRys, g, indexFragmPoliczka);
				return gabarytyRys;
			}

			if (TypSchodow == enTypSchodow.C_SpocznikSpocznik)
			{
				if (ZlacInfoOSpoczniku == 0 || ZlacInfoOSpoczniku == 1
					|| ZlacInfoOSpoczniku == 2 || ZlacInfoOSpoczniku == 6)
					RysujRozwWewnPoliczka_SpoczSpocz(RectOgolneRys, g, indexFragmPoliczka);
				if (ZlacInfoOSpoczniku == 3 || ZlacInfoOSpoczniku == 4
					|| ZlacInfoOSpoczniku == 5 || ZlacInfoOSpoczniku == 7)
					RysujRozwZewnPoliczka_SpoczSpocz(RectOgolneRys, g, indexFragmPoliczka);

				// For an index outside 0 to 7 no routine runs, but the size is still read from the
				// edge lists as they stand. The same holds in the three branches below.
				gabarytyRys = GetDrawingSize_PoliczekWR();
				return gabarytyRys;
			}

			if (TypSchodow == enTypSchodow.C_SpocznikZabieg)
			{
				if (ZlacInfoOSpoczniku == 0 || ZlacInfoOSpoczniku == 1
					|| ZlacInfoOSpoczniku == 2 || ZlacInfoOSpoczniku == 6)
					RysujRozwWewnPoliczka_SpoczZab(RectOgolneRys, g, indexFragmPoliczka);
				if (ZlacInfoOSpoczniku == 3 || ZlacInfoOSpoczniku == 4
					|| ZlacInfoOSpoczniku == 5 || ZlacInfoOSpoczniku == 7)
					RysujRozwZewnPoliczka_SpoczZab(RectOgolneRys, g, indexFragmPoliczka);

				gabarytyRys = GetDrawingSize_PoliczekWR();
				return gabarytyRys;
			}

			if (TypSchodow == enTypSchodow.C_ZabiegSpocznik)
			{

				if (ZlacInfoOSpoczniku == 0 || ZlacInfoOSpoczniku == 1
					|| ZlacInfoOSpoczniku == 2 || ZlacInfoOSpoczniku == 6)
					RysujRozwWewnPoliczka_ZabSpocz(RectOgolneRys, g, indexFragmPoliczka);
				if (ZlacInfoOSpoczniku == 3 || ZlacInfoOSpoczniku == 4
					|| ZlacInfoOSpoczniku == 5 || ZlacInfoOSpoczniku == 7)
					RysujRozwZewnPoliczka_ZabSpocz(RectOgolneRys, g, indexFragmPoliczka);

				gabarytyRys = GetDrawingSize_PoliczekWR();
				return gabarytyRys;
			}

			if (TypSchodow == enTypSchodow.C_ZabiegZabieg)
			{


				if (ZlacInfoOSpoczniku == 0 || ZlacInfoOSpoczniku == 1
					|| ZlacInfoOSpoczniku == 2 || ZlacInfoOSpoczniku == 6)
					RysujRozwWewnPoliczka_ZabZab(RectOgolneRys, g, indexFragmPoliczka);
				if (ZlacInfoOSpoczniku == 3 || ZlacInfoOSpoczniku == 4
					|| ZlacInfoOSpoczniku == 5 || ZlacInfoOSpoczniku == 7)
					RysujRozwZewnPoliczka_ZabZab(RectOgolneRys, g, indexFragmPoliczka);

				gabarytyRys = GetDrawingSize_PoliczekWR();
				return gabarytyRys;

			}
			// This is reached only when TypSchodow is none of the four C layouts, and the result
			// is two empty sizes.
			return gabarytyRys;
		}

		/// <summary>
		/// Width is the first upper-edge X minus the last lower-edge X, and height is the first
		/// lower-edge Y minus the last upper-edge Y, so both lists need at least one point.
		/// Example: upper X 3200 and lower X 200 give width 3000. The offset is 22 times
		/// baseDimLineOffset on both axes, so 110 for an offset of 5.
		/// </summary>
		protected SizeF[] GetDrawingSize_PoliczekWR()
		{
			SizeF[] gabarytyRys = new SizeF[2];
			float gabHoriz;
			float gabVert;
			int offsetDimlineHoriz;
			int offsetDimlineVert;

			gabHoriz = liPolKrawGorna[0].X - liPolKrawDolna[liPolKrawDolna.Count - 1].X;
			gabVert = liPolKrawDolna[0].Y - liPolKrawGorna[liPolKrawGorna.Count - 1].Y;
			offsetDimlineHoriz = 22*baseDimLineOffset;
			offsetDimlineVert = 22*baseDimLineOffset;
			gabarytyRys[0] = new SizeF(gabHoriz, gabVert);
			gabarytyRys[1] = new SizeF(offsetDimlineHoriz, offsetDimlineVert);
			return gabarytyRys;

		}

		/// <summary>
		/// Estimates the outer developed stringer extent for two Spoczniki entries from stringer 0
		/// and Biegi[0]. Horizontally, it adds three pieces: up to and across the lower entry,
		/// between the entries, and after the upper entry. Vertically, it adds Wysokosc and
		/// OdstepPionStopKrawGorna. The second SizeF is 18 times baseDimLineOffset on both axes.
		/// </summary>
		protected SizeF[] GetDrawingSize_RozwZewnPoliczka_SpoczSpocz(int indexSpoczDolny, int indexSpoczGorny)
		{
			SizeF[] gabarytyRys = new SizeF[2];
			int indexPoliczekZewn = 0;
			int ilStPrzedSpocznikiemDol = ((Spocznik2D)Spoczniki[indexSpoczDolny]).LiczbaStopniPrzed;
			int ilStZaSpocznikiemDol = ((Spocznik2D)Spoczniki[indexSpoczDolny]).LiczbaStopniZa;
			int ilStZaSpocznikiemGora = ((Spocznik2D)Spoczniki[indexSpoczGorny]).LiczbaStopniZa;

			float WysBieg = ((Bieg2D)Biegi[0]).Wysokosc;
			float StopWys = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
			float StopSzer = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
			float StopSzerPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
			float PoliczekWystepDol = Policzki.PoliczkiCollection[(int)indexPoliczekZewn].WystepDolny;
			float PoliczekPodstawa = Policzki.PoliczkiCollection[(int)indexPoliczekZewn].Info_Podstawa;
			float PoliczekOdstepPionStopKrawGorna = Policzki.PoliczkiCollection[(int)indexPoliczekZewn].OdstepPionStopKrawGorna;
			float PoliczekGrubosc = Policzki.PoliczkiCollection[(int)indexPoliczekZewn].Grubosc;
			float BiegSzer = ((Bieg2D)Biegi[0]).Szerokosc;
			float BiegSzerPlus = Policzki.PoliczkiCollection[(int)indexPoliczekZewn].Wysokosc;
			float StopniceGruboscStopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
			float SpocznikSzerDodPrzed = ((Spocznik2D)Spoczniki[indexSpoczDolny]).SzerDodatkowaPrzed;
			float SpocznikSzerDodZa = ((Spocznik2D)Spoczniki[indexSpoczDolny]).SzerDodatkowaZa;
			float SpocznikSzerDodPrzed2 = ((Spocznik2D)Spoczniki[indexSpoczGorny]).SzerDodatkowaPrzed;
			float SpocznikSzerDodZa2 = ((Spocznik2D)Spoczniki[indexSpoczGorny]).SzerDodatkowaZa;


			// Each step run adds one step width fewer than its count, so a count of 0 subtracts
			// one width. Example: WystepDolny 50, 4 steps before, width 250, SzerDodatkowaPrzed 0
			// and BiegSzer 900 give gab1 = 50 + 750 + 0 + 900 = 1700.
			float gab1 = PoliczekWystepDol + (ilStPrzedSpocznikiemDol - 1) * StopSzer + SpocznikSzerDodPrzed + BiegSzer;
			float gab2 = BiegSzer + SpocznikSzerDodZa + (ilStZaSpocznikiemDol - 1) * StopSzer + SpocznikSzerDodPrzed2 + BiegSzer;
			float gab3 = BiegSzer + SpocznikSzerDodZa2 + (ilStZaSpocznikiemGora - 1) * StopSzer + StopSzerPlus;

			// When OstStopienNaWysKond is set, one more step width is added to the last piece.
			gab3 = ((Bieg2D)Biegi[0]).OstStopienNaWysKond ? gab3 + StopSzer : gab3;
			float gabHoriz = gab1 + gab2 + gab3;
			float gabVert = WysBieg + PoliczekOdstepPionStopKrawGorna;
			int offsetLinWymHoriz = 18*baseDimLineOffset;
			int offsetLinWymVert = 18*baseDimLineOffset;
			gabarytyRys[0] = new SizeF(gabHoriz, gabVert);
			gabarytyRys[1] = new SizeF(offsetLinWymHoriz, offsetLinWymVert);
			return gabarytyRys;

		}

		/// <summary>
		/// This is the same estimate, with the upper Spoczniki entry replaced by a Zabiegi entry.
		/// InfoOdstepDoPunktuZbiegu stands in for that entry's extra widths, and steps after the
		/// lower entry count in full. Example: 3 steps, width 250, distance 400, BiegSzer 900 and
		/// extra width 0 give gab2 = 900 + 0 + 750 + 400 + 900 = 2950.
		/// </summary>
		protected SizeF[] GetDrawingSize_RozwZewnPoliczka_SpoczZab(int indexSpoczDolny, int indexZabGorny)
		{
			SizeF[] gabarytyRys = new SizeF[2];
			int indexPoliczekZewn = 0;
			int ilStPrzedSpocznikiemDol = ((Spocznik2D)Spoczniki[indexSpoczDolny]).LiczbaStopniPrzed;
			int ilStZaSpocznikiemDol = ((Spocznik2D)Spoczniki[indexSpoczDolny]).LiczbaStopniZa;
			int ilStZabiegowychGora = ((Zabieg2D)Zabiegi[indexZabGorny]).LiczbaStopniZabiegowych;
			int ilStZaZabiegiemGora = ((Zabieg2D)Zabiegi[indexZabGorny]).LiczbaStopniZa;

			float WysBieg = ((Bieg2D)Biegi[0]).Wysokosc;
			float StopWys = ((Bieg2D)Biegi[0]).Stopien.Wysokosc;
			float StopSzer = ((Bieg2D)Biegi[0]).Stopien.Szerokosc;
			float StopSzerPlus = ((Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
			float PoliczekWystepDol = Policzki.PoliczkiCollection[(int)indexPoliczekZewn].WystepDolny;
			float PoliczekPodstawa = Policzki.PoliczkiCollection[(int)indexPoliczekZewn].Info_Podstawa;
			float PoliczekOdstepPionStopKrawGorna = Policzki.PoliczkiCollection[(int)indexPoliczekZewn].OdstepPionStopKrawGorna;
			float PoliczekGrubosc = Policzki.PoliczkiCollection[(int)indexPoliczekZewn].Grubosc;
			float BiegSzer = ((Bieg2D)Biegi[0]).Szerokosc;
			float BiegSzerPlus = Policzki.PoliczkiCollection[(int)indexPoliczekZewn].Wysokosc;
			float StopniceGruboscStopnicy = ((Bieg2D)Biegi[0]).Stopien.GruboscStopnicy;
			float SpocznikSzerDodPrzed = ((Spocznik2D)Spoczniki[indexSpoczDolny]).SzerDodatkowaPrzed;
			float SpocznikSzerDodZa = ((Spocznik2D)Spoczniki[indexSpoczDolny]).SzerDodatkowaZa;
			float ZabiegOdstepPrzedZa = ((Zabieg2D)Zabiegi[indexZabGorny]).InfoOdstepDoPunktuZbiegu;

			float gab1 = PoliczekWystepDol + (ilStPrzedSpocznikiemDol - 1) * StopSzer + SpocznikSzerDodPrzed + BiegSzer;
			float gab2 = BiegSzer + SpocznikSzerDodZa + ilStZaSpocznikiemDol * StopSzer + ZabiegOdstepPrzedZa + BiegSzer;
			float gab3 = BiegSzer 
				+ ZabiegOdstepPrzedZa
				+ (ilStZaZabiegiemGora - 1) * StopSzer + StopSzerPlus;

			gab3 = ((Bieg2D)Biegi[0]).OstStopienNaWysKond ? gab3 + StopSzer : gab3;
			float gabHoriz = gab1 + gab2 + gab3;
			float gabVert = WysBieg + PoliczekOdstepPionStopKrawGorna;
			int offsetLinWymHoriz = 18*baseDimLineOffset;
			int offsetLinWymVert = 18*baseDimLineOffset;
			gabarytyRys[0] = new SizeF(gabHoriz, gabVert);
			gabarytyRys[1] = new SizeF(offsetLinWymHoriz, offsetLinWymVert);
			return gabarytyRys;

		}
	}
}
