/*
 * Lists stair layouts for a storey height: for each step count whose step height fits the height
 * range, it derives the tread widths allowed by the 2h+s rule and keeps them if they overlap the
 * width range. One shared instance handles its own ValueChanged event, so every setter rebuilds
 * the list at once. Each MIN/MAX setter clamps against its partner, so MIN never exceeds MAX.
 */
using System;
using System.Collections;

namespace GarbeLor
{
	public class KalkulatorSchodow
	{
		#region SINGLETON
		private static KalkulatorSchodow m_Instancja;
 
		private KalkulatorSchodow()
		{
			// This subscription is what makes every setter recompute; until a setter or
			// GenerujWyniki runs, arlListaWynikow is empty.
			ValueChanged += new EventHandler(OnValueChanged);
		}
 
		public static KalkulatorSchodow Instancja
		{
			get
			{
				if (m_Instancja == null)
				{
					m_Instancja = new KalkulatorSchodow();
				}
				return m_Instancja;
			}
		}
		#endregion

		#region VARIABLES
		protected float m_WysKondygnacji = 280;
		protected float m_WysStopnia_MIN = 15;
		protected float m_WysStopnia_MAX = 17.5F;
		protected float m_SzerStopnia_MIN = 25;
		protected float m_SzerStopnia_MAX = 30;
		protected float m_Regula2hs_MIN = 60;
		protected float m_Regula2hs_MAX = 65;
		#endregion

		#region PROPERTIES
		/// <summary>
		/// Each entry is a float[4]: step count, step height, and the lowest and highest tread
		/// width.
		/// </summary>
		public ArrayList arlListaWynikow = new ArrayList();

		public float WysKondygnacji
		{
			get { return m_WysKondygnacji; }
			set
			{
				m_WysKondygnacji = value;
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

		public float WysStopnia_MIN
		{
			get { return m_WysStopnia_MIN; }
			set
			{
				// For example, setting 20 while MAX is 17.5 stores 17.5.
				m_WysStopnia_MIN = value < m_WysStopnia_MAX ? value : m_WysStopnia_MAX;
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

		public float WysStopnia_MAX
		{
			get { return m_WysStopnia_MAX; }
			set
			{
				m_WysStopnia_MAX = value > m_WysStopnia_MIN ? value : m_WysStopnia_MIN;
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

		public float SzerStopnia_MIN
		{
			get { return m_SzerStopnia_MIN; }
			set
			{
				m_SzerStopnia_MIN = value < m_SzerStopnia_MAX ? value : m_SzerStopnia_MAX;
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

		public float SzerStopnia_MAX
		{
			get { return m_SzerStopnia_MAX; }
			set
			{
				m_SzerStopnia_MAX = value > m_SzerStopnia_MIN ? value : m_SzerStopnia_MIN;
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

		public float Regula2hs_MIN
		{
			get { return m_Regula2hs_MIN; }
			set
			{
				m_Regula2hs_MIN = value < m_Regula2hs_MAX ? value : m_Regula2hs_MAX;
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

		public float Regula2hs_MAX
		{
			get { return m_Regula2hs_MAX; }
			set
			{
				m_Regula2hs_MAX = value > m_Regula2hs_MIN ? value : m_Regula2hs_MIN;
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}
		#endregion

		#region EVENTS
		public event EventHandler ValueChanged;
		#endregion

		#region EVENTHANDLERS
		private void OnValueChanged(object sender,EventArgs ea)
		{
			GenerujWyniki();
		}
		#endregion

		#region METHODS
		public void GenerujWyniki()
		{
			// Rounds up so no step is taller than MAX; with defaults, 280/17.5 is exactly 16,
			// giving 16.
			int MinLiczbaStopni = (int)(m_WysKondygnacji/m_WysStopnia_MAX) != (m_WysKondygnacji / m_WysStopnia_MAX) ?
								  (int)(m_WysKondygnacji/m_WysStopnia_MAX) + 1 : (int)(m_WysKondygnacji / m_WysStopnia_MAX);

			// Truncation keeps every step at least MIN high: 280/15 = 18.67 gives 18.
			int MaxLiczbaStopni = (int)(m_WysKondygnacji/m_WysStopnia_MIN);

			this.arlListaWynikow.Clear();

			float WysStopnia;
			float SzerokoscStopnia_MIN;
			float SzerokoscStopnia_MAX;

			for (int i = MinLiczbaStopni; i <= MaxLiczbaStopni; i++)
			{
				WysStopnia = m_WysKondygnacji / i;
				// With 16 steps of 17.5, the rule gives widths 60-35 = 25 to 65-35 = 30.
				SzerokoscStopnia_MIN = m_Regula2hs_MIN - 2 * WysStopnia;
				SzerokoscStopnia_MAX = m_Regula2hs_MAX - 2 * WysStopnia;

				// Counts whose rule range lies wholly outside the configured width range are
				// dropped.
				if ((SzerokoscStopnia_MIN > m_SzerStopnia_MAX) || (SzerokoscStopnia_MAX < m_SzerStopnia_MIN))
				{
					// nie rejestrujemy wyniku
					continue;
				}

				// These two lines intersect the rule range with the configured width range.
				SzerokoscStopnia_MIN = SzerokoscStopnia_MIN > SzerStopnia_MIN ? SzerokoscStopnia_MIN : SzerStopnia_MIN;
				SzerokoscStopnia_MAX = SzerokoscStopnia_MAX < SzerStopnia_MAX ? SzerokoscStopnia_MAX : SzerStopnia_MAX;

				arlListaWynikow.Add(new float[] {i,WysStopnia,SzerokoscStopnia_MIN,SzerokoscStopnia_MAX});
			}
		}
		#endregion
	}
}
