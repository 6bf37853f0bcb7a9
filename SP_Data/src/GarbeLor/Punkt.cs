using System.Windows.Forms;

namespace GarbeLor
{
	/// <summary>
	/// Summary description for Punkt.
	/// </summary>
	public class Punkt
	{
        #region Zmienne publiczne

		// Wspolrzedna X
		public double X;

		// Wspolrzedna Y
		public double Y;

		// Wspolrzedna Z
		public double Z;

        #endregion

        // Definicja konstruktora
		public Punkt()
		{
		}
    }
}
