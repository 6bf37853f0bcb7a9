using System;

namespace GarbeLor
{
	/// <summary>
	/// Szablon, z którego powstają nowe schody. IsStandard - nowe schody z wartości domyślnych;
	/// w przeciwnym razie z danych szablonu (Data i wartości dodatkowe poniżej).
	/// </summary>
	[Serializable]
	public class cSchodySzablon
	{
		public bool IsStandard = true;
		public Schody2D Data;

		// spoczniki
		public float SzerPrzedSpocz;
		public float SzerZaSpocz;
		// zabiegi
		public float OdstepOdWewnKraw = 40.0f;
		public int LiczbaStopniZab = 4;
		// schody U i C
		public float Dusza = 20.0f;
		// schody O
		public float PromienWewn = 80.0f;
	}
}
