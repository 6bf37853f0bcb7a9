/*
 * Carries the text fields printed in a drawing's title block. Every field starts as an empty
 * string, so none of them is null unless a caller assigns null.
 */
using System;

namespace GarbeLor
{
	/// <summary>
	/// Dane projektu drukowane w tabliczce rysunku.
	/// </summary>
	[Serializable]
	public class cProjektInfo
	{
		public string TytulProjektu = string.Empty;
		public string NrProjektu = string.Empty;
		public string Inwestor_1 = string.Empty;
		public string Inwestor_2 = string.Empty;
		public string TytulRysunku = string.Empty;
		public string NrRysunku = string.Empty;
		public string Opracowal = string.Empty;
		public string Opis = string.Empty;
		public string Skala = string.Empty;
		public string Data = string.Empty;
		public string Strona = string.Empty;
	}
}
