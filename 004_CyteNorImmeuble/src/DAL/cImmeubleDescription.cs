/*
 * Abstract base for the description sheet attached to a building object (cImmeuble). It holds
 * shared sale, loan and lease fields. It reads and writes them as attributes of a "description"
 * XML element, with the comment kept as a child element. It also lists field-by-field differences
 * against another description. Subclasses supply nature, sheet type, designation and cloning, and
 * may override validation and per-field editability; the static Create factory picks the subclass
 * from an eTypeFiche value. Setters clamp negative amounts and durations to zero and turn null
 * strings into empty ones, while deserialization assigns the fields directly.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;

using CyteNor.Common;
using CyteNor.Common.Xml;
using CyteNor.Immeuble.XML;
using CyteNor.Immeuble.BAL;
using CyteNor.Common.Compare;

namespace CyteNor.Immeuble.DAL
{
	public abstract class cImmeubleDescription : cSerializeBase, IModificationsLister<cImmeubleDescription>
	{
		#region Struct

		/// <summary>
		/// Attribute names in the serialized XML; a value here is both what OnSerializing writes
		/// and what OnDeserializing looks for, so changing one makes existing XML using the old
		/// name read back as fallback values.
		/// </summary>
		private struct _ATTRIBUTES
		{
			public const string strBATIMENT = "batiment";
			public const string strESCALIER = "escalier";
			public const string strPRET = "pret";
			public const string strTOTAL_EMPRUNT = "total-emprunt";
			public const string strNOM_BANQUE = "banque";
			public const string strDEBUT_BAIL = "debut";
			public const string strDUREE_BAIL = "duree";
			public const string strMONTANT_BAIL = "montant-annuel-loyer";
			public const string strTYPE_BAIL = "type-bail";
			public const string strPAYE = "paye";
			public const string strNATURE_MUTATION = "nature-mutation";
			public const string strVENTE_VIAGER = "vente-viager";
			public const string strTAXE_FONCIERE = "taxe-pub-fonciere";
			public const string strJOUISSANCE = "jouissance";
			public const string strOCCUPATION = "occupation";
			public const string strNEGOCIATION = "negociation";
			public const string strMONTANT_COMMISSION = "montant-commission";
		}

		/// <summary>
		/// The comment is stored as the text of a child element rather than as an attribute.
		/// </summary>
		private struct _ELEMENTS
		{
			public const string strCOMMENTAIRE = "commentaire";
		}

		#endregion

		#region CONSTANTES

		/// <summary>
		/// Element name returned by TagName for every description, whatever the subclass.
		/// </summary>
		public const string TAGNAME = "description";

		#endregion

		#region VARIABLES MEMBRES

		/// <summary>
		/// Money fields are decimal, the lease start defaults to DateTime.MinValue and the duration
		/// to 0; deserialization uses the same fallbacks for booleans, amounts, the date and the
		/// duration when an attribute is absent.
		/// </summary>
		private bool _bolPret;
		private bool _bolTaxePubFonciere;
		private bool _bolVenteViager;
		private decimal _decMontantCommission;
		private decimal _decMontantLoyer;
		private decimal _decTotalEmprunte;
		private DateTime _dteDebutBail;
		private Int32 _i32DureeBail;
		private string _strBatiment;
		private string _strCommentaire;
		private string _strEscalier;
		private string _strJouissance;
		private string _strNatureMutation;
		private string _strNegociation;
		private string _strNomBanque;
		private string _strOccupation;
		private string _strPaye;
		private string _strTypeBail;

		/// <summary>
		/// Owning building, set only in the constructors and never reassigned; when it is null,
		/// decSurfaceTotale returns 0.
		/// </summary>
		private cImmeuble _parent;

		#endregion

		#region Constructeurs

		/// <summary>
		/// Starts every field at its neutral value (false, 0, DateTime.MinValue or empty string);
		/// the parent is stored as given, even if null.
		/// </summary>
		protected cImmeubleDescription(cImmeuble pParent)
		{
			_parent = pParent;
			_bolPret = false;
			_bolTaxePubFonciere = false;
			_bolVenteViager = false;
			_decMontantCommission = 0;
			_decMontantLoyer = 0;
			_decTotalEmprunte = 0;
			_dteDebutBail = DateTime.MinValue;
			_i32DureeBail = 0;
			_strBatiment = string.Empty;
			_strCommentaire = string.Empty;
			_strEscalier = string.Empty;
			_strJouissance = string.Empty;
			_strNatureMutation = string.Empty;
			_strNegociation = string.Empty;
			_strNomBanque = string.Empty;
			_strOccupation = string.Empty;
			_strPaye = string.Empty;
			_strTypeBail = string.Empty;
		}

		/// <summary>
		/// Copies every field value from pImmeubleDescription but keeps the parent passed in, so
		/// the copy can belong to a different building; a null source gives the same defaults as
		/// the other constructor.
		/// </summary>
		protected cImmeubleDescription(cImmeuble pParent, cImmeubleDescription pImmeubleDescription)
		{
			_parent = pParent;

			if (pImmeubleDescription == null)
			{
				_bolPret = false;
				_bolTaxePubFonciere = false;
				_bolVenteViager = false;
				_decMontantCommission = 0;
				_decMontantLoyer = 0;
				_decTotalEmprunte = 0;
				_dteDebutBail = DateTime.MinValue;
				_i32DureeBail = 0;
				_strBatiment = string.Empty;
				_strCommentaire = string.Empty;
				_strEscalier = string.Empty;
				_strJouissance = string.Empty;
				_strNatureMutation = string.Empty;
				_strNegociation = string.Empty;
				_strNomBanque = string.Empty;
				_strOccupation = string.Empty;
				_strPaye = string.Empty;
				_strTypeBail = string.Empty;
			}
			else
			{
				// All copied fields are value types or immutable strings, so the copy shares
				// nothing mutable with the source.
				_bolPret = pImmeubleDescription._bolPret;
				_bolTaxePubFonciere = pImmeubleDescription._bolTaxePubFonciere;
				_bolVenteViager = pImmeubleDescription._bolVenteViager;
				_decMontantCommission = pImmeubleDescription._decMontantCommission;
				_decMontantLoyer = pImmeubleDescription._decMontantLoyer;
				_decTotalEmprunte = pImmeubleDescription._decTotalEmprunte;
				_dteDebutBail = pImmeubleDescription._dteDebutBail;
				_i32DureeBail = pImmeubleDescription._i32DureeBail;
				_strBatiment = pImmeubleDescription._strBatiment;
				_strCommentaire = pImmeubleDescription._strCommentaire;
				_strEscalier = pImmeubleDescription._strEscalier;
				_strJouissance = pImmeubleDescription._strJouissance;
				_strNatureMutation = pImmeubleDescription._strNatureMutation;
				_strNegociation = pImmeubleDescription._strNegociation;
				_strNomBanque = pImmeubleDescription._strNomBanque;
				_strOccupation = pImmeubleDescription._strOccupation;
				_strPaye = pImmeubleDescription._strPaye;
				_strTypeBail = pImmeubleDescription._strTypeBail;
			}
		}

		#endregion

		#region Accesseurs

		//IU_PRET
		public bool bolPret
		{
			get
			{
				return _bolPret;
			}
			set
			{
				_bolPret = value;
			}
		}

		//IU_TAXEPUBFONCIERE
		public bool bolTaxePubFonciere
		{
			get
			{
				return _bolTaxePubFonciere;
			}
			set
			{
				_bolTaxePubFonciere = value;
			}
		}

		//IU_VENTEVIAGER
		public bool bolVenteViager
		{
			get
			{
				return _bolVenteViager;
			}
			set
			{
				_bolVenteViager = value;
			}
		}

		// IU_MONTANTCOMMISSION
		public decimal decMontantCommission
		{
			get
			{
				return _decMontantCommission;
			}
			set
			{
				// Negative amounts are stored as 0; for example, setting -150.50 leaves the
				// commission at 0, while 150.50 is kept as is.
				if (value < 0)
				{
					_decMontantCommission = 0;
				}
				else
				{
					_decMontantCommission = value;
				}
			}
		}

		// IU_MONTANTLOYER
		public decimal decMontantLoyer
		{
			get
			{
				return _decMontantLoyer;
			}
			set
			{
				// Same clamping as the commission: a negative rent becomes 0.
				if (value < 0)
				{
					_decMontantLoyer = 0;
				}
				else
				{
					_decMontantLoyer = value;
				}
			}
		}

		// IU_TOTALEMPRUNTE
		public decimal decTotalEmprunte
		{
			get
			{
				return _decTotalEmprunte;
			}
			set
			{
				// Same clamping: a negative borrowed total becomes 0.
				if (value < 0)
				{
					_decTotalEmprunte = 0;
				}
				else
				{
					_decTotalEmprunte = value;
				}
			}
		}

		// IU_DEBUTBAIL
		public DateTime dteDebutBail
		{
			get
			{
				return _dteDebutBail;
			}
			set
			{
				_dteDebutBail = value;
			}
		}

		// IU_DUREEBAIL
		public Int32 i32DureeBail
		{
			get
			{
				return _i32DureeBail;
			}
			set
			{
				// A negative duration such as -3 is stored as 0; zero and positive values pass
				// unchanged.
				if (value < 0)
				{
					_i32DureeBail = 0;
				}
				else
				{
					_i32DureeBail = value;
				}
			}
		}

		public abstract string strNature
		{
			get;
		}

		// Surface totale des adresses
		public decimal decSurfaceTotale
		{
			// Recomputed on every read by summing the cadastral surfaces of each address of one
			// chosen building; nothing is cached.
			get
			{
				if (_parent == null)
				{
					return 0;
				}
				cImmeuble monImmeuble;
				// With no lot, the parent building's own addresses are measured.
				if (_parent.Lot == null)
				{
					monImmeuble = _parent;
				}
				else if (_parent.Lot.ImmeubleComplexeParent.Nature == eNatureImmeuble.Lotissement)
				{
					// When the lot's complex parent is a Lotissement, the parent's own addresses
					// are used rather than those of the Lotissement.
					monImmeuble = _parent;
				}
				else
				{
					// For any other complex parent nature, the complex building's addresses are
					// measured, so every description whose lot sits in that complex reports the
					// same total.
					monImmeuble = _parent.Lot.ImmeubleComplexeParent;
				}

				// Accumulation starts from a zero cSurface and adds each address's cadastral total
				// with the cSurface + operator.
				cSurface maSurface = new cSurface(0);
				foreach (cAdresse monAdresse in monImmeuble.Adresses.Items)
				{
					maSurface += monAdresse.Cadastres.SurfaceTotale;
				}
				// Only the I32MCarre value of the accumulated surface is returned, converted to
				// decimal.
				return Convert.ToDecimal(maSurface.I32MCarre);
			}
		}

		//Image du logo du type de fiche
		public Image imgLogo16x16
		{
			get
			{
				// Looked up from TypeFiche on each read, so it follows whatever sheet type the
				// subclass reports.
				return cTypeFiche.GetLogo16x16(TypeFiche);
			}
		}

		// Type de fiche
		public abstract eTypeFiche TypeFiche
		{
			get;
		}

		public cImmeuble Parent
		{
			get
			{
				return _parent;
			}
		}

		// IU_BATIMENT
		public string strBatiment
		{
			get
			{
				return _strBatiment;
			}
			set
			{
				// Null and empty both become string.Empty, so this setter never stores null; every
				// string property below follows the same rule.
				if (string.IsNullOrEmpty(value))
				{
					_strBatiment = string.Empty;
				}
				else
				{
					_strBatiment = value;
				}
			}
		}

		// IU_COMMENTAIRE
		public string strCommentaire
		{
			get
			{
				return _strCommentaire;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					_strCommentaire = string.Empty;
				}
				else
				{
					_strCommentaire = value;
				}
			}
		}

		// IU_ESCALIER
		public string strEscalier
		{
			get
			{
				return _strEscalier;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					_strEscalier = string.Empty;
				}
				else
				{
					_strEscalier = value;
				}
			}
		}

		// IU_JOUISSANCE
		public string strJouissance
		{
			get
			{
				return _strJouissance;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					_strJouissance = string.Empty;
				}
				else
				{
					_strJouissance = value;
				}
			}
		}

		// IU_NATUREMUTATION
		public string strNatureMutation
		{
			get
			{
				return _strNatureMutation;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					_strNatureMutation = string.Empty;
				}
				else
				{
					_strNatureMutation = value;
				}
			}
		}

		// IU_NEGOCIATION
		public string strNegociation
		{
			get
			{
				return _strNegociation;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					_strNegociation = string.Empty;
				}
				else
				{
					_strNegociation = value;
				}
			}
		}

		// IU_NOM_BANQUE
		public string strNomBanque
		{
			get
			{
				return _strNomBanque;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					_strNomBanque = string.Empty;
				}
				else
				{
					_strNomBanque = value;
				}
			}
		}

		// IU_OCCUPATION
		public string strOccupation
		{
			get
			{
				return _strOccupation;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					_strOccupation = string.Empty;
				}
				else
				{
					_strOccupation = value;
				}
			}
		}

		// IU_PAYE
		public string strPaye
		{
			get
			{
				return _strPaye;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					_strPaye = string.Empty;
				}
				else
				{
					_strPaye = value;
				}
			}
		}

		// IU_TYPEBAIL
		public string strTypeBail
		{
			get
			{
				return _strTypeBail;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					_strTypeBail = string.Empty;
				}
				else
				{
					_strTypeBail = value;
				}
			}
		}

		#endregion

		#region Publiques

		/// <summary>
		/// Cloner la description de l'immeuble
		/// </summary>
		/// <returns></returns>
		public abstract cImmeubleDescription Clone();

		public abstract string strGetDesignation();

		/// <summary>
		/// Retourner vrai si la donnée donnée peut être modifiée
		/// </summary>
		/// <param name="pDataName"></param>
		/// <returns></returns>
		public virtual bool IsDataModifiable(eValidatedDataName pDataName)
		{
			// By default every data item is editable; subclasses can override this to lock
			// specific eValidatedDataName values.
			return true;
		}

		public virtual List<cValidationError> IsValid()
		{
			// The base description reports no errors; a new list is returned on each call, so
			// callers can add to it.
			return new List<cValidationError>();
		}

		#endregion


		#region Members of IModificationsLister<cImmeubleDescription>

		/// <summary>
		/// Récupérer la liste des modifications de la description de l'immeuble
		/// </summary>
		/// <param name="pImmeubleDescription"></param>
		/// <param name="pStrNumActe"></param>
		/// <returns></returns>
		public virtual List<cComparedValue> GetModifications(cImmeubleDescription pImmeubleDescription, string pStrNumActe)
		{
			// When pImmeubleDescription is null, no comparison is made and the empty list is
			// returned.
			List<cComparedValue> maListe = new List<cComparedValue>();
			// Each comparison passes the argument's value first and this instance's value second,
			// under a French display label; only the type, lease duration, rent, commission and
			// borrowed-total comparisons also receive pStrNumActe.
			if (pImmeubleDescription != null)
			{
				//Type de bien
				cComparedValue.GetModifications<eTypeFiche>("Type de bien", pImmeubleDescription.TypeFiche, this.TypeFiche, ref maListe, pStrNumActe);

				//Batiment
				cComparedValue.GetModifications("Bâtiment", pImmeubleDescription.strBatiment, this.strBatiment, ref maListe);

				//Escalier
				cComparedValue.GetModifications("Escalier", pImmeubleDescription.strEscalier, this.strEscalier, ref maListe);

				//Nature de la mutation
				cComparedValue.GetModifications("Nature de la mutation", pImmeubleDescription.strNatureMutation, this.strNatureMutation, ref maListe);

				//Vente en viager
				cComparedValue.GetModifications("Vente en viager", pImmeubleDescription.bolVenteViager, this.bolVenteViager, ref maListe);

				//Taxe de publicité foncière
				cComparedValue.GetModifications("Taxe de publicité foncière", pImmeubleDescription.bolTaxePubFonciere, this.bolTaxePubFonciere, ref maListe);

				//Jouissance
				cComparedValue.GetModifications("Type de jouissance", pImmeubleDescription.strJouissance, this.strJouissance, ref maListe);

				//Occupation
				cComparedValue.GetModifications("Type d'occupant", pImmeubleDescription.strOccupation, this.strOccupation, ref maListe);

				//Date du bail
				cComparedValue.GetModifications("Date de début de bail", pImmeubleDescription.dteDebutBail, this.dteDebutBail, ref maListe);

				//Durée du bail
				cComparedValue.GetModifications<Int32>("Durée du bail", pImmeubleDescription.i32DureeBail, this.i32DureeBail, ref maListe, pStrNumActe);

				//Montant du loyer
				cComparedValue.GetModifications<decimal>("Montant du loyer", pImmeubleDescription.decMontantLoyer, this.decMontantLoyer, ref maListe, pStrNumActe);

				//Type bail
				cComparedValue.GetModifications("Type de bail", pImmeubleDescription.strTypeBail, this.strTypeBail, ref maListe);

				//Type négociation
				cComparedValue.GetModifications("Type de négociation", pImmeubleDescription.strNegociation, this.strNegociation, ref maListe);

				//Montant de la commission
				cComparedValue.GetModifications<decimal>("Montant de la commission", pImmeubleDescription.decMontantCommission, this.decMontantCommission, ref maListe, pStrNumActe);

				//Prêt
				cComparedValue.GetModifications("Prêt", pImmeubleDescription.bolPret, this.bolPret, ref maListe);

				//Montant emprunté
				cComparedValue.GetModifications<decimal>("Montant emprunté", pImmeubleDescription.decTotalEmprunte, this.decTotalEmprunte, ref maListe, pStrNumActe);

				//Paiement
				cComparedValue.GetModifications("Paiement", pImmeubleDescription.strPaye, this.strPaye, ref maListe);

				//Nom banque
				cComparedValue.GetModifications("Nom de la banque", pImmeubleDescription.strNomBanque, this.strNomBanque, ref maListe);

				//Commentaire
				cComparedValue.GetModifications("Commentaire", pImmeubleDescription.strCommentaire, this.strCommentaire, ref maListe);
			}
			return maListe;
		}

		#endregion
		#region Héritage de cSerializeBase

		public override string TagName
		{
			get
			{
				return TAGNAME;
			}
		}

		/// <summary>
		/// Writes every field as an attribute of the given node, except the comment, which becomes
		/// a child element; two attributes are conditional, as noted below.
		/// </summary>
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			// Attributs
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strBATIMENT, strBatiment);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strESCALIER, strEscalier);
			AddAttributeToNode(pSerialisedNode,_ATTRIBUTES.strPRET, bolPret);
			// Loan total and bank name are written only when bolPret is true. For example, with
			// bolPret false and a total of 120000, the XML has no total-emprunt, and reading it
			// back gives 0.
			if (bolPret)
			{
				// The same trailing 2 is passed when this attribute is read back, keeping writer
				// and reader matched.
				AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTOTAL_EMPRUNT, decTotalEmprunte, 2);
				AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNOM_BANQUE, strNomBanque);
			}
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strDEBUT_BAIL, dteDebutBail, false);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strDUREE_BAIL, i32DureeBail);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strMONTANT_BAIL, decMontantLoyer, 2);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTYPE_BAIL, strTypeBail);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strPAYE, strPaye);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNATURE_MUTATION, strNatureMutation);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strVENTE_VIAGER, bolVenteViager);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTAXE_FONCIERE, bolTaxePubFonciere);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strJOUISSANCE, strJouissance);
			// Occupation is written only when jouissance equals "occupé" exactly (ordinal, case-
			// and accent-sensitive); any other value, including the empty default, leaves it out.
			if (strJouissance == "occupé")
			{
				// Occupation
				AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strOCCUPATION, strOccupation);
			}
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNEGOCIATION, strNegociation);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strMONTANT_COMMISSION, decMontantCommission, 2);

			// Commentaire
			if (!string.IsNullOrEmpty(strCommentaire))
			{
				// The element is created from the node's owner document and written only for a
				// non-empty comment; an empty comment produces no element and reads back as empty.
				XmlNode pnSerialisedNodeSRC = pSerialisedNode.OwnerDocument.CreateElement(_ELEMENTS.strCOMMENTAIRE);
				SetTextValue(pnSerialisedNodeSRC, strCommentaire);
				pSerialisedNode.AppendChild(pnSerialisedNodeSRC);
			}
		}

		/// <summary>
		/// Fields are assigned directly, so the setters' zero clamping and null-to-empty rules are
		/// not applied to values read from XML.
		/// </summary>
		protected override void OnDeserializing(XmlNode pDeserialisedNode)
		{
			// Attributs
			_strBatiment = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strBATIMENT, string.Empty);
			_strEscalier = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strESCALIER, string.Empty);
			_bolPret = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strPRET, false);
			// Read unconditionally, although it is written only when pret is true, so a
			// description without a loan gets 0 here.
			_decTotalEmprunte = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTOTAL_EMPRUNT, 0, 2);
			_strNomBanque = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNOM_BANQUE, false);
			// The DateTime.MinValue fallback matches the constructor default, so an unset start
			// date reads back unchanged.
			_dteDebutBail = dteGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strDEBUT_BAIL, DateTime.MinValue);
			_i32DureeBail = i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strDUREE_BAIL, 0);
			_decMontantLoyer = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strMONTANT_BAIL, 0, 2);
			_strTypeBail = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTYPE_BAIL, false);
			_strPaye = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strPAYE, false);
			_strNatureMutation = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNATURE_MUTATION, false);
			_bolVenteViager = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strVENTE_VIAGER, false);
			_bolTaxePubFonciere = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTAXE_FONCIERE, false);
			_strJouissance = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strJOUISSANCE, false);
			// Read unconditionally, although it is written only for the "occupé" jouissance.
			_strOccupation = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strOCCUPATION, false);
			_strNegociation = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNEGOCIATION, false);
			_decMontantCommission = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strMONTANT_COMMISSION, 0, 2);

			// Commentaire
			XmlNode pnNodeCommentaire = pDeserialisedNode.SelectSingleNode(_ELEMENTS.strCOMMENTAIRE);
			// A missing comment element means an empty comment, matching how an empty comment is
			// serialized.
			if (pnNodeCommentaire != null)
			{
				_strCommentaire = strGetTextValue(pnNodeCommentaire);
			}
			else
			{
				_strCommentaire = string.Empty;
			}
		}

		#endregion

		// Créer un nouvel objet Immeuble à partir du type spécifié
		public static cImmeubleDescription Create(cImmeuble pParent, eTypeFiche pTypeFiche)
		{
			// Maps each listed eTypeFiche to a new concrete description owned by pParent; the two
			// annex subtypes share cFicheAnnexe with an eTypeAnnexe argument.
			switch (pTypeFiche)
			{
				case eTypeFiche.ANNEXE:
					// Plain ANNEXE uses the annex constructor without a subtype.
					return new cFicheAnnexe(pParent);
				case eTypeFiche.ANNEXE_CAVE:
					return new cFicheAnnexe(pParent, eTypeAnnexe.CAVE);
				case eTypeFiche.ANNEXE_GRENIER:
					return new cFicheAnnexe(pParent, eTypeAnnexe.GRENIER);
				case eTypeFiche.APPARTEMENT:
					return new cFicheAppartement(pParent);
				case eTypeFiche.AUTRE_CAS:
					return new cFicheAutreCas(pParent);
				case eTypeFiche.COPROPRIETE:
					return new cFicheCopropriete(pParent);
				case eTypeFiche.ENSEMBLE_VOLUMETRIQUE:
					return new cFicheEnsembleVolumetrique(pParent);
				case eTypeFiche.FICHE_VOLUMETRIQUE:
					return new cFicheVolumetrique(pParent);
				case eTypeFiche.GARAGE:
					return new cFicheGarage(pParent);
				case eTypeFiche.IMMEUBLE_ENTIER:
					return new cFicheImmeubleEntier(pParent);
				case eTypeFiche.LOCAL:
					return new cFicheLocal(pParent);
				case eTypeFiche.LOT_VOLUME:
					return new cFicheLotVolume(pParent);
				case eTypeFiche.LOTISSEMENT:
					return new cFicheLotissement(pParent);
				case eTypeFiche.MAISON:
					return new cFicheMaison(pParent);
				case eTypeFiche.TERRAIN:
					return new cFicheTerrain(pParent);
				case eTypeFiche.TERRAIN_AGRICOLE:
					return new cFicheTerrainAgricole(pParent);
				case eTypeFiche.TERRAIN_VITICOLE:
					return new cFicheTerrainViticole(pParent);
				case eTypeFiche.TEMPORAIRE:
					return new cFicheTemporaire(pParent);
				case eTypeFiche.VOLUME_SEUL:
					return new cFicheVolumeSeul(pParent);
				default:
					// Any type not listed above yields null, so callers have to check the result
					// before using it.
					return null;
			}
		}


	}
}
