using System;
using System.Drawing.Printing;
using System.Runtime.Serialization;

namespace GarbeLor
{
	/// <summary>
	/// Zapis ustawień drukarki (PrinterSettings) w plikach projektu (BinaryFormatter).
	/// Mono nie potrafi serializować PrinterSettings (jego kolekcje rozdzielczości, papierów
	/// i podajników nie są [Serializable]), więc zapisywane są tylko wartości wybrane przez
	/// użytkownika, a przy odczycie tworzony jest nowy obiekt PrinterSettings z tymi wartościami.
	/// </summary>
	public class cPrinterSettingsSurrogate : ISerializationSurrogate
	{
		/// <summary>
		/// Selektor do ustawienia w BinaryFormatter (formatter.SurrogateSelector) przy zapisie i odczycie.
		/// </summary>
		public static readonly SurrogateSelector Selector = UtworzSelektor();

		private static SurrogateSelector UtworzSelektor()
		{
			SurrogateSelector selector = new SurrogateSelector();
			selector.AddSurrogate(typeof(PrinterSettings), new StreamingContext(StreamingContextStates.All), new cPrinterSettingsSurrogate());
			return selector;
		}

		public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			PrinterSettings ps = (PrinterSettings)obj;
			info.AddValue("PrinterName", ps.PrinterName);
			info.AddValue("Copies", ps.Copies);
			info.AddValue("Collate", ps.Collate);
			info.AddValue("PrintRange", (int)ps.PrintRange);
			info.AddValue("FromPage", ps.FromPage);
			info.AddValue("ToPage", ps.ToPage);
		}

		public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
		{
			PrinterSettings ps = new PrinterSettings();
			ps.PrinterName = info.GetString("PrinterName");
			ps.Copies = info.GetInt16("Copies");
			ps.Collate = info.GetBoolean("Collate");
			ps.PrintRange = (PrintRange)info.GetInt32("PrintRange");
			ps.FromPage = info.GetInt32("FromPage");
			ps.ToPage = info.GetInt32("ToPage");
			return ps;
		}
	}
}
