/*
 * Holds a rate as a decimal clamped to the range 0 to 999.999. Implicit conversions to and from
 * decimal let it stand in for a plain number.
 */
namespace CyteNor.Immeuble.BAL {
	public class cTaux {
		#region Attributes
		private decimal _decTaux;
		#endregion //Attributes

		#region Constructors
		public cTaux(decimal pDecTaux) {
			this.decTaux = pDecTaux;					
		}
		public cTaux(cTaux pTaux) {
			this._decTaux = pTaux._decTaux;			
		}
		#endregion //Constructors

		#region Operators Overload
		public static implicit operator decimal(cTaux pTaux) {
			// A null rate converts to 0 instead of throwing.
			if(pTaux == null) { return 0; }
			return pTaux.decTaux;
		}
		public static implicit operator cTaux(decimal pDecTaux) {
			return new cTaux(pDecTaux);
		}
		#endregion //Operators Overload
	
		#region Properties
		public decimal decTaux { 
			get {
				return this._decTaux;
			}
			set {
				// Out-of-range values are clamped rather than rejected: -2 becomes 0 and 1500
				// becomes 999.999.
				if(value < 0) {
					this._decTaux = 0;
				} else if(value >= 1000) {
					this._decTaux = 999.999M;
				} else { 
					this._decTaux = value;
				}
			}
		}
		#endregion //Properties
		#region Override
		public override string ToString() {
			return this._decTaux.ToString("N3");
		}
		#endregion //Override
	}
}
