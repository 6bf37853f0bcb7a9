/*
 * Holds a visibility flag, four float sizes, paired Min/Max limits and a shared dashed pen. Both
 * constructors set the dash pattern of 16 and 8 on the static pen. The copy constructor and
 * MemberwiseEquals cover the same fourteen numeric fields, so adding a field means updating both.
 */
using System;
using System.Drawing;

namespace GarbeLor
{
    [Serializable]
    public class cOtworWstropie
    {
        /// <summary>
        /// Static, so every instance shares one pen, and the pen is not part of the serialized
        /// state.
        /// </summary>
        public static Pen penOtwor = new Pen(Color.MediumSlateBlue);
        public static float[] wzorLiniiOtwor = new float[] { 16, 8 };

        public bool Pokaz;
        public float WymDolny = 300f;
        public float WymSrodk = 300f;
        public float WymGorny = 300f;
        public float Srednica = 300f;
        public float MinSzerStopnia = 25f;
        public float MaxSzerStopnia = 28f;
        public float MinSzerBiegu = 80f;
        public float MaxSzerBiegu = 100f;
        /// <summary>
        /// In each of these two declarations only the Max field has an initializer.
        /// MinSzerPrzedSpocz and MinSzerZaSpocz therefore start at 0.
        /// </summary>
        public float MinSzerPrzedSpocz, MaxSzerPrzedSpocz = 28f;
        public float MinSzerZaSpocz, MaxSzerZaSpocz = 28f;
        public int MinLiczbaStZab = 3;
        public int MaxLiczbaStZab = 4;

        public cOtworWstropie()
        {
            penOtwor.DashPattern = wzorLiniiOtwor;
        }
        /// <summary>
        /// Copies the fourteen numeric fields from obj, which must not be null. Pokaz is not copied
        /// and keeps its default of false.
        /// </summary>
        public cOtworWstropie(cOtworWstropie obj)
        {
            this.WymDolny = obj.WymDolny;
            this.WymSrodk = obj.WymSrodk;
            this.WymGorny = obj.WymGorny;
            this.Srednica = obj.Srednica;
            this.MinSzerStopnia = obj.MinSzerStopnia;
            this.MaxSzerStopnia = obj.MaxSzerStopnia;
            this.MinSzerBiegu = obj.MinSzerBiegu;
            this.MaxSzerBiegu = obj.MaxSzerBiegu;
            this.MinSzerPrzedSpocz = obj.MinSzerPrzedSpocz;
            this.MaxSzerPrzedSpocz = obj.MaxSzerPrzedSpocz;
            this.MinSzerZaSpocz = obj.MinSzerZaSpocz;
            this.MaxSzerZaSpocz = obj.MaxSzerZaSpocz;
            this.MinLiczbaStZab = obj.MinLiczbaStZab;
            this.MaxLiczbaStZab = obj.MaxLiczbaStZab;
            penOtwor.DashPattern = wzorLiniiOtwor;
        }

        /// <summary>
        /// Compares the same fourteen fields using exact float and int equality and returns false
        /// at the first difference. Pokaz is not compared, and obj must not be null.
        /// </summary>
        public bool MemberwiseEquals(cOtworWstropie obj)
        {
            if (this.WymDolny != obj.WymDolny) { return false; }
            if (this.WymSrodk != obj.WymSrodk) { return false; }
            if (this.WymGorny != obj.WymGorny) { return false; }
            if (this.Srednica != obj.Srednica) { return false; }
            if (this.MinSzerStopnia != obj.MinSzerStopnia) { return false; }
            if (this.MaxSzerStopnia != obj.MaxSzerStopnia) { return false; }
            if (this.MinSzerBiegu != obj.MinSzerBiegu) { return false; }
            if (this.MaxSzerBiegu != obj.MaxSzerBiegu) { return false; }
            if (this.MinSzerPrzedSpocz != obj.MinSzerPrzedSpocz) { return false; }
            if (this.MaxSzerPrzedSpocz != obj.MaxSzerPrzedSpocz) { return false; }
            if (this.MinSzerZaSpocz != obj.MinSzerZaSpocz) { return false; }
            if (this.MaxSzerZaSpocz != obj.MaxSzerZaSpocz) { return false; }
            if (this.MinLiczbaStZab != obj.MinLiczbaStZab) { return false; }
            if (this.MaxLiczbaStZab != obj.MaxLiczbaStZab) { return false; }

            return true;
        }
    }
}
