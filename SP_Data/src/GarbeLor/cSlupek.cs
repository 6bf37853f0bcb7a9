using System;

namespace GarbeLor
{
	/// <summary>
	/// Słupek (przy spoczniku/zabiegu schodów C) o przekroju kwadratowym.
	/// </summary>
	[Serializable]
	public class cSlupek
	{
		// bok przekroju słupka
		public float Bok;
	}
}
