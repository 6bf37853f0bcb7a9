using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace GarbeLor
{
	/// <summary>
	/// Odczyt plików projektu (.stp) i schodów (.sta) wybranych przez użytkownika (BinaryFormatter).
	/// Plik może pochodzić od kogoś innego, więc dopuszczane są tylko typy, które program sam w nim
	/// zapisuje: projekt, schody, otwór w stropie, dane projektu, wyliczenia i ustawienia wydruku
	/// (PageSettings zapisuje w .NET Framework pola typu TriState, a w Mono RectangleF). Każdy inny
	/// typ przerywa odczyt wyjątkiem SerializationException, zanim powstanie jego obiekt.
	/// </summary>
	public class cStairProjectBinder : SerializationBinder
	{
		private static readonly string[] DozwoloneTypy = {
			"GarbeLor.cStairProject, SP_Data",
			"GarbeLor.cOtworWstropie, SP_Data",
			"GarbeLor.cProjektInfo, SP_Data",
			"GarbeLor.Schody2D, SP_Data",
			"SP_Data.Schody_I, SP_Data",
			"SP_Data.Schody_L, SP_Data",
			"SP_Data.Schody_U, SP_Data",
			"SP_Data.Schody_C, SP_Data",
			"SP_Data.Schody_O, SP_Data",
			"GarbeLor.enTypSchodow, SP_Data",
			"GarbeLor.enKierunekBiegu, SP_Data",
			"GarbeLor.enKrawedzBazowa, SP_Data",
			"GarbeLor.enBlokadaDanych, SP_Data",
			"GarbeLor.enBlokadaKalkulatora, SP_Data",
			"GarbeLor.enTypUchwytuPoreczy, SP_Data",
			"GarbeLor.enTypLBiegu, SP_Data",
			"GarbeLor.enGrotStrzalki, SP_Data",
			"GarbeLor.enTypPrzekroju, SP_Data",
			"GarbeLor.enPolozenieLPrzekr, SP_Data",
			"GarbeLor.enTypPodgladu, SP_Data",
			"GarbeLor.enTrybSkaliWydruku, SP_Data",
			"System.Collections.Generic.List`1[[GarbeLor.Schody2D, SP_Data]], mscorlib",
			"System.Drawing.PointF, System.Drawing",
			"System.Drawing.RectangleF, System.Drawing",
			"System.Drawing.Printing.PrinterSettings, System.Drawing",
			"System.Drawing.Printing.PageSettings, System.Drawing",
			"System.Drawing.Printing.TriState, System.Drawing",
			"System.Drawing.Printing.Margins, System.Drawing",
			"System.Drawing.Printing.PaperSize, System.Drawing",
			"System.Drawing.Printing.PaperKind, System.Drawing",
			"System.Drawing.Printing.PaperSource, System.Drawing",
			"System.Drawing.Printing.PaperSourceKind, System.Drawing",
			"System.Drawing.Printing.PrinterResolution, System.Drawing",
			"System.Drawing.Printing.PrinterResolutionKind, System.Drawing"
		};

		public override Type BindToType(string assemblyName, string typeName)
		{
			// bez wersji zestawów (także w argumencie typu List), by czytać pliki innych wersji programu
			string typ = Regex.Replace(typeName, @", Version=[^\]]*", "") + ", " + new AssemblyName(assemblyName).Name;
			if (Array.IndexOf(DozwoloneTypy, typ) < 0)
			{
				throw new SerializationException("Niedozwolony typ w pliku: " + typeName + ", " + assemblyName);
			}
			// typ dozwolony: formatter odczytuje go jak dotąd
			return null;
		}
	}
}
