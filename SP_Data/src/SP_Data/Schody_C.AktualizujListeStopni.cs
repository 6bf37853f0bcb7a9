/*
 * Rebuilds the step list of a staircase whose layout is chosen by TypSchodow, which has four C
 * variants built from landings (Spoczniki) and winders (Zabiegi). AktualizujListeStopni first runs
 * ObliczStopnie and then fills two index-aligned lists: ListaStopni_Disp holds display text, and
 * ListaStopni_Ext holds matching records in the form "number#range#TAG#index". Landing, winder and
 * last-step entries are appended in ascending step order. The plain steps are gathered as
 * comma-separated ranges and inserted as one STD entry at its sorted place. It then calls
 * AktualizujListePodstopni and marks the list valid and changed.
 */
namespace SP_Data
{
    #region << Using >>

    using System;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using System.Security.Permissions;

    using GarbeLor;
    #endregion

    #region << klasa Schody_C >>
    public partial class Schody_C : Schody2D, ISerializable
    {
        /// <summary>
        /// Entries are built layout by layout. Every Add or Insert below puts one item into
        /// ListaStopni_Disp and one into ListaStopni_Ext, so an index into one list always points
        /// at the same step in the other.
        /// </summary>
        public override void AktualizujListeStopni()
        {
            // In Preview mode a rebuild happens only when the preview type is Stopnie or
            // Podstopnie, and only while IsListaStopni_Ext_Valid is false. That flag is set at the
            // end of this method, so a second preview call returns at once until something clears
            // it.
            if (TrybRysowania == enTrybRysowania.Preview)
            {
                if (TypPodgladu != enTypPodgladu.Stopnie && TypPodgladu != enTypPodgladu.Podstopnie) return;
                else if (IsListaStopni_Ext_Valid) return;
            }

            ObliczStopnie();

            ListaStopni_Disp.Clear();
            ListaStopni_Ext.Clear();

            // The selection goes back to the first entry because an old index may be past the end
            // of the rebuilt list.
            SelIndexStopnia = 0;

            string opisD = null;
            string opisE = null;
            // numP and numK are the first and last step of the range being formatted, and numPKond
            // is the number of the last landing or winder step written. Each later range starts at
            // numPKond + 1.
            int numP = 1;
            int numK = 1;
            int numPKond = 1;
            int licz = 0;
            // The flag is read from the first flight only and picks which final-flight formula
            // below applies in every layout.
            bool ostNaWKond = ((Bieg2D)Biegi[0]).OstStopienNaWysKond;
            // Collects the ranges of ordinary steps as text such as "1 - 3, 5 - 6". It stays empty
            // when no range qualifies, and then no STD entry is added at the end.
            string listaPKond = string.Empty;


            // Each layout reads its own slots: 0 and 1 of Spoczniki; 2 of Spoczniki with 0 of
            // Zabiegi; 1 of Zabiegi with 3 of Spoczniki; 2 and 3 of Zabiegi. Any other TypSchodow
            // adds nothing, so the lists stay empty.
            if (TypSchodow == enTypSchodow.C_SpocznikSpocznik)
            {
                #region schody typu: C_SpocznikSpocznik

                //obliczenie numeracji listy podstopni do podawania wyceny stolarki
                if (((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed > 1)
                {
                    numP = 1;
                    // Example: LiczbaStopniPrzed = 4 gives the range 1..3 and the text "1 - 3",
                    // because the landing itself takes number 4. A value of 1 skips the range, and
                    // the landing becomes step 1.
                    numK = ((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed - 1;
                    if (numP == numK) opisD = numP.ToString();
                    else opisD = numP.ToString() + " - " + numK.ToString();
                    listaPKond = opisD;
                }

                //Spocznik nr... 
                numPKond = ((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed;
                opisD = numPKond.ToString() + " (spocznik)";
                ListaStopni_Disp.Add(opisD);
                // Single-step records repeat the number as "n-n". For example, landing 4 gives
                // "4#4-4#SPO#0", and the last field is the slot index of that landing.
                opisE = numPKond.ToString() + "#" + numPKond.ToString() + "-" + numPKond.ToString() + "#SPO#0";
                ListaStopni_Ext.Add(opisE);

                //obliczenie numeracji listy podstopni do podawania wyceny stolarki
                if (((Spocznik2D)Spoczniki[0]).LiczbaStopniZa > 1)
                {
                    numP = numPKond + 1;
                    // Example: Przed = 4 and Za = 3 give numP = 5 and numK = 5 + 3 - 2 = 6. The
                    // range stops one short because step 7 is the second landing.
                    numK = numP + ((Spocznik2D)Spoczniki[0]).LiczbaStopniZa - 2;
                    if (numP == numK) opisD = numP.ToString();
                    else opisD = numP.ToString() + " - " + numK.ToString();
                    if (listaPKond != "") listaPKond = listaPKond + ", " + opisD;
                    else listaPKond = opisD;
                }

                //Spocznik nr... 
                numPKond = ((Spocznik2D)Spoczniki[0]).LiczbaStopniPrzed + ((Spocznik2D)Spoczniki[0]).LiczbaStopniZa;
                // The second landing's number is Przed + Za of the first landing, so in the
                // example above it becomes "7 (spocznik)" and "7#7-7#SPO#1".
                opisD = numPKond.ToString() + " (spocznik)";
                ListaStopni_Disp.Add(opisD);
                opisE = numPKond.ToString() + "#" + numPKond.ToString() + "-" + numPKond.ToString() + "#SPO#1";
                ListaStopni_Ext.Add(opisE);

                
                //stopień pod stopniem OWG obejmuje część dolnego biegu
                //czyli stopień przylegający do stopnia OWG wymaga ukośnej stolarki schodowej
                //więc nie wlicza się go do listy podstopni
                if (((Spocznik2D)Spoczniki[1]).LiczbaStopniZa > 0)
                {
                    // Example: with numPKond = 7 and LiczbaStopniZa = 4, a set flag gives licz = 3
                    // and the range 8..11. A cleared flag gives licz = 2, the range 8..10, and
                    // step 11 as a separate OST entry.
                    if (ostNaWKond) licz = ((Spocznik2D)Spoczniki[1]).LiczbaStopniZa - 1;
                    else licz = ((Spocznik2D)Spoczniki[1]).LiczbaStopniZa - 2;

                    // licz is negative only when the flag is cleared and LiczbaStopniZa is 1. Then
                    // no range is added, and the single remaining step goes to the else branch as
                    // an OST entry.
                    if (licz >= 0)
                    {
                        numP = numPKond + 1;
                        numK = numP + licz;
                        if (numP == numK) opisD = numP.ToString();
                        else opisD = numP.ToString() + " - " + numK.ToString();
                        if (listaPKond != "") listaPKond = listaPKond + ", " + opisD;
                        else listaPKond = opisD;
                        if (!ostNaWKond)
                        {
                            // The step right after the last range gets its own OST record, so it
                            // stays out of listaPKond.
                            opisE = (numK + 1).ToString() + "#" + (numK + 1).ToString() + "-" + (numK + 1).ToString() + "#OST#1";
                            ListaStopni_Ext.Add(opisE);
                            ListaStopni_Disp.Add((numK + 1).ToString());
                        }
                    }
                    else
                    {
                        if (!ostNaWKond)
                        {
                            opisE = (numPKond + 1).ToString() + "#" + (numPKond + 1).ToString() + "-" + (numPKond + 1).ToString() + "#OST#1";
                            ListaStopni_Ext.Add(opisE);
                            // Here the only step of the final flight directly follows the last
                            // landing, at numPKond + 1.
                            ListaStopni_Disp.Add((numPKond + 1).ToString());
                        }
                    }
                }
                #endregion
            }
            else if (TypSchodow == enTypSchodow.C_SpocznikZabieg)
            {
                #region schody typu: C_SpocznikZabieg

                //obliczenie numeracji listy podstopni do podawania wyceny stolarki
                if (((Spocznik2D)Spoczniki[2]).LiczbaStopniPrzed > 1)
                {
                    numP = 1;
                    numK = ((Spocznik2D)Spoczniki[2]).LiczbaStopniPrzed - 1;
                    if (numP == numK) opisD = numP.ToString();
                    else opisD = numP.ToString() + " - " + numK.ToString();
                    listaPKond = opisD;
                }

                //Spocznik nr... 
                numPKond = ((Spocznik2D)Spoczniki[2]).LiczbaStopniPrzed;
                opisD = numPKond.ToString() + " (spocznik)";
                ListaStopni_Disp.Add(opisD);
                opisE = numPKond.ToString() + "#" + numPKond.ToString() + "-" + numPKond.ToString() + "#SPO#2";
                ListaStopni_Ext.Add(opisE);

                //obliczenie numeracji listy podstopni do podawania wyceny stolarki
                if (((Spocznik2D)Spoczniki[2]).LiczbaStopniZa > 0)
                {
                    numP = numPKond + 1;
                    // Unlike the two-landing layout, this count uses "- 1" and the condition ">
                    // 0". The steps after the landing run up to Przed + Za, and the winder numbers
                    // taken from StopnieZabInfo continue after them.
                    numK = numP + ((Spocznik2D)Spoczniki[2]).LiczbaStopniZa - 1;
                    if (numP == numK) opisD = numP.ToString();
                    else opisD = numP.ToString() + " - " + numK.ToString();
                    if (listaPKond != "") listaPKond = listaPKond + ", " + opisD;
                    else listaPKond = opisD;
                }


                //stopnie zabiegu:
                foreach (StopienInfo stinf in ((Zabieg2D)Zabiegi[0]).StopnieZabInfo)
                {
                    // A record is written only when NumStopnia differs from the previous number,
                    // so consecutive StopienInfo items with the same number give one entry. Only
                    // consecutive repeats are merged. When StopnieZabInfo is empty, numPKond keeps
                    // its earlier value and the next range starts right after it.
                    if (numPKond == 1 || numPKond != stinf.NumStopnia)
                    {
                        numPKond = stinf.NumStopnia;
                        opisD = numPKond.ToString() + " (zabieg)";
                        ListaStopni_Disp.Add(opisD);
                        opisE = numPKond.ToString() + "#" + numPKond.ToString() + "-" + numPKond.ToString() + "#ZAB#0";
                        ListaStopni_Ext.Add(opisE);
                    }
                }


                //stopień pod stopniem OWG obejmuje część dolnego biegu
                //czyli stopień przylegający do stopnia OWG wymaga ukośnej stolarki schodowej
                //więc nie wlicza się go do listy podstopni
                if (((Zabieg2D)Zabiegi[0]).LiczbaStopniZa > 0)
                {
                    if (ostNaWKond) licz = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa - 1;
                    else licz = ((Zabieg2D)Zabiegi[0]).LiczbaStopniZa - 2;

                    if (licz >= 0)
                    {
                        numP = numPKond + 1;
                        numK = numP + licz;
                        // Builds the same "n" or "n - m" text as the other branches, with the
                        // single number first and the end of the range appended only when it
                        // differs.
                        opisD = numP.ToString();
                        if (numP != numK) opisD = opisD + " - " + numK.ToString();
                        if (listaPKond != "") listaPKond = listaPKond + ", " + opisD;
                        else listaPKond = opisD;
                        if (!ostNaWKond)
                        {
                            opisE = (numK + 1).ToString() + "#" + (numK + 1).ToString() + "-" + (numK + 1).ToString() + "#OST#1";
                            ListaStopni_Ext.Add(opisE);
                            ListaStopni_Disp.Add((numK + 1).ToString());
                        }
                    }
                    else
                    {
                        if (!ostNaWKond)
                        {
                            opisE = (numPKond + 1).ToString() + "#" + (numPKond + 1).ToString() + "-" + (numPKond + 1).ToString() + "#OST#1";
                            ListaStopni_Ext.Add(opisE);
                            ListaStopni_Disp.Add((numPKond + 1).ToString());
                        }
                    }
                }
                #endregion
            }
            else if (TypSchodow == enTypSchodow.C_ZabiegSpocznik)
            {
                #region schody typu: C_ZabiegSpocznik

                //obliczenie numeracji listy podstopni do podawania wyceny stolarki
                if (((Zabieg2D)Zabiegi[1]).LiczbaStopniPrzed > 0)
                {
                    numP = 1;
                    // With no landing first, the opening range covers every step before the
                    // winder. For example, Przed = 3 gives "1 - 3".
                    numK = numP + ((Zabieg2D)Zabiegi[1]).LiczbaStopniPrzed - 1;
                    if (numP == numK) opisD = numP.ToString();
                    else opisD = numP.ToString() + " - " + numK.ToString();
                    listaPKond = opisD;
                }

                //stopnie zabiegu:
                foreach (StopienInfo stinf in ((Zabieg2D)Zabiegi[1]).StopnieZabInfo)
                {
                    // numPKond is still 1 here, so the first winder step is always written, even
                    // if its number is 1.
                    if (numPKond == 1 || numPKond != stinf.NumStopnia)
                    {
                        numPKond = stinf.NumStopnia;
                        opisD = numPKond.ToString() + " (zabieg)";
                        ListaStopni_Disp.Add(opisD);
                        opisE = numPKond.ToString() + "#" + numPKond.ToString() + "-" + numPKond.ToString() + "#ZAB#1";
                        ListaStopni_Ext.Add(opisE);
                    }
                }


                //obliczenie numeracji listy podstopni do podawania wyceny stolarki
                if (((Zabieg2D)Zabiegi[1]).LiczbaStopniZa > 1)
                {
                    numP = numPKond + 1;
                    // As in the two-landing layout, the range ends one step before the landing
                    // that follows.
                    numK = numP + ((Zabieg2D)Zabiegi[1]).LiczbaStopniZa - 2;
                    if (numP == numK) opisD = numP.ToString();
                    else opisD = numP.ToString() + " - " + numK.ToString();
                    if (listaPKond != "") listaPKond = listaPKond + ", " + opisD;
                    else listaPKond = opisD;
                }

                //Spocznik nr... 
                numPKond = ((Zabieg2D)Zabiegi[1]).LiczbaStopniPrzed + ((Zabieg2D)Zabiegi[1]).LiczbaStopniZabiegowych + ((Zabieg2D)Zabiegi[1]).LiczbaStopniZa;
                // The landing's number is the sum of the steps before, in and after the winder.
                // For example, 3 + 3 + 4 gives landing 10.
                opisD = numPKond.ToString() + " (spocznik)";
                ListaStopni_Disp.Add(opisD);
                opisE = numPKond.ToString() + "#" + numPKond.ToString() + "-" + numPKond.ToString() + "#SPO#3";
                ListaStopni_Ext.Add(opisE);


                //stopień pod stopniem OWG obejmuje część dolnego biegu
                //czyli stopień przylegający do stopnia OWG wymaga ukośnej stolarki schodowej
                //więc nie wlicza się go do listy podstopni
                if (((Spocznik2D)Spoczniki[3]).LiczbaStopniZa > 0)
                {
                    if (ostNaWKond) licz = ((Spocznik2D)Spoczniki[3]).LiczbaStopniZa - 1;
                    else licz = ((Spocznik2D)Spoczniki[3]).LiczbaStopniZa - 2;

                    if (licz >= 0)
                    {
                        numP = numPKond + 1;
                        numK = numP + licz;
                        opisD = numP.ToString();
                        if (numP != numK) opisD = opisD + " - " + numK.ToString();
                        if (listaPKond != "") listaPKond = listaPKond + ", " + opisD;
                        else listaPKond = opisD;
                        if (!ostNaWKond)
                        {
                            opisE = (numK + 1).ToString() + "#" + (numK + 1).ToString() + "-" + (numK + 1).ToString() + "#OST#1";
                            ListaStopni_Ext.Add(opisE);
                            ListaStopni_Disp.Add((numK + 1).ToString());
                        }
                    }
                    else
                    {
                        if (!ostNaWKond)
                        {
                            opisE = (numPKond + 1).ToString() + "#" + (numPKond + 1).ToString() + "-" + (numPKond + 1).ToString() + "#OST#1";
                            ListaStopni_Ext.Add(opisE);
                            ListaStopni_Disp.Add((numPKond + 1).ToString());
                        }
                    }
                }
                #endregion
            }
            else if (TypSchodow == enTypSchodow.C_ZabiegZabieg)
            {
                #region schody typu: C_ZabiegZabieg

                //obliczenie numeracji listy podstopni do podawania wyceny stolarki
                if (((Zabieg2D)Zabiegi[2]).LiczbaStopniPrzed > 0)
                {
                    numP = 1;
                    numK = numP + ((Zabieg2D)Zabiegi[2]).LiczbaStopniPrzed - 1;
                    if (numP == numK) opisD = numP.ToString();
                    else opisD = numP.ToString() + " - " + numK.ToString();
                    listaPKond = opisD;
                }

                //stopnie zabiegu 1:
                foreach (StopienInfo stinf in ((Zabieg2D)Zabiegi[2]).StopnieZabInfo)
                {
                    if (numPKond == 1 || numPKond != stinf.NumStopnia)
                    {
                        numPKond = stinf.NumStopnia;
                        opisD = numPKond.ToString() + " (zabieg)";
                        ListaStopni_Disp.Add(opisD);
                        opisE = numPKond.ToString() + "#" + numPKond.ToString() + "-" + numPKond.ToString() + "#ZAB#2";
                        ListaStopni_Ext.Add(opisE);
                    }
                }


                //obliczenie numeracji listy podstopni do podawania wyceny stolarki
                if (((Zabieg2D)Zabiegi[2]).LiczbaStopniZa > 0)
                {
                    // After the loop, numPKond holds the last step of the first winder, so this
                    // range starts right after it and ends just before the second winder's steps.
                    numP = numPKond + 1;
                    numK = numP + ((Zabieg2D)Zabiegi[2]).LiczbaStopniZa - 1;
                    if (numP == numK) opisD = numP.ToString();
                    else opisD = numP.ToString() + " - " + numK.ToString();
                    if (listaPKond != "") listaPKond = listaPKond + ", " + opisD;
                    else listaPKond = opisD;
                }

                //stopnie zabiegu 2:
                foreach (StopienInfo stinf in ((Zabieg2D)Zabiegi[3]).StopnieZabInfo)
                {
                    // numPKond carries over from the first winder. A second winder whose first
                    // step repeats that number adds no new entry for it.
                    if (numPKond == 1 || numPKond != stinf.NumStopnia)
                    {
                        numPKond = stinf.NumStopnia;
                        opisD = numPKond.ToString() + " (zabieg)";
                        ListaStopni_Disp.Add(opisD);
                        opisE = numPKond.ToString() + "#" + numPKond.ToString() + "-" + numPKond.ToString() + "#ZAB#3";
                        ListaStopni_Ext.Add(opisE);
                    }
                }


                //stopień pod stopniem OWG obejmuje część dolnego biegu
                //czyli stopień przylegający do stopnia OWG wymaga ukośnej stolarki schodowej
                //więc nie wlicza się go do listy podstopni
                if (((Zabieg2D)Zabiegi[3]).LiczbaStopniZa > 0)
                {
                    if (ostNaWKond) licz = ((Zabieg2D)Zabiegi[3]).LiczbaStopniZa - 1;
                    else licz = ((Zabieg2D)Zabiegi[3]).LiczbaStopniZa - 2;

                    if (licz >= 0)
                    {
                        numP = numPKond + 1;
                        numK = numP + licz;
                        opisD = numP.ToString();
                        if (numP != numK) opisD = opisD + " - " + numK.ToString();
                        if (listaPKond != "") listaPKond = listaPKond + ", " + opisD;
                        else listaPKond = opisD;
                        if (!ostNaWKond)
                        {
                            opisE = (numK + 1).ToString() + "#" + (numK + 1).ToString() + "-" + (numK + 1).ToString() + "#OST#1";
                            ListaStopni_Ext.Add(opisE);
                            ListaStopni_Disp.Add((numK + 1).ToString());
                        }
                    }
                    else
                    {
                        if (!ostNaWKond)
                        {
                            opisE = (numPKond + 1).ToString() + "#" + (numPKond + 1).ToString() + "-" + (numPKond + 1).ToString() + "#OST#1";
                            ListaStopni_Ext.Add(opisE);
                            ListaStopni_Disp.Add((numPKond + 1).ToString());
                        }
                    }
                }
                #endregion
            }

            //sortowanie rosnąco listy stopni
            string[] arrNum = listaPKond.Split(new string[] { "," }, StringSplitOptions.None);
            // Only the first number of the first range is needed. It becomes the sort key of the
            // STD record.
            string[] arrSpl = new string[] { "-" };
            string[] arrNumInner = arrNum[0].Split(arrSpl, StringSplitOptions.None);
            int intNr;

            // Without a comma, "1 - 3" splits into "1 " and " 3", and int.TryParse accepts the
            // trailing space. An empty listaPKond gives "", which fails to parse, so no STD entry
            // is added.
            if (int.TryParse(arrNumInner[0], out intNr))
            {
                bool blAdded = false;
                for (int i = 0; i < ListaStopni_Ext.Count; i++)
                {
                    // Every Ext record starts with its step number followed by '#', so this
                    // substring is that number. The STD entry goes before the first entry with a
                    // larger number. Example: landing 1 comes first, and a range starting at 2 is
                    // inserted before landing 7.
                    if (intNr < int.Parse(ListaStopni_Ext[i].Substring(0, ListaStopni_Ext[i].IndexOf("#"))))
                    {
                        // The record carries the whole comma-separated range list, and the display
                        // list shows that same text.
                        opisE = intNr + "#" + listaPKond + "#STD#1";
                        ListaStopni_Ext.Insert(i, opisE);
                        ListaStopni_Disp.Insert(i, listaPKond);
                        blAdded = true;
                        break;
                    }
                }

                // If no existing entry has a larger number, the STD entry goes at the end of both
                // lists.
                if (!blAdded && listaPKond != "")
                {
                    opisE = intNr + "#" + listaPKond + "#STD#1";
                    ListaStopni_Ext.Add(opisE);
                    ListaStopni_Disp.Add(listaPKond);
                }
            }

            // Runs only after both step lists are complete, including the STD entry.
            AktualizujListePodstopni();

            // Setting the flag lets the Preview check at the top skip the next rebuild.
            IsListaStopni_Ext_Valid = true;

            // This flag is set after every rebuild, even when the new entries match the old ones.
            IsListaStopni_Ext_Changed = true;
        }
    }
    #endregion
}
