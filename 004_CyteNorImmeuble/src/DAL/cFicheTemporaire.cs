using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;
using System.Collections.Generic;
using System.Xml;

namespace CyteNor.Immeuble.DAL
{
	/// <summary>
	/// Property sheet kept while the final description is not yet known; it adds no data of its own
	/// to the base description.
	/// </summary>
	public class cFicheTemporaire
		: cImmeubleDescription, IModificationsLister<cFicheTemporaire>
	{
		public const string TAG_NAME = "temporaire";

		#region Constructors

		public cFicheTemporaire( cImmeuble pParent )
		: base ( pParent )
		{
		}

		public cFicheTemporaire( cImmeuble pParent, cImmeubleDescription pImmeubleDescription )
		: base ( pParent, pImmeubleDescription )
		{
		}

		public cFicheTemporaire( cImmeuble pParent, cFicheTemporaire pFicheTemporaire )
		: base ( pParent, pFicheTemporaire )
		{
		}

		#endregion

		#region cImmeubleDescription virtual functions

		/// <summary>
		/// Conversion en String : Non implemente
		/// </summary>
		public override string strNature
		{
			// Returns an empty nature rather than a label, so any text built from it starts empty.
			get { return string.Empty; }
		}

		#endregion

		#region IImmeubleType Members

		/// <summary>
		/// TypeFiche
		/// </summary>
		public override eTypeFiche TypeFiche
		{
			get { return eTypeFiche.TEMPORAIRE; }
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clone.
		/// </summary>
		public override cImmeubleDescription Clone()
		{
			// Passes this sheet to the typed copy constructor, so the copy gets the same parent
			// and a copy of the base data.
			return new cFicheTemporaire( Parent, this );
		}

		#endregion

		/// <summary>
		/// Désignation
		/// </summary>
		public override string strGetDesignation()
		{
			// Pas de désignation pour une fiche au temp, il faut attendre la note de créance
            string strTempo = string.Empty;

            // Always empty; the designation stays blank for this kind of sheet.
            return strTempo;
		}

		#region VALIDATION

		/// <summary>
		/// Crée la liste des erreurs de validation s'il y a une erreur de validation
		/// </summary>
		public override List<cValidationError> IsValid()
		{
            // Adds no rule of its own, so the errors are exactly those of the base description.
            List<cValidationError> listReturn = base.IsValid();
            return listReturn;
		}

		#endregion

		#region GetModification

		/// <summary>
		/// Liste les différences entre les deux objets spécifiés.
		/// </summary>
		public override List<cComparedValue> GetModifications( cImmeubleDescription pImmeubleDescription, string pStrNumActe )
		{
			// A hard cast, so passing another kind of description throws InvalidCastException
			// instead of comparing; a null argument still reaches the typed overload.
			return GetModifications( (cFicheTemporaire)pImmeubleDescription, pStrNumActe );
		}

		/// <summary>
		/// Liste les différences entre les deux objets spécifiés.
		/// </summary>
		public List<cComparedValue> GetModifications( cFicheTemporaire pFicheTemporaire, string pStrNumActe )
		{
			List<cComparedValue> tmpLstRetour = new List<cComparedValue>();

			// A null sheet to compare gives an empty list, not an error.
			if ( pFicheTemporaire != null )
			{
				tmpLstRetour.AddRange( base.GetModifications( pFicheTemporaire, pStrNumActe ) );
			}

			return tmpLstRetour;
		}

		#endregion

		#region IXmlSerializable

		public override string TagName
		{
			// Returns TAGNAME, not the TAG_NAME constant declared in this class, so the element
			// name comes from wherever TAGNAME is defined.
			get { return TAGNAME; }
		}

		/// <summary>
		/// Writes no attributes of its own; only the base element content is serialised.
		/// </summary>
		protected override void OnSerializing( XmlNode pSerialisedNode )
		{
			// Pas d'attributs

			// Sous élément
			base.OnSerializing( pSerialisedNode );
		}

		/// <summary>
		/// Reads no attributes of its own, matching what OnSerializing writes.
		/// </summary>
		protected override void OnDeserializing( XmlNode pDeserialisedNode )
		{
			// Pas d'attributs

			// Sous élément
			base.OnDeserializing( pDeserialisedNode );
		}

		#endregion
	}
}
