using System;

namespace GarbeLor
{
	/// <summary>
	/// Summary description for PropsEventArgs.
	/// </summary>
	public class PropsEventArgs : EventArgs
	{
		#region Definicje wlasciwości publicznych

		// Nazwa właściwości która ulega zmianie
		public string PropertyName
		{
			// The same instance is reused by each owner, so a handler that keeps the args object
			// sees the name overwritten by the next change.
			set { m_PropertyName= value; }
			get { return m_PropertyName; }
		}

		#endregion
		#region Zmienne prywatne

		// Nazwa właściwości która ulega zmianie
		private string m_PropertyName = String.Empty;

		#endregion
		#region definicje standardow i konstruktorow obiektu

		/// <summary>
		/// PropertyName starts as an empty string, never null.
		/// </summary>
		public PropsEventArgs() : base() { }

		#endregion

	}
}
