/*
 * Reacts to a changed Bieg property by passing work to other validators that share this.data.
 * Schody_O data gets PromienWewn rechecked on every call, whatever the name. Wysokosc goes on to
 * PoliczkiValidator, while LiczbaStopni and OstStopienNaWysKond both mark the extended step list
 * invalid.
 */
using System;
using SP_Data;

namespace GarbeLor
{
    public class BiegValidator : ValidatorBase
    {
        Schody_O_Validator  schody_O_Validator = new Schody_O_Validator();
        PoliczkiValidator   policzkiValidator = new PoliczkiValidator();
        
        public override void Validate(String propName)
        {
            //jeżeli to są schody okrągłe to zweryfikuj promień wewnętrzny
            if (data.GetType() == typeof(Schody_O))
            {
                // Each child validator has its own data field, so it must be pointed at the
                // current object before Validate runs.
                schody_O_Validator.data = this.data;
                schody_O_Validator.Validate("PromienWewn");                
            }
            

            if (propName.Equals("Wysokosc")) ValidateWysokosc();

            if (propName.Equals("LiczbaStopni")) ValidateLiczbaStopni();
            if (propName.Equals("OstStopienNaWysKond")) ValidateLiczbaStopni();

        }

        protected void ValidateWysokosc()
        {
            policzkiValidator.data = this.data;
            policzkiValidator.Validate("MinWysStykuStropowego"); 
        }

        protected void ValidateLiczbaStopni()
        {
            policzkiValidator.data = this.data;
            data.IsListaStopni_Ext_Valid = false;            
        }

        protected void ValidateOstStopienNaWysKond()
        {
            data.IsListaStopni_Ext_Valid = false;   
        }
    }
}
