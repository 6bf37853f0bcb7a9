using System;
using System.Collections.Generic;

namespace GarbeLor
{
	/// <summary>
	/// Projekt: schody (dokumenty), otwór w stropie wspólny dla wszystkich schodów projektu
	/// i dane projektu. Zapisywany w pliku .stp (BinaryFormatter).
	/// </summary>
	[Serializable]
	public class cStairProject
	{
		public List<Schody2D> Docs = new List<Schody2D>();
		public cOtworWstropie OS = new cOtworWstropie();
		public cProjektInfo ProjektInfo = new cProjektInfo();
		public string CurrFileName = string.Empty;
	}
}
