/*
 * Provides two static helpers: a banded downward search of an ascending 46-entry table that
 * returns the index it matches, and a setup that puts a Graphics origin at a rectangle's centre
 * with Y pointing up, mirrored in X for one direction. Also declares two delegates and an
 * interface.
 */
using System;

namespace GarbeLor
{
	public delegate void PropsEventHandler(object sender, PropsEventArgs e);
	public delegate void PrzejmijWynikDelegate(int Index);

	interface ILiniaBiegu2D
	{
		bool Pokaz{get;set;}
		event EventHandler ValueChanged;
	}

	public class Goodies
	{
		private static double[] arrTangens = new double[]{0, 0.0175, 0.0349, 0.0524, 0.0699, 0.0875, 0.1051, 0.1228, 0.1405, 0.1584, 0.1763, 0.1944, 0.2126, 0.2309, 0.2493, 0.2679, 0.2867, 0.3057, 0.3249, 0.3443, 0.364, 0.3839, 0.404, 0.4245, 0.4452, 0.4663, 0.4877, 0.5095, 0.5317, 0.5543, 0.5774, 0.6009, 0.6249, 0.6494, 0.6745, 0.7002, 0.7265, 0.7536, 0.7813, 0.8098, 0.8391, 0.8693, 0.9004, 0.9325, 0.9657, 1};

		/// <summary>
		/// Scans down from the top of the band holding the input and returns the first index whose
		/// entry is not above it. For example, 0.5 lies between entries 20 (0.364) and 30 (0.5774),
		/// so the scan stops at 26 (0.4877). Input above 1 gives 45, while negative or NaN input
		/// falls to the last band, matches nothing there and gives 0.
		/// </summary>
		public static int ZnajdzKatTangensa_Do45(Double tempTangensKata)
		{
			int tempKluczNajblizszej = 0;
			//Znajdź największy kąt (w stopniach), którego tangens z tablicy nie przekracza podanej wartości.
			//Szukanie odbywa się w jednym z pięciu przedziałów tablicy.
			if (tempTangensKata >= arrTangens[0] && tempTangensKata <= arrTangens[10])
			{
				for (int i = 10; i>=0; i--)
				{
					if (tempTangensKata >= arrTangens[i])
					{
						tempKluczNajblizszej = i;
						break;
					}
				}
			}
			else if (tempTangensKata > arrTangens[10] && tempTangensKata <= arrTangens[20])
			{
				for (int i = 20; i>=10; i--)
				{
					if (tempTangensKata >= arrTangens[i])
					{
						tempKluczNajblizszej = i;
						break;
					}
				}
			}
			else if (tempTangensKata > arrTangens[20] && tempTangensKata <= arrTangens[30])
			{
				for (int i = 30; i>=20; i--)
				{
					if (tempTangensKata >= arrTangens[i])
					{
						tempKluczNajblizszej = i;
						break;
					}
				}
			}
			else if (tempTangensKata > arrTangens[30] && tempTangensKata <= arrTangens[40])
			{
				for (int i = 40; i>=30; i--)
				{
					if (tempTangensKata >= arrTangens[i])
					{
						tempKluczNajblizszej = i;
						break;
					}
				}
			}
			else
			{
				for (int i = 45; i>=40; i--)
				{
					if (tempTangensKata >= arrTangens[i])
					{
						tempKluczNajblizszej = i;
						break;
					}
				}
			}

			return tempKluczNajblizszej;
		}

		public static void O_UstawUkladWspolrzNaSrodek(System.Drawing.Rectangle mRect, System.Drawing.Graphics g, enKierunekBiegu KierunekBiegu)
		{
			g.ResetTransform();
			// Only the rectangle's size is used, and integer division means a width of 101 puts
			// the origin at 50.
			g.TranslateTransform(mRect.Width/2, mRect.Height/2);
			// Transforms prepend by default, so this flip acts on drawing coordinates before the
			// shift to the centre.
			g.ScaleTransform(1, -1);
			if (KierunekBiegu==enKierunekBiegu.Lewoskretne)
				g.ScaleTransform(-1, 1);
		}

		public Goodies()
		{
		}
	}
}
