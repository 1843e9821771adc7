namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;
    using CyteNor.Common.ComposantGenerique;
    using CyteNor.Common.ComposantGenerique.Xml.DAL;
    using CyteNor.Common.Exceptions;
    using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;

    [XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName = "Personne_Morale_Type"),
    Serializable]
    public class cPersonne_Morale_Type : cPersonne_TypeBase
	{
        #region Constantes
        private struct PersonMoralLabel
        {
            public const string RAISONSOCIALE = "Raison sociale";
            public const string VILLESIEGESOCIALE = "Ville siège social";
            public const string IMMATRICULATION = "Immatriculation";
            public const string SIGLE = "Sigle";
            public const string LIEUDEPOTSTATUTS = "Lieu dépôt statuts";
            public const string DATEDISSOLUTION = "Date de dissolution";
            public const string DATEDEPOTSTATUTS = "Date de dépôt des statuts";
            public const string CATEG_JURIDIQUE = "La catégorie juridique n'est pas valide";
            public const string ERROR = "Une erreur s'est glissée dans la personne morale:";
            public const string ADRESSE = "Adresse du domicile";
        }

        /// <summary>
        /// At least one letter, accented or not, must appear somewhere in the company name. Digits
        /// alone do not satisfy it.
        /// </summary>
        private const string _COMBINAISON_CARACTERES_SPECIAUX = @"[a-zA-ZéèëêâàäáåãÁöôõøüûùïîÿýçñšÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸ]";
        #endregion

        #region Private ctors
        /// <summary>
        /// This parameterless constructor is used by XmlSerializer only and gives an empty id. Code
        /// should call the public constructor with an id.
        /// </summary>
        private cPersonne_Morale_Type():this(string.Empty){}
        #endregion

        #region Declarations
        private cAdresse_Type _Adresse = null;
        /// <summary>
        /// The company name is required, from 1 to 250 characters. The last argument marks it as
        /// mandatory, the same way as the seat city.
        /// </summary>
        private cStringMin_Max _RaisonSociale = new cStringMin_Max(1, 250, 2, true);
        /// <summary>
        /// Item1100 is not in the list accepted by IsValid, so this initial value fails validation
        /// on purpose until the caller chooses a category.
        /// </summary>
        private Enum_Categorie_Juridique _CategorieJuridique = Enum_Categorie_Juridique.Item1100;
        /// <summary>
        /// The value is cut down to 32 characters on its own, not reported as too long.
        /// </summary>
        private cAutoTruncatedStringMin_Max _VilleSiegeSocial = new cAutoTruncatedStringMin_Max(1, 32, 4, true);
        private Enum_Situation_RCS _SituationRCS = Enum_Situation_RCS.C;
        /// <summary>
        /// When this is false, XmlSerializer leaves out the situation-rcs attribute, which then
        /// falls back to C. Any assignment to SituationRCS sets the flag to true.
        /// </summary>
        private bool _SituationRCSSpecified = false;
        /// <summary>
        /// Without a mandatory flag, an empty registry number passes the field check. It is made
        /// required only when SituationRCS is I, in IsValid.
        /// </summary>
        private cStringMin_Max _Immatriculation = new cStringMin_Max(1, 9, 6);
        private cStringMin_Max _Sigle = new cStringMin_Max(1, 10, 7);
        /// <summary>
        /// DateTime.MinValue means "no date". strCerfaDateLieu relies on this to leave the date
        /// out.
        /// </summary>
        private cDateTimeFormat _DateDepotStatuts = new cDateTimeFormat(DateTime.MinValue, 8, false);
        private cAutoTruncatedStringMin_Max _LieuDepotStatuts = new cAutoTruncatedStringMin_Max(1, 32, 9);
        private cDateTimeFormat _DateDissolution = new cDateTimeFormat(DateTime.MinValue, 10, false);
        private string _strCategSociale = string.Empty;
        #endregion

        #region Constructors
        public cPersonne_Morale_Type(string pStrId)
            : base(pStrId)
        {
            // The address given through the Adresse setter is marked the same way, so an address
            // always carries exception type 1 for as long as it belongs to this entity.
            UpdateAdresse();
        }
        #endregion

        #region Implement cPersonBase /////////////////////////////////////////////////////////////
        /// <summary>
        /// Pour affichage
        /// </summary>
        [XmlIgnore]
        public override string strLibelle
        {
            get
            {
                // When there is no company name, the label falls back to the id, or to "??" when
                // there is no id either, so error prefixes are never empty.
                if (!string.IsNullOrEmpty(strRaisonSociale))
                {
                    StringBuilder strLibelle = new StringBuilder();
                    if (!string.IsNullOrEmpty(CategSocialeValue))
                    {
                        strLibelle.Append(CategSocialeValue);
                        strLibelle.Append(" ");
                    }

                    // The name is shown in upper case for display only; the stored value does not
                    // change.
                    strLibelle.Append(strRaisonSociale.Trim().ToUpper());
                    strLibelle.Append(string.Format(" (Client n° {0})", StrId));

                    return strLibelle.ToString();
                }
                else
                {
                    // Used as an error prefix, so it must give something readable even for an
                    // entity that is not filled in.
                    return (string.IsNullOrEmpty(StrId) ? "Personne morale n° ??" : string.Format("Personne morale n° {0}", StrId));
                }
            }
        }
        #endregion

        #region XML properties /////////////////////////////////////////////////////////////
        #region Adresse
        /// <summary>
        /// Obtient ou définit l'adresse du domicile.
        /// </summary>
        [XmlElement(ElementName = "adresse", Order = 0)]
        public cAdresse_Type Adresse
        {
            get
            {
                return (_Adresse);
            }

            set
            {
                // Replacing the address sets its exception type again. Assigning null is allowed,
                // and the address check in IsValid is then skipped.
                _Adresse = value;
                UpdateAdresse();
            }
        }
        #endregion

        #region Raison Sociale
        /// <summary>
        /// Obtient ou définit le nom de la personne morale.
        /// </summary>
        [XmlAttribute(AttributeName = "raison-sociale")]
        public string strRaisonSociale
        {
            get
            {
                return (_RaisonSociale.strXmlValue);
            }

            set
            {
                // Null is kept as null and is not turned into an empty string, so the field checks
                // can tell "not set" apart. Other values are stored trimmed.
                if (value == null)
                {
                    _RaisonSociale.strValue = null;
                }
                else
                {
                    _RaisonSociale.strValue = value.Trim();
                }
            }
        }
        #endregion

        #region Catégorie Sociale
        /// <summary>
        /// Obtient ou définit la catégorie juridique de la personne morale.
        /// </summary>
        [XmlAttribute(AttributeName = "categorie-juridique")]
        public Enum_Categorie_Juridique CategorieJuridique
        {
            get
            {
                return (_CategorieJuridique);
            }

            set
            {
                _CategorieJuridique = value;
            }
        }
        #endregion

        #region Ville siège social
        /// <summary>
        /// Obtient ou définit la ville où est situé le siège social.
        /// </summary>
        [XmlAttribute(AttributeName = "ville-siege-social")]
        public string strVilleSiegeSociale
        {
            get
            {
                return (_VilleSiegeSocial.Value);
            }

            set
            {
                if (value == null)
                {
                    _VilleSiegeSocial.Value = null;
                }
                else
                {
                    _VilleSiegeSocial.Value = value.Trim();
                }
            }
        }
        #endregion

        #region Situation RCS
        /// <summary>
        /// Obtient ou définit la situation de la personne morale au RCS.
        /// </summary>
        [XmlAttribute(AttributeName = "situation-rcs")]
        public Enum_Situation_RCS SituationRCS
        {
            get
            {
                return (_SituationRCS);
            }

            set
            {
                _SituationRCS = value;
                // Setting the situation always marks it as specified, so it is written to the XML
                // even when the value set is the initial C.
                SituationRCSSpecified = true;
            }
        }

        /// <summary>
        /// Obtient ou définit si la valeur de la situation au RCS est spécifiée ou non.
        /// </summary>
        [XmlIgnore]
        public bool SituationRCSSpecified
        {
            get
            {
                return (_SituationRCSSpecified);
            }

            set
            {
                _SituationRCSSpecified = value;
            }
        }
        #endregion

        #region Immatriculation
        /// <summary>
        /// Obtient ou définit le numéro d'immatriculation si la situation de la personne morale au RCS est en cours d'immatriculation.
        /// </summary>
        [XmlAttribute(AttributeName = "immatriculation")]
        public string strImmatriculation
        {
            get
            {
                return (_Immatriculation.strXmlValue);
            }

            set
            {
                if (value == null)
                {
                    _Immatriculation.strValue = null;
                }
                else
                {
                    _Immatriculation.strValue = value.Trim();
                }
            }
        }
        #endregion

        #region Sigle
        /// <summary>
        /// Obtient ou définit les abréviations composant le sigle de la personne morale.
        /// </summary>
        [XmlAttribute(AttributeName = "sigle")]
        public string strSigle
        {
            get
            {
                return (_Sigle.strXmlValue);
            }

            set
            {
                if (value == null)
                {
                    _Sigle.strValue = null;
                }
                else
                {
                    _Sigle.strValue = value.Trim();
                }
            }
        }
        #endregion

        #region Date dépot des statuts
        /// <summary>
        /// Obtient ou définit la date de dépôt des statuts si la personne morale est immatriculée avec statut au RCS.
        /// </summary>
        /// <remarks>Format AAAA-MM-JJ</remarks>
        [XmlIgnore]
        public DateTime DateDepotStatuts
        {
            get
            {
                return (_DateDepotStatuts.DateValue);
            }

            set
            {
                _DateDepotStatuts.DateValue = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la date de dépôt des statuts si la personne morale est immatriculée avec statut au RCS.
        /// </summary>
        /// <remarks>Format AAAA-MM-JJ ou AAAAMMJJ</remarks>
        [XmlAttribute(AttributeName = "date-depot-statuts")]
        public string strDateDepotStatuts
        {
            get
            {
                // The same object also backs DateDepotStatuts, so setting either form changes
                // both.
                return (_DateDepotStatuts.DateValueForXml);
            }

            set
            {
                // Per the summary above, both AAAA-MM-JJ and AAAAMMJJ are accepted. The parsing is
                // done in cDateTimeFormat.
                if (value == null)
                {
                    _DateDepotStatuts.DateValueForXml = null;
                }
                else
                {
                    _DateDepotStatuts.DateValueForXml = value.Trim();
                }
            }
        }

        /// <summary>
        /// Donne accès à la classe de gestion du formattage de date
        /// </summary>
        [XmlIgnore]
        public cDateTimeFormat DateDepotStatutsFormat
        {
            get
            {
                return (_DateDepotStatuts);
            }
        }
        #endregion

        #region Lieu dépot statuts
        /// <summary>
        /// Obtient ou définit le lieu dépot statuts si la personne morale est immatriculée avec statut au RCS.
        /// </summary>
        [XmlAttribute(AttributeName = "lieu-depot-statuts")]
        public string strLieuDepotStatuts
        {
            get
            {
                return (_LieuDepotStatuts.Value);
            }

            set
            {
                if (value == null)
                {
                    _LieuDepotStatuts.Value = null;
                }
                else
                {
                    _LieuDepotStatuts.Value = value.Trim();
                }
            }
        }
        #endregion

        #region Date dissolution
        /// <summary>
        /// Obtient ou définit la date de dissolution.
        /// </summary>
        [XmlIgnore]
        public DateTime DateDissolution
        {
            get
            {
                return (_DateDissolution.DateValue);
            }

            set
            {
                _DateDissolution.DateValue = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la date de dissolution.
        /// </summary>
        [XmlAttribute(AttributeName = "date-dissolution")]
        public string strDateDissolution
        {
            get
            {
                return (_DateDissolution.DateValueForXml);
            }

            set
            {
                // Same handling of null and trimming as the other string attributes.
                if (value == null)
                {
                    _DateDissolution.DateValueForXml = null;
                }
                else
                {
                    _DateDissolution.DateValueForXml = value.Trim();
                }
            }
        }

        /// <summary>
        /// Donne accès à la classe de gestion du formattage de date
        /// </summary>
        [XmlIgnore]
        public cDateTimeFormat DateDissolutionFormat
        {
            get
            {
                return (_DateDissolution);
            }
        }
        #endregion

        [XmlIgnore]
        public string CategSocialeValue
        {
            get { return (_strCategSociale); }
            set
            {
                // Display-only text used in strLibelle and strCerfaSiegeOuPrenom. It is not
                // serialized.
                if (value == null)
                {
                    _strCategSociale = null;
                }
                else
                {
                    _strCategSociale = value.Trim();
                }
            }
        }
        #endregion

        #region Implements IPersonSeria
        // 13-06-2012 : Utilisé pour l'impression du CERFA
        [XmlIgnore]
        public override string strCerfaDateLieu
        {
            get
            {
                StringBuilder strCerfaDateLieu = new StringBuilder();
                // The date is printed in the current culture's short format, not the XML format.
                if (_DateDepotStatuts != null && _DateDepotStatuts.DateValue != DateTime.MinValue)
                {
                    strCerfaDateLieu.Append(_DateDepotStatuts.DateValue.ToShortDateString());
                }

                // The separator is added only when both the date and the place are present. The
                // result is empty when neither is set.
                if (!string.IsNullOrEmpty(_LieuDepotStatuts))
                {
                    if (strCerfaDateLieu.Length > 0) strCerfaDateLieu.Append(", ");
                    strCerfaDateLieu.Append(_LieuDepotStatuts);
                }
                return strCerfaDateLieu.ToString();
            }
        }

        // 13-06-2012 : Utilisé pour l'impression du CERFA
        [XmlIgnore]
        public override string strCerfaNom
        {
            // The raw stored value is returned here, not the XML form used by strRaisonSociale.
            get { return _RaisonSociale.strValue; }
        }
        // 13-06-2012 : Utilisé pour l'impression du CERFA
        [XmlIgnore]
        public override string strCerfaSiegeOuPrenom
        {
            get
            {
                StringBuilder strCerfaSiege = new StringBuilder();
                // The category text comes first even when it is empty. In that case the result
                // starts with ", " if a city is set.
                strCerfaSiege.Append(_strCategSociale);
                if (!string.IsNullOrEmpty(_VilleSiegeSocial))
                {
                    strCerfaSiege.Append(", ");
                    strCerfaSiege.Append(_VilleSiegeSocial);
                }
                return strCerfaSiege.ToString();
            }
        }
        #endregion

        #region Implements IComparable /////////////////////////////////////////////////////////////
        /// <summary>
        /// Implémentation de la méthode de comparaison
        /// </summary>
        /// <param name="pPersonBase">Objet à comparer</param>
        /// <returns>Résultat de la comparaison</returns>
        /// <remarks>Ne tient pas compte de l'ancien format. Ne teste pas la population. Ne tient pas compte des qualités si la population est moral</remarks>
        public override bool Equals(cPersonne_TypeBase pPersonBase)
        {
            // Test null et type

            // 05-01-2012 : simplification du test car la méthode ne tient pas compte de l'ancien format
            if (pPersonBase == null || pPersonBase is cPersonne_Physique_Type) return (false);

            // Any entity that is not a physical person is treated as a legal person from here on.
            bool boJuge = true;

            // Test raison sociale
            boJuge &= (string.Compare(((cPersonne_Morale_Type)pPersonBase).strRaisonSociale, strRaisonSociale, true) == 0);
            // Test catégorie socile
            boJuge &= (((cPersonne_Morale_Type)pPersonBase).CategorieJuridique == CategorieJuridique);            
            // Test ssie
            boJuge &= (string.Compare(((cPersonne_Morale_Type)pPersonBase).strVilleSiegeSociale, strVilleSiegeSociale, true) == 0);
            return (boJuge);
        }
        #endregion

        #region Validité
        /// <summary>
        /// Permet de valider l'état actuel de l'objet
        /// </summary>
        /// <param name="pPMError">Ajoute une exception située au niveau</param>
        /// <returns>Résultat de la validation</returns>
        public override bool IsValid(ref cExceptionBase pPMError)
        {
            bool boRetour = true;
            // Every field check adds its errors to this local node, not to the caller's node. The
            // node is passed on only if something failed, which keeps the caller's tree free of
            // empty entity nodes.
            cExceptionBase pPMErrorLocal = new cPersonneMoraleException(this.i32Exception, this);

            // Raison sociale obligatoire
            if (!_RaisonSociale.IsValid(ref pPMErrorLocal, PersonMoralLabel.RAISONSOCIALE))
            {
                boRetour = false;    
            }
            else
            {
                // Dans le cas d'une raison sociale renseignée, test que cette dernière contient bien au moins un caractère alpha numérique
                if (!Regex.IsMatch(strRaisonSociale, _COMBINAISON_CARACTERES_SPECIAUX))
                {
                    // The message already starts with strLibelle, and the walk below adds the
                    // label again to every non-empty description, so this entry carries the label
                    // twice. Code 2 is the same number passed as the third constructor argument of
                    // _RaisonSociale.
                    pPMErrorLocal.LstChildrenException.Add(new cStringBaseException(2, string.Format("{0} : La raison sociale doit contenir au moins un caractère alphabétique", strLibelle)));
                    boRetour = false;
                }
            }

            // Ville siège social obligatoire
            boRetour &= (_VilleSiegeSocial.IsValid(ref pPMErrorLocal, PersonMoralLabel.VILLESIEGESOCIALE));

            // Si la situation au RCS est en cours d'immatriculation alors numéro d'immatriculation obligatoire. Sinon facultatif
            if (!_Immatriculation.IsValid(ref pPMErrorLocal, PersonMoralLabel.IMMATRICULATION))
            {
                boRetour = false;
            }
            else if (string.IsNullOrEmpty(_Immatriculation.strXmlValue) && SituationRCS == Enum_Situation_RCS.I)
            {
                // Code 6 is the same number passed as the third constructor argument of
                // _Immatriculation, so this error is grouped with the field's own errors.
                pPMErrorLocal.LstChildrenException.Add(new cStringBaseException(6, "Immatriculation : La valeur doit obligatoirement être spécifiée."));
                boRetour = false;
            }
            
            // Optional fields are still checked, against their length limits and date formats,
            // when they are set.
            boRetour &= (_Sigle.IsValid(ref pPMErrorLocal, PersonMoralLabel.SIGLE));
            boRetour &= (_LieuDepotStatuts.IsValid(ref pPMErrorLocal, PersonMoralLabel.LIEUDEPOTSTATUTS));
            boRetour &= (_DateDepotStatuts.IsValid(ref pPMErrorLocal, PersonMoralLabel.DATEDEPOTSTATUTS));
            boRetour &= (_DateDissolution.IsValid(ref pPMErrorLocal, PersonMoralLabel.DATEDISSOLUTION));

            #region Test catégorie juridique
            // 31 08 2012 : ajout test catégorie juridique
            bool _boCategOk = false;

            // Any value not listed here fails, and that includes the field's initial value
            // Item1100, so a new entity is invalid until a listed category is set. A value added
            // to the enum is also rejected until it gets its own case label here.
            switch (_CategorieJuridique)
            {
                case Enum_Categorie_Juridique.Item2110://EARL
                case Enum_Categorie_Juridique.Item2120://Indivision
                case Enum_Categorie_Juridique.Item2210://GAEC
                case Enum_Categorie_Juridique.Item2220://Autre groupement de droit privé non doté de la personnalité morale 
                case Enum_Categorie_Juridique.Item2310://Société créée de fait 
                case Enum_Categorie_Juridique.Item2320://Société en participation 
                case Enum_Categorie_Juridique.Item2385://Société en participation de professions libérales
                case Enum_Categorie_Juridique.Item2700://Fiducie 
                case Enum_Categorie_Juridique.Item2900://Autre groupement
                case Enum_Categorie_Juridique.Item3110://Représentation ou agence commerciale d'état ou organisme public étranger immatriculé au RCS
                case Enum_Categorie_Juridique.Item3120://Société commerciale étrangère immatriculée au RCS
                case Enum_Categorie_Juridique.Item3205://Organisation internationale
                case Enum_Categorie_Juridique.Item3210://État, collectivité ou établissement public étranger
                case Enum_Categorie_Juridique.Item3220://Société étrangère non immatriculée au RCS	
                case Enum_Categorie_Juridique.Item3290://Autre personne morale de droit étranger 
                case Enum_Categorie_Juridique.Item4110://Établissement public national à caractère industriel ou commercial doté d’un comptable public
                case Enum_Categorie_Juridique.Item4120://Établissement public national à caractère industriel ou commercial non doté d’un comptable public
                case Enum_Categorie_Juridique.Item4130://Exploitant public
                case Enum_Categorie_Juridique.Item4140://Établissement public local à caractère industriel ou commercial
                case Enum_Categorie_Juridique.Item4150://Régie d’une collectivité locale à caractère industriel ou commercial
                case Enum_Categorie_Juridique.Item4160://Institution Banque de France 
                case Enum_Categorie_Juridique.Item5191://Société de caution mutuelle
                case Enum_Categorie_Juridique.Item5192://Société coopérative de banque populaire (sauf 5191) 
                case Enum_Categorie_Juridique.Item5193:
                case Enum_Categorie_Juridique.Item5194:
                case Enum_Categorie_Juridique.Item5195://Caisse d’épargne et de prévoyance de droit local
                case Enum_Categorie_Juridique.Item5196://Caisse d’épargne et de prévoyance
                case Enum_Categorie_Juridique.Item5202://Caisse de Crédit Mutuel
                case Enum_Categorie_Juridique.Item5203://Autre Caisse de crédit mutuel ne proposant pas de compte sur livret  
                case Enum_Categorie_Juridique.Item5306://Société Générale coopérative régionale
                case Enum_Categorie_Juridique.Item5307://Société Générale SA régionale                
                case Enum_Categorie_Juridique.Item5308://Société Générale Nationale                
                case Enum_Categorie_Juridique.Item5309://Société financière locale à statuts particuliers
                case Enum_Categorie_Juridique.Item5385://Autre société d’assurance mutuelle                
                case Enum_Categorie_Juridique.Item5410://SARL nationale 
                case Enum_Categorie_Juridique.Item5415://SARL d’économie mixte
                case Enum_Categorie_Juridique.Item5422://SARL immobilière pour le commerce et l’industrie
                case Enum_Categorie_Juridique.Item5426://SA de crédit immobilier
                case Enum_Categorie_Juridique.Item5430://SA à participation publique majoritaire
                case Enum_Categorie_Juridique.Item5431://SA cotée
                case Enum_Categorie_Juridique.Item5432://SA des sociétés d’investissements à capital variable (SICAV)                
                case Enum_Categorie_Juridique.Item5442://SA d’HLM    
                case Enum_Categorie_Juridique.Item5443://SA immobilière d’investissement (SIIC)
                case Enum_Categorie_Juridique.Item5451://SNC
                case Enum_Categorie_Juridique.Item5453://Société coopérative agricole (SICA) 
                case Enum_Categorie_Juridique.Item5454://SCOP SARL 
                case Enum_Categorie_Juridique.Item5455://SCOP SA à directoire 
                case Enum_Categorie_Juridique.Item5458://Société coopérative d’intérêt collectif (SCIC) SARL
                case Enum_Categorie_Juridique.Item5459://Société coopérative d’intérêt collectif (SCIC) SA à conseil d’administration
                case Enum_Categorie_Juridique.Item5460://Autre société coopérative	
                case Enum_Categorie_Juridique.Item5485://Société interprofessionnelle de soins ambulatoires (SISA)
                case Enum_Categorie_Juridique.Item5498://SA à capital variable coopérative de commerçants-détaillants  (sauf 5482)
                case Enum_Categorie_Juridique.Item5499://Société Coopérative (Banque ou Assurance) non réglementée 
                case Enum_Categorie_Juridique.Item5505://SNC de notaires ou SCP de notaires
                case Enum_Categorie_Juridique.Item5510://SN de commissaires priseurs
                case Enum_Categorie_Juridique.Item5515://SNC d’avocats
                case Enum_Categorie_Juridique.Item5520://SNC de médecins ou de biologistes ou d’auxiliaires médicaux
                case Enum_Categorie_Juridique.Item5522://SNC d’architectes
                case Enum_Categorie_Juridique.Item5525://Autre SNC de personnes physiques exerçant une profession libérale réglementée       
                case Enum_Categorie_Juridique.Item5530://SNC de commerçants
                case Enum_Categorie_Juridique.Item5531://SCS                
                case Enum_Categorie_Juridique.Item5532://SCA
                case Enum_Categorie_Juridique.Item5542://Société d’assurance à forme mutuelle (autre que 5300) 
                case Enum_Categorie_Juridique.Item5543://Société de réassurance à forme mutuelle (autre que 5300)               
                case Enum_Categorie_Juridique.Item5546://Mutuelle d’assurance
                case Enum_Categorie_Juridique.Item5547://Institution de retraite complémentaire en droit local des départements d’Alsace-Moselle 
                case Enum_Categorie_Juridique.Item5548://Institution de retraite complémentaire constituée en société d’assurance mutuelle
                case Enum_Categorie_Juridique.Item5551://Mutuelle d’assurance du travail des industries et du commerce (MATIC)
                case Enum_Categorie_Juridique.Item5552://Coopérative d’insémination artificielle (CIA)
                case Enum_Categorie_Juridique.Item5553://Coopérative d’électrification rurale
                case Enum_Categorie_Juridique.Item5554://Coopérative d’intérêt maritime
                case Enum_Categorie_Juridique.Item5555://Coopérative régionale de vente de produits de l’agriculture et de la pêche
                case Enum_Categorie_Juridique.Item5558://Société en nom collectif coopérative d’artisans 
                case Enum_Categorie_Juridique.Item5559://Société en nom collectif coopérative de transporteurs
                case Enum_Categorie_Juridique.Item5560://Société coopérative agricole devenue société civile
                case Enum_Categorie_Juridique.Item5585://SEM (à forme) coopérative
                case Enum_Categorie_Juridique.Item5599://Autre coopérative de droit étranger immatriculée au RCS 
                case Enum_Categorie_Juridique.Item5605://Contrat de participation agricole
                case Enum_Categorie_Juridique.Item5610://Contrat de partenariat (loi n° 2004-559 du 17 juin 2004) Code de commerce article L.327-1
                case Enum_Categorie_Juridique.Item5615://Contrat de collaboration des gérants d’officines pharmaceutiques 
                case Enum_Categorie_Juridique.Item5620:
                case Enum_Categorie_Juridique.Item5622://Association d’économie mixte
                case Enum_Categorie_Juridique.Item5625://Autre groupement européen d’intérêt économique droit français 
                case Enum_Categorie_Juridique.Item5630://Fondation reconnue d’utilité publique d’un organisme privé non commerçant
                case Enum_Categorie_Juridique.Item5631://Congrégation et autre établissement assimilé ecclésiastique
                case Enum_Categorie_Juridique.Item5632://Entreprise de suivi de consommation de fluides
                case Enum_Categorie_Juridique.Item5642://Société liée à une universite par un contrat d’association
                case Enum_Categorie_Juridique.Item5643://Société agricole de métayage
                case Enum_Categorie_Juridique.Item5646://Groupement forestier
                case Enum_Categorie_Juridique.Item5647://Chantier d’insertion 
                case Enum_Categorie_Juridique.Item5648://Regroupe une association régie par la loi de 1901 et les associations diverses non dotées de la personnalité juridique (sauf 9210)                
                case Enum_Categorie_Juridique.Item5651://Banque mixte
                case Enum_Categorie_Juridique.Item5652://Banque conventionnée
                case Enum_Categorie_Juridique.Item5653://Groupe de protection sociale                
                case Enum_Categorie_Juridique.Item5654://Société professionnelle de football
                case Enum_Categorie_Juridique.Item5655://SCOP SARL d’HLM 
                case Enum_Categorie_Juridique.Item5658://Société en commandite simple de notaires (SCS) ou CDS de notaires
                case Enum_Categorie_Juridique.Item5659://Société en commandite simple de commissaires priseurs
                case Enum_Categorie_Juridique.Item5660://Société en commandite simple d’avocats
                case Enum_Categorie_Juridique.Item5685://Société en commandite simple d’architectes
                case Enum_Categorie_Juridique.Item5699://Autre société en commandite simple de personnes physiques exerçant une profession libérale réglementée                
                case Enum_Categorie_Juridique.Item5710://Société civile immobilière (SCI)
                case Enum_Categorie_Juridique.Item5720://Groupement foncier viticole
                case Enum_Categorie_Juridique.Item6100://Caisse d’épargne et de prévoyance à forme coopérative
                case Enum_Categorie_Juridique.Item6210://Personne physique agent d’une sous-préfecture	
                case Enum_Categorie_Juridique.Item6220://Gérant de sociétés
                case Enum_Categorie_Juridique.Item6316://CUMA régissant les sociétés d’intérêt collectif agricole (SICA)
                case Enum_Categorie_Juridique.Item6317://CUMA régissant les sociétés coopératives agricoles et leurs unions (SCA)
                case Enum_Categorie_Juridique.Item6318://CUMA non agricole	
                case Enum_Categorie_Juridique.Item6411://Société d’aide à la création de coopérative (SACC)
                case Enum_Categorie_Juridique.Item6521://Bureau de placement
                case Enum_Categorie_Juridique.Item6532://Hospices 
                case Enum_Categorie_Juridique.Item6533://Ecole primaire publique
                case Enum_Categorie_Juridique.Item6534://Ecole primaire privée
                case Enum_Categorie_Juridique.Item6535://Ecole maternelle publique
                case Enum_Categorie_Juridique.Item6536://Ecole maternelle privée  		
                case Enum_Categorie_Juridique.Item6537://Cercle géré par une personne privée 
                case Enum_Categorie_Juridique.Item6538://Cercle sportif et de loisirs géré par une personne privée		
                case Enum_Categorie_Juridique.Item6539://Foyer socio-éducatif d’un établissement d’enseignement	
                case Enum_Categorie_Juridique.Item6540://Fondation publique
                case Enum_Categorie_Juridique.Item6541://Fondation d’entreprise
                case Enum_Categorie_Juridique.Item6542://Association reconnue d’utilité publique		
                case Enum_Categorie_Juridique.Item6543://Fondation privée  (légale ou réglementaire)            
                case Enum_Categorie_Juridique.Item6551://SCI+P53 Société mixte (SA + personnes morales de droit public pour mission de service public) 
                case Enum_Categorie_Juridique.Item6554://SCI+P53 Société dont le capital est majoritairement public 
                case Enum_Categorie_Juridique.Item6558://SCI+public: Société+public (actionnaires publics et privés) 
                case Enum_Categorie_Juridique.Item6560://Stés étrangères privées immatriculées au RCS
                case Enum_Categorie_Juridique.Item6561://Immatriculées au RCM
                case Enum_Categorie_Juridique.Item6562://Divers droit privé
                case Enum_Categorie_Juridique.Item6563://Marque internationale
                case Enum_Categorie_Juridique.Item6564://Archevêché, évêché
                case Enum_Categorie_Juridique.Item6565://Administration centrale
                case Enum_Categorie_Juridique.Item6566://Ministère
                case Enum_Categorie_Juridique.Item6567://Poste, PTT, theatre national
                case Enum_Categorie_Juridique.Item6568://Service du premier ministre
                case Enum_Categorie_Juridique.Item6569://Mission rattachée aux services du premier ministre
                case Enum_Categorie_Juridique.Item6571://Conseil national
                case Enum_Categorie_Juridique.Item6572://Academie
                case Enum_Categorie_Juridique.Item6573://Chancellerie des universites de paris
                case Enum_Categorie_Juridique.Item6574://Service du ministère de la défense                
                case Enum_Categorie_Juridique.Item6575:
                case Enum_Categorie_Juridique.Item6576:
                case Enum_Categorie_Juridique.Item6577://Service extérieur du ministère de la défense
                case Enum_Categorie_Juridique.Item6578://Service de publications officielles et de presse                
                case Enum_Categorie_Juridique.Item6585://Agence nationale
                case Enum_Categorie_Juridique.Item6589://Service administratif national
                case Enum_Categorie_Juridique.Item6595://Service extérieur en France d’administration centrale
                case Enum_Categorie_Juridique.Item6596://Centre d’etudes atomiques
                case Enum_Categorie_Juridique.Item6597://Service culturel à l’étranger
                case Enum_Categorie_Juridique.Item6598://Service national d’enseignement à l’étranger
                case Enum_Categorie_Juridique.Item6599://Ecole à l’étranger  		
                case Enum_Categorie_Juridique.Item6901://Autre personne de droit privé inscrite au registre du commerce et des sociétés
                case Enum_Categorie_Juridique.Item7111://Autorité constitutionnelle
                case Enum_Categorie_Juridique.Item7112://Autorité administrative ou publique indépendante
                case Enum_Categorie_Juridique.Item7113://Ministère
                case Enum_Categorie_Juridique.Item7120://Service central d’un ministère
                case Enum_Categorie_Juridique.Item7150://Service du ministère de la Défense
                case Enum_Categorie_Juridique.Item7160://Service déconcentré à compétence nationale d’un ministère
                case Enum_Categorie_Juridique.Item7171://Service déconcentré de l’État à compétence (inter) régionale
                case Enum_Categorie_Juridique.Item7172://Service déconcentré de l’État à compétence (inter) départementale
                case Enum_Categorie_Juridique.Item7179://(Autre) Service déconcentré de l’État à compétence territoriale
                case Enum_Categorie_Juridique.Item7190://Ecole nationale non dotée de la personnalité morale
                case Enum_Categorie_Juridique.Item7210://Commune et commune nouvelle
                case Enum_Categorie_Juridique.Item7220://Département	
                case Enum_Categorie_Juridique.Item7225://Métropole
                case Enum_Categorie_Juridique.Item7229://(Autre) Collectivité territoriale	            
                case Enum_Categorie_Juridique.Item7230://Établissement public national à caractère administratif
                case Enum_Categorie_Juridique.Item7312://Commune associée et commune déléguée
                case Enum_Categorie_Juridique.Item7313://Section de commune
                case Enum_Categorie_Juridique.Item7314://Ensemble urbain
                case Enum_Categorie_Juridique.Item7321://Association syndicale autorisée	
                case Enum_Categorie_Juridique.Item7322://Association foncière urbaine
                case Enum_Categorie_Juridique.Item7323://Association foncière de remembrement
                case Enum_Categorie_Juridique.Item7331://Etablissement public local d’enseignement
                case Enum_Categorie_Juridique.Item7341:// Etablissement public administratif communal ou intercommunal
                case Enum_Categorie_Juridique.Item7342://Office public d’habitation à loyer modéré (OPH)
                case Enum_Categorie_Juridique.Item7343://Service départemental d’incendie et de secours (SDIS)
                case Enum_Categorie_Juridique.Item7345://Atelier public protégé
                case Enum_Categorie_Juridique.Item7346://Crèche publique
                case Enum_Categorie_Juridique.Item7347://Ecole maternelle publique
                case Enum_Categorie_Juridique.Item7348://Ecole primaire publique
                case Enum_Categorie_Juridique.Item7349://Service départemental PMI
                case Enum_Categorie_Juridique.Item7351://Cimetière intercommunal
                case Enum_Categorie_Juridique.Item7352://Caisse des écoles                
                case Enum_Categorie_Juridique.Item7353://Caisse de crédit municipal
                case Enum_Categorie_Juridique.Item7354://Caisse de crédit agricole
                case Enum_Categorie_Juridique.Item7355://Régie des abattoirs
                case Enum_Categorie_Juridique.Item7356://Office public d’aménagement et de construction
                case Enum_Categorie_Juridique.Item7361://Centre hospitalier
                case Enum_Categorie_Juridique.Item7362://Hôpital local
                case Enum_Categorie_Juridique.Item7363://Etablissement publics de santé mentale
                case Enum_Categorie_Juridique.Item7364://Etablissement public mixte
                case Enum_Categorie_Juridique.Item7365://Syndicat inter hospitalier	            
                case Enum_Categorie_Juridique.Item7366://Centre local d’information et de coordination gérontologique (CLIC)
                case Enum_Categorie_Juridique.Item7371://Office public municipal ou intercommunal culturel
                case Enum_Categorie_Juridique.Item7372://Service départemental d’incendie et de secours (SDIS)
                case Enum_Categorie_Juridique.Item7373://Régie départementale à simple autonomie financière
                case Enum_Categorie_Juridique.Item7378://Conservatoires nationaux de musique et de danse
                case Enum_Categorie_Juridique.Item7379://Régie personnalisée (transports, eau …)                
                case Enum_Categorie_Juridique.Item7381://Office départemental d’HLM	
                case Enum_Categorie_Juridique.Item7382://Etablissement public départemental de santé mentale
                case Enum_Categorie_Juridique.Item7383://Caisse des écoles départementale
                case Enum_Categorie_Juridique.Item7384://Caisse d’allocations familiales
                case Enum_Categorie_Juridique.Item7385://Caisse de crédit départemental
                case Enum_Categorie_Juridique.Item7389://(Autre) Etablissement public administratif local
                case Enum_Categorie_Juridique.Item7410://Administration des postes et télécommunications 
                case Enum_Categorie_Juridique.Item7430://Ecole nationale habilitée à prendre des grades et diplômes délivrés par l’état
                case Enum_Categorie_Juridique.Item7450://Etablissement public administratif
                case Enum_Categorie_Juridique.Item7490://Autre personne morale de droit administratif
                case Enum_Categorie_Juridique.Item8110://Régime général de la Sécurité Sociale
                case Enum_Categorie_Juridique.Item8120://Régime spécial de Sécurité Sociale (ORGANIC depuis le 01/01/2006)                
                case Enum_Categorie_Juridique.Item8130://Institution de retraite complémentaire (ARRCO, AGIRC, IRCANTEC, …) obl.
                case Enum_Categorie_Juridique.Item8140://MSA
                case Enum_Categorie_Juridique.Item8150://ORGANIC Organisme racine
                case Enum_Categorie_Juridique.Item8160://ORGANIC Caisse de sécurité sociale de Base
                case Enum_Categorie_Juridique.Item8170://ORGANIC Caisse mutualiste de sécurité sociale
                case Enum_Categorie_Juridique.Item8190://(Autre) Régime de sécurité sociale
                case Enum_Categorie_Juridique.Item8210://ORGANIC Mutuelle                
                case Enum_Categorie_Juridique.Item8250://ORGANIC Mutuelle (étrangère)               
                case Enum_Categorie_Juridique.Item8290://(Autre) institution de retraite complémentaire                
                case Enum_Categorie_Juridique.Item8310:
                case Enum_Categorie_Juridique.Item8311://CHSCT (CE - DP)                        
                case Enum_Categorie_Juridique.Item8410:
                case Enum_Categorie_Juridique.Item8420://Caisse locale de crédit agricole
                case Enum_Categorie_Juridique.Item8450://Caisse de crédit municipal
                case Enum_Categorie_Juridique.Item8470://Caisse de mutualité agricole coopérative
                case Enum_Categorie_Juridique.Item8490://(Autre) Caisse d’Assurance retraite et santé au travail (CARSAT)
                case Enum_Categorie_Juridique.Item9110://Syndicat de producteurs	            
                case Enum_Categorie_Juridique.Item9150://Chambre syndicale non forestière
                case Enum_Categorie_Juridique.Item9210://Association non déclarée
                case Enum_Categorie_Juridique.Item9220://Association déclarée	
                case Enum_Categorie_Juridique.Item9221://Association déclarée d’insertion par l’économique
                case Enum_Categorie_Juridique.Item9222://Association intermédiaire
                case Enum_Categorie_Juridique.Item9223://Groupement d’employeurs
                case Enum_Categorie_Juridique.Item9230://Association déclarée, reconnue d’utilité publique
                case Enum_Categorie_Juridique.Item9240://Congrégation
                case Enum_Categorie_Juridique.Item9260://Association de droit local (Bas-Rhin, Haut-Rhin et Moselle)
                case Enum_Categorie_Juridique.Item9300://Fondation
                case Enum_Categorie_Juridique.Item9900://Autre personne morale de droit privé inscrite au RNA    
                    _boCategOk = true;
                    break;
                default:
                    // boRetour is also cleared by the _boCategOk test below. Only that test adds
                    // the error entry, so this branch and that test must stay together.
                    boRetour = false;
                    break;
            }

            // This adds the single "catégorie juridique" error, code 3, for every value that did
            // not reach a case label above.
            if (!_boCategOk)
            {
                pPMErrorLocal.LstChildrenException.Add(new cStringBaseException(3, PersonMoralLabel.CATEG_JURIDIQUE));
                boRetour = false;
            }
            #endregion

            // The address is optional. It is validated only when one is set, and its errors are
            // added under this entity's error node.
            if (Adresse != null)
            {
                boRetour &= Adresse.IsValid(ref pPMErrorLocal, PersonMoralLabel.ADRESSE);
            }

            // The prefixing walk below runs only when validation failed, so a valid entity never
            // gets its error tree touched. It is breadth-first over the whole subtree: each node's
            // children are added to the end of the work list before the node is removed from the
            // front. Every description that is not empty, at any depth, gets "label : " put in
            // front of it exactly once per call.
            if (!boRetour)
            {
                List<cExceptionBase> lstMembersToMount = new List<cExceptionBase>();
                lstMembersToMount.Add(pPMErrorLocal);

                while (lstMembersToMount.Count > 0)
                {
                    cExceptionBase pException = lstMembersToMount[0];
                    if (!string.IsNullOrEmpty(pException.strDescription))
                    {
                        // strLibelle is read on every pass, so the prefix matches the label at the
                        // moment of validation. For example, with category value "SCI", name
                        // "Dupont" and id "42", "Sigle : trop long" becomes "SCI DUPONT (Client n°
                        // 42) : Sigle : trop long".
                        pException.strDescription = string.Format("{0} : {1}", this.strLibelle, pException.strDescription);
                    }
                    lstMembersToMount.AddRange(pException.LstChildrenException);
                    lstMembersToMount.RemoveAt(0);
                }

                // The local error node is attached to the caller's node only on failure, so a
                // valid entity adds nothing to pPMError. pPMError must not be null when validation
                // fails.
                pPMError.LstChildrenException.Add(pPMErrorLocal);
            }

            return (boRetour);
        }
        #endregion

        #region Privates methods
        /// <summary>
        /// Permet de faire remonter un exeption type
        /// </summary>
        private void UpdateAdresse()
        {
            if (_Adresse != null)
            {
                // Type 1 is set every time an address is attached, through the setter or at
                // construction, so that address errors are reported as belonging to this entity.
                _Adresse.i32ExceptionType = 1;
            }
        }
        #endregion
        #region Methods //////////////////////

        /// <summary>
        /// Méthode câblée contrairement aux séquences
        /// </summary>
        public override void CleanBeforeSign()
        {
            // The base cleaning runs first, then the address, which the base does not know about.
            base.CleanBeforeSign();

            if(Adresse != null)
            {
                Adresse.CleanBeforeSign();
            }
        }
        #endregion
    }
}
