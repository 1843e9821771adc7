/*
 * Catch-all record for properties that fit no other kind, on top of the shared description base.
 * It stores counts of apartments, garages, premises and houses, plus a flag for co-ownership lots.
 * Constructors either start from zeros and false or copy all five fields from a source of the same
 * class. TypeFiche reports AUTRE_CAS, the nature reads "Autre cas", and the designation is an
 * empty string.
 */
using CyteNor.Immeuble.BAL;
using System;

namespace CyteNor.Immeuble.DAL
{
	public class cFicheAutreCas : cImmeubleDescription
	{
		private int _i32NombreAppartements;
		private int _i32NombreGarages;
		private int _i32NombreLocaux;
		private int _i32NombreMaisons;
		private bool _bolLotsCopropriete;

		/// <summary>
		/// Constructeur principal
		/// </summary>
		public cFicheAutreCas( cImmeuble pParent )
		: base ( pParent )
		{
			_i32NombreAppartements = 0;
			_i32NombreGarages = 0;
			_i32NombreLocaux = 0;
			_i32NombreMaisons = 0;
			_bolLotsCopropriete = false;
		}

		public cFicheAutreCas( cImmeuble pParent, cImmeubleDescription pImmeubleDescription )
		: base ( pParent, pImmeubleDescription )
		{
			// A source of another description kind makes the cast return null. Only the base part
			// is then copied, the counts are reset to 0 and the flag to false.
			cFicheAutreCas tmpFicheAutreCas = pImmeubleDescription as cFicheAutreCas;

			if ( tmpFicheAutreCas == null )
			{
				_i32NombreAppartements = 0;
				_i32NombreGarages = 0;
				_i32NombreLocaux = 0;
				_i32NombreMaisons = 0;
				_bolLotsCopropriete = false;
			}
			else
			{
				_i32NombreAppartements = tmpFicheAutreCas._i32NombreAppartements;
				_i32NombreGarages = tmpFicheAutreCas._i32NombreGarages;
				_i32NombreLocaux = tmpFicheAutreCas._i32NombreLocaux;
				_i32NombreMaisons = tmpFicheAutreCas._i32NombreMaisons;
				_bolLotsCopropriete = tmpFicheAutreCas._bolLotsCopropriete;
			}
		}

		/// <summary>
		/// Typed copy constructor used by Clone; a null source gives the same zero and false
		/// defaults.
		/// </summary>
		public cFicheAutreCas( cImmeuble pParent, cFicheAutreCas pFicheAutreCas )
		: base ( pParent, pFicheAutreCas )
		{
			if ( pFicheAutreCas == null )
			{
				_i32NombreAppartements = 0;
				_i32NombreGarages = 0;
				_i32NombreLocaux = 0;
				_i32NombreMaisons = 0;
				_bolLotsCopropriete = false;
			}
			else
			{
				_i32NombreAppartements = pFicheAutreCas._i32NombreAppartements;
				_i32NombreGarages = pFicheAutreCas._i32NombreGarages;
				_i32NombreLocaux = pFicheAutreCas._i32NombreLocaux;
				_i32NombreMaisons = pFicheAutreCas._i32NombreMaisons;
				_bolLotsCopropriete = pFicheAutreCas._bolLotsCopropriete;
			}
		}

		#region Properties

		/// <summary>
		/// propriété property
		/// </summary>
		public int NombreAppartements
		{
			get { return _i32NombreAppartements; }
			set { _i32NombreAppartements = value; }
		}

		/// <summary>
		/// propriété property
		/// </summary>
		public int NombreGarages
		{
			get { return _i32NombreGarages; }
			set { _i32NombreGarages = value; }
		}

		/// <summary>
		/// propriété property
		/// </summary>
		public int NombreLocaux
		{
			get { return _i32NombreLocaux; }
			set { _i32NombreLocaux = value; }
		}

		/// <summary>
		/// propriété property
		/// </summary>
		public int NombreMaisons
		{
			get { return _i32NombreMaisons; }
			set { _i32NombreMaisons = value; }
		}

		/// <summary>
		/// propriété property
		/// </summary>
		public bool BolLotsCopropriete
		{
			get { return _bolLotsCopropriete; }
			set { _bolLotsCopropriete = value; }
		}

		/// <summary>
		/// TypeFiche
		/// </summary>
		public override eTypeFiche TypeFiche
		{
			// Fixed record kind, whatever the counts hold.
			get { return eTypeFiche.AUTRE_CAS; }
		}

		#endregion

		/// <summary>
		/// Nature de la fiche
		/// </summary>
		public override string strNature
		{
			get { return "Autre cas"; }
		}

		#region ICloneable Members

		/// <summary>
		/// Clone.
		/// </summary>
		public override cImmeubleDescription Clone()
		{
			// Keeps the same parent and copies all five fields through the typed constructor.
			return new cFicheAutreCas( Parent, this );
		}

		#endregion

		/// <summary>
		/// Désignation
		/// </summary>
		public override string strGetDesignation()
		{
			// Gives an empty string rather than null, so callers can append it without a null
			// check.
			return string.Empty;
		}
	}
}
