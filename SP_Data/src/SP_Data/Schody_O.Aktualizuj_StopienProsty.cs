/*
 * Keeps the geometry of a circular single-flight layout consistent and draws single steps of it.
 * When the step count or other values change, the handlers cap the sweep angle at 360 degrees and
 * the outer radius at MAXPROMIEN. To do so they adjust the inner radius, the step angle and the
 * offset at which the fan-step width is measured, then refit the two entries of
 * Porecze.PoreczeCollection and Policzki.PoliczkiCollection to the new radii. AktualizujInfo
 * derives arc lengths and 2h+s values from the stored fields, and AktualizujListeStopni builds a
 * display list and an encoded list of steps. The drawing methods build a four-corner step outline,
 * measure its bounds with room reserved for dimension lines, and then scale, centre and draw it
 * with dimensions and arcs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace SP_Data
{
	public partial class Schody_O : GarbeLor.Schody2D, ISerializable
	{
		#region event

		/// <summary>
		/// Recomputes the sweep after the step count changes. The sweep is the step angle times one
		/// less than the step count, and up to 360 degrees it is stored as is. Beyond 360 the sweep
		/// is fixed at 360, the step angle becomes 360/(n-1), and the radii are solved so the
		/// stored fan-step width still fits that angle. If that fails, MAXPROMIEN and then a
		/// minimum width of 10 are used instead. Example: 13 steps at 33 degrees give 396, so the
		/// step angle becomes 30.
		/// </summary>
		public void Bieg2D_OnLiczbaStopniChanged_sp1(object sender, EventArgs ea)
		{
			#region obs³uga kolizji SzerStopnia i L_KrotszaSciana
			// SzerStopnia is the lock mode on exit from every branch; the branches that switch to
			// Katy restore it.
			this.BlokadaDanych = GarbeLor.enBlokadaDanych.SzerStopnia;
			float bozsr, bozsz;

			// Radius lying OdstepOdWewnPoliczka beyond the inner radius; SzerStopniaWachlarzowego
			// is the arc length of one step at this radius.
			float promw = this.PromienWewn + this.OdstepOdWewnPoliczka;
			float katsch;
			float katstopniaMax = this.KatStopnia * (Biegi[0].LiczbaStopni - 1);
			if (katstopniaMax <= 360)
			{
				m_KatSchodow = katstopniaMax;
			}
			else
			{
				katsch = 360;
				float katstopnia = katsch / (Biegi[0].LiczbaStopni - 1);
				// Inverts the arc length L = angle·π·r/180 to find the radius where one step of
				// the new angle has the stored width. Example: width 26 at 30 degrees gives
				// 26·180/(π·30) ≈ 49.66.
				promw = this.SzerStopniaWachlarzowego * 180 / ((float)Math.PI * katstopnia);
				// The inner radius keeps the existing offset to promw, and the outer radius lies
				// one flight width beyond it.
				float bozPromWwZ = promw - this.OdstepOdWewnPoliczka;
				float bozPromWwU = bozPromWwZ + Biegi[0].Szerokosc;
				// The new radii are accepted while the outer radius stays within MAXPROMIEN; the
				// stored width is then unchanged.
				if (bozPromWwU <= this.MAXPROMIEN)
				{
					this.m_KatSchodow = katsch;
					this.m_KatStopnia = katstopnia;
					this.m_PromienWewn = bozPromWwZ;
					this.m_PromienZewn = bozPromWwU;
				}
				else
				{
					// The outer radius is pinned at MAXPROMIEN and the inner radius pulled in by
					// the flight width; the width at the old offset is then recomputed from the
					// arc formula.
					bozPromWwU = this.MAXPROMIEN;
					bozPromWwZ = bozPromWwU - Biegi[0].Szerokosc;
					promw = bozPromWwZ + this.OdstepOdWewnPoliczka;
					bozsz = katstopnia * (float)Math.PI * promw / 180;
					// A recomputed width of at least 10 is kept as the new fan-step width.
					if (bozsz >= 10f)
					{
						this.m_KatSchodow = katsch;
						this.m_KatStopnia = katstopnia;
						this.m_PromienWewn = bozPromWwZ;
						this.m_PromienZewn = bozPromWwU;
						// The lock mode is Katy while the width field is written and switches back
						// to SzerStopnia right after.
						this.BlokadaDanych = GarbeLor.enBlokadaDanych.Katy;
						this.m_SzerStopniaWachlarzowego = bozsz;
						this.BlokadaDanych = GarbeLor.enBlokadaDanych.SzerStopnia;
					}
					else
					{

						// Below 10 the width is forced to 10 and the offset changes instead: promw
						// is solved for width 10 and the offset becomes promw minus the pinned
						// inner radius. Example: at 30 degrees, width 10 needs r ≈ 19.1.
						bozsz = 10f;
						promw = bozsz * 180 / ((float)Math.PI * katstopnia);
						bozsr = promw - bozPromWwZ;

						this.m_KatSchodow = katsch;
						this.m_KatStopnia = katstopnia;
						this.m_PromienWewn = bozPromWwZ;
						this.m_PromienZewn = bozPromWwU;
						this.BlokadaDanych = GarbeLor.enBlokadaDanych.Katy;
						this.m_SzerStopniaWachlarzowego = bozsz;
						this.m_OdstepOdWewnPoliczka = bozsr;
						this.BlokadaDanych = GarbeLor.enBlokadaDanych.SzerStopnia;
					}
				}
			}

			#endregion

			// Passes the same event arguments on once the geometry is settled.
			this.OnValueChanged(ea);
		}
		/// <summary>
		/// Reapplies the flight width to the radii after the base handler has run. The Porecze and
		/// Policzki updates read the updated radii, so they come last.
		/// </summary>
		public override void Bieg2D_OnValueChanged(object sender, EventArgs ea)
		{
			base.Bieg2D_OnValueChanged(this, EventArgs.Empty);

			float bozPromZeZ = 0f;
			float bozPromWeZ = 0f;
			float promw = this.PromienWewn + this.OdstepOdWewnPoliczka;

			#region blokada danych

			// A flight width smaller than the offset sets the offset to the flight width; the lock
			// field is written directly, not through BlokadaDanych, before the offset property is
			// set.
			if (Biegi[0].Szerokosc < this.OdstepOdWewnPoliczka)
			{
				this.m_PromienZewn = this.PromienWewn + Biegi[0].Szerokosc;
				this.m_BlokadaDanych = GarbeLor.enBlokadaDanych.SzerStopnia;
				this.OdstepOdWewnPoliczka = Biegi[0].Szerokosc;
			}
			else
			{
				bozPromZeZ = this.PromienWewn + Biegi[0].Szerokosc;
				if (bozPromZeZ <= this.MAXPROMIEN)
				{
					this.m_PromienZewn = bozPromZeZ;
				}
				else
				{
					// Past MAXPROMIEN the outer radius is pinned, the inner radius is derived from
					// it, and the offset is reset so inner radius plus offset still equals promw.
					// Example: inner 50, offset 30, width 120 and MAXPROMIEN 150 give outer 150,
					// inner 30 and offset 50, keeping 80.
					bozPromZeZ = this.MAXPROMIEN;
					bozPromWeZ = bozPromZeZ - Biegi[0].Szerokosc;
					float promoew = promw - bozPromWeZ;
					this.m_PromienZewn = bozPromZeZ;
					this.m_PromienWewn = bozPromWeZ;
					this.m_OdstepOdWewnPoliczka = promoew;
				}
			}

			// The info offset may not exceed the flight width.
			if (this.InfoOdlegloscOdWewnPoliczka > Biegi[0].Szerokosc)
				this.InfoOdlegloscOdWewnPoliczka = Biegi[0].Szerokosc;

			#endregion

			#region aktualizacja porêczy
			this.AktualizujPorecze();
			#endregion

			#region aktualizacja policzkow
			this.AktualizujPoliczki();
			#endregion
		}
		/// <summary>
		/// Refits the two entries of Porecze.PoreczeCollection. Index 1 is placed from the inner
		/// radius and kept within the inner half of the flight; index 0 is placed from the outer
		/// radius and kept within the outer half. Properties are written only when the value
		/// differs.
		/// </summary>
		public override void AktualizujPorecze()
		{
			#region porêcz wewn

			// Index 1: the thickness is capped at the mid-flight radius, PromienWewn plus half the
			// flight width, and Gora is the absolute radius of the axis.
			float bozEfektywnaPorecze0Grubosc = this.Porecze.PoreczeCollection[1].Uchwyt.Grubosc;
			float bozEfektywnaPorecze0Gora = this.PromienWewn + this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej;
			float bozOdlegloscOdSrodkaZewn = this.PromienWewn + Biegi[0].Szerokosc / 2;
			bozEfektywnaPorecze0Grubosc = bozEfektywnaPorecze0Grubosc > bozOdlegloscOdSrodkaZewn ? bozOdlegloscOdSrodkaZewn : bozEfektywnaPorecze0Grubosc;
			// Keeps the inner face at least 1 unit off the centre, and otherwise keeps the outer
			// face at or inside the mid-flight radius. Example: PromienWewn 40, width 100,
			// thickness 5 and offset 48 give Gora 88; since 2.5 > 90 − 88, Gora moves to 87.5 and
			// the offset to 47.5.
			if (bozEfektywnaPorecze0Grubosc / 2 > bozEfektywnaPorecze0Gora - 1)
			{
				bozEfektywnaPorecze0Gora = (bozEfektywnaPorecze0Grubosc / 2) + 1;
			}
			else if (bozEfektywnaPorecze0Grubosc / 2 > bozOdlegloscOdSrodkaZewn - bozEfektywnaPorecze0Gora)
			{
				bozEfektywnaPorecze0Gora = bozOdlegloscOdSrodkaZewn - bozEfektywnaPorecze0Grubosc / 2;
			}

			if (Porecze.PoreczeCollection[1].Uchwyt.Grubosc != bozEfektywnaPorecze0Grubosc)
			{
				Porecze.PoreczeCollection[1].Uchwyt.Grubosc = bozEfektywnaPorecze0Grubosc;
			}

			// Converted back to an offset from the inner radius.
			if (this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej != bozEfektywnaPorecze0Gora - this.PromienWewn)
			{
				this.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej = bozEfektywnaPorecze0Gora - this.PromienWewn;
			}
			// With a full 360-degree sweep, positive extensions past the lower and upper edge are
			// cut to zero; zero or negative values are left as they are.
			if (KatSchodow == 360)
			{

				if (Porecze.PoreczeCollection[1].WystepPozaKrawDolna > 0)
				{
					Porecze.PoreczeCollection[1].WystepPozaKrawDolna = 0;
				}

				if (Porecze.PoreczeCollection[1].WystepPozaKrawGorna > 0)
				{
					Porecze.PoreczeCollection[1].WystepPozaKrawGorna = 0;
				}
			}
			#endregion

			#region porêcz zewn

			float bozEfektywnaPorecze1Grubosc = this.Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
			bozOdlegloscOdSrodkaZewn = this.PromienWewn + Biegi[0].Szerokosc / 2;
			// Index 0: Gora is the axis radius measured inward from the outer radius.
			float bozEfektywnaPorecze1Gora = this.PromienZewn - this.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;

			// Gora is held first at least 1 unit beyond the mid-flight radius, then at least half
			// the thickness beyond it. Example: mid 90, thickness 6 and Gora 91 give 93.
			if (bozEfektywnaPorecze1Gora < bozOdlegloscOdSrodkaZewn + 1)
			{
				bozEfektywnaPorecze1Gora = bozOdlegloscOdSrodkaZewn + 1;
			}

			if (bozEfektywnaPorecze1Gora - bozOdlegloscOdSrodkaZewn < bozEfektywnaPorecze1Grubosc / 2)
			{
				bozEfektywnaPorecze1Gora = bozOdlegloscOdSrodkaZewn + bozEfektywnaPorecze1Grubosc / 2;
			}

			if (Porecze.PoreczeCollection[0].Uchwyt.Grubosc != bozEfektywnaPorecze1Grubosc)
			{
				Porecze.PoreczeCollection[0].Uchwyt.Grubosc = bozEfektywnaPorecze1Grubosc;
			}

			// Stored back as a distance from the outer radius.
			if (Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej != this.PromienZewn - bozEfektywnaPorecze1Gora)
			{
				Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej = this.PromienZewn - bozEfektywnaPorecze1Gora;
			}
			//jezeli wszystkie stopnie to schody 360 stopni wiec porecze nie moga byc przedluzone
			if (KatSchodow == 360)
			{

				if (Porecze.PoreczeCollection[0].WystepPozaKrawDolna > 0)
				{
					Porecze.PoreczeCollection[0].WystepPozaKrawDolna = 0;
				}

				if (Porecze.PoreczeCollection[0].WystepPozaKrawGorna > 0)
				{
					Porecze.PoreczeCollection[0].WystepPozaKrawGorna = 0;
				}
			}
			#endregion
		}
		/// <summary>
		/// Refits the two entries of Policzki.PoliczkiCollection in the same way, but about the
		/// inner and outer radii themselves rather than the mid-flight radius.
		/// </summary>
		public override void AktualizujPoliczki()
		{
			#region policzek wewn

			// Index 1: the thickness is capped at PromienWewn, so the piece cannot reach past the
			// centre.
			float bozEfektywnyPoliczek0Grubosc = this.Policzki.PoliczkiCollection[1].Grubosc;
			float bozEfektywnyPoliczek0Gora = this.PromienWewn + this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn;
			float bozOdlegloscOdSrodkaWewn = this.PromienWewn;
			bozEfektywnyPoliczek0Grubosc = bozEfektywnyPoliczek0Grubosc > bozOdlegloscOdSrodkaWewn ? bozOdlegloscOdSrodkaWewn : bozEfektywnyPoliczek0Grubosc;
			// The axis must sit at least half the thickness inside PromienWewn and at least half
			// the thickness from the centre. Example: PromienWewn 40, thickness 6 and offset 0
			// give Gora 37 and a stored offset of −3.
			if ((bozOdlegloscOdSrodkaWewn - bozEfektywnyPoliczek0Gora) < (bozEfektywnyPoliczek0Grubosc / 2))
			{
				bozEfektywnyPoliczek0Gora = bozOdlegloscOdSrodkaWewn - (bozEfektywnyPoliczek0Grubosc / 2);
			}
			else if (bozEfektywnyPoliczek0Gora < (bozEfektywnyPoliczek0Grubosc / 2))
			{
				bozEfektywnyPoliczek0Gora = bozEfektywnyPoliczek0Grubosc / 2;
			}

			if (Policzki.PoliczkiCollection[1].Grubosc != bozEfektywnyPoliczek0Grubosc)
			{
				Policzki.PoliczkiCollection[1].Grubosc = bozEfektywnyPoliczek0Grubosc;
			}

			if (Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn != bozEfektywnyPoliczek0Gora - this.PromienWewn)
			{
				this.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn = bozEfektywnyPoliczek0Gora - this.PromienWewn;
			}
			//jezeli wszystkie stopnie to schody 360 stopni wiec policzki nie moga byc przedluzone
			if (KatSchodow == 360)
			{

				if (Policzki.PoliczkiCollection[1].WystepDolny > 0)
				{
					Policzki.PoliczkiCollection[1].WystepDolny = 0;
				}

				if (Policzki.PoliczkiCollection[1].WystepPozaKrawGorna > 0)
				{
					Policzki.PoliczkiCollection[1].WystepPozaKrawGorna = 0;
				}
			}
			#endregion

			#region policzek zewn

			float bozEfektywnyPoliczek1Grubosc = this.Policzki.PoliczkiCollection[0].Grubosc;
			// Index 0: any offset above minus half the thickness is replaced by exactly that
			// value, which puts the axis half a thickness beyond PromienZewn. Example: PromienZewn
			// 140 and thickness 6 turn offset 0 into −3, while offset −5 is kept.
			float bozEfektywnyPoliczek1Gora = this.PromienZewn - this.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn;
			if (bozEfektywnyPoliczek1Gora - this.PromienZewn < bozEfektywnyPoliczek1Grubosc / 2)
			{
				bozEfektywnyPoliczek1Gora = this.PromienZewn + bozEfektywnyPoliczek1Grubosc / 2;
			}

			if (Policzki.PoliczkiCollection[0].Grubosc != bozEfektywnyPoliczek1Grubosc)
			{
				Policzki.PoliczkiCollection[0].Grubosc = bozEfektywnyPoliczek1Grubosc;
			}

			if (Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn != this.PromienZewn - bozEfektywnyPoliczek1Gora)
			{
				Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn = this.PromienZewn - bozEfektywnyPoliczek1Gora;
			}
			//jezeli wszystkie stopnie to schody 360 stopni wiec policzki nie moga byc przedluzone
			if (KatSchodow == 360)
			{

				if (Policzki.PoliczkiCollection[0].WystepDolny > 0)
				{
					Policzki.PoliczkiCollection[0].WystepDolny = 0;
				}

				if (Policzki.PoliczkiCollection[0].WystepPozaKrawGorna > 0)
				{
					Policzki.PoliczkiCollection[0].WystepPozaKrawGorna = 0;
				}
			}
			#endregion
		}

		/// <summary>
		/// Two-argument handler that only refreshes the derived info values.
		/// </summary>
		private void OnValueChanged(object sender, EventArgs ea)
		{
			#region Aktualizacja Info
			this.AktualizujInfo();
			#endregion
		}

		#endregion

		#region publiczne
		/// <summary>
		/// Override with no body; nothing is computed here.
		/// </summary>
		public override void AktualizujPolePowierzchni()
		{
		}
		/// <summary>
		/// Derives display values from the backing fields, so radii and angles must be settled
		/// first. It computes the arc width of one step at PromienWewn plus the info offset, the
		/// inner and outer arc lengths over the whole sweep, and twice the step height plus a
		/// width, once for the fan-step width and once for the info width. Example: 30 degrees at
		/// radius 40 + 60 gives about 52.36, and with height 18 the 2h+s value is about 88.36.
		/// </summary>
		public void AktualizujInfo()
		{
			this.m_InfoSzerStopnia = m_KatStopnia * (float)Math.PI * (m_PromienWewn + m_InfoOdlegloscOdWewnPoliczka) / 180;
			this.m_InfoDlugoscLukuWewn = m_KatSchodow * (float)Math.PI * this.m_PromienWewn / 180;
			this.m_InfoDlugoscLukuZewn = m_KatSchodow * (float)Math.PI * this.m_PromienZewn / 180;
			this.m_Regula2hsWachlarz = (float)(2 * Biegi[0].Stopien.Wysokosc + m_SzerStopniaWachlarzowego);
			this.m_InfoRegula2hs = (float)(2 * Biegi[0].Stopien.Wysokosc + m_InfoSzerStopnia);
		}
		/// <summary>
		/// Rebuilds the display list and the encoded list of steps. In preview mode nothing is done
		/// unless the preview shows steps or risers and the list is stale. ListaStopni_Ext entries
		/// have the form first#first-last#kind#n, with STD for the range and OST for each trailing
		/// single step.
		/// </summary>
		public override void AktualizujListeStopni()
		{

			if ((TrybRysowania == GarbeLor.enTrybRysowania.Preview))
			{
				if ((TypPodgladu != GarbeLor.enTypPodgladu.Stopnie) && (TypPodgladu != GarbeLor.enTypPodgladu.Podstopnie))
					return;

				if (IsListaStopni_Ext_Valid)
					return;
			}

			this.ObliczStopnie();
			ListaStopni_Disp.Clear();
			ListaStopni_Ext.Clear();
			// The selection resets to the first entry because the lists are rebuilt from scratch.
			SelIndexStopnia = 0;

			string sDispValue = null;
			string sExtValue = null;
			int start = 1;
			int end = 1;
			int liczbaStopni = 0;
			bool isLastWinder = this.Biegi[0].OstStopienNaWysKond;

			if (this is SP_Data.Schody_O)
			{
				#region spocznik
				// Only O_BezSpocznika fills the lists; other types leave both lists empty.
				if (this.TypSchodow == GarbeLor.enTypSchodow.O_BezSpocznika)
				{
					// With OstStopienNaWysKond set, one trailing step is split off. Example: 12
					// steps give "1 - 11" and "12", with ext entries 1#1-11#STD#1 and
					// 12#12-12#OST#2.
					if (isLastWinder == true)//jezeli tak to dwa ukl wspolrz pl
					{
						liczbaStopni = this.Biegi[0].LiczbaStopni - 1;

						start = 1;
						end = liczbaStopni;
						// A range of one step is shown as a single number.
						if (start == end)
							sDispValue = start.ToString();
						else
							sDispValue = start.ToString() + " - " + end.ToString();
						ListaStopni_Disp.Add(sDispValue);

						sExtValue = start.ToString() + "#" + start.ToString()
							+ "-" + end.ToString() + "#STD#1";
						ListaStopni_Ext.Add(sExtValue);
						sExtValue = (end + 1).ToString() + "#" + (end + 1).ToString()
							+ "-" + (end + 1).ToString() + "#OST#2";
						ListaStopni_Ext.Add(sExtValue);

						ListaStopni_Disp.Add((end + 1).ToString());

					}
					else
					{
						// Otherwise two trailing steps are split off: 12 steps give "1 - 10", "11"
						// and "12", with 11 tagged OST#2 and 12 tagged OST#1.
						liczbaStopni = this.Biegi[0].LiczbaStopni - 2;

						start = 1;
						end = liczbaStopni;
						if (start == end)
							sDispValue = start.ToString();
						else
							sDispValue = start.ToString() + " - " + end.ToString();
						ListaStopni_Disp.Add(sDispValue);


						sExtValue = start.ToString() + "#" + start.ToString()
							+ "-" + end.ToString() + "#STD#1";
						ListaStopni_Ext.Add(sExtValue);
						sExtValue = (end + 1).ToString() + "#" + (end + 1).ToString()
							+ "-" + (end + 1).ToString() + "#OST#2";
						ListaStopni_Ext.Add(sExtValue);
						ListaStopni_Disp.Add((end + 1).ToString());

						sExtValue = (end + 2).ToString() + "#" + (end + 2).ToString()
							+ "-" + (end + 2).ToString() + "#OST#1";
						ListaStopni_Ext.Add(sExtValue);
						ListaStopni_Disp.Add((end + 2).ToString());
					}
				}
				#endregion
			}
			// Risers are rebuilt before the flags are set, so both lists are current when
			// IsListaStopni_Ext_Valid becomes true.
			AktualizujListePodstopni();

			IsListaStopni_Ext_Valid = true;

			IsListaStopni_Ext_Changed = true;
		}
		/// <summary>
		/// Delegates to the base only for O_BezSpocznika; for any other type the riser list is left
		/// untouched.
		/// </summary>
		public override void AktualizujListePodstopni()
		{
			if (this.TypSchodow == GarbeLor.enTypSchodow.O_BezSpocznika)
				base.AktualizujListePodstopni();
		}
		#endregion

		#region rysowanie stopnia

		/// <summary>
		/// Returns only the size; the step info produced on the way is discarded.
		/// </summary>
		protected override SizeF[] GetDrawingSize_StopienProsty()
		{
			GarbeLor.StopienInfo stInfo = null;
			return GetDrawingBBox_StopienProsty(ref stInfo);
		}

		/// <summary>
		/// Builds one step outline from the second entry of FullStopnieInfo, with radii widened by
		/// the indents of shown pieces. It returns the outline's bounding size plus a fixed reserve
		/// of 18·baseDimLineOffset per axis for dimension lines. The outline is rotated by an angle
		/// that depends on the sweep, and a copy of the rotated outline is returned through stInfo.
		/// </summary>
		protected SizeF[] GetDrawingBBox_StopienProsty(ref GarbeLor.StopienInfo stInfo)
		{
			SizeF[] bbox = new SizeF[2];
			float wciecie0 = Policzki.PoliczkiCollection[1].Pokaz ? Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0f;
			float wciecie1 = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0f;

			List<GarbeLor.StopienInfo> fsi = this.FullStopnieInfo;
			// The flip and rotation below are applied to this clone.
			GarbeLor.StopienInfo worker = fsi[1].Clone();
			worker.ObliczDlugBokow(this.KatStopnia, (this.PromienWewn - wciecie0), (this.PromienZewn + wciecie1));
			for (int i = 0; i < worker.Wspolrzedne.Count; i++)
			{
				// Y is negated, flipping the outline vertically.
				worker.Wspolrzedne[i].Y = -worker.Wspolrzedne[i].Y;
			}

			RaldeRio.Cad2d.c2dLine l0, l1;
			PointF p0 = new PointF(), p1 = new PointF();

			l0 = new RaldeRio.Cad2d.c2dLine(new PointF((float)worker.Wspolrzedne[3].X, (float)worker.Wspolrzedne[3].Y), new PointF((float)worker.Wspolrzedne[0].X, (float)worker.Wspolrzedne[0].Y));
			l1 = new RaldeRio.Cad2d.c2dLine(new PointF((float)worker.Wspolrzedne[2].X, (float)worker.Wspolrzedne[2].Y), new PointF((float)worker.Wspolrzedne[1].X, (float)worker.Wspolrzedne[1].Y));
			// The lines through corners 3–0 and 2–1 are intersected as infinite lines; p0 is the
			// pivot for the rotation below.
			l0.IntersectInvinit(l1, ref p0, ref p1);

			GraphicsPath gp = new GraphicsPath();
			PointF[] pts = new PointF[worker.Wspolrzedne.Count];
			for (int i = 0; i < worker.Wspolrzedne.Count; i++)
			{
				pts[i].X = (float)worker.Wspolrzedne[i].X;
				pts[i].Y = (float)worker.Wspolrzedne[i].Y;
			}
			gp.AddLines(pts);
			gp.CloseFigure();
			// Rotation angle in degrees. Example: sweep 300 and step angle 30 give 90 − (30 + 30)
			// = 30.
			float myangle = 90.0f - ((360.0f - this.KatSchodow) / 2 + this.KatStopnia);
			Matrix m = new Matrix();
			m.RotateAt(myangle, p0);
			gp.Transform(m);
			// Rotated corners are copied back, so stInfo carries the rotated outline.
			for (int i = 0; i < worker.Wspolrzedne.Count; i++)
			{
				worker.Wspolrzedne[i].X = gp.PathPoints[i].X;
				worker.Wspolrzedne[i].Y = gp.PathPoints[i].Y;
			}

			RectangleF pathRectangle = gp.GetBounds();
			#region wym

			float bboxSizeX = pathRectangle.Width;
			float bboxSizeY = pathRectangle.Height;
			// Space reserved for dimension lines, independent of the step size.
			int prostyWymDrawingSizeX = 18 * baseDimLineOffset;
			int prostyWymDrawingSizeY = 18 * baseDimLineOffset;

			//End Wym
			#endregion
			bbox[0] = new SizeF(bboxSizeX, bboxSizeY);
			bbox[1] = new SizeF(prostyWymDrawingSizeX, prostyWymDrawingSizeY);

			stInfo = worker.Clone_O();
			// Side lengths are recomputed on the copy with the same angle and radii.
			stInfo.ObliczDlugBokow(this.KatStopnia, (this.PromienWewn - wciecie0), (this.PromienZewn + wciecie1));

			return bbox;
		}

		/// <summary>
		/// Draws one step scaled to fit the rectangle, with dimension lines, angle marks, solid
		/// arcs and radial edges, and dashed chords. The scale is the smaller of the width and
		/// height ratios left after the dimension reserve, times ZoomFactor, clamped to
		/// MIN_S..MAX_S, unless printing at a fixed scale.
		/// </summary>
		protected override SizeF[] RysujStopienProsty(Rectangle r, Graphics g)
		{
			SizeF[] bbox = new SizeF[2];
			// Two pixels are kept free, and in preview the toolbar height is also subtracted.
			int ctrlWidth = r.Width - 2;
			int ctrlHeight;
			if (this.TrybRysowania == GarbeLor.enTrybRysowania.Print)
				ctrlHeight = r.Height - 2;
			else
				ctrlHeight = r.Height - this.PreviewFormToolbarHeight - 2;

			this.UstawUkladWspolrz(r, g);
			// A left-turning flight is mirrored horizontally.
			if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform(ctrlWidth, 0);
				g.ScaleTransform(-1, 1);
			}

			#region Mathematics
			float wcieNaStoLewy = Policzki.PoliczkiCollection[1].Pokaz ? Policzki.PoliczkiCollection[1].WciecieNaStopnice : 0;
			float wcieNaStoPrawy = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].WciecieNaStopnice : 0;

			float mul;

			GarbeLor.StopienInfo worker = null; ;
			bbox = GetDrawingBBox_StopienProsty(ref worker);
			worker.ObliczDlugBokow(this.KatStopnia, (this.PromienWewn - wcieNaStoLewy), (this.PromienZewn + wcieNaStoPrawy));

			float GW_BBoxWidth = bbox[0].Width;
			float GW_BBoxHeight = bbox[0].Height;
			int GW_DrawingSizeX = (int)bbox[1].Width;
			int GW_DrawingSizeY = (int)bbox[1].Height;

			// Example: control width 600, reserve 180 and outline width 120 give w = 3.5. The
			// smaller of w and h wins, so the outline fits both ways.
			float w = (ctrlWidth - GW_DrawingSizeX) / GW_BBoxWidth;
			float h = (ctrlHeight - GW_DrawingSizeY) / GW_BBoxHeight;

			mul = w < h ? w : h;
			mul *= (float)this.ZoomFactor;
			mul = mul < GarbeLor.Schody2D.MIN_S ? GarbeLor.Schody2D.MIN_S : mul;
			mul = mul > GarbeLor.Schody2D.MAX_S ? GarbeLor.Schody2D.MAX_S : mul;
			// A fixed print scale replaces the computed one after clamping, so WspSkalowania is
			// not limited to MIN_S..MAX_S.
			if (TrybRysowania == GarbeLor.enTrybRysowania.Print)
			{
				if (this.UstawieniaWydruku.Wydruki[this.UstawieniaWydruku.SelIndex].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala)
				{
					mul = WspSkalowania;
				}
			}
			// The chosen scale is published to Podglad.
			Podglad.WspSkaliPodgladu = mul;

			PointF[] pbase = new PointF[worker.Wspolrzedne.Count];
			// Top-left corner that centres the scaled outline in the control.
			PointF pm = new PointF((ctrlWidth - GW_BBoxWidth * mul) / 2f, (ctrlHeight - GW_BBoxHeight * mul) / 2f);

			for (int i = 0; i < worker.Wspolrzedne.Count; i++)
			{
				//wsp
				worker.Wspolrzedne[i].X = worker.Wspolrzedne[i].X * mul;
				worker.Wspolrzedne[i].Y = worker.Wspolrzedne[i].Y * mul;
			}
			for (int i = 0; i < worker.Wspolrzedne.Count; i++)
			{
				pbase[i].X = (float)worker.Wspolrzedne[i].X;
				pbase[i].Y = (float)worker.Wspolrzedne[i].Y;
			}
			//minimal bounding box of current drawing
			RectangleF bboxdraw = this.GetBBox(pbase);
			//diff between bbox drawing and widget ctrl
			float bboxdiff_x = pm.X - bboxdraw.X;
			float bboxdiff_y = pm.Y - bboxdraw.Y;

			// Each point is shifted by the gap between pm and the scaled outline's bounding box,
			// centring the outline; the box is then recomputed for the dimension lines.
			for (int i = 0; i < worker.Wspolrzedne.Count; i++)
			{
				//wsp
				//add difference
				pbase[i].X = pbase[i].X + bboxdiff_x;
				pbase[i].Y = pbase[i].Y + bboxdiff_y;
			}
			//redefine rectangle
			bboxdraw = this.GetBBox(pbase);
			#endregion

			this.UstawUkladWspolrz(r, g);
			if (this.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
			{
				g.TranslateTransform(ctrlWidth, 0);
				g.ScaleTransform(-1, 1);
			}

			GarbeLor.cLiniaWymiarowa liniaWym = new GarbeLor.cLiniaWymiarowa(g, KierunekBiegu, TypSchodow);
			liniaWym.IloscMiejscPoPrzecinku = 2;
			// The dimension helper draws with the same scale as the outline, showing two decimal
			// places.
			liniaWym.s = mul;
			//dim
			// DOLNA - pozioma
			liniaWym.RysujWgBBox2(pbase[(int)3], pbase[(int)0], mul, bboxdraw, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			//Liniaa
			liniaWym.RysujWgBBox2(pbase[(int)0], pbase[(int)1], mul, bboxdraw, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
			//Globalny
			liniaWym.RysujWgBBox2(new PointF(bboxdraw.Left, bboxdraw.Bottom), new PointF(bboxdraw.Right, bboxdraw.Bottom), mul, bboxdraw, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);

			// GORNA - pozioma
			//Liniaa2
			liniaWym.RysujWgBBox2(pbase[(int)3], pbase[(int)2], mul, bboxdraw, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);
			liniaWym.RysujWgBBox2(pbase[(int)2], pbase[(int)1], mul, bboxdraw, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0);

			// LEWA - pionowa
			//Liniaa1
			liniaWym.RysujWgBBox2(pbase[(int)3], pbase[(int)2], mul, bboxdraw, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);

			// PRAWA - pionowa
			//Liniaa3
			liniaWym.RysujWgBBox2(pbase[(int)0], pbase[(int)1], mul, bboxdraw, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
			// The right side dimensions corners 0–1 and 1–2, and the last call adds the overall
			// height at level 1, as the bottom side does for the overall width.
			liniaWym.RysujWgBBox2(pbase[(int)1], pbase[(int)2], mul, bboxdraw, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0);
			liniaWym.RysujWgBBox2(new PointF(bboxdraw.Right, bboxdraw.Bottom), new PointF(bboxdraw.Right, bboxdraw.Top), mul, bboxdraw, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1);

			//Globalny
			for (int i = 0; i < pbase.GetLength(0); i++)
			{
				// Dimensions every side of the polygon at the negative standard offset, with the
				// last side closing back to corner 0.
				if (i == pbase.GetLength(0) - 1)
				{
					liniaWym.RysujDowolnie(pbase[i], pbase[0], mul, -GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true);

				}
				else
				{
					liniaWym.RysujDowolnie(pbase[i], pbase[i + 1], mul, -GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true);
				}

			}
			//Katowa
			for (int i = 0; i < pbase.GetLength(0); i++)
			{
				// Marks the angle at every corner between its two neighbours, wrapping around at
				// both ends.
				if (i == 0)
				{
					liniaWym.RysujMiareKata(pbase[pbase.GetLength(0) - 1], pbase[i], pbase[i + 1], false);
				}
				else if (i == pbase.GetLength(0) - 1)
				{
					liniaWym.RysujMiareKata(pbase[i - 1], pbase[i], pbase[0], false);
				}
				else
				{
					liniaWym.RysujMiareKata(pbase[i - 1], pbase[i], pbase[i + 1], false);
				}
			}

			// Each arc is drawn in a square of side 2r·mul whose left edge and vertical centre sit
			// at the start corner, so it starts at 180 degrees. The inner arc starts at corner 0
			// and sweeps KatWewnStopnia; the outer arc starts at corner 3 and sweeps
			// KatZewnStopnia.
			System.Drawing.Pen p = new System.Drawing.Pen(this.Podglad.KolorUzytk.Stopnie);

			//Lewa krawedz
			g.DrawArc(p, pbase[0].X, pbase[0].Y - (this.PromienWewn - wcieNaStoLewy) * mul, (2 * (this.PromienWewn - wcieNaStoLewy)) * mul, (2 * (this.PromienWewn - wcieNaStoLewy)) * mul, (180), worker.KatWewnStopnia);
			//Lewa wenatrz strzalki
			g.DrawLine(p, pbase[1], pbase[2]);

			//Prawa krawedz
			g.DrawArc(p, pbase[3].X, pbase[3].Y - (this.PromienZewn + wcieNaStoPrawy) * mul, (2 * (this.PromienZewn + wcieNaStoPrawy)) * mul, (2 * (this.PromienZewn + wcieNaStoPrawy)) * mul, (180), worker.KatZewnStopnia);
			//Prawa wenatrz strzalki
			g.DrawLine(p, pbase[3], pbase[0]);

			// Dashed pen with the same brush, 4 on and 4 off, for the straight chords 0–1 and 2–3
			// that run alongside the arcs.
			System.Drawing.Pen p2 = new System.Drawing.Pen(p.Brush);
			float[] shder;
			float[] h3 = { 4.0F, 4.0F };
			shder = h3;
			p2.DashPattern = shder;
			g.DrawLine(p2, pbase[0], pbase[1]);
			g.DrawLine(p2, pbase[2], pbase[3]);

			return bbox;
		}
		#endregion

		#region rysowanie Ostatni stopien wachlarzowe

		/// <summary>
		/// Returns only the size; index selects which trailing step is measured.
		/// </summary>
		protected override SizeF[] GetDrawingSize_OstatniStopien(int index)
		{
			GarbeLor.StopienInfo stInfo = null;
			return GetDrawingBBox_OstatniStopien(ref stInfo, index);
		}
		/// <summary>
		/// Builds a four-corner outline for a trailing step from the angle left over after the full
		/// steps. Corners 0 and 3 lie on the negative X axis at the inner and outer radii, adjusted
		/// by the shown indents. Corners 1 and 2 are the same points rotated by kat about the
		/// origin.
		/// </summary>
		protected SizeF[] GetDrawingBBox_OstatniStopien(ref GarbeLor.StopienInfo stInfo, int index)
		{
			int stepsToProcess;
			// With OstStopienNaWysKond set, all steps count toward the leftover; otherwise one
			// fewer does.
			if (Biegi[0].OstStopienNaWysKond)
			{
				stepsToProcess = this.Biegi[0].LiczbaStopni;
			}
			else
			{
				stepsToProcess = this.Biegi[0].LiczbaStopni - 1;
			}

			SizeF[] bbox = new SizeF[2];
			GarbeLor.StopienInfo worker = new GarbeLor.StopienInfo(0, 4);

			float wcie0 = 0;
			float wcie1 = 0;

			if (Policzki.PoliczkiCollection[1].Pokaz)
			{
				wcie0 = Policzki.PoliczkiCollection[1].WciecieNaStopnice;
			}
			if (Policzki.PoliczkiCollection[0].Pokaz)
			{
				wcie1 = Policzki.PoliczkiCollection[0].WciecieNaStopnice;
			}
			// Example: sweep 300, step angle 30 and 10 steps give a leftover of 0 with the flag
			// and 30 without it.
			float loktmp = this.KatSchodow - stepsToProcess * this.KatStopnia;

			RaldeRio.Cad2d.c2dLine l = new RaldeRio.Cad2d.c2dLine(new PointF(0, 0), new PointF(-PromienWewn + wcie0, 0));
			float kat = 0;
			// Index 2 spans one full step plus the leftover, index 1 only the leftover, and any
			// other index gives 0, which makes corners 1 and 2 coincide with 0 and 3. With a
			// leftover of 0, index 1 collapses the same way.
			if (index == 2)
			{
				kat = -(this.KatStopnia + loktmp);
			}
			else if (index == 1)
			{
				kat = -loktmp;
			}
			l.Rotate(kat, new PointF(0, 0));
			worker.Wspolrzedne[0].X = -PromienWewn + wcie0;
			worker.Wspolrzedne[0].Y = 0;

			worker.Wspolrzedne[1].X = l.EndPt.X;
			worker.Wspolrzedne[1].Y = l.EndPt.Y;

			l = new RaldeRio.Cad2d.c2dLine(new PointF(0, 0), new PointF(-PromienZewn - wcie1, 0));
			l.Rotate(kat, new PointF(0, 0));
			worker.Wspolrzedne[2].X = l.EndPt.X;
			worker.Wspolrzedne[2].Y = l.EndPt.Y;
			worker.Wspolrzedne[3].X = -PromienZewn - wcie1;
			worker.Wspolrzedne[3].Y = 0;

			worker.ObliczDlugBokow(this.KatStopnia, (this.PromienWewn - wcie0), (this.PromienZewn + wcie1));
			// Y is negated as for the other outline; no rotation is applied here.
			for (int i = 0; i < worker.Wspolrzedne.Count; i++)
			{
				worker.Wspolrzedne[i].Y = -worker.Wspolrzedne[i].Y;
			}

			PointF[] pts = new PointF[worker.Wspolrzedne.Count];
			for (int i = 0; i < worker.Wspolrzedne.Count; i++)
			{
				pts[i].X = (float)worker.Wspolrzedne[i].X;
				pts[i].Y = (float)worker.Wspolrzedne[i].Y;
			}
			// The bounds come straight from the corner points.
			RectangleF pathRectangle = this.GetBBox(pts);

			#region wym
			#region bbox Wym

			float GW_BBoxSizeX = pathRectangle.Width;
			float GW_BBoxSizeY = pathRectangle.Height;
			//End bbox Wym
			#endregion
			#region Ds Wym

			int GW_DrawingSizeX = 18 * baseDimLineOffset;
			// Same fixed dimension reserve as the other outline.
			int GW_DrawingSizeY = 18 * baseDimLineOffset;

			//End Ds Wym
			#endregion
			//End Wym
			#endregion

			bbox[0] = new SizeF(GW_BBoxSizeX, GW_BBoxSizeY);
			bbox[1] = new SizeF(GW_DrawingSizeX, GW_DrawingSizeY);

			// The outline is returned through stInfo, with side lengths recomputed on the copy.
			stInfo = worker.Clone_O();
			stInfo.ObliczDlugBokow(this.KatStopnia, (this.PromienWewn - wcie0), (this.PromienZewn + wcie1));

			return bbox;
		}

		#endregion
	}

}
