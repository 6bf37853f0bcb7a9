using meldeFen;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;
using GarbeLor;

namespace SP_Data
{
    public partial class Schody_L : GarbeLor.Schody2D, ISerializable
    {

        #region 3.2.4 Okreslenie stropiowej szerokosci biegów i spoczników z uwz. otworu na schody

        /// <summary>
        /// Zwraca true, jeśli złamanie i dopasowanie układu biegów i spoczników (struct.SzerokośćStropowa) do otworu na schody w stropie zakoczyło się sukcesem.false, jeśli niepowodzeniem.
        /// </summary>
        /// <returns></returns>
        public bool DopasujDoOtworuWstropie_Spocz()
        {
            //(##)Wysokość otworu na schody w stropie: Parametr obowiązuje w obu systemach wymiarowania i dotyczy wysokości otworu mierzonej prostopadle do lini ław. stopni do spocznika.

            float wymSrodk = OS.WymSrodk;
            float wymDolny = OS.WymDolny;

            float grubosc_policzka = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].Grubosc : 0;

            //(1)Wyliczenie szerokości spocznika za.

            if (true)
            {
                //(##)Szerokość biegu1 w rzucie: Parametr obowiązuje w obu systemach wymiarowania. Jeżeli ustawiona jest wartość zero (tak jak na rysunku 3) to szerokość ta jest obliczana przez system. Wtedy szerokość ta dopasowana jest do otworu schodowego oraz do wszystkich przyjętych wartości na karcie Parametry (szerokość stopnia, liczba stopni, grubość stopnia itp.). Jeżeli należy zmieć szerokości biegów aby zapewnić schodom ruch ludzi to zmianę tą należy dopisać w zakładce ‘Pozostałe’ po zaznaczeniu opcji ‘Zmiana szerokości biegu’. Jednak w takim przypadku nie można skorzystać z opcji ‘Opcja dopasuj do otworu schodowego’, która ma służyc wyliczeniu szerokości biegu.
                //(##)Szerokość biegu2 w rzucie: wchodzi w szerokość otworu jeśli biegi są jednakowe, lub szerokość mniejszą jeżeli biegi mają wymiary różne.  

                float wymWewn = 0; //nie uzywane

                //(##) [?] "Szerokość + Fd" to dopuszczalny przepływ ruchu. Jako że tutaj dopasowywane jest wymaganej szerokości stropowej, aby nastąpiło dopasowanie parametru Szer_Wew należy przyjąć szerokość stopnia o dwie Fd mniejszą niż dopuszczalny przepływ. Powoduje to że wyliczona szerokość spoczników jest poprawna nie tylko dla tych schodów.

                float szerStopnia_plus_Fd = Biegi[0].Stopien.SzerokoscPlus;
                float szerStopnia = Biegi[0].Stopien.Szerokosc;
                float wysStopnia = Biegi[0].Stopien.Wysokosc;
                float szerBiegu = Biegi[0].Szerokosc;
                bool ost_stopien_na_wys_kond = Biegi[0].OstStopienNaWysKond;
                int liczbaStopni = Biegi[0].LiczbaStopni;


                int liczbaStopniDlaSzerZa;
                // The number of steps that may go behind the landing. One step less is allowed
                // when the last step is not at floor level, and that step is added back when the
                // counts are written.
                if (ost_stopien_na_wys_kond) liczbaStopniDlaSzerZa = liczbaStopni - 1;
                else liczbaStopniDlaSzerZa = liczbaStopni - 2;


                //(##)Dopuszczalna liczba stopni za spocznikiem: Parametr wskazuje maksymalną liczbę stopni na kręconym biegu schodów, która powinna się znaleźć za spocznikiem. Parametr obowiązuje w obu systemach wymiarowania. Parametr ten służy do złamania stropiowej szerokości biegu i spocznika, tak aby spełnione było kryterium dotyczące maksymalnej szerokości otworu schodowego z uwzględnieniem maksymalnej liczby stopni krętych za spocznikiem.
                //(##)Poszerzenie podpór stropowych za spocznikiem: Parametr obowiązuje w obu systemach wymiarowania. Jest także wykorzystywany w algorytmie złamania (dopasowania) stropiowej szerokości biegu i spocznika do otworu na schody. Zwiększa szerokość spocznika i jest wykorzystywany gdy spocznik wyszedł zbyt szeroki za zmniejszenie jego szerokości i ilości stopni na nim. Planowana jest w przyszłości adaptacja tego ustawienia do wszystkich stron spocznika tj. ‘Przed’, ‘Za’, ‘Skos przód’, ‘Skos tył’.
                //(##)Poszerzenie podpór stropowych przed spocznikiem: Parametr obowiązuje w obu systemach wymiarowania. Jest także wykorzystywany w algorytmie złamania (dopasowania) stropiowej szerokości biegu i spocznika do otworu na schody. Zwiększa szerokość spocznika i jest wykorzystywany gdy spocznik wyszedł zbyt szeroki za zmniejszenie jego szerokości i ilości stopni na nim. Planowana jest w przyszłości adaptacja tego ustawienia do wszystkich stron spocznika tj. ‘Przed’, ‘Za’, ‘Skos przód’, ‘Skos tył’.
                float szerDod_Za = Spoczniki[0].SzerDodatkowaZa;
                float szerDod_Przed = Spoczniki[0].SzerDodatkowaPrzed;

                float grubosc_policzka_Prawego = Policzki.PoliczkiCollection[1].Pokaz ? Policzki.PoliczkiCollection[1].WystepDolny : 0;
                float grubosc_policzka_Lewego = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].WystepDolny : 0;
                float wystepDolny_policzka = (grubosc_policzka_Lewego > grubosc_policzka_Prawego) ? grubosc_policzka_Lewego : grubosc_policzka_Prawego;

                //(##)Minimalna szerokość otworu na schody: Parametr obowiązuje w obu systemach wymiarowania. Pozwala zdefiniować minimalna szerokość otworu na schody.
                //(##)Minimalna szerokość stopnia: Parametr obowiązuje w obu systemach wymiarowania. Pozwala zdefiniować minimalna szerokość stopnia.
                //(##)Minimalna szerokość spocznika: Parametr obowiązuje w obu systemach wymiarowania. Pozwala zdefiniować minimalna szerokość spocznika.

