using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace GarbeLor
{
	/// <summary>
	/// Pola, właściwości i zdarzenia klasy Schody2D, z których korzystają pozostałe części klasy,
	/// klasy schodów i formularze.
	/// </summary>
	public abstract partial class Schody2D : ISerializable
	{
		public abstract void AktualizujPolePowierzchni();
		public abstract void AktualizujListeStopni();
		public abstract bool DopasujDoOtworuWstropie();
		protected abstract void ObliczPunktyKrawElem(Rectangle c, Graphics g, int indexFragmPol);
	}
}
