using System;
using System.Collections.Generic;

namespace GarbeLor
{
	/// <summary>
	/// Ustawienia wydruku schodów: po jednym wydruku każdego typu (Wydruki[0..4]),
	/// wybrany wydruk, lista skal i liczb rysunków na stronie do wyboru.
	/// </summary>
	public class cUstawieniaWydruku
	{
		public List<cWydruk> Wydruki = new List<cWydruk>();
		public int SelIndex;
		public List<float> Skale = new List<float>(new float[] { 1, 2, 5, 10, 20, 25, 50, 100 });
		public List<int> StopnieNaStrone = new List<int>(new int[] { 1, 2, 3, 4, 6, 8 });

		public cUstawieniaWydruku(Schody2D data)
		{
			// kolejność jak w enTypWydruku; zapis i odczyt schodów odwołuje się do Wydruki[0] - Wydruki[4]
			Wydruki.Add(new cWydruk(data, enTypWydruku.Rzut, "Rzut schodów"));
			Wydruki.Add(new cWydruk(data, enTypWydruku.Stopnie, "Stopnie"));
			Wydruki.Add(new cWydruk(data, enTypWydruku.Policzki, "Policzki"));
			Wydruki.Add(new cWydruk(data, enTypWydruku.Podstopnie, "Podstopnie"));
			Wydruki.Add(new cWydruk(data, enTypWydruku.Zestawienia, "Zestawienia"));
		}
	}
}
