using System;
using System.Collections.Generic;

namespace GarbeLor
{
	/// <summary>
	/// Ustawienia wydruku schodów: lista wydruków (po jednym obiekcie cWydruk dla każdego typu
	/// wydruku), indeks wybranego wydruku oraz listy skal i liczby rysunków na stronę, z których
	/// wybiera użytkownik w podglądzie wydruku.
	/// </summary>
	public class cUstawieniaWydruku
	{
		// Wydruki[0] .. Wydruki[4]: rzut, stopnie, podstopnie, policzki, zestawienia
		public List<cWydruk> Wydruki = new List<cWydruk>();

		public int SelIndex = 0;		// indeks wybranego wydruku w Wydruki

		// skale do wyboru (mianownik, 10 oznacza 1:10)
		public List<float> Skale = new List<float>(new float[] {1f, 2f, 5f, 10f, 20f, 25f, 50f, 100f});

		// liczby rysunków na stronę do wyboru
		public List<int> StopnieNaStrone = new List<int>(new int[] {1, 2, 3, 4, 5, 6, 7, 8});

		public cUstawieniaWydruku(Schody2D data)
		{
			Wydruki.Add(new cWydruk(data, enTypWydruku.Rzut, "Rzut"));
			Wydruki.Add(new cWydruk(data, enTypWydruku.Stopnie, "Stopnie"));
			Wydruki.Add(new cWydruk(data, enTypWydruku.Podstopnie, "Podstopnie"));
			Wydruki.Add(new cWydruk(data, enTypWydruku.Policzki, "Policzki"));
			Wydruki.Add(new cWydruk(data, enTypWydruku.Zestawienia, "Zestawienia"));
		}
	}
}
