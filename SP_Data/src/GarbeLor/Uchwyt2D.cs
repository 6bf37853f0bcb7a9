/*
 * Holds the thickness and type of a rail handle, and tells PropsChanged subscribers which of the
 * two properties changed. Both setters raise the event only when the value really differs and
 * Validator.IsValidating is false. The copy constructor and the two-argument constructor write the
 * fields directly and go around the setters.
 */
using GarbeLor;

namespace GarbeLor {
	/// <summary>
	/// Klasa opisująca właściwości geometryczne uchwytów
	/// </summary>
	public class Uchwyt2D {
		#region ... Variables ...........................................................
		protected enTypUchwytuPoreczy m_TypUchwytu;		
		protected float m_Grubosc;
		#endregion

		#region ... PropsChanged event ...................................................		
		public event GarbeLor.PropsEventHandler PropsChanged;
		/// <summary>
		/// Passes on the sender and args it is given; with no subscriber it does nothing.
		/// </summary>
		protected virtual void OnPropsChanged (object sender, PropsEventArgs e) {
			if (PropsChanged != null) {
				PropsChanged (sender,e);
			}		
		}
		/// <summary>
		/// A single PropsEventArgs is reused for every notification, so a handler that keeps the
		/// args will later see PropertyName overwritten by the next change.
		/// </summary>
		private GarbeLor.PropsEventArgs myPropsEventArgs = new PropsEventArgs();
		#endregion

		#region ... Constructors ........................................................
		/// <summary>
		/// Goes through the setters, but no handler can be subscribed yet, so no event fires;
		/// thickness starts at 6.
		/// </summary>
		public Uchwyt2D () {
			this.Grubosc = 6f;				
			this.TypUchwytu = enTypUchwytuPoreczy.Pojedynczy;			
		}
		public Uchwyt2D (Uchwyt2D uchwytObj)
		{
			this.m_Grubosc = uchwytObj.Grubosc;			
			this.m_TypUchwytu = uchwytObj.TypUchwytu;			
		}
		public Uchwyt2D (float grubosc,
			enTypUchwytuPoreczy typUchwytu)
		{
			this.m_Grubosc = grubosc;
			this.m_TypUchwytu = typUchwytu;			
		}
		#endregion

		#region ... Properties ..........................................................
		/// <summary>
		/// Rysowanie uchwytów - kreślenie kreski z boku
		/// </summary>
		public enTypUchwytuPoreczy TypUchwytu {
			get { return m_TypUchwytu; }
			set {
				if (m_TypUchwytu != value) {
					m_TypUchwytu = value;
					// While validation runs the new value is stored but no event is raised, so
					// listeners are never told of that change.
					if (!Validator.IsValidating) {
						myPropsEventArgs.PropertyName = "TypUchwytu";
						OnPropsChanged (this,myPropsEventArgs);
					}
				}
			}
		}		
		/// <summary>
		/// Grubość w metrach uchwytu poręczy
		/// </summary>
		public float Grubosc {
			get { return m_Grubosc; }
			set { 
				// An exact float comparison, so any nonzero difference counts as a change and
				// raises the event.
				if(m_Grubosc!=value) {
					m_Grubosc = value;
					if (!Validator.IsValidating) {
						myPropsEventArgs.PropertyName = "Grubosc";
						OnPropsChanged (this,myPropsEventArgs);
					}
				}
			}
		}
		
		#endregion
	}
}
