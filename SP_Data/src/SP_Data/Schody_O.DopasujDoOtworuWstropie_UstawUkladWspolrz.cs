/*
 * Fits a single-flight stair with no landing to a ceiling opening and sets up the GDI+ coordinate
 * system used to draw it. The fitting method searches over flight widths and fan-step widths and
 * keeps the first pair for which the outer radius can be set to the opening's radius. If no pair
 * works, it puts the changed values back. The two drawing helpers restore the saved graphics state
 * in gsOrigin, save it again, and move the origin to the centre of the drawing rectangle, so each
 * drawing pass starts from the same base state.
 */
using System;
using GarbeLor;
using System.Drawing;
using System.Runtime.Serialization;

 
namespace SP_Data
{
public partial class Schody_O : GarbeLor.Schody2D, ISerializable
{
        /// <summary>
        /// Dopasowuje szerokosc schodow na wstrope do otworu
        /// </summary>
        public bool DopasujDoOtworuWstropie_BezSpocz()
        {
            Policzek2D LewyPoliczek = Policzki.PoliczkiCollection[0];
            Policzek2D PrawyPoliczek = Policzki.PoliczkiCollection[1];
            // The left cheek's thickness is subtracted only when that cheek is shown; a hidden
            // cheek counts as 0.
            float GrubPoliczka = (LewyPoliczek.Pokaz == true) ? LewyPoliczek.Grubosc : 0.0f;

            float BiegSzerPlus = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.SzerokoscPlus;
            float StopienSzer = ((GarbeLor.Bieg2D)Biegi[0]).Stopien.Szerokosc;
            float BiegSzer = ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc;
            float PromienDoOtworu = this.OS.Srednica / 2;
            bool OstStopien = ((GarbeLor.Bieg2D)Biegi[0]).OstStopienNaWysKond;
            int LiczbaStopni = ((GarbeLor.Bieg2D)Biegi[0]).LiczbaStopni;

            float NowaSzerBiegu = BiegSzer;
            // Target outer radius: for example, Srednica 200 with a shown left cheek of thickness
            // 5 gives 100 - 5 = 95.
            Single PromienOryginalny = (PromienDoOtworu - GrubPoliczka);

            GarbeLor.Bieg2D biegTmp = (GarbeLor.Bieg2D)Biegi[0];
            float WystepStopniaZewn;
            // These values are saved so the failure path can restore the stair exactly.
            float oPromienZewn = PromienZewn;
            float oPromienWewn = PromienWewn;
            float oSzerStopniaWachl = SzerStopniaWachlarzowego;
            float oOdstepOdWewnPoliczka = OdstepOdWewnPoliczka;
            float oKatSchodow = KatSchodow;
            float oKatStopnia = KatStopnia;
            float oWystLewego = LewyPoliczek.WystepDolny;
            float oWystPrawego = PrawyPoliczek.WystepDolny;
            GarbeLor.enBlokadaDanych oBlokadaDanych = BlokadaDanych;
            // Both loops run from maximum down to minimum in 0.5 steps, so the first fit found is
            // the widest flight and then the widest fan step for it.
            for (float szer = OS.MaxSzerBiegu; szer >= OS.MinSzerBiegu; szer -= 0.5f)
            {
                NowaSzerBiegu = szer;
                BlokadaDanych = enBlokadaDanych.Katy;
                ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc = NowaSzerBiegu;

                for (Single szer_stop = OS.MaxSzerStopnia; szer_stop >= OS.MinSzerStopnia; szer_stop -= 0.5f)
                {
                    WystepStopniaZewn = szer_stop;
                BlokadaDanych = enBlokadaDanych.Katy;
                    SzerStopniaWachlarzowego = WystepStopniaZewn;
                    // This checks that the setter kept the assigned fan-step width, compared to
                    // one decimal place.
                    if (Math.Round(SzerStopniaWachlarzowego - WystepStopniaZewn, 1) == 0)
                    {
                        // The step width is locked before the outer radius is assigned, and the
                        // fit counts only if the radius keeps the exact target value; on success
                        // the new widths stay in place.
                        BlokadaDanych = enBlokadaDanych.SzerStopnia;
                        PromienZewn = PromienOryginalny;
                        if (PromienZewn == PromienOryginalny)
                            return true;
                    }
                }
            }
            //nie udalo sie znalezc w takiej sytuacji biorymy to co bylo ostatnio wiec ustawimy wszystko na stare
            BlokadaDanych = enBlokadaDanych.SzerStopnia;
            // Some values are restored straight into their backing fields while SzerStopnia is
            // locked; the original lock mode is put back at the end, after the outer radius.
            m_SzerStopniaWachlarzowego = oSzerStopniaWachl;
            m_OdstepOdWewnPoliczka = oOdstepOdWewnPoliczka;
            m_PromienWewn = oPromienWewn;
            ((GarbeLor.Bieg2D)Biegi[0]).Szerokosc = BiegSzer;
            PromienZewn = oPromienZewn;
            BlokadaDanych = oBlokadaDanych;
            PrawyPoliczek.WystepDolny = oWystPrawego;
            LewyPoliczek.WystepDolny = oWystLewego;
            return false;
        }

        protected void UstawUkladWspolrz(System.Drawing.Rectangle R, Graphics g,
            enKierunekBiegu KierunekBiegu)
        {
            // Resetting and restoring gsOrigin and then saving it again means repeated calls do
            // not stack translations.
            g.ResetTransform();
            g.Restore(this.gsOrigin);
            this.gsOrigin = g.Save();
            // R.Width / 2 is integer division, so a width of 801 puts the centre at 400.
            g.TranslateTransform(this.PanOrigin.X + R.Width / 2, this.PanOrigin.Y + PanOffest_Y + R.Height / 2);
            // The Y flip makes y grow upward from the centre.
            g.ScaleTransform(1, -1);
            if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
            {
                // A left-turning flight is drawn as a mirror image of the right-turning one.
                g.ScaleTransform(-1, 1);
            }
        }

       protected void UstawUkladWspolrzDlaLiniiWym(Rectangle R, Graphics g,
            enKierunekBiegu KierunekBiegu)
       {
           g.ResetTransform();
           g.Restore(this.gsOrigin);
           this.gsOrigin = g.Save();
           // Unlike UstawUkladWspolrz there is no Y flip here, so y keeps growing downward; only
           // the left-turning mirror is applied.
           g.TranslateTransform(this.PanOrigin.X + R.Width / 2, this.PanOrigin.Y + PanOffest_Y + R.Height / 2);
           if (KierunekBiegu == enKierunekBiegu.Lewoskretne)
           {
               g.ScaleTransform(-1, 1);
           }
       }
   }
}
