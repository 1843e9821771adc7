using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Teleacte.Base.BAL;
using CyteNor.Common.Exceptions;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Immeuble.DAL;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{

	/// <summary>
	/// XML-serialisable description of one property in the filing; child collections are kept as
	/// lists and exposed as arrays only for the serialiser.
	/// </summary>
	[Serializable()]
    [XmlType(Namespace = "http://teleactes.real.not/v2008l")]
    public class cImmeuble_Type
    {
        public cImmeuble_Type()
        {
            // The address is still null here, so this only matters if a subclass sets it; the
            // Adresse setter repeats the call for addresses assigned later.
            Updatei32ExceptionAdrese();
        }

        // Main part
        #region Propriétés XML

            #region Description

        private cStringBase _Description = new cStringBase(Int32.MaxValue, 3, false);

        /// <remarks/>
        [XmlElement( ElementName = "description", Order = 0)]
        public string strDescription
        {
            get { return _Description.strXmlValue; }
            set { _Description.strValue = value; }
        }

            #endregion

            #region Adresse

        private cAdresse_Type _Adresse = null;

        /// <remarks/>
        [XmlElement(ElementName = "adresse", Order = 1)]
        public cAdresse_Type Adresse
        {
            get { return _Adresse; }
            // Every address assigned, including one built by the deserialiser, gets its exception
            // type forced so its errors are reported under the property's record.
            set
            {
                _Adresse = value;
                // On force le type de l'adress à cImmeubleException
                Updatei32ExceptionAdrese();
            }
        }

        /// <summary>
        /// Null-safe, because the constructor and a null assignment both reach this with no
        /// address.
        /// </summary>
        private void Updatei32ExceptionAdrese()
        {
            if (_Adresse != null)
            {
                // On force le type des exceptions de l'adresse
                _Adresse.i32ExceptionType = 1; // Type cImmeubleExceptionOLD
            }
        }

            #endregion

            #region Volumes

        // L'ordre des choses:
        // Lorsqu'on lit l'XMl, on utilise VolumesFromXML pour mettre les Volumes dans LstVolumes.
        //  Ainsi, les volumes sont rangés dans LstVolumes par ordre de lecture
        // Lorsqu'on veut écrire l'Xml, l'ordre n'a aucune importance
        private List<cVolume_Teleactes_Type> _LstVolumes = new List<cVolume_Teleactes_Type>();
        
        /// <summary>
        /// Récupère ou défini les volumes sous la forme d'un tableau pour la conversion XML.
        /// != null s'il y a au moins un volume
        /// </summary>
        [XmlElement(ElementName = "volume", Order = 2)]
        public cVolume_Teleactes_Type[] VolumesForXML
        {
            // Returns null rather than an empty array so the serialiser writes no "volume" element
            // at all when the list is empty.
            get
            {
                if (_LstVolumes.Count > 0)
                    // Chargé, on retoune les volumes
                    return (_LstVolumes.ToArray());
                else return null;
            }
            // Replaces the whole list; a null value leaves it empty instead of keeping the
            // previous volumes.
            set
            {
                _LstVolumes.Clear();
                if (value != null)
                    _LstVolumes.AddRange(value);
            }
        }

        /// <summary>
        /// Récupère les volumes d'un immeuble pour les intégrer à une formalité.
        /// </summary>
        [XmlIgnore]
        public List<cVolume_Teleactes_Type> LstVolumes
        {
            // The live list is returned, so callers that add or remove volumes change what is
            // serialised next.
            get
            {
                return _LstVolumes;
            }
        }

            #endregion

            #region Lots

        private List<cLot_Copropriete_Type> _LstLots = new List<cLot_Copropriete_Type>();
        /// <summary>
        /// Récupère ou défini les lots sous la forme d'un tableau pour la conversion XML.
        /// != null s'il y a au moins un lot
        /// </summary>
        [XmlElement(ElementName = "lot", Order = 3)]
        public cLot_Copropriete_Type[] LotsForXML
        {
            // Same rule as the volumes: no elements are written for an empty list.
            get
            {
                if (_LstLots.Count > 0)
                    // Chargé, on retoune les lots
                    return (_LstLots.ToArray());
                else return null;
            }
            set
            {
                _LstLots.Clear();
                if (value != null)
                    foreach (cLot_Copropriete_Type lLot in value)
                        _LstLots.Add(lLot);
            }
        }

        /// <summary>
        /// Récupère les lots d'un immeuble pour les intégrer à une formalité.
        /// </summary>
        [XmlIgnore]
        public List<cLot_Copropriete_Type> LstLotsCoproprietes
        {
            get
            {
                return _LstLots;
            }
        }

            #endregion

            #region Autres Formalites Publiees

        private List<cAutre_Formalite_Publiee_Type> _lstAutresFormalitesPubliees = new List<cAutre_Formalite_Publiee_Type>();
        /// <summary>
        /// Récupère ou défini les autres formalités publiées sous la forme d'un tableau pour la conversion XML.
        /// != null s'il y a au moins une autre formalité publiée
        /// </summary>
        [XmlElement(ElementName = "autre-formalite-publiee", Order = 4)]
        public cAutre_Formalite_Publiee_Type[] AutresFormalitesPublieesForXML
        {
            get
            {
                if (_lstAutresFormalitesPubliees.Count > 0)
                    // Chargé, on retoune les autres formalités publiées
                    return (_lstAutresFormalitesPubliees.ToArray());
                else return null;
            }
            set
            {
                _lstAutresFormalitesPubliees.Clear();
                if (value != null)
                    _lstAutresFormalitesPubliees.AddRange(value);
            }
        }

        /// <summary>
        /// Récupère les autres formalités publiées d'un immeuble pour les intégrer à une formalité.
        /// </summary>
        [XmlIgnore]
        public List<cAutre_Formalite_Publiee_Type> LstAutresFormalitesPubliees
        {
            get
            {
                return _lstAutresFormalitesPubliees;
            }
        }

            #endregion

            #region Effet relatif

        private List<cEffet_Relatif_Type> _LstEffetsRelatifs = new List<cEffet_Relatif_Type>();
        /// <summary>
        /// Récupère ou défini les effets relatifs sous la forme d'un tableau pour la conversion XML.
        /// != null s'il y a au moins un effet relatif
        /// </summary>
        [XmlElement(ElementName = "effet-relatif", Order = 5)]
        public cEffet_Relatif_Type[] EffetsRelatifsForXML
        {
            get
            {
                if (_LstEffetsRelatifs.Count > 0)
                    // Chargé, on retoune les effets relatifs
                    return (_LstEffetsRelatifs.ToArray());
                else return null;
            }
            set
            {
                _LstEffetsRelatifs.Clear();
                if (value != null)
                    _LstEffetsRelatifs.AddRange(value);
            }
        }

        /// <summary>
        /// Récupère les effets relatifs d'un immeuble pour les intégrer à une formalité.
        /// </summary>
        [XmlIgnore]
        public List<cEffet_Relatif_Type> LstEffetsRelatifs
        {
            get
            {
                return _LstEffetsRelatifs;
            }
        }
        
            #endregion

            #region Identifiant

        private cAlphaNumeric _Identifiant = new cAlphaNumeric(1, 10, 2, true);

        /// <remarks/>
        [XmlAttribute(AttributeName = "identifiant")]
        public string strIdentifiant
        {
            get { return _Identifiant.strXmlValue; }
            set { _Identifiant.strValue = value; }
        }

            #endregion

            #region Nature Immeuble

        /// <remarks/>
        [XmlAttribute(AttributeName = "nature-immeuble")]
        public Enum_Nature_Immeuble NatureImmeubleForXml
        {
            // Derived, never stored: the property is "parcelleAvecEDD" as soon as it has one lot
            // or one volume with a number. Example: 0 lots and two volumes with empty numbers
            // gives "parcelleSansEDD".
            get
            {
               Enum_Nature_Immeuble eNatureImmeubleTeleacte = Enum_Nature_Immeuble.parcelleAvecEDD;
               if ((_LstLots.Count == 0) && (_LstVolumes.FindAll(pVolume => !string.IsNullOrEmpty(pVolume.strNumero)).Count == 0))
                   eNatureImmeubleTeleacte = Enum_Nature_Immeuble.parcelleSansEDD;
               
               return eNatureImmeubleTeleacte;
            }
            // Writes are ignored so that deserialisation does not fail; the value is always
            // recomputed from lots and volumes.
            set
            {
                // do nothing
            }
        }
       

        /// <summary>
        /// XmlSerializer convention: the "nature-immeuble-teleacte" attribute is written only while
        /// this flag is true.
        /// </summary>
        private bool _NatureImmeubleTeleacteSpecified = false;
        [XmlIgnore()]
        public bool NatureImmeubleTeleacteSpecified
        {
            get { return _NatureImmeubleTeleacteSpecified; }
            set { _NatureImmeubleTeleacteSpecified = value; }
        }

        /// <remarks/>
        [XmlAttribute(AttributeName = "nature-immeuble-teleacte")]
        public NatureImmeubleTeleacteEnum NatureImmeubleTeleacte
        {
            get
            {
                return _NatureImmeubleTeleacte;
            }
            // Assigning a value always marks it as present in the XML; clear the flag afterwards
            // to drop it.
            set
            {
                _NatureImmeubleTeleacte = value;
                _NatureImmeubleTeleacteSpecified = true;
            }
        }

        private NatureImmeubleTeleacteEnum _NatureImmeubleTeleacte = NatureImmeubleTeleacteEnum.nonbati;

            #endregion // Nature immeuble


        /// <summary>
        /// Récupère la liste des communes pour l'affichage
        /// </summary>
        [XmlIgnore()]
        public virtual string strCommune
        {
            // Display text only. Each cadastral reference adds "postcode commune; ", and the
            // postcode is left out when it is empty, so the result ends with "; ".
            get
            {
                StringBuilder sbCommunes = new StringBuilder();
                foreach (cVolume_Teleactes_Type lVolume in _LstVolumes)
                {
                    foreach (cReference_Cadastrale_Teleactes_Type lReferenceCadastrale in lVolume.LstCadastres)
                    {
                        if (!string.IsNullOrEmpty(lReferenceCadastrale.strCodePostal))
                        {
                            sbCommunes.Append(lReferenceCadastrale.strCodePostal);
                            sbCommunes.Append(" ");
                        }
                        sbCommunes.Append(lReferenceCadastrale.strCommuneTopad);
                        sbCommunes.Append("; ");
                    }
                }
                return sbCommunes.ToString();
            }
        }

        /// <summary>
        /// Récupère la liste des références cadastrales pour l'affichage
        /// </summary>
        [XmlIgnore()]
        public virtual string strRefCad
        {
            // Empty parts are still written with their space, so a reference with no prefix starts
            // with a space.
            get
            {
                StringBuilder sbRefCads = new StringBuilder();
                foreach (cVolume_Teleactes_Type lVolume in _LstVolumes)
                {
                    foreach (cReference_Cadastrale_Teleactes_Type lReferenceCadastrale in lVolume.LstCadastres)
                    {
                        sbRefCads.Append(lReferenceCadastrale.strPrefixe);
                        sbRefCads.Append(" ");
                        sbRefCads.Append(lReferenceCadastrale.strSection);
                        sbRefCads.Append(" ");
                        sbRefCads.Append(lReferenceCadastrale.strNumero);
                        sbRefCads.Append("; ");
                    }
                }
                return sbRefCads.ToString();
            }
        }

        /// <summary>
        /// Récupère la liste des volumes pour l'affichage
        /// </summary>
        [XmlIgnore()]
        public virtual string strNumVol
        {
            // Volumes without a number are skipped.
            get
            {
                StringBuilder sbVolumes = new StringBuilder();
                foreach (cVolume_Teleactes_Type lVolume in _LstVolumes)
                {
                    if (!string.IsNullOrEmpty(lVolume.strNumero))
                    {
                        sbVolumes.Append(lVolume.strNumero);
                        sbVolumes.Append("; ");
                    }
                }
                return sbVolumes.ToString();
            }
        }

        /// <summary>
        /// Récupère la liste des lots pour l'affichage
        /// </summary>
        [XmlIgnore()]
        public virtual string strNumLot
        {
            get
            {
                StringBuilder sbLots = new StringBuilder();
                foreach (cLot_Copropriete_Type lLot in _LstLots)
                {
                    if (!String.IsNullOrEmpty(lLot.strNumero))
                    {
                        sbLots.Append(lLot.strNumero);
                        sbLots.Append(" ");
                    }
                }
                return sbLots.ToString();
            }
        }

        #endregion // Propriétés XML

        #region Propriétés non persistantes (en XML)

        int _i32ExceptionType;
        /// <summary>
        /// Méthode permettant de savoir quel record error message d'exception est utilisé par l'immeuble
        /// </summary>
        [XmlIgnore()]
        public int i32ExceptionType { get { return _i32ExceptionType; } set { _i32ExceptionType = value; } }

        #endregion // Propriétés non persistantes (en XML)

        #region Méthodes

        /// <summary>
        /// Méthode permettant de savoir si le code SAGES est valide pour cet immeuble
        /// L'immeuble peut avoir plusieurs volumes et il faut vérifier si tous les volumes sont sur un même code sages
        /// </summary>
        /// <param name="pStrFirstCodeCH">Code sages du premier volume en cours</param>
        /// <returns>Si le code SAGES est valide pour cet immeuble</returns>
        public bool IsCodesSagesImmeubleValid(ref string pStrFirstCodeCH)
        {
            // The check runs on every volume even after a failure, so each volume can record its
            // own errors. The first code found is passed back through the ref parameter so that
            // the next properties are compared with it.
            bool bSagesValide = true;
            
            foreach (cVolume_Teleactes_Type lVolume in LstVolumes)
            {
                bSagesValide &= lVolume.IsCodeSagesVolumeValid(ref pStrFirstCodeCH);
            }
            
            return bSagesValide;
        }

        /// <summary>
        /// Méthode permettant de réinitialiser les variables spécial avant la signature pour ne pas avoir de problèmes sur la création du XML
        /// </summary>
        public void CleanBeforeSign()
        {
            // The address is cleaned only when one has been set.
            foreach (cVolume_Teleactes_Type lVolume in _LstVolumes)
                lVolume.CleanBeforeSign();

            // Dropping the flag removes "nature-immeuble-teleacte" from the signed XML.
            this._NatureImmeubleTeleacteSpecified = false;
            if (this._Adresse != null)
                this._Adresse.CleanBeforeSign();
        }

        #endregion

        #region Structures

        public void SetNatureImmeuble(cImmeuble pImmeuble)
        {
            // Set first; the branches that cannot map the nature clear it so the attribute is left
            // out.
            _NatureImmeubleTeleacteSpecified = true;

            switch (pImmeuble.Nature)
            {
                case eNatureImmeuble.Copropriete:
                    NatureImmeubleTeleacte = NatureImmeubleTeleacteEnum.copropriete;
                        break;
                case eNatureImmeuble.Lot:
                    // A lot takes its nature from its parent complex: a lot in a co-ownership is a
                    // co-ownership, a lot in a subdivision depends on its sheet type. Requires Lot
                    // and its parent to be non-null.
                    if(pImmeuble.Lot.ImmeubleComplexeParent.Nature == eNatureImmeuble.Copropriete)
                        NatureImmeubleTeleacte = NatureImmeubleTeleacteEnum.copropriete;
                    else if(pImmeuble.Lot.ImmeubleComplexeParent.Nature == eNatureImmeuble.Lotissement)
                    {
                        if(pImmeuble.TypeFiche == eTypeFiche.MAISON)
                            NatureImmeubleTeleacte = NatureImmeubleTeleacteEnum.bati;
                        else if(pImmeuble.TypeFiche == eTypeFiche.TERRAIN)
                            NatureImmeubleTeleacte = NatureImmeubleTeleacteEnum.nonbati;
                        else
                            _NatureImmeubleTeleacteSpecified = false;
                    }
                    else
                        _NatureImmeubleTeleacteSpecified = false;
                    break;
                case eNatureImmeuble.Lotissement:
                    NatureImmeubleTeleacte = NatureImmeubleTeleacteEnum.lotissement;
                    break;
                case eNatureImmeuble.ProprieteBatie:
                    NatureImmeubleTeleacte = NatureImmeubleTeleacteEnum.bati;
                    break;
                case eNatureImmeuble.TerrainNu:
                    NatureImmeubleTeleacte = NatureImmeubleTeleacteEnum.nonbati;
                    break;
                case eNatureImmeuble.VolumeSeul:
                    NatureImmeubleTeleacte = NatureImmeubleTeleacteEnum.volume;
                    break;
                default:
                    _NatureImmeubleTeleacteSpecified = false;
                    break;
            }
        }

        /// <summary>
        /// Structure permettant de gérer les labels à afficher dans les exceptions de cImmeuble.
        /// </summary>
        public struct ImmeubleLabel
        {
            public const string IDENTIFIANT = "Identifiant immeuble";
            public const string VOLUME_REQUIRED = "Au moins une référence cadastrale doit être spécifiée pour un immeuble";
            public const string EFFET_RELATIF_REQUIRED = "Au moins un effet relatif doit être spécifié pour un immeuble";
            public const string ERROR = "Une erreur est survenue dans l'immeuble:";
            public const string SAGES_NOT_FOUND = "Code SAGES non trouvé";
            public const string SAGES_DIFFERENT = "Les immeubles dépendent de conservation d'hypothèques différentes.";
            public const string SAGES_DIFFERENT_IN_REFCADASTRALE = "Les réferences cadastrales dépendent de conservation d'hypothèques différentes.";
            public const string DOUBLON_IN_REFCADASTRALE = "Vous avez saisi plusieurs fois la même réference cadastrale";
            public const string DOUBLON_IN_VOLUME = "Vous avez saisi plusieurs fois le volume {0}.";
            public const string LOT_MANQUANT = "Une copropriété doit comporter au moins un lot.";
            public const string IMMEUBLE = "Immeuble: ";
        }

        #endregion

    }

    #region Classes annexes

    /// <summary>
    /// Permet de regrouper une reference cadastrale et le numéro du volume dans une même 
    /// unité de traitement. (Utilisé notamment pour les erreurs par volume + RC)
    /// </summary>
    public class cReferenceCadastraleWithParentVolumeNumber{
        private cReference_Cadastrale_Teleactes_Type     _refCadastrale;
        private string                                   _strVolumeNumber;

        public string StrVolumeNumber
        {
            get { return _strVolumeNumber; }
            set { _strVolumeNumber = value; }
        }
        public cReference_Cadastrale_Teleactes_Type RefCadastrale
        {
            get { return _refCadastrale; }
            set { _refCadastrale = value; }
        }
        public cReferenceCadastraleWithParentVolumeNumber(cReference_Cadastrale_Teleactes_Type  pRefCadastrale, string pStrVolume)
        {
            _refCadastrale=pRefCadastrale;
            _strVolumeNumber=pStrVolume;
        }
    }

    /// <summary>
    /// Conteneur de :
    /// - volume
    /// - reference cadastrale
    /// </summary>
    public class cVolumeReferenceCadastrale
    {
        private const string _SEPARATEUR_ID="/";

        private cReference_Cadastrale_Teleactes_Type _referenceCadastrale;
        private cVolume_Teleactes_Type _volume;
        
        /// <summary>
        /// These texts are built on first read and cached. Later changes to the reference or the
        /// volume are not reflected.
        /// </summary>
        private string _strID=null;
        private string _strIDNoPrefixe=null;
        private string _strLibelle=null;

        public cVolumeReferenceCadastrale(  cVolume_Teleactes_Type pVolume, 
                                            cReference_Cadastrale_Teleactes_Type pReferenceCadastrale)
        {
            System.Diagnostics.Debug.Assert(pVolume!=null);
            System.Diagnostics.Debug.Assert(pReferenceCadastrale!=null);

            _volume=pVolume;
            _referenceCadastrale=pReferenceCadastrale;
        }

        public string strID
        {
            // Format is the reference ID followed by "/" and the trimmed, upper-cased volume
            // number. A null volume number gives a trailing "/".
            get
            {
                if (string.IsNullOrEmpty(_strID))
                {
                    StringBuilder lSbID=new StringBuilder();
                    lSbID.Append(_referenceCadastrale.GetID(_SEPARATEUR_ID));
                    lSbID.Append(_SEPARATEUR_ID);
                    lSbID.Append((_volume.strNumero??string.Empty).Trim().ToUpper());
                    _strID=lSbID.ToString();
                }
                return _strID;
            }
        }

        /// <summary>
        /// Renvoi l'identifiant SANS PREFIXE
        /// </summary>
        public string strIDNoPrefixe
        {
            // Cached separately from strID, so each of the two returns its own value.
            get
            {
                if (string.IsNullOrEmpty(_strIDNoPrefixe))
                {
                    StringBuilder lSbID = new StringBuilder();
                    lSbID.Append(_referenceCadastrale.GetIDNoPrefixe(_SEPARATEUR_ID));
                    lSbID.Append(_SEPARATEUR_ID);
                    lSbID.Append((_volume.strNumero ?? string.Empty).Trim().ToUpper());
                    _strIDNoPrefixe = lSbID.ToString();
                }
                return _strIDNoPrefixe;
            }
        }

        public string strLibelle
        {
            get
            {
                // Example: prefix empty, section "AB", number "12", volume "3", commune present
                // gives " AB 12 Vol.3 (postcode commune)". The postcode is written only when the
                // commune label is present.
                if (string.IsNullOrEmpty(_strLibelle))
                {
                    StringBuilder lSbID=new StringBuilder();
                    if (!string.IsNullOrEmpty(_referenceCadastrale.strPrefixe))
                    {
                        lSbID.Append(" ");
                        lSbID.Append(_referenceCadastrale.strPrefixe);
                    }
                    if (!string.IsNullOrEmpty(_referenceCadastrale.strSection))
                    {
                        lSbID.Append(" ");
                        lSbID.Append(_referenceCadastrale.strSection);
                    }
                    if (!string.IsNullOrEmpty(_referenceCadastrale.strNumero))
                    {
                        lSbID.Append(" ");
                        lSbID.Append(_referenceCadastrale.strNumero);
                    }
                    string lStrNumVolume=(_volume.strNumero ?? string.Empty).Trim().ToUpper();
                    if(!string.IsNullOrEmpty(lStrNumVolume))
                    {
                        lSbID.Append(" Vol.");
                        lSbID.Append(lStrNumVolume);
                    }
                    if (!string.IsNullOrEmpty(_referenceCadastrale.StrLibelleCommuneINSEE))
                    {
                        lSbID.Append(" (");
                        if (!string.IsNullOrEmpty(_referenceCadastrale.strCodePostal))
                        {
                            lSbID.Append(_referenceCadastrale.strCodePostal);
                            lSbID.Append(" ");
                        }
                        lSbID.Append(_referenceCadastrale.StrLibelleCommuneINSEE);
                        lSbID.Append(")");
                    }

                    _strLibelle=lSbID.ToString();
                }
                return _strLibelle;
            }
        }

        public cReference_Cadastrale_Teleactes_Type ReferenceCadastrale
        {
            get { return _referenceCadastrale; }
        }
        public cVolume_Teleactes_Type Volume
        {
            get { return _volume; }
        }

        public override string ToString()
        {
            return strLibelle;
        }
    }

    /// <summary>
    /// Conteneur de :
    /// - Immeuble
    /// - Volume
    /// - reference cadastrale
    /// </summary>
    public class cImmeubleVolumeReferenceCadastrale : cVolumeReferenceCadastrale
    {
        private cImmeuble_Type  _immeuble;

        public cImmeubleVolumeReferenceCadastrale(cImmeuble_Type pImmeuble,
                                                    cVolume_Teleactes_Type pVolume, 
                                                    cReference_Cadastrale_Teleactes_Type pReferenceCadastrale)
            : base(pVolume, pReferenceCadastrale)
        {
            System.Diagnostics.Debug.Assert(pImmeuble != null);
            _immeuble = pImmeuble;
        }


        public cImmeuble_Type Immeuble
        {
            get { return _immeuble; }
        }
    }

    #endregion // Classes annexes
}
