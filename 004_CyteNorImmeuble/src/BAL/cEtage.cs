using System;
using CyteNor.Immeuble.DAL;

namespace CyteNor.Immeuble.BAL
{
	/// <summary>
	/// Classe de représentation d'un étage.
	/// </summary>
	/// <remarks>
	/// Dans un premier temps, deux mentions vont être prises en compte :
	/// <list type="bullet">
	/// <item>Le «Rez de chaussée» qui représente l'étage d'index 0.</item>
	/// <item>Les étages supérieurs représentés eux par le sigle «étage» (ex: 1er étage, 2è étage, etc).</item>
	/// </list>
	/// Les lots gérés sont donc le premier étage (valeur «1»), le second étage (valeur «2»), etc.
	/// </remarks>
	public class cEtage
	{
		#region Members
		/// <summary>
		/// Stored in half-levels, as twice the floor value. Odd values are the entresols between
		/// two floors.
		/// </summary>
		private Int32 _i32Valeur;
		#endregion

		#region Constructeurs
		public cEtage(Decimal pDecValeur)
		{
			decValeur = pDecValeur;
		}

		public cEtage(cEtage pEtage)
		{
			_i32Valeur = pEtage._i32Valeur;
		}
		#endregion

		#region Operators
		/// <summary>
		/// A null floor converts to 0, which is the ground floor.
		/// </summary>
		public static implicit operator Decimal (cEtage pEtage)
		{
			if (pEtage == null)
			{
				return new Decimal(0);
			}
			return pEtage.decValeur;
		}

		public static implicit operator cEtage (Decimal pDecEtage)
		{
			return new cEtage(pDecEtage);
		}
		#endregion

		#region Accesseurs
		public Decimal decValeur
		{
			get
			{
				return Convert.ToDecimal(_i32Valeur) / 2 ;
			}
			set
			{
				// Convert.ToInt32 rounds to the nearest half-level, with ties to even. For
				// example, 0.25 gives 0 and 0.75 gives 2, i.e. floor 1.
				_i32Valeur = Convert.ToInt32(value * 2);
			}
		}
		#endregion	// Accesseurs

		public override string ToString()
		{
			if (_i32Valeur == 0)
			{
				return "rez-de-chaussée";
			}
			else
			{
				Int32 i32Valeur;
				String strType;
				if (_i32Valeur < 0)
				{
					// An even negative value is basement -v/2. An odd one is a sous-entresol
					// numbered (-v>>1)+1, so -3 gives "2ème sous-entresol".
					if ((_i32Valeur & 1) == 0)
					{
						i32Valeur = (
							-_i32Valeur
							>> 1
							);
						strType = "sous-sol";
					}
					else
					{
						i32Valeur = (
							(-_i32Valeur >> 1)
							+ 1
							);
						strType = "sous-entresol";
					}
				}
				else
				{
					if ((_i32Valeur & 1) == 0)
					{
						i32Valeur = _i32Valeur >> 1;
						strType = "étage";
					}
					else
					{
						// An odd positive value is numbered one above the floor below it. For
						// example, 3 (floor 1.5) gives "2ème entresol".
						i32Valeur = (_i32Valeur >> 1) + 1;
						strType = "entresol";
					}
				}
				if (i32Valeur == 1)
				{
					return String.Format("1er {0}", strType);
				}
				else
				{
					return String.Format("{0}ème {1}", i32Valeur, strType);
				}
			}
		}
	}
}
