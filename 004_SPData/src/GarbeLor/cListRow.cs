using System;
using System.Drawing;

namespace GarbeLor
{
	/// <summary>
	/// Wiersz zestawienia elementów (stopni, podstopni, policzków) na wydruku.
	/// </summary>
	[Serializable]
	public class cListRow
	{
		public string Numer = string.Empty;		// numer elementu
		public string Numery = string.Empty;	// numery elementów jednakowych, np. "1-4,7"
		public string Kod = string.Empty;		// kod rodzaju elementu
		public int Sztuk;						// liczba jednakowych elementów
		public SizeF RozmiarBBox;				// wymiary prostokąta opisanego na elemencie
		public float PowNetto;
		public float PowBrutto;
		public float KubNetto;
		public float KubBrutto;
	}
}