                float szerZa = 0;
                float szerPrzed = 0;

                float szerStopnia_Fin = szerStopnia;
                float szerZa_Fin = OS.MaxSzerZaSpocz;
                float szerPrzed_Fin = OS.MaxSzerPrzedSpocz;
                float szerBiegu_Fin = szerBiegu;

                Spocznik2D spocznik = (Spocznik2D)Spoczniki[0];
                Bieg2D bieg = (Bieg2D)Biegi[0];

                // Search order is widest flight first, then widest tread. The first layout that
                // fits the opening is written back, so wider values always win. Loops run in 0.5
                // steps and never run when a minimum exceeds its maximum.
                for (float szerBiegu_i = OS.MaxSzerBiegu; !(szerBiegu_i < OS.MinSzerBiegu); szerBiegu_i -= 0.5f)
                {
                    szerBiegu = szerBiegu_i;
                    for (float szerStopnia_i = OS.MaxSzerStopnia;
                              !(szerStopnia_i < OS.MinSzerStopnia);
                              szerStopnia_i -= 0.5f)
                    {

                        szerStopnia = szerStopnia_i;

                        // Room left along the opening for the steps behind the landing after the
                        // stringer, the flight and one tread with its Fd allowance. If it is
                        // negative, this tread width cannot fit.
                        float a1 = wymSrodk - (grubosc_policzka + szerBiegu + wymWewn + szerStopnia_plus_Fd);

                        if (a1 < 0) continue; //(##)[ok]Poniższy if dopasowuje szerokość spocznika za.

                        // Floor division, so only whole treads fit behind the landing; the width
                        // left over becomes the landing's extra width in szerZa_Fin below.
                        // Example: a1 = 130 and tread width 28 give 4 steps, and 130 - 4*28 = 18
                        // is left.
                        int SZerZa = (int)(a1 / szerStopnia);
                        SZerZa = SZerZa > liczbaStopniDlaSzerZa ? liczbaStopniDlaSzerZa : SZerZa;

                        //(##)&ds. Parametr informuje, aby za spocznikiem pozostawić: ust 'false', liczbę stopni schodów geometrycznych (schody z tyłu na rysunku 9) ust 'true', o jeden więcej niż liczba schodów geometrycznych (schody z przodu na rysunku 9) gdyż wtedy (przy konstrukcji kamiennej schodów) wkomponowuje się zawias.
                        if (ost_stopien_na_wys_kond)
                        {
                            // At least one step is kept behind the landing when the last step
                            // reaches floor level. Otherwise zero is allowed.
                            SZerZa = SZerZa < 1 ? 1 : SZerZa;
                        }
                        else SZerZa = SZerZa < 0 ? 0 : SZerZa;


                        // Steps of the counted run that do not fit behind the landing. They lie
                        // before it and add to the depth checked against wymDolny.
                        int l9_1 = liczbaStopniDlaSzerZa - SZerZa;

                        //(##)[Propozycja]Pełna szerokość spocznika za
                        szerZa = szerStopnia_i;

                        //(##)[ok]Poniższe instrukcje są rozsądne dla szerokości spocznika za. 
                        szerZa_Fin = a1 - SZerZa * szerZa;

                        // The leftover below the minimum landing width rejects this tread width.
                        // The loop then tries the next narrower tread.
                        if (szerZa_Fin < OS.MinSzerZaSpocz) continue;

                        //(##)?tu występowało szerZa+...
                        if (szerZa_Fin > OS.MaxSzerZaSpocz)
                        {
                            // An extra width over the maximum is accepted only when the step count
                            // is already at its cap, because no further step can absorb the
                            // surplus. In that case the width is clamped to the maximum.
                            if (SZerZa != liczbaStopniDlaSzerZa) continue;
                            else
                                szerZa_Fin = OS.MaxSzerZaSpocz;
                        }
                        //(##)[ok]Poniższe instrukcje są rozsądne dla szerokości spocznika przed.

                        //(##)[Propozycja]Pełna szerokość spocznika przed
                        szerPrzed_Fin = szerDod_Przed < OS.MinSzerPrzedSpocz ? OS.MinSzerPrzedSpocz : szerDod_Przed;

                        //(##)Poniższa instrukcja jest bzdurna. Można jej ewentualnie używać tylko do określania głębokości otworu. Poza tym dlaczego szerokość spocznika przed ma nie być mniejsza niż grubość policzka.                        
                        //(##)O ile szerokość spocznika przed i za mogą znaleźć się w przedziale od minimalnej do maksymalnej, o tyle grubość policzka do takie ograniczenia nie podlega. Gdyby grubość policzka była zbyt duża, wyszedłby pusty otwór nad biegiem.
                        //(##)I tak zostanie to zdefiniowane później po wyznaczeniu szerokości siatki stropiowej.
                        szerPrzed_Fin = szerDod_Przed < grubosc_policzka ? grubosc_policzka : szerDod_Przed;

                        //(##)Poniższa instrukcja dopasowuje szerokość spocznika przed do maksymalnej możliwej wartości.
                        szerPrzed_Fin =
                            szerPrzed_Fin > OS.MaxSzerPrzedSpocz
                                ? OS.MaxSzerPrzedSpocz
                                : szerPrzed_Fin;

                        // The depth of the lower leg: steps before the landing, the front extra
                        // width, the larger lower stringer overhang, the flight width and the
                        // stringer thickness. A layout is accepted only when this is no more than
                        // wymDolny.
                        float wysSchodow = l9_1*szerZa + szerPrzed_Fin + wystepDolny_policzka + szerBiegu + grubosc_policzka;

                        if (wysSchodow <= wymDolny)
                        {
                            if (ost_stopien_na_wys_kond)
                            {
                                spocznik.LiczbaStopniZa = SZerZa;
                            }
                            else
                                spocznik.LiczbaStopniZa = SZerZa + 1;

                            // The +1 counts the landing itself among the steps before it. With the
                            // last step not at floor level, the step count after the landing also
                            // gets +1 for that final step.
                            spocznik.LiczbaStopniPrzed = l9_1 + 1;

                            spocznik.SzerDodatkowaZa = szerZa_Fin;
                            spocznik.SzerDodatkowaPrzed = szerPrzed_Fin;

                            bieg.Stopien.Szerokosc = szerStopnia;
                            bieg.Szerokosc = szerBiegu;

                            return true;
                        }

                        // Second attempt with the same tread and flight width. The front landing
                        // width is stepped down from its maximum in 0.5 steps until the depth
                        // fits.
                        for (float _SzerPrzedSpocz_i = OS.MaxSzerPrzedSpocz;
                               !(_SzerPrzedSpocz_i < OS.MinSzerPrzedSpocz);
                               _SzerPrzedSpocz_i -= 0.5f)
                        {
                            szerPrzed = _SzerPrzedSpocz_i;

                            szerPrzed_Fin = szerPrzed;

                            szerPrzed_Fin = szerPrzed_Fin < grubosc_policzka ? grubosc_policzka : szerPrzed_Fin;

                            //(##)Poniższa instrukcja służy do określenia wysokości schodów.
                            wysSchodow = l9_1*szerZa + szerPrzed_Fin + wystepDolny_policzka + szerBiegu +
                                         grubosc_policzka;
                            if (wysSchodow <= wymDolny)
                            {
                                if (ost_stopien_na_wys_kond)
                                {
                                    spocznik.LiczbaStopniZa = SZerZa;
                                }
                                else
                                    spocznik.LiczbaStopniZa = SZerZa + 1;

                                spocznik.LiczbaStopniPrzed = l9_1 + 1;

                                spocznik.SzerDodatkowaZa = szerZa_Fin;
                                spocznik.SzerDodatkowaPrzed = szerPrzed_Fin;

                                bieg.Stopien.Szerokosc = szerStopnia;
                                bieg.Szerokosc = szerBiegu;

                                return true;
                            }
                        }
                    }
                }
            }

