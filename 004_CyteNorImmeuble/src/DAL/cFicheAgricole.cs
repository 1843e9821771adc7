/*
 * Adds three yes/no/unknown flags (operating buildings, dwelling buildings, woods) to an abstract
 * property description. The constructors copy these flags from a source description when it is a
 * cFicheAgricole, and reset them to INCONNU otherwise. OnSerializing and OnDeserializing write and
 * read the flags as XML attributes after the base class has handled its own node data.
 * GetModifications appends labelled flag differences to the base class's list of differences.
 */
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.XML;

namespace CyteNor.Immeuble.DAL
{
	public abstract class cFicheAgricole : cImmeubleDescription, IModificationsLister<cFicheAgricole>
	{
		#region private types

		/// <summary>
		/// Fallback values handed to FromString when reading each attribute; all three are INCONNU,
		/// the same as the field initialisers.
		/// </summary>
		private struct _DEFAULT_VALUES
		{
			public const eOuiNonInconnu BATIMENT_EXPLOITATION = eOuiNonInconnu.INCONNU;
			public const eOuiNonInconnu BATIMENT_HABITATION = eOuiNonInconnu.INCONNU;
			public const eOuiNonInconnu BOIS = eOuiNonInconnu.INCONNU;
		}

		/// <summary>
		/// XML attribute names; OnSerializing and OnDeserializing must use the same name for each
		/// flag so that values round-trip.
		/// </summary>
		private struct _ATTRIBUTES
		{
			public const string strBATIMENT_EXPLOITATION = "batiment-exploitation";
			public const string strBATIMENT_HABITATION = "batiment-habitation";
			public const string strBOIS = "bois";
		}
		#endregion private types

		#region private constants
		#endregion private constants

		#region private variables

		private eOuiNonInconnu _batimentsExploitation = eOuiNonInconnu.INCONNU;
		private eOuiNonInconnu _batimentsHabitation = eOuiNonInconnu.INCONNU;
		private eOuiNonInconnu _bois = eOuiNonInconnu.INCONNU;

		#endregion private variables

		#region constructor/destructor

		public cFicheAgricole(
			cImmeuble	pParent
			):
			base(pParent)
		{}

		/// <summary>
		/// Accepts any description: the as-cast yields null for other subclasses, so only a
		/// cFicheAgricole source contributes its flags, while the base constructor still receives
		/// the source.
		/// </summary>
		public cFicheAgricole(
			cImmeuble	pParent,
			cImmeubleDescription pImmeubleDescription
			):
			base(
				pParent,
				pImmeubleDescription
			)
		{
			cFicheAgricole oFicheAgricole = pImmeubleDescription as cFicheAgricole;

			if(oFicheAgricole == null)
			{
				_batimentsExploitation = eOuiNonInconnu.INCONNU;
				_batimentsHabitation = eOuiNonInconnu.INCONNU;
				_bois = eOuiNonInconnu.INCONNU;
			}
			else
			{
				_batimentsExploitation = oFicheAgricole._batimentsExploitation;
				_batimentsHabitation = oFicheAgricole._batimentsHabitation;
				_bois = oFicheAgricole._bois;
			}
		}

		/// <summary>
		/// The explicit cast selects the base constructor that takes a description; a null source
		/// leaves all three flags at INCONNU.
		/// </summary>
		public cFicheAgricole(
			cImmeuble	pParent,
			cFicheAgricole pFicheAgricole
			):
			base(
				pParent,
				(cImmeubleDescription)pFicheAgricole
			)
		{
			if(pFicheAgricole == null)
			{
				_batimentsExploitation = eOuiNonInconnu.INCONNU;
				_batimentsHabitation = eOuiNonInconnu.INCONNU;
				_bois = eOuiNonInconnu.INCONNU;
			}
			else
			{
				_batimentsExploitation = pFicheAgricole._batimentsExploitation;
				_batimentsHabitation = pFicheAgricole._batimentsHabitation;
				_bois = pFicheAgricole._bois;
			}
		}
		#endregion constructor/destructor

		#region public properties

