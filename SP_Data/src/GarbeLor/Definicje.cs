/*
 * Declares only enumeration types for namespace GarbeLor, with no logic. Members number from zero
 * in declaration order unless a value is set, so reordering or inserting members changes any
 * stored or cast integer values.
 */
namespace GarbeLor
{
	public enum enTypWydruku			{Rzut, Stopnie, Policzki, Podstopnie, Zestawienia, Ekran};
	/// <summary>
	/// Numbering starts at 1, so I_BezSpocznika is 1 and O_BezSpocznika is 12;
	/// default(enTypSchodow) is 0, which matches no named member.
	/// </summary>
	public enum enTypSchodow			{I_BezSpocznika = 1, I_ZeSpocznikiem, L_ZeSpocznikiem, L_Zabiegowe, U_ZeSpocznikiem, U_Zabiegowe, C_SpocznikSpocznik, C_SpocznikZabieg, C_ZabiegSpocznik, C_ZabiegZabieg, O_ZeSpocznikiem, O_BezSpocznika};
	public enum enPolozenieOpisu	{Dolne, Srodkowe, Gorne};
	public enum enObrotTekstuOpisu	{Lewo, Prawo, Normalnie, DoGoryNogami};
	public enum enKolorIkon			{Blue, Red, Green, BlueGreen, RedGreen, BlackWhite};
	public enum enKierunekBiegu		{Lewoskretne, Prawoskretne};
	public enum enKrawedzBazowa		{Lewa, Prawa, Wewnetrzna, Zewnetrzna};
	public enum enGrotStrzalki		{Trojkat, DwieLinie};
	public enum enBlokadaDanych		{Promienie, SzerStopnia, Katy};
	public enum enBlokadaKalkulatora{WysSchodow, LiczbaStopni, WysStopnia};
	public enum enSeparatorMiejscDzies{Kropka, Przecinek};

	public enum enPolozenieTekstu	{Dowolne, WgLiniiBiegu};
	public enum enKierunekLiniiWymiarowej{Poziomy, Pionowy, Ukosny};
	public enum enTypZakonczeniaSpocznika{Prostokat, Okrag};

	public enum enTypLBiegu			{PrzezCalaDlugosc, UwzgledniajSpoczniki};
	public enum enPozycjaLBiegu		{Auto, Symetrycznie, Dowolnie};

	public enum enPozycjaLPrzekroju	{WgPoziomuPrzekroju, WgRzutu};
	/// <summary>
	/// Has the same member names as enPolozenieOpisu but is a separate type, so converting between
	/// the two needs an explicit cast.
	/// </summary>
	public enum enPolozenieLPrzekr	{Dolne, Srodkowe, Gorne};
	public enum enTypPrzekroju		{TylkoPonizej, PowyzejPrzerywana, PowyzejPonizejTakSamo};
	public enum enTrybRysowaniaKrawPoliczkow{Prostoliniowo, Krzywoliniowo};
	public enum enUkladTekstuEtykiety{JedenWiersz, DwaWiersze};
	public enum enTypPodgladu {Rzut, Stopnie, Policzki, Porecze, Podstopnie};
	public enum enTypPodswietlenia{Obrys, Wypelnienie};

	public enum enTypUchwytuPoreczy {Pojedynczy, Podwojny};

	//RaldeRio
	public enum enTrybRysowania{Preview, Print};
	public enum enWorkingMode{Make, Edit};
	public enum enEditMode{BlockDefinition, BlockInstance, NewBlock};
	public enum enTrybSkaliWydruku{Skala, DopasujDoStrony};
}