            // No combination of flight, tread and landing widths fitted. The stair objects are
            // left unchanged.
            return false;
        }

        #endregion


        #region 3.1 Schody z zabiegami, wygięciami, lub inne nietypowe

        /// <summary>
        /// Zwraca true, jeśli złamanie i dopasowanie układu biegów i spoczników (struct.SzerokośćStropowa) do otworu na schody w stropie zakoczyło się sukcesem.false, jeśli niepowodzeniem.
        /// </summary>
        /// <returns></returns>
        public bool DopasujDoOtworuWstropie_Zab()
        {
            //(##)Wysokość otworu na schody w stropie: Parametr obowiązuje w obu systemach wymiarowania i dotyczy wysokości otworu mierzonej prostopadle do lini ław. stopni do spocznika.

            float wymSrodk = OS.WymSrodk;
            float wymDolny = OS.WymDolny;

            float grubosc_policzka = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].Grubosc : 0;

            //(##)Wyliczenie szerokości zabiegu

            //Parametry
            float szerStopnia_plus_Fd = Biegi[0].Stopien.SzerokoscPlus;
            float szerStopnia = Biegi[0].Stopien.Szerokosc;
            float wysStopnia = Biegi[0].Stopien.Wysokosc;
            float szerBiegu = Biegi[0].Szerokosc;
            int liczbaStopni = Biegi[0].LiczbaStopni;
            int liczbaStopniPrzed = Zabiegi[0].LiczbaStopniPrzed;
            int liczbaStopniZabiegowych = Zabiegi[0].LiczbaStopniZabiegowych;
            int liczbaStopniZa = Zabiegi[0].LiczbaStopniZa;
            float OdstNaPromien = Zabiegi[0].OdstepOdWewnPoliczka;
            bool ost_stopien_na_wys_kond = Biegi[0].OstStopienNaWysKond;

            int liczbaStopniDlaSzerZa;
            if (ost_stopien_na_wys_kond) liczbaStopniDlaSzerZa = liczbaStopni;
            else liczbaStopniDlaSzerZa = liczbaStopni - 1;


            //(##)Poszerzenie podpór stropowych przed zabiegiem: Parametr obowiązuje w obu systemach wymiarowania. Jest także wykorzystywany w algorytmie złamania (dopasowania) stropiowej szerokości biegu i spocznika do otworu na schody. Zwiększa szerokość spocznika i jest wykorzystywany gdy szlaban wyszedł zbyt szeroki za zmniejszenie ilości stopni w nim. Planowana jest w przyszłości adaptacja tego ustawienia do wszystkich stron szlabanu tj. ‘Przed’, ‘Za’, ‘Skos przód’, ‘Skos tył’.

            //Wyliczenie szerokości zabiegu   
            float grubosc_policzka_Prawego = Policzki.PoliczkiCollection[1].Pokaz ? Policzki.PoliczkiCollection[1].WystepDolny : 0;
            float grubosc_policzka_Lewego = Policzki.PoliczkiCollection[0].Pokaz ? Policzki.PoliczkiCollection[0].WystepDolny : 0;
            float wystepDolny_policzka = (grubosc_policzka_Lewego > grubosc_policzka_Prawego) ? grubosc_policzka_Lewego : grubosc_policzka_Prawego;

            //(##)Maksymalna szerokość biegu: Parametr obowiązuje w obu systemach wymiarowania. Pozwala zdefiniować maksymalną szerokość biegu.
            //(##)Minimalna szerokość biegu: Parametr obowiązuje w obu systemach wymiarowania. Pozwala zdefiniować minimalną szerokość biegu.
            //(##)Jako że szerokość biegu ciągłego (wraz z włazem zabiegowym) i biegu po złamaniu (vide punkt 3.1.2) różnią się tym samym umieszczono ozdobną Szer stopnia zabiegowego względem Szer stopnia górnego (ciągłego).
            //(##)Maksymalna szerokość stopnia: Parametr obowiązuje w obu systemach wymiarowania. Pozwala zdefiniować maksymalna szerokość stopnia.
            //(##)Minimalna szerokość stopnia: Parametr obowiązuje w obu systemach wymiarowania. Pozwala zdefiniować minimalna szerokość stopnia.

            float szerStopnia_Fin = Biegi[0].Stopien.Szerokosc;
            float szerBiegu_Fin = Biegi[0].Szerokosc;

            // The winder count is capped at one less than the step count. The minimum is pulled
            // down to that cap so the winder loop runs at least once.
            int maxLiczbaStZab = OS.MaxLiczbaStZab > liczbaStopni - 1 ? liczbaStopni - 1 : OS.MaxLiczbaStZab;
            int minLiczbaStZab = OS.MinLiczbaStZab > maxLiczbaStZab ? maxLiczbaStZab : OS.MinLiczbaStZab;

            //(##)Poniższy kod służy do wyznaczenia szerokości stopnia i  szerokości biegu. 
            for (float szerBiegu_i = OS.MaxSzerBiegu; !(szerBiegu_i < OS.MinSzerBiegu); szerBiegu_i -= 0.5f)
            {
                szerBiegu = szerBiegu_i;
                // Usable length along the first leg. The quarter of π times OdstNaPromien adds the
                // winder arc length measured at that offset from the inner stringer, since π/4 is
                // a quarter circle per unit of the doubled offset. Example: an offset of 20 adds
                // about 15.7.
                float szerX_1stosek = wymSrodk - grubosc_policzka - szerBiegu - szerStopnia_plus_Fd +
                                      OdstNaPromien*0.25f*((float) Math.PI);
                // The same arc allowance is applied to the second leg, measured against wymDolny
                // and the larger lower stringer overhang.
                float szerY_2stosek = wymDolny - grubosc_policzka - szerBiegu - wystepDolny_policzka +
                                      OdstNaPromien*0.25f*((float) Math.PI);

                if (szerX_1stosek < 0) continue; //(##) [Error]Bzdurna właściwość. Rozpatrzyć konieczność wyzerowania szerokości siatki w przypadku gdy nie spełnia przedziału 'min - max'.
                if (szerY_2stosek < 0) continue; //(##) [Error]Bzdurna właściwość. Rozpatrzyć konieczność wyzerowania szerokości siatki w przypadku gdy nie spełnia przedziału 'min - max'.

                //(##)Poniższy if wyznacza liczbę stopni zabiegowych. Wyżej założona szerokość bieg / 2 stanowi dolny próg dla szerStopnia, co pozwala w końcowych obliczeniach oglądać szerokość stopni zabiegowych od strony za. Bez tego szerokość stopni zabiegowych od strony za  L9_2_Fin przybiera nierealne wartości dochodzace nawet do 10 metrów. Wyszczególniono 'szerX_1stosek' gdy 'liczbaStopniZabiegowych' parzysta bo sama 'szerX_1stosek' może być mała a równocześnie nie można zmniejszyć liczby stopni zabieg. i one wyjdą zbyt wąskie.
                for (int _liczbaStopniZabiegowych = maxLiczbaStZab;
                      !(_liczbaStopniZabiegowych < minLiczbaStZab);
                      _liczbaStopniZabiegowych--)
                {
                    liczbaStopniZabiegowych = _liczbaStopniZabiegowych;
                    // Tread width at the offset line when the quarter turn is split into this many
                    // winders, plus 1. Example: offset 20 and 4 winders give π*20/8 + 1 ≈ 8.85. It
                    // is used as a lower bound for the tread width.
                    float szerBiegu_1stosek_lp = 3.1415927f*OdstNaPromien/(2f*liczbaStopniZabiegowych) + 1;

                    for (float szerStopnia_i = OS.MaxSzerStopnia;
                          !(szerStopnia_i < OS.MinSzerStopnia);
                          szerStopnia_i -= 0.5f)
                    {
                        szerStopnia = szerStopnia_i;
                        float szerPelna = szerStopnia_i;
                        szerPelna = szerPelna < szerBiegu_1stosek_lp ? szerBiegu_1stosek_lp : szerPelna;

                        // With an odd winder count one winder straddles the corner, so half a
                        // tread is taken off first and added back as +0.5 steps below.
                        float a1 = liczbaStopniZabiegowych%2 != 0 ? (szerX_1stosek - szerPelna/2) : szerX_1stosek;
                        float SZerZa =
                            (int) (a1/szerPelna);            
                        SZerZa = liczbaStopniZabiegowych%2 != 0 ? (SZerZa + 0.5f) : SZerZa;
                        // The half-step count is capped so the steps after the winders, plus half
                        // the winders, never exceed the available count.
                        SZerZa = SZerZa > (liczbaStopniDlaSzerZa - liczbaStopniZabiegowych/2f)
                                     ? (liczbaStopniDlaSzerZa - liczbaStopniZabiegowych/2f)
                                     : SZerZa;

                        if (ost_stopien_na_wys_kond) //(##)Parametr ten ledwie odrobinę zmienia wynik, ale jest.
                            SZerZa = SZerZa < (liczbaStopniZabiegowych/2f + 1)
                                         ? (liczbaStopniZabiegowych/2f + 1)
                                         : SZerZa;
                        else
                            SZerZa = SZerZa < liczbaStopniZabiegowych/2f
                                         ? liczbaStopniZabiegowych/2f
                                         : SZerZa;


                        float szerZa_Pozostales = liczbaStopniDlaSzerZa - SZerZa;


                        // The tread width is recomputed so that SZerZa treads exactly fill the
                        // first leg. The loop value only served to choose SZerZa.
                        szerStopnia = szerX_1stosek/SZerZa;

                        if (szerStopnia < OS.MinSzerStopnia) continue;

                        if (szerStopnia > OS.MaxSzerStopnia)
                        {
                            // As with the landing variant, a tread width over the maximum is
                            // accepted only at the step count cap, and then it is clamped.
                            if (SZerZa != (liczbaStopniDlaSzerZa - liczbaStopniZabiegowych/2f))
                                continue;
                            else
                                szerStopnia = OS.MaxSzerStopnia;
                        }

                        float szerYstosek = szerZa_Pozostales*szerStopnia;
                        // The rest of the steps must fit in the second leg. If not, the next
                        // narrower tread is tried.
                        if (szerYstosek > szerY_2stosek) continue;


                        //(##)The Main.

                        Zabieg2D zab = (Zabieg2D) Zabiegi[0];
                        Bieg2D bieg = (Bieg2D) Biegi[0];

                        zab.LiczbaStopniZabiegowych = liczbaStopniZabiegowych;

                        if (ost_stopien_na_wys_kond)
                        {
                            // SZerZa counts half the winders. Removing them leaves the steps after
                            // the winders. The +1 counts the final step when it is not at floor
                            // level.
                            zab.LiczbaStopniZa = (int) (SZerZa - liczbaStopniZabiegowych/2f);
                        }
                        else
                            zab.LiczbaStopniZa = (int) (SZerZa - liczbaStopniZabiegowych/2f) + 1;


                        // The steps before the winders take whatever remains, so the three counts
                        // always add up to the step count.
                        zab.LiczbaStopniPrzed = liczbaStopni - zab.LiczbaStopniZabiegowych - zab.LiczbaStopniZa;

                        //(##)Szerokość stopnia za zabiegiem
                        bieg.Stopien.Szerokosc = szerStopnia;

                        //(##)Szerokość stopnia zabiegowego
                        zab.SzerokoscStopniaZabiegowego = szerStopnia;

                        //(##)Szerokość biegu
                        bieg.Szerokosc = szerBiegu;

                        return true;
                    }
                }
            }
            return false;
        }

        #endregion
        public override void AktualizujPolePowierzchni()
        {
            // Area is computed only for the landing layout. For winder stairs m_PolePowierzchni is
            // left as it was.
            if (TypSchodow == enTypSchodow.L_ZeSpocznikiem)
            {
                if (Spoczniki.Count == 0) return;
                else
                {
                    float szerBiegu_fin = 0;
                    //(##)Pole powierzchni
                    //(##) *** L or LR
                    szerBiegu_fin = (m_LiczbaStopni - 2)*Biegi[0].Stopien.Szerokosc/100f
                                    + Biegi[0].Szerokosc/100f + Spoczniki[0].SzerDodatkowaPrzed/100f +
                                    Spoczniki[0].SzerDodatkowaZa/100f;

                    // Area of the flight strip is length times width, in square metres.
                    m_PolePowierzchni = szerBiegu_fin*Biegi[0].Szerokosc/100f;

                    if (Policzki.PoliczkiCollection[0].Pokaz)
                    {
                        // The left stringer runs along the outer edge. It is the flight length
                        // plus one flight width, the overhangs and its own thickness, times that
                        // thickness.
                        float PolePowierzchni_lewy =
                            (Policzki.PoliczkiCollection[0].Grubosc/100f)
                            * (szerBiegu_fin
                               + Biegi[0].Szerokosc/100f
                               + Policzki.PoliczkiCollection[0].WystepDolny/100f
                               + Policzki.PoliczkiCollection[0].WystepPozaKrawGorna/100f
                               + Policzki.PoliczkiCollection[0].Grubosc/100f);
                        m_PolePowierzchni += PolePowierzchni_lewy;
                    }

                    if (Policzki.PoliczkiCollection[1].Pokaz)
                    {
                        // The right stringer runs along the inner edge. It is two flight widths
                        // and its thickness shorter than the outer run.
                        float PolePowierzchni_prawy =
                            (Policzki.PoliczkiCollection[1].Grubosc/100f)
                            * (szerBiegu_fin
                               - Biegi[0].Szerokosc/100f*2
                               + Policzki.PoliczkiCollection[1].WystepDolny/100f
                               + Policzki.PoliczkiCollection[1].WystepPozaKrawGorna/100f
                               - Policzki.PoliczkiCollection[1].Grubosc/100f);
                        m_PolePowierzchni += PolePowierzchni_prawy;
                    }
                }
            }
        }

        public void AktualizujLiniePrzekroju()
        {
            float odstep0 = 0;
            float odstep1 = 0;
            float _odstep0 = 0;
            float _odstep1 = 0;

            switch (LiniePrzekroju.PolozenieWgBiegu)
            {
                case enPolozenieLPrzekr.Srodkowe:

                    odstep0 = LiniePrzekroju.OdstepPktuBazowego; //podgl.Okno_PrzekrojL2
                    odstep1 = LiniePrzekroju.OdstepMiedzyLiniami; //podgl.Okno_Szer

                    _odstep0 = odstep0;
                    _odstep1 = odstep1;

                    // Section line spacing is kept inside the preview outline width between points
                    // 1 and 2, converting model units by the preview scale. A negative outline
                    // gives 0.
                    if (odstep1*Podglad.WspSkaliPodgladu >
                        Podglad.arrKeyPoints_MaxObrys[2].X - Podglad.arrKeyPoints_MaxObrys[1].X)
                    {
                        odstep1 = (Podglad.arrKeyPoints_MaxObrys[2].X - Podglad.arrKeyPoints_MaxObrys[1].X)/
                                  Podglad.WspSkaliPodgladu;
                        if (odstep1 < 0) odstep1 = 0;
                    }

                    // The base point must be at least half the spacing from the edge, so both
                    // lines stay inside. Otherwise it is pulled back so the far line touches the
                    // outline.
                    if (odstep0 < odstep1/2)
                    {
                        odstep0 = odstep1/2;
                        if (odstep0 < 0) odstep0 = 0;
                    }
                    else if (odstep0*Podglad.WspSkaliPodgladu + odstep1/2*Podglad.WspSkaliPodgladu >
                             Podglad.arrKeyPoints_MaxObrys[2].X - Podglad.arrKeyPoints_MaxObrys[1].X)
                    {
                        odstep0 = (Podglad.arrKeyPoints_MaxObrys[2].X - Podglad.arrKeyPoints_MaxObrys[1].X -
                                   odstep1/2*Podglad.WspSkaliPodgladu)/Podglad.WspSkaliPodgladu;
                        if (odstep0 < 0) odstep0 = 0;
                    }

                    // Values are written back only when they changed, so the setters do not fire
                    // needlessly.
                    if (odstep1 != _odstep1) LiniePrzekroju.OdstepMiedzyLiniami = odstep1;
                    if (odstep0 != _odstep0) LiniePrzekroju.OdstepPktuBazowego = odstep0;
                    break;

                case enPolozenieLPrzekr.Dolne:

                    odstep0 = LiniePrzekroju.OdstepPktuBazowego; //podgl.Okno_PrzekrojL2Dol
                    odstep1 = LiniePrzekroju.OdstepMiedzyLiniami; //podgl.Okno_SzerDol

                    _odstep0 = odstep0;
                    _odstep1 = odstep1;

                    // The lower flight uses the vertical span between outline points 1 and 0. The
                    // rules match the middle case.
                    if (odstep1*Podglad.WspSkaliPodgladu > Podglad.arrKeyPoints_MaxObrys[0].Y - Podglad.arrKeyPoints_MaxObrys[1].Y)
                    {
                        odstep1 = (Podglad.arrKeyPoints_MaxObrys[0].Y - Podglad.arrKeyPoints_MaxObrys[1].Y)/
                                  Podglad.WspSkaliPodgladu;
                        if (odstep1 < 0) odstep1 = 0;
                    }

                    if (odstep0 < odstep1/2)
                    {
                        odstep0 = odstep1/2;
                        if (odstep0 < 0) odstep0 = 0;
                    }
                    else if (odstep0*Podglad.WspSkaliPodgladu + odstep1/2*Podglad.WspSkaliPodgladu >
                             Podglad.arrKeyPoints_MaxObrys[0].Y - Podglad.arrKeyPoints_MaxObrys[1].Y)
                    {
                        odstep0 = (Podglad.arrKeyPoints_MaxObrys[0].Y - Podglad.arrKeyPoints_MaxObrys[1].Y -
                                   odstep1/2*Podglad.WspSkaliPodgladu)/Podglad.WspSkaliPodgladu;
                        if (odstep0 < 0) odstep0 = 0;
                    }

                    if (odstep1 != _odstep1) LiniePrzekroju.OdstepMiedzyLiniami = odstep1;
                    if (odstep0 != _odstep0) LiniePrzekroju.OdstepPktuBazowego = odstep0;
                    break;

                case enPolozenieLPrzekr.Gorne:

                    odstep0 = LiniePrzekroju.OdstepPktuBazowego; //podgl.Okno_PrzekrojL2Dol
                    odstep1 = LiniePrzekroju.OdstepMiedzyLiniami; //podgl.Okno_SzerDol

                    _odstep0 = odstep0;
                    _odstep1 = odstep1;

                    // The upper flight uses the vertical span between outline points 2 and 3.
                    if (odstep1*Podglad.WspSkaliPodgladu >
                        Podglad.arrKeyPoints_MaxObrys[3].Y - Podglad.arrKeyPoints_MaxObrys[2].Y)
                    {
                        odstep1 = (Podglad.arrKeyPoints_MaxObrys[3].Y - Podglad.arrKeyPoints_MaxObrys[2].Y)/
                                  Podglad.WspSkaliPodgladu;

                        if (odstep1 < 0) odstep1 = 0;
                    }

                    if (odstep0 < odstep1/2)
                    {
                        odstep0 = odstep1/2;
                        if (odstep0 < 0) odstep0 = 0;
                    }
                    else if (odstep0*Podglad.WspSkaliPodgladu + odstep1/2*Podglad.WspSkaliPodgladu >
                             Podglad.arrKeyPoints_MaxObrys[3].Y - Podglad.arrKeyPoints_MaxObrys[2].Y)
                    {
                        odstep0 = (Podglad.arrKeyPoints_MaxObrys[3].Y - Podglad.arrKeyPoints_MaxObrys[2].Y -
                                   odstep1/2*Podglad.WspSkaliPodgladu)/Podglad.WspSkaliPodgladu;
                        if (odstep0 < 0) odstep0 = 0;
                    }

                    if (odstep1 != _odstep1) LiniePrzekroju.OdstepMiedzyLiniami = odstep1; //podgl.Okno_SzerDol
                    if (odstep0 != _odstep0) LiniePrzekroju.OdstepPktuBazowego = odstep0; //podgl.Okno_PrzekrojL2Dol
                    break;

                default: break;
            }
        }

        public override void ObliczStopnie()
        {
            base.ObliczStopnie();

            float grubosc_pol_lewego = 0;
            float grubosc_pol_prawego = 0;
            // A hidden stringer cuts no notch into the treads, so its value is taken as 0.
            grubosc_pol_lewego = Policzki.PoliczkiCollection[0].WciecieNaStopnice;
            if (!Policzki.PoliczkiCollection[0].Pokaz) grubosc_pol_lewego = 0;
            grubosc_pol_prawego = Policzki.PoliczkiCollection[1].WciecieNaStopnice;
            if (!Policzki.PoliczkiCollection[1].Pokaz) grubosc_pol_prawego = 0;

            float szerStopnia_plus_Fd = Biegi[0].Stopien.SzerokoscPlus;
            int liczbaStopniPrzed = Zabiegi[0].LiczbaStopniPrzed;
            // Winder step coordinates depend on the flight width and the steps before the winders.
            // Riser coordinates reuse the same list, so ObliczStopnie must run first.
            List<StopienInfo> stopnie_zabiegu =
                Zabiegi[0].ObliczWspStopniZabiegowych_ZabiegDolny(Biegi[0].Szerokosc, liczbaStopniPrzed);
            Zabiegi[0].StopnieFullInfo = Zabiegi[0].ObliczWspStopniFull_ZabiegDolny(stopnie_zabiegu, grubosc_pol_prawego,
                                                                                    grubosc_pol_lewego,
                                                                                    szerStopnia_plus_Fd, TypSchodow);

            float nosek = Biegi[0].Stopien.Nosek;
            float grubPodst = Biegi[0].Stopien.GruboscPodstopnicy;

            Zabiegi[0].ObliczWspPodstopni_ZabiegDolny(stopnie_zabiegu, nosek, grubPodst);
        }

        public override void AktualizujListeStopni()
        {
            if (TrybRysowania == enTrybRysowania.Preview)
            {
                // In normal drawing mode the lists are rebuilt only for step or riser previews,
                // and only when they are stale.
                if (TypPodgladu != enTypPodgladu.Stopnie && TypPodgladu != enTypPodgladu.Podstopnie) return;
                if (IsListaStopni_Ext_Valid) return;
            }

            ObliczStopnie();

            ListaStopni_Disp.Clear();
            ListaStopni_Ext.Clear();
            SelIndexStopnia = 0;

            string s_tmp = null;
            string s_tmp_ext = null;

            int i = 1;
            int j = 1;
            int k = 1;

            int mlk = 0;
            bool OstStopienNaWysKond = Biegi[0].OstStopienNaWysKond;
            string s_temp = string.Empty;
            if (this != null)
            {
                if (TypSchodow == enTypSchodow.L_ZeSpocznikiem)
                {
                    #region L,LR - Schody z pojedynczym spocznikiem

                    // Steps before the landing are listed as 1 to count-1. The landing itself
                    // takes number LiczbaStopniPrzed. When there is only the landing, no plain
                    // entry is made.
                    if (Spoczniki[0].LiczbaStopniPrzed > 1)
                    {
                        i = 1;
                        j = (int) (Spoczniki[0].LiczbaStopniPrzed - 1);

                        if (i == j) s_tmp = i.ToString();
                        else s_tmp = i + " - " + j;

                        s_temp = s_tmp;
                        ListaStopni_Disp.Add(s_tmp); //L-price

                        // Ext format is "first#range#type#flag", with STD for plain steps, SPO for
                        // a landing, ZAB for a winder and OST for the last step. Field 1 is
                        // rewritten below, so the range must stay the second field.
                        s_tmp_ext = i + "#" + i + "-" + j + "#STD#" + 1;
                        ListaStopni_Ext.Add(s_tmp_ext); //L-price
                    }

                    k = Spoczniki[0].LiczbaStopniPrzed;
                    s_tmp = k + " (spocznik)";
                    ListaStopni_Disp.Add(s_tmp);

                    s_tmp_ext = k + "#" + k + "-" + k + "#SPO#" + 0;
                    ListaStopni_Ext.Add(s_tmp_ext);

                    if (Spoczniki[0].LiczbaStopniZa > 0)
                    {
                        // mlk is the offset of the last plain step after the turn. When the last
                        // step is not at floor level, one more step is kept aside as a separate
                        // OST entry.
                        if (OstStopienNaWysKond) mlk = Spoczniki[0].LiczbaStopniZa - 1;
                        else mlk = Spoczniki[0].LiczbaStopniZa - 2;

                        if (mlk >= 0)
                        {
                            i = k + 1;
                            j = i + mlk;

                            s_tmp = i.ToString();
                            if (i != j) s_tmp += " - " + j;

                            // Plain steps after the turn are merged into the first plain entry,
                            // e.g. "1 - 5, 7 - 10". Display and Ext field 1 are kept in step.
                            if (s_temp != "")
                            {
                                s_temp = s_temp + ", " + s_tmp;
                                ListaStopni_Disp[0] = s_temp;
                                string[] sArr = ListaStopni_Ext[0].Split(new string[] {"#"},
                                                                               StringSplitOptions.None);
                                sArr[1] = s_temp;
                                ListaStopni_Ext[0] = String.Empty;
                                for (int n = 0; n < sArr.GetLength(0); n++)
                                {
                                    ListaStopni_Ext[0] += sArr[n];
                                    if (n != sArr.GetLength(0) - 1) ListaStopni_Ext[0] += "#";
                                }
                            }
                            else
                            {
                                s_temp = s_tmp;
                                ListaStopni_Disp.Add(s_tmp); //L-price

                                s_tmp_ext = i + "#" + i + "-" + j + "#STD#" + 1;
                                ListaStopni_Ext.Add(s_tmp_ext); //L-price
                            }

                            if (!OstStopienNaWysKond)
                            {
                                s_tmp_ext = j + 1 + "#" + (j + 1) + "-" + (j + 1) + "#OST#" + 1;
                                ListaStopni_Ext.Add(s_tmp_ext); //L-price
                                ListaStopni_Disp.Add((j + 1).ToString());
                            }
                        }
                        else if (!OstStopienNaWysKond)
                        {
                            s_tmp_ext = k + 1 + "#" + (k + 1) + "-" + (k + 1) + "#OST#" + 1;
                            ListaStopni_Ext.Add(s_tmp_ext); //L-price
                            ListaStopni_Disp.Add((k + 1).ToString());
                        }
                    }

                    #endregion
                }
                else if (TypSchodow == enTypSchodow.L_Zabiegowe)
                {
                    #region Schody L zabiegowe

                    if (Zabiegi[0].LiczbaStopniPrzed > 0)
                    {
                        i = 1;
                        j = i + Zabiegi[0].LiczbaStopniPrzed - 1;

                        if (i == j) s_tmp = i.ToString();
                        else s_tmp = i + " - " + j;

                        s_temp = s_tmp;
                        ListaStopni_Disp.Add(s_tmp); //L-price

                        s_tmp_ext = i + "#" + i + "-" + j + "#STD#" + 1;
                        ListaStopni_Ext.Add(s_tmp_ext); //L-price
                    }

                    foreach (StopienInfo info in Zabiegi[0].StopnieZabInfo)
                    {
                        // k starts at 1, so the first winder is always added. Consecutive entries
                        // that share a step number are listed once.
                        if (k == 1 || k != info.NumStopnia)
                        {
                            k = info.NumStopnia;
                            s_tmp = k + " (zabieg)";
                            ListaStopni_Disp.Add(s_tmp); //L-price

                            s_tmp_ext = k + "#" + k + "-" + k + "#ZAB#" + 0;
                            ListaStopni_Ext.Add(s_tmp_ext); //L-price
                        }
                    }

                    if (Zabiegi[0].LiczbaStopniZa > 0)
                    {
                        if (OstStopienNaWysKond) mlk = Zabiegi[0].LiczbaStopniZa - 1;
                        else mlk = Zabiegi[0].LiczbaStopniZa - 2;

                        if (mlk >= 0)
                        {
                            i = k + 1;
                            j = i + mlk;

                            s_tmp = i.ToString();
                            if (i != j) s_tmp += " - " + j;

                            if (s_temp != "")
                            {
                                s_temp = s_temp + ", " + s_tmp;
                                ListaStopni_Disp[0] = s_temp;
                                string[] sArr = ListaStopni_Ext[0].Split(new string[] {"#"},
                                                                               StringSplitOptions.None);
                                sArr[1] = s_temp;
                                ListaStopni_Ext[0] = String.Empty;
                                for (int n = 0; n < sArr.GetLength(0); n++)
                                {
                                    ListaStopni_Ext[0] += sArr[n];
                                    if (n != sArr.GetLength(0) - 1) ListaStopni_Ext[0] += "#";
                                }
                            }
                            else
                            {
                                s_temp = s_tmp;
                                ListaStopni_Disp.Add(s_tmp); //L-price

                                s_tmp_ext = i + "#" + i + "-" + j + "#STD#" + 1;
                                ListaStopni_Ext.Add(s_tmp_ext); //L-price
                            }

                            if (!Biegi[0].OstStopienNaWysKond)
                            {
                                s_tmp_ext = j + 1 + "#" + (j + 1) + "-" + (j + 1) + "#OST#" + 1;
                                ListaStopni_Ext.Add(s_tmp_ext); //L-price
                                ListaStopni_Disp.Add((j + 1).ToString());
                            }
                        }
                        else if (!OstStopienNaWysKond)
                        {
                            s_tmp_ext = k + 1 + "#" + (k + 1) + "-" + (k + 1) + "#OST#" + 1;

                            ListaStopni_Ext.Add(s_tmp_ext); //L-price
                            ListaStopni_Disp.Add((k + 1).ToString());
                        }
                    }

                    #endregion
                }
            }

            AktualizujListePodstopni();

            // Lists are marked valid and changed so the next call skips the rebuild and consumers
            // reload them.
            IsListaStopni_Ext_Valid = true;
            IsListaStopni_Ext_Changed = true;
        }

        public override void AktualizujListePodstopni()
        {
            if (TypSchodow == enTypSchodow.L_ZeSpocznikiem) base.AktualizujListePodstopni();
            else if (TypSchodow == enTypSchodow.L_Zabiegowe)
            {
                #region L_Zabiegowe

                ListaPodstopni_Disp.Clear();
                ListaPodstopni_Ext.Clear();
                SelIndexPodstopnia = 0;

                string s_tmp = null;
                string s_tmp_ext = null;

                int i = 1;
                int j = 1;
                int k = 1;
                string s_temp = string.Empty;

                // This initial value is overwritten before use.
                int mlk = Biegi[0].LiczbaStopni;

                i = 1;
                // Risers before the winders run one further than the steps, 1 to
                // LiczbaStopniPrzed+1, since the first winder riser belongs to that run.
                j = i + Zabiegi[0].LiczbaStopniPrzed;

                if (i == j) s_tmp = i.ToString();
                else s_tmp = i + " - " + j;

                s_temp = s_tmp;
                ListaPodstopni_Disp.Add(s_tmp); //L-price

                s_tmp_ext = i + "#" + i + "-" + j + "#STD#" + 1;
                ListaPodstopni_Ext.Add(s_tmp_ext); //L-price

                int mm = -1;
                foreach (StopienInfo info in Zabiegi[0].StopnieZabInfo)
                {
                    #region Schody_L_Zab

                    mm++;
                    // The first winder entry is skipped, because its riser is already in the first
                    // range.
                    if (mm != 0)
                    {
                        if (k == 1 || k != info.NumStopnia)
                        {
                            k = info.NumStopnia;
                            s_tmp = k + " (zabieg)";
                            ListaPodstopni_Disp.Add(s_tmp); //L-price

                            s_tmp_ext = k + "#" + k + "-" + k + "#ZAB#" + 0;
                            ListaPodstopni_Ext.Add(s_tmp_ext); //L-price
                        }
                    }

                    #endregion
                }

                #region R1

                if (Zabiegi[0].LiczbaStopniZa > 0)
                {
                    // Risers after the winders have no separate OST entry; the whole remaining run
                    // is listed.
                    mlk = Zabiegi[0].LiczbaStopniZa - 1;
                    if (mlk >= 0)
                    {
                        i = k + 1;
                        j = i + mlk;

                        s_tmp = i.ToString();
                        if (i != j)
                            s_tmp += " - " + j;

                        if (s_temp != "")
                        {
                            s_temp = s_temp + ", " + s_tmp;
                            ListaPodstopni_Disp[0] = s_temp;
                            string[] sArr = ListaPodstopni_Ext[0].Split(new string[] {"#"},
                                                                              StringSplitOptions.None);
                            sArr[1] = s_temp;
                            ListaPodstopni_Ext[0] = String.Empty;
                            for (int n = 0; n < sArr.GetLength(0); n++)
                            {
                                ListaPodstopni_Ext[0] += sArr[n];
                                if (n != sArr.GetLength(0) - 1) ListaPodstopni_Ext[0] += "#";
                            }
                        }
                        else
                        {
                            s_temp = s_tmp;
                            ListaPodstopni_Disp.Add(s_tmp); //L-price

                            s_tmp_ext = i + "#" + i + "-" + j + "#STD#" + 1;
                            ListaPodstopni_Ext.Add(s_tmp_ext); //L-price
                        }
                    }
                }

                #endregion

                #endregion
            }
        }

    }
}
