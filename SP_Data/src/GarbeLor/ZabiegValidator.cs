/*
 * Responds to a change in LiczbaStopniPrzed, LiczbaStopniZa or LiczbaStopniZabiegowych by setting
 * data.IsListaStopni_Ext_Valid to false, which marks the extended step list as out of date. Names
 * not listed in Validate are ignored.
 */
using System;
using SP_Data;

namespace GarbeLor
{
    public class ZabiegValidator : ValidatorBase
    {
        public override void Validate(String propName)
        {
            if (propName.Equals("SzerokoscStopniaZabiegowego")) ValidateSzerokoscStopniaZabiegowego();
            if (propName.Equals("OdlegloscOdWewnPoliczka")) ValidateOdlegloscOdWewnPoliczka();            
            
            if (propName.Equals("LiczbaStopniPrzed")) ValidateLiczbaStopniPrzed();
            if (propName.Equals("LiczbaStopniZa")) ValidateLiczbaStopniZa();
            if (propName.Equals("LiczbaStopniZabiegowych")) ValidateLiczbaStopniZabiegowych();
        }

        protected void ValidateSzerokoscStopniaZabiegowego()
        {
        }

        protected void ValidateOdlegloscOdWewnPoliczka()
        {
        }

        protected void ValidateLiczbaStopniPrzed()
        {
            data.IsListaStopni_Ext_Valid = false;
        }

        protected void ValidateLiczbaStopniZa()
        {

            data.IsListaStopni_Ext_Valid = false;
        }

        protected void ValidateLiczbaStopniZabiegowych()
        {
            
            data.IsListaStopni_Ext_Valid = false;
        }
    }
}
