/*
 * Holds the colors used by the 2D preview, one per drawn element. Three properties also push their
 * color into static drawing objects of cLiniaWymiarowa and cOtworWstropie, so those objects follow
 * whichever instance set them last. The default constructor gives a black background, white
 * elements, red for the active element, gray dimension lines and medium slate blue for the
 * opening; the copy constructor copies all fifteen colors.
 */
using System;
using System.Drawing;

namespace GarbeLor
{
	[Serializable]
	public class cKoloryPodgladu
	{
		public Color Tlo;
        public Color Stopnie; 
        public Color Spocznik; 
        public Color Zabieg; 
		public Color Porecze;
        public Color Policzki; 
        public Color LiniaBiegu; 
		public Color LiniaPrzekroju;
		public Color Opis;
        public Color AktywnyElement;
        public Color Podstopnie;
        public Color NumeracjaStopni;

        private Color mLinieWymiarowe;
        public Color LinieWymiarowe
        {
            get { return mLinieWymiarowe; }
            set
            {
                mLinieWymiarowe = value;
                // A new Pen is created on every assignment and stored in a static member shared by
                // all instances.
                cLiniaWymiarowa.DimLinePen = new Pen(mLinieWymiarowe);
            }
        }
        private Color mLiczbyWymiarowe;
        public Color LiczbyWymiarowe
        {
            get { return mLiczbyWymiarowe; }
            set
            {
                mLiczbyWymiarowe = value;
                // The brush is shared in the same way as the pen above.
                cLiniaWymiarowa.TextBrush = new SolidBrush(mLiczbyWymiarowe);
            }
        }

        private Color mOtworWstropie;
        public Color OtworWstropie
        {
            get { return mOtworWstropie; }
            set
            {
                mOtworWstropie = value;
                // Changes the existing static pen instead of replacing it, and reapplies its dash
                // pattern on each assignment.
                cOtworWstropie.penOtwor.Color = mOtworWstropie;
                cOtworWstropie.penOtwor.DashPattern = cOtworWstropie.wzorLiniiOtwor;
            }
        }

		public cKoloryPodgladu()
		{
			Tlo = Color.Black;
            Stopnie = Color.White; 
            Spocznik = Color.White; 
            Zabieg = Color.White; 
			Porecze = Color.White;
            Policzki = Color.White; 
            LiniaBiegu = Color.White; 
			LiniaPrzekroju = Color.White;
			Opis = Color.White;
            AktywnyElement = Color.Red;
            LinieWymiarowe = Color.Gray;

            LiczbyWymiarowe = Color.White;
            Podstopnie = Color.White;
            NumeracjaStopni = Color.White;
            OtworWstropie = Color.MediumSlateBlue;
        }
        public cKoloryPodgladu(cKoloryPodgladu objKoloryPodgladu)
        {
            Tlo = objKoloryPodgladu.Tlo;
            Stopnie = objKoloryPodgladu.Stopnie;
            Spocznik = objKoloryPodgladu.Spocznik;
            Zabieg = objKoloryPodgladu.Zabieg;
            Porecze = objKoloryPodgladu.Porecze;
            Policzki = objKoloryPodgladu.Policzki;
            LiniaBiegu = objKoloryPodgladu.LiniaBiegu;
            LiniaPrzekroju = objKoloryPodgladu.LiniaPrzekroju;
            Opis = objKoloryPodgladu.Opis;
            AktywnyElement = objKoloryPodgladu.AktywnyElement;
            // Copying through the properties also resets the shared pen, brush and opening pen to
            // the source's colors.
            LinieWymiarowe = objKoloryPodgladu.LinieWymiarowe;
            LiczbyWymiarowe = objKoloryPodgladu.LiczbyWymiarowe;
            Podstopnie = objKoloryPodgladu.Podstopnie;
            NumeracjaStopni = objKoloryPodgladu.NumeracjaStopni;
            OtworWstropie = objKoloryPodgladu.OtworWstropie;
        }
	}
}
