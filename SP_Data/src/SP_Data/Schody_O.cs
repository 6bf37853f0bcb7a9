using System;
using System.Collections.Generic;

namespace SP_Data
{
	/// <summary>
	/// W tej klasie przechowujemy dane dotyczące schodów ósemkowych (wirmarków otwartych).
	/// </summary>
	[Serializable()]
	public partial class Schody_O : GarbeLor.Schody2D, System.Runtime.Serialization.ISerializable
	{
		protected const float m_MAXPROMIEN = 100000f;
		
		//dodatkowe własności w umożliwiające grupowe zarządzanie stopniami
		protected float m_PromienWewn;
		/// <summary>
		/// Zwraca lub ustawia promien wewnętrzny którejś z osi - porzechy wewnętrznej, policzka wewnętrznego, obu poręczy wewn.
		/// </summary>
		public float PromienWewn
		{
			set
			{
				if(m_PromienWewn != value)
				{
					m_PromienWewn = value;
					if(!GarbeLor.Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "PromienWewn";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return(m_PromienWewn); }
		}
		
		protected float m_PromienZewn;
		/// <summary>
		/// Zwraca lub ustawia promień zewnętrzny którejś z osi - porzechy zewnętrznej, policzka zewnętrznego, obu poręczy zewn.
		/// </summary>
		public float PromienZewn
		{
			set
			{
				if(m_PromienZewn != value)
				{
					m_PromienZewn = value;
					if(!GarbeLor.Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "PromienZewn";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return(m_PromienZewn); }
		}
		
		protected GarbeLor.enKrawedzBazowa m_KrawedzBazowa;
		/// <summary>
		/// Zwraca lub ustawia krawędź bazową (dół, środek, góra).
		/// </summary>
		public GarbeLor.enKrawedzBazowa KrawedzBazowa
		{
			set
			{
				m_KrawedzBazowa = value;
				OnValueChanged(EventArgs.Empty);
			}
			get { return(m_KrawedzBazowa); }
		}
		
		protected GarbeLor.enBlokadaDanych m_BlokadaDanych;
		/// <summary>
		/// Zwraca lub ustawia, co jest blokowane przy liczeniu zmian wymiarów elementów schodów.
		/// </summary>
		public GarbeLor.enBlokadaDanych BlokadaDanych
		{
			set
			{
				m_BlokadaDanych = value;
				OnValueChanged(EventArgs.Empty);
			}
			get { return(m_BlokadaDanych); }
		}

		public float KatWystawaniaPoreczyPoliczkow_Dolny;
		public float KatWystawaniaPoreczyPoliczkow_Gorny;
		public float KatCalkowityElemSchodow;

		protected float porWewn_katStart;
		protected float porWewn_katEnd;
		protected float porZewn_katStart;
		protected float porZewn_katEnd;
		protected float polWewn_katStart;
		protected float polWewn_katEnd;
		protected float polZewn_katStart;
		protected float polZewn_katEnd;

		public float PanOffest_Y;

		public float PoreczZewn_KatDod_Dolny;
		public float PoreczZewn_KatDod_Gorny;
		public float PoreczZewn_PromienKrawZewn;
		public float PoreczZewn_PromienKrawWewn;
		public float PoreczWewn_KatDod_Dolny;
		public float PoreczWewn_KatDod_Gorny;
		public float PoreczWewn_PromienKrawZewn;
		public float PoreczWewn_PromienKrawWewn;
		public float PoliczekZewn_KatDod_Dolny;
		public float PoliczekZewn_KatDod_Gorny;
		public float PoliczekZewn_PromienKrawZewn;
		public float PoliczekZewn_PromienKrawWewn;
		public float PoliczekWewn_KatDod_Dolny;
		public float PoliczekWewn_KatDod_Gorny;
		public float PoliczekWewn_PromienKrawZewn;
		public float PoliczekWewn_PromienKrawWewn;
		
		protected float m_SzerStopniaWachlarzowego;
		/// <summary>
		/// Zwraca lub ustawia szerokość najwęższego stopnia wachlarzowego, jako długość łuku na promieniu wewnętrznym powiększonym o odstęp od wewnętrznego policzka.
		/// </summary>
		public float SzerStopniaWachlarzowego
		{
			set
			{
				if(m_SzerStopniaWachlarzowego != value)
				{
					m_SzerStopniaWachlarzowego = value;
					if(!GarbeLor.Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "SzerStopniaWachlarzowego";
						OnPropsChanged(this, myPropsEventArgs);
					}
					//aby nie wywoływać zdarzenia OnValueChanged w nieskończoność ustawiam IsValidating
					GarbeLor.Validator.IsValidating = true;
					((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc = m_SzerStopniaWachlarzowego;
					GarbeLor.Validator.IsValidating = false;
					OnValueChanged(EventArgs.Empty);
				}
			}
			get { return(m_SzerStopniaWachlarzowego); }
		}

		protected float m_OdstepOdWewnPoliczka;
		/// <summary>
		/// Zwraca lub ustawia odstęp od wewnętrznego policzka do krawędzi wewnętrznej najwęższego wachlarzowego stopnia schodów.
		/// </summary>
		public float OdstepOdWewnPoliczka
		{
			set
			{
				if(m_OdstepOdWewnPoliczka != value)
				{
					m_OdstepOdWewnPoliczka = value;
					if(!GarbeLor.Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "OdstepOdWewnPoliczka";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return(m_OdstepOdWewnPoliczka); }
		}

		protected float m_KatStopnia;
		/// <summary>
		/// Zwraca lub ustawia kąt (w stopniach) najwęższego stopnia wachlarzowego - na promieniu okreslonym jako suma promienia wewnętrznego i odstepu od wewnętrznego policzka.
		/// </summary>
		public float KatStopnia
		{
			set
			{
				if(m_KatStopnia != value)
				{
					m_KatStopnia = value;
					if(!GarbeLor.Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "KatStopnia";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return(m_KatStopnia); }
		}

		protected float m_KatSchodow;
		/// <summary>
		/// Zwraca lub ustawia kąt (w stopniach) całej rozwarstki stopni wachlarzowych.
		/// </summary>
		public float KatSchodow
		{
			set
			{
				if(m_KatSchodow != value)
				{
					m_KatSchodow = value;
					if(!GarbeLor.Validator.IsValidating)
					{
						myPropsEventArgs.PropertyName = "KatSchodow";
						OnPropsChanged(this, myPropsEventArgs);
					}
				}
			}
			get { return(m_KatSchodow); }
		}

		//dodajemy właściwości dostępne jako Info
		protected float m_InfoSzerStopnia;
		/// <summary>
		/// Zwraca lub ustawia szerokość stopnia wachlarzowego na środku (Info), jako długość łuku okręgu wyrażoną w metrach.
		/// <value>Wartość w metrach.</value>
		/// </summary>
		public float InfoSzerStopnia
		{
			set
			{
				m_InfoSzerStopnia = value;
				OnValueChanged(EventArgs.Empty);
			}
			get { return(m_InfoSzerStopnia); }
		}
		
		protected float m_InfoOdlegloscOdWewnPoliczka;
		/// <summary>
		/// Zwraca lub ustawia odległość stopnia wachlarzowego na środku (Info), od wewnętrznego policzka.
		/// </summary>
		public float InfoOdlegloscOdWewnPoliczka
		{
			set
			{
				value = value <= ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc ? value : ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc;
				m_InfoOdlegloscOdWewnPoliczka = value;
				OnValueChanged(EventArgs.Empty);
			}
			get { return(m_InfoOdlegloscOdWewnPoliczka); }
		}
		
		protected float m_InfoDlugoscLukuWewn;
		/// <summary>
		/// Zwraca lub ustawia długość łuku wewnętrznego - odcinka krawędzi najwęższego stopnia, do którego podświetlana jest ścieżka biegu (Info), wyrażoną w metrach.
		/// </summary>
		public float InfoDlugoscLukuWewn
		{
			set
			{
				m_InfoDlugoscLukuWewn = value;
				OnValueChanged(EventArgs.Empty);
			}
			get { return(m_InfoDlugoscLukuWewn); }
		}

		protected float m_InfoDlugoscLukuZewn;
		/// <summary>
		/// Zwraca lub ustawia długość łuku zewnętrznego - odcinka krawędzi najszerszego stopnia, do którego podświetlana jest ścieżka biegu (Info), wyrażoną w metrach.
		/// </summary>
		public float InfoDlugoscLukuZewn
		{
			set
			{
				m_InfoDlugoscLukuZewn = value;
				OnValueChanged(EventArgs.Empty);
			}
			get { return(m_InfoDlugoscLukuZewn); }
		}

		protected float m_InfoRegula2hs;
		/// <summary>
		/// Zwraca lub ustawia zdefiniowaną przez autora wartość reguły schodowej (Info) dla wachlarzowych stopni schodów ósemkowych.
		/// Dokładniej jest to stosunek długorści ścieżki biegu (a nie szerokości stopnia) do zdwojonej wysokości stopnia.
		/// </summary>
		public float InfoRegula2hs
		{
			set
			{
				m_InfoRegula2hs = value;
				OnValueChanged(EventArgs.Empty);
			}
			get { return(m_InfoRegula2hs); }
		}

		protected float m_Regula2hsWachlarz;
		/// <summary>
		/// Zwraca lub ustawia wyliczoną (nie w info) wartość reguły schodowej. Obliczenia dotyczą całego rzutu schodów i zakładają, że chcemy
		///	by najszerszy wachlarzowy stopień, liczony na ścieżce biegu, miał podaną wartość reguły.
		/// Dokładniej jest to stosunek długości ścieżki biegu (a nie szerokości schodów) do zdwojonej wysokości biegu.
		/// </summary>
		public float Regula2hsWachlarz
		{
			set
			{
				m_Regula2hsWachlarz = value;
				OnValueChanged(EventArgs.Empty);
			}
			get { return(m_Regula2hsWachlarz); }
		}

		protected bool m_PokazSciezkeBiegu;
		/// <summary>
		/// Zwraca lub ustawia wartość logiczną, określającą czy w podglądzie schodów pokazywać ścieżkę biegu.
		/// </summary>
		public bool PokazSciezkeBiegu
		{
			set
			{
				m_PokazSciezkeBiegu = value;
				OnValueChanged(EventArgs.Empty);
			}
			get { return(m_PokazSciezkeBiegu); }
		}

		protected bool m_PokazSciezkeBiegu_Info;
		/// <summary>
		/// Zwraca lub ustawia wartość logiczną, określającą czy w podglądzie schodów pokazywać ścieżkę biegu na wybranym stopniu wachlarzowym (Info).
		/// </summary>
		public bool PokazSciezkeBiegu_Info
		{
			set
			{
				m_PokazSciezkeBiegu_Info = value;
				OnValueChanged(EventArgs.Empty);
			}
			get { return(m_PokazSciezkeBiegu_Info); }
		}

		/// <summary>
		/// Zwraca stałą, która określa maksymalną wartość promieni, do których ustawiamy za mało miejsca miejsca.
		/// </summary>
		public float MAXPROMIEN {get{return(m_MAXPROMIEN);}}
		
		//właściwości umożliwiające grupową edycję stopni
		/// <summary>
		/// Zwraca listę zawierającą dane o kolejnych stopniach schodów skrętnych dwubiegowych.
		/// </summary>
		public List<GarbeLor.StopienInfo> StopnieInfo {get{return(liStopnieInfo);}}
		
		/// <summary>
		/// Zwraca listę zawierającą dane o kolejnych i wystających stopniach schodów kręconych (wszystkich, unijnych i podstopnie na zwieńczeniu).
		/// </summary>
		public List<GarbeLor.StopienInfo> FullStopnieInfo {get{return(liFullStopnieInfo);}}
		
		/// <summary>
		/// Zwraca listę zawierającą dane o podstopniach schodów kręconych.
		/// </summary>
		public List<GarbeLor.StopienInfo> PodstopnieInfo {get{return(liPodstopnieInfo);}}
		
		//bool nie pokazuje ostatniego numeru stopnia
		protected bool m_WylaczNumerOstatniegoStopnia;
		/// <summary>
		/// Zwraca lub ustawia wartość logiczną, która określa czy przy wyświetlaniu grupowym ostatni stopień ma dorysowywany swój numer.
		/// </summary>
		public bool WylaczNumerOstatniegoStopnia
		{
			set
			{
				m_WylaczNumerOstatniegoStopnia = value;
				OnValueChanged(EventArgs.Empty);
			}
			get
			{
				return(m_WylaczNumerOstatniegoStopnia);
			}
		}
		
		/// <summary>
		/// Set a new inner porch radius and margable values: MarginSp1 or MarginZw or SzerStopniaWachl or KatStopnia or KatSchodow
		/// </summary>
		private void SetPromienWewn_sp1(float value)
		{
			// Works on a local copy of the radius and writes the fields only after the later
			// checks pass, so a rejected value leaves the stairs unchanged.
			float promWewn = value;
			float promZewn = 0f;
			// Caps the inner radius so that inner radius plus flight width never goes past
			// MAXPROMIEN. With a flight width of 1000 the inner radius stops at 99000.
			promWewn = promWewn < MAXPROMIEN - ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc ? promWewn : (MAXPROMIEN - ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc);
			promZewn = promWewn + ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
			float szerSt = 0.0f, katSchodow = 0.0f, katSpoczn = 0.0f, szerSp = 0.0f, katStopni = 0.0f, szerStopniaWachlarzowego = 0.0f;
			if(this.BlokadaDanych == GarbeLor.enBlokadaDanych.SzerStopnia)
			{//jeeli jest zablokowana szerokość stopnia to nie liczymy kąta stopnia ale kąt schodów
				// Converts the locked arc length into degrees on the radius promWewn +
				// OdstepOdWewnPoliczka. For example, an arc of 300 on radius 1000 gives
				// 300*180/(π*1000) ≈ 17.19°.
				szerSt = SzerStopniaWachlarzowego * 180 / ((float)Math.PI * (promWewn + OdstepOdWewnPoliczka));
				// The step angle is multiplied by LiczbaStopni - 1, so with one step this is zero.
				// The division further down is by zero in that case.
				katStopni = szerSt * (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
				if(this.Spoczniki.Count > 0)
				{
					// The landing width is also an arc on the same radius, so it is turned into
					// degrees the same way and added to the step angles.
					katSpoczn = ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc * 180 / ((float)Math.PI * (promWewn + OdstepOdWewnPoliczka));
					katSchodow = katStopni + katSpoczn;
				}
				else
				{
					katSchodow = katStopni;
				}
				// The fan can't go past a full turn. The radius is raised until the fixed arc
				// lengths fit exactly into 360°.
				if(katSchodow > 360) {
					katSchodow = 360;
					if(this.Spoczniki.Count > 0)
					{
						float dlugoscLuku = SzerStopniaWachlarzowego * (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1) + ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc;
						// Total arc equals 2π·r, so r = arc / 2π, minus the gap, gives the inner
						// radius. For example, 15 steps of 300 plus a landing of 900 give 5100, so
						// r ≈ 811.7.
						promWewn = dlugoscLuku / (2 * (float)Math.PI) - OdstepOdWewnPoliczka;
						promZewn = promWewn + ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
						katSpoczn = ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc * 180 / ((float)Math.PI * (promWewn + OdstepOdWewnPoliczka));
						katStopni = katSchodow - katSpoczn;
						szerSt = katStopni / (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
					}
					else
					{
						katStopni = katSchodow;
						szerSt = katStopni / (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
						// With no landing, all 360° goes to the steps. The radius is then taken
						// back from the locked step width and the new step angle.
						promWewn = SzerStopniaWachlarzowego * 180 / (szerSt * (float)Math.PI) - OdstepOdWewnPoliczka;
						promZewn = promWewn + ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
					}
				}
				// Any negative result rejects the whole change without raising an event, and the
				// stored fields stay as they were.
				if(promWewn < 0 || promZewn < 0 || katSchodow < 0 || szerSt < 0)
				{
					return;
				}
				this.m_PromienWewn = promWewn;
				this.m_PromienZewn = promZewn;
				this.m_KatSchodow = katSchodow;
				this.m_KatStopnia = szerSt;
			}
			else if(this.BlokadaDanych == GarbeLor.enBlokadaDanych.Katy)
			{//jeeli jest zablokowany kat schodów (i kat stopnia?)
				if(this.Spoczniki.Count > 0)
				{
					// The landing angle is read from the current PromienWewn, not the new one.
					// Rescaling it onto the new radius keeps the landing's angle fixed while its
					// arc width changes.
					katSpoczn = ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc * 180 / ((float)Math.PI * (this.PromienWewn + OdstepOdWewnPoliczka));
					szerSp = katSpoczn * (float)Math.PI * (promWewn + OdstepOdWewnPoliczka) / 180;
					// With angles locked, the step width follows the radius. It is arc =
					// angle·π·r/180 on the new inner radius plus the gap.
					szerStopniaWachlarzowego = KatStopnia * (float)Math.PI * (promWewn + OdstepOdWewnPoliczka) / 180;
					if(promWewn < 0 || promZewn < 0 || szerStopniaWachlarzowego < 0)
					{
						return;
					}
					this.m_SzerStopniaWachlarzowego = szerStopniaWachlarzowego;
					this.m_PromienWewn = promWewn;
					this.m_PromienZewn = promZewn;
					((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc = szerSp;
				}
				else
				{
					szerStopniaWachlarzowego = KatStopnia * (float)Math.PI * (promWewn + OdstepOdWewnPoliczka) / 180;
					if(promWewn < 0 || promZewn < 0 || szerStopniaWachlarzowego < 0)
					{
						return;
					}
					this.m_SzerStopniaWachlarzowego = szerStopniaWachlarzowego;
					this.m_PromienWewn = promWewn;
					this.m_PromienZewn = promZewn;
				}
			}
			//bieg
			//-ustawiamy najwęższy stopień
			((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc = m_SzerStopniaWachlarzowego;
			// Raises the change event only at the end, after all the fields are consistent.
			OnValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Set a new outer porch radius and margable values: MarginSp1 or MarginZw or SzerStopniaWachl or KatStopnia or KatSchodow
		/// </summary>
		/// <param name="value"></param>
		private void SetPromienZewn_sp1(float value)
		{
			float promZewn = value;
			float promWewn = 0.0f;
			// The inner radius follows from the outer radius minus the flight width. Unlike the
			// inner-radius setter, there is no MAXPROMIEN cap here.
			promWewn = promZewn - ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
			float szerSt = 0.0f, katSchodow = 0.0f, katSpoczn = 0.0f, szerSp = 0.0f, katStopni = 0.0f, szerStopniaWachlarzowego = 0.0f;
			// The steps below mirror SetPromienWewn_sp1, with the outer radius as the input.
			if(this.BlokadaDanych == GarbeLor.enBlokadaDanych.SzerStopnia)
			{//jeeli jest zablokowana szerokość stopnia to nie liczymy kąta stopnia ale kąt schodów
				szerSt = SzerStopniaWachlarzowego * 180 / ((float)Math.PI * (promWewn + OdstepOdWewnPoliczka));
				katStopni = szerSt * (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
				if(this.Spoczniki.Count > 0)
				{
					katSpoczn = ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc * 180 / ((float)Math.PI * (promWewn + OdstepOdWewnPoliczka));
					katSchodow = katStopni + katSpoczn;
				}
				else
				{
					katSchodow = katStopni;
				}
				if(katSchodow > 360) {
					katSchodow = 360;
					if(this.Spoczniki.Count > 0)
					{
						float dlugoscLuku = SzerStopniaWachlarzowego * (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1) + ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc;
						// When the fan would pass 360°, the inner radius is recomputed and the
						// given outer radius is replaced.
						promWewn = dlugoscLuku / (2 * (float)Math.PI) - OdstepOdWewnPoliczka;
						promZewn = promWewn + ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
						katSpoczn = ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc * 180 / ((float)Math.PI * (promWewn + OdstepOdWewnPoliczka));
						katStopni = katSchodow - katSpoczn;
						szerSt = katStopni / (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
					}
					else
					{
						katStopni = katSchodow;
						szerSt = katStopni / (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
						promWewn = SzerStopniaWachlarzowego * 180 / (szerSt * (float)Math.PI) - OdstepOdWewnPoliczka;
						promZewn = promWewn + ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
					}
				}
				if(promWewn < 0 || promZewn < 0 || katSchodow < 0 || szerSt < 0)
				{
					return;
				}
				this.m_PromienWewn = promWewn;
				this.m_PromienZewn = promZewn;
				this.m_KatSchodow = katSchodow;
				this.m_KatStopnia = szerSt;
			}
			else if(this.BlokadaDanych == GarbeLor.enBlokadaDanych.Katy)
			{//jeeli jest zablokowany kat schodów (i kat stopnia?)
				if(this.Spoczniki.Count > 0)
				{
					// As in the inner-radius setter, the landing keeps the angle it had on the old
					// radius.
					katSpoczn = ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc * 180 / ((float)Math.PI * (this.PromienWewn + OdstepOdWewnPoliczka));
					szerSp = katSpoczn * (float)Math.PI * (promWewn + OdstepOdWewnPoliczka) / 180;
					szerStopniaWachlarzowego = KatStopnia * (float)Math.PI * (promWewn + OdstepOdWewnPoliczka) / 180;
					if(promWewn < 0 || promZewn < 0 || szerStopniaWachlarzowego < 0)
					{
						return;
					}
					this.m_SzerStopniaWachlarzowego = szerStopniaWachlarzowego;
					this.m_PromienWewn = promWewn;
					this.m_PromienZewn = promZewn;
					((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc = szerSp;
				}
				else
				{
					szerStopniaWachlarzowego = KatStopnia * (float)Math.PI * (promWewn + OdstepOdWewnPoliczka) / 180;
					if(promWewn < 0 || promZewn < 0 || szerStopniaWachlarzowego < 0)
					{
						return;
					}
					this.m_SzerStopniaWachlarzowego = szerStopniaWachlarzowego;
					this.m_PromienWewn = promWewn;
					this.m_PromienZewn = promZewn;
				}
			}
			//bieg
			//-ustawiamy najwęższy stopień
			((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc = m_SzerStopniaWachlarzowego;
			OnValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Set a new kąt stopnia and margable values: SzerStopniaWachl if BlokadaDanych == Promienie
		/// and PromienWewn, PromienZewn if BlokadaDanych == SzerStopnia
		/// </summary>
		/// <param name="value"></param>
		private void SetKatStopnia_sp1(float value)
		{//pamiętać, że taka wewn jest jest dla wewnętrznego krawędzi pierwszego stopnia, a więc już po uwzględnieniu odstępu od wewnętrznego policzka
			float katStopnia = value, katSchodow = 0.0f;
			// Despite the name, szerSp is an angle here: the sum of all step angles except one,
			// i.e. LiczbaStopni - 1 of them.
			float szerSp = katStopnia * (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
			//jeżeli są spoczniki - przypiszemy ich szerokość do katu schodów
			float promien = PromienWewn + OdstepOdWewnPoliczka, katSpoczn = 0.0f;			
			if(this.Spoczniki.Count > 0)
			{
				// The landing angle uses the current radius, which stays fixed in the Promienie
				// branch below.
				katSpoczn = ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc * 180 / ((float)Math.PI * promien);
				katSchodow = szerSp + katSpoczn;
				// If the total goes over a full turn, it is capped at 360°, and the step angle is
				// cut to whatever is left after the landing. For example, a 60° landing leaves
				// 300° for 15 steps, so 20° each.
				if(katSchodow > 360) {
					katSchodow = 360;
					szerSp = katSchodow - katSpoczn;
					katStopnia = szerSp / (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
				}
			}
			else
			{
				katSchodow = szerSp;
				if(katSchodow > 360) {
					katSchodow = 360;
					katStopnia = katSchodow / (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
				}
			}
			// Only the Promienie and SzerStopnia locks are handled. With any other lock the fields
			// stay as they are, but the event still fires.
			if(this.BlokadaDanych == GarbeLor.enBlokadaDanych.Promienie)
			{//zalicza szerStopniaWachlarzowego
				float szerStopniaWachlarzowego = katStopnia * (float)Math.PI * promien / 180;
				if(katSchodow < 0 || katStopnia < 0 || szerStopniaWachlarzowego < 0)
				{
					return;
				}
				this.m_KatSchodow = katSchodow;
				this.m_KatStopnia = katStopnia;
				this.m_SzerStopniaWachlarzowego = szerStopniaWachlarzowego;
			}
			else if(this.BlokadaDanych == GarbeLor.enBlokadaDanych.SzerStopnia)
			{//zliczyć granice wewnętrzne i zewnętrzne promienie
				// With the step width locked, the radius comes from arc and angle as r =
				// s·180/(π·θ). A step angle of zero makes this division produce infinity, and the
				// negative-value check doesn't catch that.
				promien = SzerStopniaWachlarzowego * 180 / ((float)Math.PI * katStopnia);//przeważa szerokość na krawędzi bazowej
				float promWewn = promien - OdstepOdWewnPoliczka;
				float promZewn = promWewn + ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
				if(katSchodow < 0 || katStopnia < 0 || promWewn < 0 || promZewn < 0)
				{
					return;
				}
				this.m_KatSchodow = katSchodow;
				this.m_KatStopnia = katStopnia;
				this.m_PromienWewn = promWewn;
				this.m_PromienZewn = promZewn;
			}
			//przypisujemy szerokość stopnia wachlarzowego na krawędzi najwęższej wachlarzowego stopnia strony wewnętrznej
			((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc = m_SzerStopniaWachlarzowego;
			OnValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Set a new kąt schodów and margable values: KatStopnia and SzerStopniaWachl if BlokadaDanych == Promienie
		/// and KatStopnia, PromienWewn and PromienZewn if BlokadaDanych == SzerStopnia
		/// </summary>
		/// <param name="value"></param>
		private void SetKatSchodow_sp1(float value)
		{
			float katSchodow;
			//zaokrąglamy do 2 cyfr, żeby nie wpadać w implementację jakichś bzdałów na końcu
			if((float)Math.Round(value, 2) == 360)
			{
				katSchodow = 360;
			}
			else
			{
				katSchodow = value;
			}
			//jeżeli są spoczniki - przypiszemy ich szerokość do katu schodów
			float promien = PromienWewn + OdstepOdWewnPoliczka, 
				katStopnia = 0.0f, katSpoczn = 0.0f;			
			if(this.Spoczniki.Count > 0)
			{
				katSpoczn = ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc * 180 / ((float)Math.PI * promien);
				// The stairs can never be narrower than the landing alone. That leaves zero
				// degrees for the steps at the minimum.
				if(katSchodow < katSpoczn)
				{
					katSchodow = katSpoczn;
				}
			}
			if(this.BlokadaDanych == GarbeLor.enBlokadaDanych.Promienie)
			{//zalicza szerStopniaWachlarzowego
				if(this.Spoczniki.Count > 0)
				{
					katStopnia = katSchodow - katSpoczn;
					// Whatever angle remains after the landing is spread over LiczbaStopni - 1
					// steps.
					katStopnia /= ((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1;
				}
				else
				{
					katStopnia = katSchodow / (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
				}
				float szerStopniaWachlarzowego = katStopnia * (float)Math.PI * promien / 180;
				if(katSchodow < 0 || katStopnia < 0 || szerStopniaWachlarzowego < 0)
				{
					return;
				}
				this.m_KatSchodow = katSchodow;
				this.m_KatStopnia = katStopnia;
				this.m_SzerStopniaWachlarzowego = szerStopniaWachlarzowego;
			}
			else if(this.BlokadaDanych == GarbeLor.enBlokadaDanych.SzerStopnia)
			{//zliczyć granice wewnętrzne i zewnętrzne promienie
				if(this.Spoczniki.Count > 0)
				{
					katStopnia = katSchodow - katSpoczn;
					katStopnia /= ((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1;
				}
				else
				{
					katStopnia = katSchodow / (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
				}
				// Same radius-from-arc relation as in SetKatStopnia_sp1. It rests on the step
				// angle being non-zero.
				promien = SzerStopniaWachlarzowego * 180 / ((float)Math.PI * katStopnia);//przeważa szerokość na krawędzi bazowej
				float promWewn = promien - OdstepOdWewnPoliczka;
				float promZewn = promWewn + ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
				if(katSchodow < 0 || katStopnia < 0 || promWewn < 0 || promZewn < 0)
				{
					return;
				}
				this.m_KatSchodow = katSchodow;
				this.m_KatStopnia = katStopnia;
				this.m_PromienWewn = promWewn;
				this.m_PromienZewn = promZewn;
			}
			//aktualizujemy kąty elementów schodów - poręczy i policzków
			//porecze zewn
			float promWewnCoPoreczZewn, promZewnCoPoreczZewn, kogutPoreczDolna, kogutPoreczGorna;
			// The overhang arc is measured along the axis of the handrail: outer radius minus the
			// axis offset plus half the grip thickness.
			promWewnCoPoreczZewn = this.PromienZewn - Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej +
				Porecze.PoreczeCollection[0].Uchwyt.Grubosc / 2;
			// WspSkaliPodgladu is both multiplied and divided, so it cancels out. The angle is
			// then overhang·180/(π·r).
			kogutPoreczDolna = Porecze.PoreczeCollection[0].WystepPozaKrawDolna * (Podglad.WspSkaliPodgladu) *
				180 / ((float)System.Math.PI * promWewnCoPoreczZewn * Podglad.WspSkaliPodgladu);
			kogutPoreczGorna = Porecze.PoreczeCollection[0].WystepPozaKrawGorna * (Podglad.WspSkaliPodgladu) *
				180 / ((float)System.Math.PI * promWewnCoPoreczZewn * Podglad.WspSkaliPodgladu);
			// Negative overhangs count as zero, so they never give back angle to the stairs.
			kogutPoreczDolna = kogutPoreczDolna > 0 ? kogutPoreczDolna : 0;
			kogutPoreczGorna = kogutPoreczGorna > 0 ? kogutPoreczGorna : 0;
			if(this.KatSchodow + kogutPoreczDolna + kogutPoreczGorna > 360)
			{//modyfikacja następuje proporcionalnie na obu poręczach (więc element czy potem nie wystaje za schody z jednej strony)
				// The excess angle to remove is computed here. For example, 350° of stairs with 8°
				// below and 6° above makes 364°, so 4° must go.
				float roznicaKatow = kogutPoreczDolna + kogutPoreczGorna - (360 - this.KatSchodow);
				if(kogutPoreczDolna > 0 && kogutPoreczDolna >= roznicaKatow)
				{//możliwe jest całe pokrycie dolnym kogutem
					// The lower overhang absorbs all the excess. It is turned back into a length
					// on the same radius.
					kogutPoreczDolna -= roznicaKatow;
					float odlWyst = (float)((float)Math.PI * kogutPoreczDolna * promWewnCoPoreczZewn / 180);
					// The cast to int drops the fractional part, which only ever shortens the
					// overhang. The result stays within 360°.
					odlWyst = (int)odlWyst;//żeby miało ładne odległości i nie były to odległości typu 0,0000003
					Porecze.PoreczeCollection[0].WystepPozaKrawDolna = odlWyst;
				}
				else if(kogutPoreczDolna > 0 && kogutPoreczDolna < roznicaKatow)
				{//trzeba będzie iść na gorny żeby dokończyć pokrycie
					// The lower overhang is used up completely, and the remaining excess is taken
					// from the upper one.
					Porecze.PoreczeCollection[0].WystepPozaKrawDolna = 0;
					roznicaKatow -= kogutPoreczDolna;
					kogutPoreczGorna -= roznicaKatow;
					float odlWyst = (float)((float)Math.PI * kogutPoreczGorna * promWewnCoPoreczZewn / 180);
					odlWyst = (int)odlWyst;//żeby miało ładne odległości i nie były to odległości typu 0,0000003
					Porecze.PoreczeCollection[0].WystepPozaKrawGorna = odlWyst;
				}
				else if(kogutPoreczDolna <= 0)
				{//gorny to musi wszystko przykryć
					kogutPoreczGorna -= roznicaKatow;
					float odlWyst = (float)((float)Math.PI * kogutPoreczGorna * promWewnCoPoreczZewn / 180);
					odlWyst = (int)odlWyst;
					Porecze.PoreczeCollection[0].WystepPozaKrawGorna = odlWyst;
				}
			}
			//porecze wewn
			promWewnCoPoreczZewn = this.PromienWewn + Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej +
				Porecze.PoreczeCollection[1].Uchwyt.Grubosc / 2;
			kogutPoreczDolna = Porecze.PoreczeCollection[1].WystepPozaKrawDolna * (Podglad.WspSkaliPodgladu) *
				180 / ((float)System.Math.PI * promWewnCoPoreczZewn * Podglad.WspSkaliPodgladu);
			kogutPoreczGorna = Porecze.PoreczeCollection[1].WystepPozaKrawGorna * (Podglad.WspSkaliPodgladu) *
				180 / ((float)System.Math.PI * promWewnCoPoreczZewn * Podglad.WspSkaliPodgladu);
			kogutPoreczDolna = kogutPoreczDolna > 0 ? kogutPoreczDolna : 0;
			kogutPoreczGorna = kogutPoreczGorna > 0 ? kogutPoreczGorna : 0;			
			if(this.KatSchodow + kogutPoreczDolna + kogutPoreczGorna > 360)
			{//modyfikacja następuje proporcionalnie na obu poręczach (więc element czy potem nie wystaje za schody z jednej strony)
				float roznicaKatow = kogutPoreczDolna + kogutPoreczGorna - (360 - this.KatSchodow);
				if(kogutPoreczDolna > 0 && kogutPoreczDolna >= roznicaKatow)
				{//możliwe jest całe pokrycie dolnym kogutem
					kogutPoreczDolna -= roznicaKatow;
					float odlWyst = (float)((float)Math.PI * kogutPoreczDolna * promWewnCoPoreczZewn / 180);
					odlWyst = (int)odlWyst;//żeby miało ładne odległości i nie były to odległości typu 0,0000003
					Porecze.PoreczeCollection[1].WystepPozaKrawDolna = odlWyst;
				}
				else if(kogutPoreczDolna > 0 && kogutPoreczDolna < roznicaKatow)
				{//trzeba będzie iść na gorny żeby dokończyć pokrycie
					Porecze.PoreczeCollection[1].WystepPozaKrawDolna = 0;
					roznicaKatow -= kogutPoreczDolna;
					kogutPoreczGorna -= roznicaKatow;
					float odlWyst = (float)((float)Math.PI * kogutPoreczGorna * promWewnCoPoreczZewn / 180);
					odlWyst = (int)odlWyst;//żeby miało ładne odległości i nie były to odległości typu 0,0000003
					Porecze.PoreczeCollection[1].WystepPozaKrawGorna = odlWyst;
				}
				else if(kogutPoreczDolna <= 0)
				{//gorny to musi wszystko przykryć
					kogutPoreczGorna -= roznicaKatow;
					float odlWyst = (float)((float)Math.PI * kogutPoreczGorna * promWewnCoPoreczZewn / 180);
					odlWyst = (int)odlWyst;
					Porecze.PoreczeCollection[1].WystepPozaKrawGorna = odlWyst;
				}
			}//uwaga: poręcze muszą być aktualizowane za każdym wywołaniem SetKatSchodów, nie patrząc na to czy stara szorokość z uwzględnieniem
			//wystajowych kogutów jest mniejsza niż nowo podana tj. uwzględniając decyzję w ramach try przekraczających rami - wtedy nie ma tej pewności
			//co by przed skalowaniem był 100% wzięty pod uwagę występ kogutowy
			//policzki zewn
			promWewnCoPoreczZewn = this.PromienZewn - Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn +
				Policzki.PoliczkiCollection[0].Grubosc / 2;
			kogutPoreczDolna = Policzki.PoliczkiCollection[0].WystepDolny * (Podglad.WspSkaliPodgladu) *
				180 / ((float)System.Math.PI * promWewnCoPoreczZewn * Podglad.WspSkaliPodgladu);
			kogutPoreczGorna = Policzki.PoliczkiCollection[0].WystepPozaKrawGorna * (Podglad.WspSkaliPodgladu) *
				180 / ((float)System.Math.PI * promWewnCoPoreczZewn * Podglad.WspSkaliPodgladu);
			kogutPoreczDolna = kogutPoreczDolna > 0 ? kogutPoreczDolna : 0;
			kogutPoreczGorna = kogutPoreczGorna > 0 ? kogutPoreczGorna : 0;			
			if(this.KatSchodow + kogutPoreczDolna + kogutPoreczGorna > 360)
			{//modyfikacja następuje proporcionalnie na obu poręczach (więc element czy potem nie wystaje za schody z jednej strony)
				float roznicaKatow = kogutPoreczDolna + kogutPoreczGorna - (360 - this.KatSchodow);
				if(kogutPoreczDolna > 0 && kogutPoreczDolna >= roznicaKatow)
				{//możliwe jest całe pokrycie dolnym kogutem
					kogutPoreczDolna -= roznicaKatow;
					float odlWyst = (float)((float)Math.PI * kogutPoreczDolna * promWewnCoPoreczZewn / 180);
					odlWyst = (int)odlWyst;//żeby miało ładne odległości i nie były to odległości typu 0,0000003
					Policzki.PoliczkiCollection[0].WystepDolny = odlWyst;
				}
				else if(kogutPoreczDolna > 0 && kogutPoreczDolna < roznicaKatow)
				{//trzeba będzie iść na gorny żeby dokończyć pokrycie
					Policzki.PoliczkiCollection[0].WystepDolny = 0;
					roznicaKatow -= kogutPoreczDolna;
					kogutPoreczGorna -= roznicaKatow;
					float odlWyst = (float)((float)Math.PI * kogutPoreczGorna * promWewnCoPoreczZewn / 180);
					odlWyst = (int)odlWyst;//żeby miało ładne odległości i nie były to odległości typu 0,0000003
					Policzki.PoliczkiCollection[0].WystepPozaKrawGorna = odlWyst;
				}
				else if(kogutPoreczDolna <= 0)
				{//gorny to musi wszystko przykryć
					kogutPoreczGorna -= roznicaKatow;
					float odlWyst = (float)((float)Math.PI * kogutPoreczGorna * promWewnCoPoreczZewn / 180);
					odlWyst = (int)odlWyst;
					Policzki.PoliczkiCollection[0].WystepPozaKrawGorna = odlWyst;
				}
			}
			//policzki wewn
			promWewnCoPoreczZewn = this.PromienWewn + Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn +
				Policzki.PoliczkiCollection[1].Grubosc / 2;
			kogutPoreczDolna = Policzki.PoliczkiCollection[1].WystepDolny * (Podglad.WspSkaliPodgladu) *
				180 / ((float)System.Math.PI * promWewnCoPoreczZewn * Podglad.WspSkaliPodgladu);
			kogutPoreczGorna = Policzki.PoliczkiCollection[1].WystepPozaKrawGorna * (Podglad.WspSkaliPodgladu) *
				180 / ((float)System.Math.PI * promWewnCoPoreczZewn * Podglad.WspSkaliPodgladu);
			kogutPoreczDolna = kogutPoreczDolna > 0 ? kogutPoreczDolna : 0;
			kogutPoreczGorna = kogutPoreczGorna > 0 ? kogutPoreczGorna : 0;
			if(this.KatSchodow + kogutPoreczDolna + kogutPoreczGorna > 360)
			{//modyfikacja następuje proporcionalnie na obu poręczach (więc element czy potem nie wystaje za schody z jednej strony)
				float roznicaKatow = kogutPoreczDolna + kogutPoreczGorna - (360 - this.KatSchodow);
				if(kogutPoreczDolna > 0 && kogutPoreczDolna >= roznicaKatow)
				{//możliwe jest całe pokrycie dolnym kogutem
					kogutPoreczDolna -= roznicaKatow;
					float odlWyst = (float)((float)Math.PI * kogutPoreczDolna * promWewnCoPoreczZewn / 180);
					odlWyst = (int)odlWyst;//żeby miało ładne odległości i nie były to odległości typu 0,0000003
					Policzki.PoliczkiCollection[1].WystepDolny = odlWyst;
				}
				else if(kogutPoreczDolna > 0 && kogutPoreczDolna < roznicaKatow)
				{//trzeba będzie iść na gorny żeby dokończyć pokrycie
					Policzki.PoliczkiCollection[1].WystepDolny = 0;
					roznicaKatow -= kogutPoreczDolna;
					kogutPoreczGorna -= roznicaKatow;
					float odlWyst = (float)((float)Math.PI * kogutPoreczGorna * promWewnCoPoreczZewn / 180);
					odlWyst = (int)odlWyst;
					Policzki.PoliczkiCollection[1].WystepPozaKrawGorna = odlWyst;
				}
				else if(kogutPoreczDolna <= 0)
				{//gorny to musi wszystko przykryć
					kogutPoreczGorna -= roznicaKatow;
					float odlWyst = (float)((float)Math.PI * kogutPoreczGorna * promWewnCoPoreczZewn / 180);
					odlWyst = (int)odlWyst;
					Policzki.PoliczkiCollection[1].WystepPozaKrawGorna = odlWyst;
				}
			}
			//bieg
			//-ustawiamy najwęższy stopień
			((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc = m_SzerStopniaWachlarzowego;
			OnValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Set a new szerokość stopnia wachlarzowego and margable values: KatStopnia and KatSchodow if BlokadaDanych == Promienie
		/// and PromienWewn, PromienZewn (and the landing width) if BlokadaDanych == Katy
		/// </summary>
		/// <param name="value"></param>
		private void SetSzerStopniaWachl_sp1(float value)
		{
			float szerStopnia = value;
			// With the radii locked, the angles follow the new width. With the angles locked, the
			// radii follow it. With any other lock, only the width is stored.
			if(this.BlokadaDanych == GarbeLor.enBlokadaDanych.Promienie)
			{//promienie stałe - liczymy kąty
				float katStopnia = 0.0f, katSchodow = 0.0f, katSpoczn = 0.0f, katStopni = 0.0f;
				katStopnia = szerStopnia * 180 / ((float)Math.PI * (PromienWewn + OdstepOdWewnPoliczka));
				katStopni = katStopnia * (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
				if(this.Spoczniki.Count > 0)
				{
					katSpoczn = ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc * 180 / ((float)Math.PI * (PromienWewn + OdstepOdWewnPoliczka));
					katSchodow = katStopni + katSpoczn;
				}
				else
				{
					katSchodow = katStopni;
				}
				if(katSchodow > 360) {
					katSchodow = 360;
					if(this.Spoczniki.Count > 0)
					{
						katStopni = katSchodow - katSpoczn;
					}
					else
					{
						katStopni = katSchodow;
					}
					// After the 360° cap, the step angle is spread back over LiczbaStopni - 1
					// steps, and the width is recomputed from it. The value that was passed in is
					// therefore replaced.
					katStopnia = katStopni / (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
					szerStopnia = katStopnia * (float)Math.PI * (PromienWewn + OdstepOdWewnPoliczka) / 180;
				}
				if(katSchodow < 0 || katStopnia < 0 || szerStopnia < 0)
				{
					return;
				}
				this.m_SzerStopniaWachlarzowego = szerStopnia;
				this.m_KatSchodow = katSchodow;
				this.m_KatStopnia = katStopnia;
			}
			else if(this.BlokadaDanych == GarbeLor.enBlokadaDanych.Katy)
			{//kąty stałe - liczymy promienie
				// The radius comes from arc and angle as r = s·180/(π·θ). For example, a width of
				// 300 at 17.19° gives r ≈ 1000.
				float promien = szerStopnia * 180 / ((float)Math.PI * KatStopnia);
				float promWewn = promien - OdstepOdWewnPoliczka;
				float promZewn = promWewn + ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
				if(this.Spoczniki.Count > 0)
				{
					// The landing's angle is measured on the old radius and kept, so its width
					// scales with the new radius.
					float katSpoczn = ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc * 180 / ((float)Math.PI * (PromienWewn + OdstepOdWewnPoliczka));
					float szerSp = katSpoczn * (float)Math.PI * (promWewn + OdstepOdWewnPoliczka) / 180;
					// Recomputing the width from KatStopnia and the same radius gives back the
					// input value, apart from float rounding.
					szerStopnia = KatStopnia * (float)Math.PI * (promWewn + OdstepOdWewnPoliczka) / 180;
					if(promWewn < 0 || promZewn < 0 || szerStopnia < 0)
					{
						return;
					}
					this.m_SzerStopniaWachlarzowego = szerStopnia;
					this.m_PromienWewn = promWewn;
					this.m_PromienZewn = promZewn;
					((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc = szerSp;
				}
				else
				{
					if(promWewn < 0 || promZewn < 0 || szerStopnia < 0)
					{
						return;
					}
					this.m_SzerStopniaWachlarzowego = szerStopnia;
					this.m_PromienWewn = promWewn;
					this.m_PromienZewn = promZewn;
				}
			}
			else
			{
				// Only negative values are rejected in this branch, with no effect on the other
				// fields.
				if(value < 0)
				{
					return;
				}
				this.m_SzerStopniaWachlarzowego = value;
			}
			//bieg
			//-ustawiamy najwęższy stopień
			((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc = m_SzerStopniaWachlarzowego;
			OnValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Set a new odstęp od wewnętrznego policzka and margable values: KatStopnia and KatSchodow if BlokadaDanych == Promienie
		/// and PromienWewn, PromienZewn if BlokadaDanych == Katy
		/// </summary>
		/// <param name="value"></param>
		private void SetOdstepOdWewnPol_sp1(float value)
		{
			float odstep = value;
			//odstęp nie może być większy niż szerokość biegu
			if(odstep > ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc)
			{
				odstep = ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
			}
			if(this.BlokadaDanych == GarbeLor.enBlokadaDanych.Promienie)
			{//promienie stałe - liczymy kąty
				// With the radii locked, a larger gap moves the step onto a larger radius. The
				// same fixed width then spans a smaller angle.
				float katStopnia = SzerStopniaWachlarzowego * 180 / ((float)Math.PI * (PromienWewn + odstep));
				float katSchodow;
				float katStopni = katStopnia * (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
				if(this.Spoczniki.Count > 0)
				{
					float katSpoczn = ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc * 180 / ((float)Math.PI * (PromienWewn + odstep));
					katSchodow = katStopni + katSpoczn;
					if(katSchodow > 360) {
						katSchodow = 360;
						float dlugoscLuku = SzerStopniaWachlarzowego * (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1) + ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc;
						// When the total is over a full turn, the gap is solved so that all the
						// fixed arcs fill exactly 360°. The value given is replaced by that.
						odstep = dlugoscLuku * 180 / ((float)Math.PI * katSchodow) - PromienWewn;
						katStopnia = SzerStopniaWachlarzowego * 180 / ((float)Math.PI * (PromienWewn + odstep));
					}
				}
				else
				{
					katSchodow = katStopni;
					if(katSchodow > 360) {
						katSchodow = 360;
						katStopnia = katSchodow / (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1);
						// Without a landing, the gap is derived from the radius at which the
						// locked width gives 360/(LiczbaStopni - 1) degrees per step.
						float promien = SzerStopniaWachlarzowego * 180 / ((float)Math.PI * katStopnia);
						odstep = promien - PromienWewn;
					}
				}
				if(katSchodow < 0 || katStopnia < 0 || odstep < 0)
				{
					return;
				}
				this.m_OdstepOdWewnPoliczka = odstep;
				this.m_KatSchodow = katSchodow;
				this.m_KatStopnia = katStopnia;
			}
			else if(this.BlokadaDanych == GarbeLor.enBlokadaDanych.Katy)
			{//kąty stałe - liczymy promienie
				float promien;
				if(this.Spoczniki.Count > 0)
				{
					// The combined arc of the steps and the landing over KatSchodow gives the
					// radius. This keeps the total angle fixed whether or not there is a landing.
					promien = (SzerStopniaWachlarzowego * (((GarbeLor.Bieg2D)this.Biegi[0]).LiczbaStopni - 1) + ((GarbeLor.Spocznik2D)this.Spoczniki[0]).Szerokosc) * 180 / ((float)Math.PI * KatSchodow);
				}
				else
				{
					promien = SzerStopniaWachlarzowego * 180 / ((float)Math.PI * KatStopnia);
				}
				// With the angles locked, moving the gap shifts the inner radius by the same
				// amount. The radius where the step is measured stays fixed.
				float promWewn = promien - odstep;
				float promZewn = promWewn + ((GarbeLor.Bieg2D)this.Biegi[0]).Szerokosc;
				if(promWewn < 0 || promZewn < 0 || odstep < 0)
				{
					return;
				}
				this.m_OdstepOdWewnPoliczka = odstep;
				this.m_PromienWewn = promWewn;
				this.m_PromienZewn = promZewn;
			}
			else
			{
				if(value < 0)
				{
					return;
				}
				this.m_OdstepOdWewnPoliczka = value;
			}
			//bieg
			//-ustawiamy najwęższy stopień
			((GarbeLor.Bieg2D)this.Biegi[0]).Stopien.Szerokosc = m_SzerStopniaWachlarzowego;
			OnValueChanged(EventArgs.Empty);
		}
	}
}
