using System;
using System.Drawing;

namespace GarbeLor
{
	/// <summary>
	/// Jeden wiersz zestawienia elementów (stopni, podstopni, policzków) na wydruku zestawień.
	/// </summary>
	[Serializable]
	public class cListRow
	{
		public string Numer;			// numer elementu
		public string Numery;			// numery elementów tego samego rodzaju, np. "1-3,7"
		public int Sztuk;				// liczba sztuk
		public string Kod;				// kod elementu (STD, OST, ZAB, SPO, ...)
		public SizeF RozmiarBBox;		// rozmiar prostokąta opisanego na elemencie
		public float PowBrutto;			// pole prostokąta opisanego
		public float PowNetto;			// pole elementu
		public float KubBrutto;			// objętość brutto
		public float KubNetto;			// objętość netto
	}
}