		public virtual eOuiNonInconnu BatimentsExploitation
		{
			get { return _batimentsExploitation; }
			set { _batimentsExploitation= value; }
		}
		public virtual eOuiNonInconnu BatimentsHabitation
		{
			get { return _batimentsHabitation; }
			set { _batimentsHabitation= value; }
		}
		public virtual eOuiNonInconnu Bois
		{
			get { return _bois; }
			set { _bois = value; }
		}
		#endregion public properties

		#region public methods

		public override List<cValidationError> IsValid()
		{
			return base.IsValid();
		}

		#region IModificationsLister implementation
		/// <summary>
		/// The cast throws InvalidCastException for a non-null description of another type; a null
		/// description becomes null and yields an empty list.
		/// </summary>
		public override List<cComparedValue> GetModifications(
			cImmeubleDescription pImmeubleDescription,
			string pStrNumActe
			)
		{
			return GetModifications((cFicheAgricole)pImmeubleDescription, pStrNumActe);
		}
		/// <summary>
		/// Returns an empty list when pFicheAgricole is null, without calling the base comparison;
		/// otherwise base differences come first, followed by the three flag checks in a fixed
		/// order.
		/// </summary>
		public virtual List<cComparedValue> GetModifications(
			cFicheAgricole	pFicheAgricole,
			string		pStrNumActe
			)
		{
			List<cComparedValue> arrModifications = new List<cComparedValue>();

			if(pFicheAgricole != null)
			{

				arrModifications.AddRange(base.GetModifications(pFicheAgricole, pStrNumActe));

				// Passes the argument's value before this instance's value, so callers must supply
				// the comparison target as pFicheAgricole.
				cComparedValue.GetModifications<eOuiNonInconnu>("Présence de bâtiments d'exploitation", pFicheAgricole.BatimentsExploitation, BatimentsExploitation, ref arrModifications, pStrNumActe);
				cComparedValue.GetModifications<eOuiNonInconnu>("Présence de bâtiments d'habitation", pFicheAgricole.BatimentsHabitation, BatimentsHabitation, ref arrModifications, pStrNumActe);
				cComparedValue.GetModifications<eOuiNonInconnu>("Présence de bois", pFicheAgricole.Bois, Bois, ref arrModifications, pStrNumActe);
			}
			return arrModifications;
		}
		#endregion IModificationsLister implementation
		#endregion public methods

		#region protected properties

		public override string TagName
		{
			get { return TAGNAME; }
		}
		#endregion protected properties

		#region protected methods

		/// <summary>
		/// Base deserialization runs first; each flag then falls back to its _DEFAULT_VALUES entry
		/// through FromString.
		/// </summary>
		protected override void OnDeserializing(
			XmlNode pDeserialisedNode
			)
		{
			base.OnDeserializing(pDeserialisedNode);

			// Passes false to strGetAttributeValue for every flag attribute, as it does for the
			// other two.
			_batimentsExploitation =  cXmlAttributesValues.OuiNonInconnu.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strBATIMENT_EXPLOITATION, false), _DEFAULT_VALUES.BATIMENT_EXPLOITATION);
			_batimentsHabitation =  cXmlAttributesValues.OuiNonInconnu.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strBATIMENT_HABITATION, false), _DEFAULT_VALUES.BATIMENT_HABITATION);
			_bois =  cXmlAttributesValues.OuiNonInconnu.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strBOIS, false), _DEFAULT_VALUES.BOIS);
		}

		/// <summary>
		/// Base attributes are written first, then one attribute per flag using the same names that
		/// OnDeserializing reads.
		/// </summary>
		protected override void OnSerializing(
			XmlNode pSerialisedNode
			)
		{
			base.OnSerializing(pSerialisedNode);

			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strBATIMENT_EXPLOITATION, cXmlAttributesValues.OuiNonInconnu.ToString(this.BatimentsExploitation), false);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strBATIMENT_HABITATION, cXmlAttributesValues.OuiNonInconnu.ToString(this.BatimentsHabitation), false);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strBOIS, cXmlAttributesValues.OuiNonInconnu.ToString(this.Bois), false);
		}
		#endregion protected methods
	}
}
