/*
 * Holds one cadastral parcel reference (prefix, section, number, locality, nature, amount,
 * co-ownership flag, volume list, area in hectares/ares/centiares and a plan photo) attached to a
 * parent cCadastreCollection. Setters normalise input. Outside international mode, the prefix,
 * section and number are checked against numeric ranges or a letter pattern and blanked when they
 * fail, and the section and number checks are skipped for some flags of the parent collection's
 * own parent. The area setters carry overflow upward so ares and centiares normally stay below
 * 100. CompareTo and GetModifications compare text forms of the fields. The serialization
 * overrides read and write the backing fields directly, without the setters' validation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CyteNor.Common.Compare;
using System.Text.RegularExpressions;
using CyteNor.Common.Xml;
using System.Xml;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Représente un cadastre pour les articles foncier ou le cadastre d'un immeuble
    /// </summary>
    public class cCadastre : cSerializeBase, IComparable<cCadastre>, IEquatable<cCadastre>, IModificationsLister<cCadastre>
    {
        #region Subs / Fonctions
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        /// <param name="pParent">La collection de cadastres parente (il doit toujours y avoir une collection parente)</param>
        public cCadastre(cCadastreCollection pParent)
        {
            // Fields start empty rather than null, so comparisons, reference building and
            // serialization see "" for unset parts.
            this._strPrefixe = String.Empty;
            this._strSection = String.Empty;
            this._strNumero = String.Empty;
            this._strLieuDit = String.Empty;
            this._strNature = String.Empty;
            this._strMontant = String.Empty;
            this._bolIndivision = false;
            this._lstVolumes = new List<String>();
            this._i32ContenanceHA = 0;
            this._i32ContenanceARES = 0;
            this._i32ContenanceCA = 0;
            // Unlike the copy constructor, this one accepts a null parent; strSection and
            // strNumero then skip their region-dependent validation.
            this._parent = pParent;
            this._bolVolume = false;
            this._PlanCadastral = new cPhoto();
        }
        /// <summary>
        /// Constructeur par copie (make a deep copy) faisant intervenir le parent du nouveau cCadastre.
        /// </summary>
        /// <param name="pCadastre">Le cadastre à dupliquer</param>
        /// <param name="pParent">L'objet parent du nouveau cadastre</param>
        public cCadastre(cCadastre pCadastre, cCadastreCollection pParent)
        {
            if (pCadastre == null)
            {
                throw new ArgumentNullException("pCadastre", "Can not duplicate a null object !");
            }
            if (pParent == null)
            {
                throw new ArgumentNullException("pParent", "The parent cCadastreCollection object cannot be null !");
            }

            // Values are copied field by field without the setters, so they are kept even if they
            // would fail validation under the new parent.
            this._strPrefixe = pCadastre._strPrefixe;
            this._strSection = pCadastre._strSection;
            this._strNumero = pCadastre._strNumero;
            this._strLieuDit = pCadastre._strLieuDit;
            this._strNature = pCadastre._strNature;
            this._strMontant = pCadastre._strMontant;
            this._bolIndivision = pCadastre._bolIndivision;
            // The volume list is rebuilt from the source entries so that later changes to one
            // cadastre's volumes do not alter the other's.
            this._lstVolumes = new List<String>(pCadastre._lstVolumes);
            this._i32ContenanceHA = pCadastre._i32ContenanceHA;
            this._i32ContenanceARES = pCadastre._i32ContenanceARES;
            this._i32ContenanceCA = pCadastre._i32ContenanceCA;
            // The new parent, not the source's parent, is attached, so later section and number
            // validation follows the new collection's owner.
            this._parent = pParent;
            this._bolVolume = pCadastre._bolVolume;
            // The plan photo is duplicated through cPhoto's copy constructor instead of sharing
            // the source instance.
            this._PlanCadastral = new cPhoto(pCadastre._PlanCadastral);
        }
        /// <summary>
        /// Permet de comparer deux cadastres
        /// </summary>
        /// <param name="pCadastre">le cadastre avec lequel comparer l'objet actuelle</param>
        /// <remarks>
        /// Les champs utilisé pour comparé deux cadastres sont les champs : 
        ///  - strLieuDit
        ///  - strSection
        ///  - strNumero
        ///  - lstVolumes
        ///  - strPrefixe
        ///  - strNature
        ///  - strMontant
        ///  - Surface.ToStringMCarre()
        /// </remarks>
        /// <returns>0 si les deux cadastres paraissent égaux, -1 si le cadastre passé est null, le résultat de la première comparaison différente autrement</returns>
        public int CompareTo(cCadastre pCadastre)
        {
            // A null argument sorts after this instance; Equals(null) is therefore false.
            if (pCadastre == null) { return -1; }

            int i32Compare;
            // Fields are compared as text in this fixed order, and the first difference decides.
            // Numbers therefore sort alphabetically, e.g. "10" before "9".
            if ((i32Compare = String.Compare(this.strLieuDit, pCadastre.strLieuDit)) != 0) { return i32Compare; }
            if ((i32Compare = String.Compare(this.strSection, pCadastre.strSection)) != 0) { return i32Compare; }
            if ((i32Compare = String.Compare(this.strNumero, pCadastre.strNumero)) != 0) { return i32Compare; }
            // Volumes are compared through their joined string, so the same volumes in another
            // order compare as different.
            if ((i32Compare = String.Compare(this.strVolumes, pCadastre.strVolumes)) != 0) { return i32Compare; }
            if ((i32Compare = String.Compare(this.strPrefixe, pCadastre.strPrefixe)) != 0) { return i32Compare; }
            if ((i32Compare = String.Compare(this.strNature, pCadastre.strNature)) != 0) { return i32Compare; }
            if ((i32Compare = String.Compare(this.strMontant, pCadastre.strMontant)) != 0) { return i32Compare; }
            // The area is compared through its square-metre text form, not numerically;
            // bolIndivision and the plan photo take no part in the ordering.
            if ((i32Compare = String.Compare(this.Surface.ToStringMCarre(), pCadastre.Surface.ToStringMCarre())) != 0) { return i32Compare; }

            return 0;
        }
        /// <summary>
        /// Permet de comparer deux cadastres
        /// </summary>
        /// <param name="pCadastre">le cadastre avec lequel comparer l'objet actuelle</param>
        /// <remarks>
        /// Les champs utilisé pour comparé deux cadastres sont les champs : 
        ///  - strLieuDit
        ///  - strSection
        ///  - strNumero
        ///  - lstVolumes
        ///  - strPrefixe
        ///  - strNature
        ///  - strMontant
        ///  - Surface.ToStringMCarre()
        /// </remarks>
        /// <returns>true si les deux cadastres paraissent égaux, false autrement</returns>
        public bool Equals(cCadastre pCadastre)
        {
            // Because CompareTo ignores bolIndivision and the plan photo, two cadastres differing
            // only there are equal, even though GetModifications reports an indivision change.
            return (this.CompareTo(pCadastre) == 0);
        }
        /// <summary>
        /// Renvoi les valeurs modifiés contenu dans le cadastre actuelle et le cadastre passer en paramètre
        /// </summary>
        /// <param name="pCadastre">Le cadastre avec lequel comparer l'objet actuelle</param>
        /// <param name="pStrNumActe">Le numéro de l'acte pour lequel on veut voir les modifications</param>
        /// <returns></returns>
        public List<cComparedValue> GetModifications(cCadastre pCadastre, string pStrNumActe)
        {
            List<cComparedValue> lstComparedValues = new List<cComparedValue>();
            // A null argument yields an empty list; the argument's value is passed before this
            // instance's value for each labelled field.
            if (pCadastre != null)
            {
                cComparedValue.GetModifications("Préfixe", pCadastre.strPrefixe, this.strPrefixe, ref lstComparedValues);
                cComparedValue.GetModifications("Section", pCadastre.strSection, this.strSection, ref lstComparedValues);
                cComparedValue.GetModifications("Numéro", pCadastre.strNumero, this.strNumero, ref lstComparedValues);
                cComparedValue.GetModifications("Indivision", pCadastre.bolIndivision, this.bolIndivision, ref lstComparedValues);
                cComparedValue.GetModifications("Lieu-dit", pCadastre.strLieuDit, this.strLieuDit, ref lstComparedValues);
                cComparedValue.GetModifications("Nature", pCadastre.strNature, this.strNature, ref lstComparedValues);
                cComparedValue.GetModifications("Montant", pCadastre.strMontant, this.strMontant, ref lstComparedValues);
                cComparedValue.GetModifications("Volumes", pCadastre.strVolumes, this.strVolumes, ref lstComparedValues);
                // Area changes are detected through the hectare/are/centiare text, while CompareTo
                // uses the square-metre text.
                cComparedValue.GetModifications("Superficie", pCadastre.Surface.ToStringHaAresCa(), this.Surface.ToStringHaAresCa(), ref lstComparedValues);
            }
            return lstComparedValues;
        }
        /// <summary>
        /// Normalises free volume text by splitting and rejoining it, e.g. "a1; b2/c3" becomes "A1,
        /// B2, C3".
        /// </summary>
        public static string FormatVolumes(string pStrVolumes)
        {
            List<string> lstVolumes = new List<string>();
            _SetVolumes(pStrVolumes, ref lstVolumes);
            return _GetVolumes(lstVolumes);
        }
        /// <summary>
        /// Construit la chaîne des volumes séparés par des virgules
        /// </summary>
        private static string _GetVolumes(List<string> pLstVolumes)
        {
            StringBuilder strBuilder = new StringBuilder();
            foreach (string strVolume in pLstVolumes)
            {
                // A separator goes before every entry except the first, so there is no leading or
                // trailing comma.
                if (strBuilder.Length > 0)
                {
                    strBuilder.Append(", ");
                }
                strBuilder.Append(strVolume);
            }
            return strBuilder.ToString();
        }
        /// <summary>
        /// Remplit la liste des volumes à partir d'une chaîne
        /// </summary>
        private static void _SetVolumes(string pStrValue, ref List<string> pLstVolumes)
        {
            // The list is cleared first, so a null or empty value leaves it empty rather than
            // keeping old volumes.
            pLstVolumes.Clear();
            if (!String.IsNullOrEmpty(pStrValue))
            {
                // Any of these punctuation or whitespace characters separates entries, and empty
                // pieces are dropped, so "A,,B" gives two entries; each entry is trimmed and
                // upper-cased.
                foreach (string strVolume in pStrValue.Split(new char[] { ',', ';', '.', ':', '/', '\\', '%', '$', '§', ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    pLstVolumes.Add(strVolume.Trim().ToUpper());
                }
            }
        }
        #endregion
        #region Variables
        private string _strPrefixe;
        private string _strSection;
        private string _strLieuDit;
        private string _strNature;
        private string _strMontant;
        private bool _bolIndivision;
        private string _strNumero;
        private List<string> _lstVolumes;
        private int _i32ContenanceHA;
        private int _i32ContenanceARES;
        private int _i32ContenanceCA;
        private cCadastreCollection _parent;
        /// <summary>
        /// Marks whether _bolModeInternational has already been fetched, so the application setting
        /// is read at most once per instance.
        /// </summary>
        private bool _bolModeInternationalSpecified = false;
        /// <summary>
        /// Only set from the "volume" attribute during deserialization and exposed by the read-only
        /// bolVolume property.
        /// </summary>
        private bool _bolVolume;
        private bool _bolModeInternational;
        private cPhoto _PlanCadastral;
        #endregion
        #region Propriétés
        /// <summary>
        /// La collection de cadastres parente
        /// </summary>
        public cCadastreCollection Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }
        /// <summary>
        /// L'objet est-il en indivision ?
        /// </summary>
        public bool bolIndivision
        {
            get
            {
                return _bolIndivision;
            }
            set
            {
                _bolIndivision = value;
            }
        }
        /// <summary>
        /// L'objet concerné est-il un volume ?
        /// </summary>
        [Obsolete]
        public bool bolVolume
        {
            get
            {
                return _bolVolume;
            }
        }
        /// <summary>
        /// Le préfixe de la reference cadastrale
        /// </summary>
        public string strPrefixe
        {
            get
            {
                return _strPrefixe;
            }
            set
            {
                // Outside international mode the prefix must parse as an integer from 0 to 999.
                // For example "12" is kept as given, while "1000", "A" or an empty value are
                // stored as "".
                if (!bolModeInternational)
                {
                    int i32 = -1;
                    if (!String.IsNullOrEmpty(value))
                    {
                        if (!Int32.TryParse(value, out i32))
                        {
                            i32 = -1;
                        }
                    }
                    if (i32 < 0 || i32 > 999)
                    {
                        _strPrefixe = "";
                    }
                    else
                    {
                        _strPrefixe = value;
                    }
                }
                else
                {
                    // International mode stores the value unchanged, including null.
                    _strPrefixe = value;
                }
            }
        }
        /// <summary>
        /// La référence cadastrale dans sa forme contractuelle
        /// </summary>
        public string strReferenceCadastrale
        {
            get
            {
                // Present parts are joined with single spaces and absent ones skipped, e.g. prefix
                // "12", section "AB", number "345" gives "12 AB 345", and section and number alone
                // give "AB 345".
                StringBuilder strBuilder = new StringBuilder();
                if (!String.IsNullOrEmpty(_strPrefixe))
                {
                    strBuilder.Append(_strPrefixe);
                }
                if (!String.IsNullOrEmpty(_strSection))
                {
                    if (strBuilder.Length > 0)
                    {
                        strBuilder.Append(' ');
                    }
                    strBuilder.Append(_strSection);
                }
                if (!String.IsNullOrEmpty(_strNumero))
                {
                    if (strBuilder.Length > 0)
                    {
                        strBuilder.Append(' ');
                    }
                    strBuilder.Append(_strNumero);
                }
                return strBuilder.ToString();
            }
            set
            {
                // All three parts are reset before parsing, so parts missing from the new text end
                // up empty.
                this._strPrefixe = String.Empty;
                this._strSection = String.Empty;
                this._strNumero = String.Empty;
                if (!String.IsNullOrEmpty(value))
                {
                    foreach (String strCurrent in value.ToUpper().Split(new char[] {' '}))
                    {
                        // A digits-only token becomes the prefix while neither prefix nor section
                        // is set, and the number otherwise. "12 AB 345" yields prefix 12, section
                        // AB and number 345, while "AB 345" yields section AB and number 345.
                        // Tokens mixing letters and digits, such as "A1", are ignored.
                        if (Regex.IsMatch(strCurrent.Trim(), "^[0-9]+$"))
                        {
                            if (!String.IsNullOrEmpty(this._strPrefixe) || !String.IsNullOrEmpty(this._strSection))
                            {
                                this.strNumero = strCurrent.Trim();
                            }
                            else
                            {
                                // Assignment goes through the validating setter, so "1234 56"
                                // first blanks the prefix for 1234 and then takes 56 as the
                                // prefix.
                                this.strPrefixe = strCurrent.Trim();
                            }
                        }
                        else if (Regex.IsMatch(strCurrent.Trim(), "^[A-Z]+$"))
                        {
                            // A later letters-only token overwrites an earlier section.
                            this.strSection = strCurrent.Trim();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// La section cadastrale du bien
        /// </summary>
        public string strSection
        {
            get
            {
                return _strSection;
            }
            set
            {
                if (!bolModeInternational)
                {
                    if (String.IsNullOrEmpty(value))
                    {
                        _strSection = String.Empty;
                    }
                    else
                    {
                        _strSection = value.Trim().ToUpper();
                        // The one-or-two-letter rule applies only when a parent and its parent
                        // exist and the latter reports none of bolEstEnAlsaceMoselle,
                        // bolImmeubleBelgique or EstDansPacifique(). In that case "ab" becomes
                        // "AB" while "ABC" is blanked.
                        if (this.Parent != null && this.Parent.Parent != null && !this.Parent.Parent.bolEstEnAlsaceMoselle && !this.Parent.Parent.bolImmeubleBelgique && !this.Parent.Parent.EstDansPacifique())
                        {
                            if (!(reSECTION.IsMatch(_strSection)))
                            {
                                _strSection = String.Empty;
                            }
                        }
                    }
                }
                else
                {
                    // International mode stores the raw value, neither trimmed, upper-cased nor
                    // checked.
                    this._strSection = value;
                }
            }
        }
        /// <summary>
        /// Le lieu dit du biens
        /// </summary>
        public string strLieuDit
        {
            get
            {
                return _strLieuDit;
            }
            set
            {
                // Null or empty becomes "", otherwise surrounding spaces are trimmed; nature and
                // amount follow the same rule.
                if (String.IsNullOrEmpty(value))
                {
                    _strLieuDit = String.Empty;
                }
                else
                {
                    _strLieuDit = value.Trim();
                }
            }
        }
        /// <summary>
        /// La nature cadastrale du bien (terre non occupée , bâtiment , etc..)
        /// </summary>
        public string strNature
        {
            get
            {
                return _strNature;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    _strNature = String.Empty;
                }
                else
                {
                    _strNature = value.Trim();
                }
            }
        }
        /// <summary>
        /// Le montant cadastral du bien (sans unité , en euros , etc ...)
        /// </summary>
        public string strMontant
        {
            get
            {
                return _strMontant;
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    _strMontant = String.Empty;
                }
                else
                {
                    _strMontant = value.Trim();
                }
            }
        }
        /// <summary>
        /// Le numéro cadastrale du bien
        /// </summary>
        public string strNumero
        {
            get
            {
                return _strNumero;
            }
            set
            {
                if (!bolModeInternational)
                {
                    if (String.IsNullOrEmpty(value))
                    {
                        _strNumero = String.Empty;
                    }
                    else
                    {
                        _strNumero = value.Trim();
                        // The number must then parse as an integer from 1 to 9999, e.g. "0042" is
                        // kept as is while "0" or "12A" are blanked. Unlike the section check,
                        // EstDansPacifique() does not exempt it.
                        if (this.Parent != null && this.Parent.Parent != null && !this.Parent.Parent.bolEstEnAlsaceMoselle && !this.Parent.Parent.bolImmeubleBelgique)
                        {
                            int i32;
                            if (!Int32.TryParse(_strNumero, out i32))
                            {
                                i32 = 0;
                            }
                            if (i32 <= 0 || i32 >= 10000)
                            {
                                _strNumero = String.Empty;
                            }
                        }
                    }
                }
                else
                {
                    this._strNumero = value;
                }
            }
        }
        /// <summary>
        /// La collection de volumes (le sous-divisions immobilières en abrégé descripteur)
        /// </summary>
        public IList<string> lstVolumes
        {
            get
            {
                // Callers get a read-only view; volumes can only be changed by assigning
                // strVolumes.
                return _lstVolumes.AsReadOnly();
            }
        }
        /// <summary>
        /// La collection de volumes sous la forme d'une chaîne (le sous-divisions immobilières en abrégé descripteur)
        /// </summary>
        public string strVolumes
        {
            get
            {
                return _GetVolumes(_lstVolumes);
            }
            set
            {
                // Assigning replaces the whole list with the split and upper-cased entries of the
                // text.
                _SetVolumes(value, ref _lstVolumes);
            }
        }
        /// <summary>
        /// La contenance du bien sur hectare
        /// </summary>
        public int i32ContenanceHA
        {
            get
            {
                return _i32ContenanceHA;
            }
            set
            {
                // Negative values clamp to 0; hectares have no upper limit.
                if (value < 0)
                {
                    this._i32ContenanceHA = 0;
                }
                else
                {
                    this._i32ContenanceHA = value;
                }
            }
        }
        /// <summary>
        /// La contenance du bien sur sur are
        /// </summary>
        public int i32ContenanceARES
        {
            get
            {
                return _i32ContenanceARES;
            }
            set
            {
                if (value < 0)
                {
                    this._i32ContenanceARES = 0;
                }
                else if (value < 100)
                {
                    this._i32ContenanceARES = value;
                }
                else
                {
                    // Values of 100 or more carry into hectares on top of the current ones, e.g.
                    // 250 adds 2 ha and leaves 50 a.
                    this._i32ContenanceHA += value / 100;
                    this._i32ContenanceARES = value % 100;
                }
            }
        }
        /// <summary>
        /// La contenance du bien sur centiare
        /// </summary>
        public int i32ContenanceCA
        {
            get
            {
                return _i32ContenanceCA;
            }
            set
            {
                if (value < 0)
                {
                    this._i32ContenanceCA = 0;
                }
                else if (value < 100)
                {
                    this._i32ContenanceCA = value;
                }
                else
                {
                    // Overflow carries into the current ares and onward. Setting 12345 ca on an
                    // empty area gives 45 ca, then 123 a, then 1 ha 23 a. Setting ares below 100
                    // afterwards replaces the carried ares, so assignment order matters.
                    this._i32ContenanceCA = value % 100;
                    this._i32ContenanceARES += value / 100;
                    if (this._i32ContenanceARES >= 100)
                    {
                        this._i32ContenanceHA += this.i32ContenanceARES / 100;
                        this._i32ContenanceARES %= 100;
                    }
                }
            }
        }
        /// <summary>
        /// La contenance totale du bien dans sa forme "interne"
        /// </summary>
        public cSurface Surface
        {
            get
            {
                // A new cSurface is built from the three fields on every read, so changing the
                // returned object leaves this cadastre unchanged.
                return new cSurface(this._i32ContenanceHA, this._i32ContenanceARES, this._i32ContenanceCA);
            }
            set
            {
                if (value == null)
                {
                    this._i32ContenanceHA = 0;
                    this._i32ContenanceARES = 0;
                    this._i32ContenanceCA = 0;
                }
                else
                {
                    // The total is in square metres (1 ca = 1 m², 1 a = 100 m²), e.g. 12345 splits
                    // into 45 ca, 23 a and 1 ha.
                    int i32 = value.I32MCarre;
                    this._i32ContenanceCA = i32 % 100;
                    i32 /= 100;
                    this._i32ContenanceARES = i32 % 100;
                    i32 /= 100;
                    this._i32ContenanceHA = i32;
                }
            }
        }
        /// <summary>
        /// Reads ModeInternational from the application parameters on first use and caches it, so
        /// this instance does not see later changes to that setting.
        /// </summary>
        private bool bolModeInternational
        {
            get
            {
                if (!_bolModeInternationalSpecified)
                {
                    _bolModeInternational = CyteNor.Common.Core.cApplicationBoFolderBase.Current.GetPersistenceBase().ParamsDataSource.ModeInternational;
                    this._bolModeInternationalSpecified = true; // La valeur est maintenant récupérée. Pas besoin de recommencer à chaque fois. //
                }
                return _bolModeInternational;
            }
        }
        /// <summary>
        /// La photo du plan cadastral du bien
        /// </summary>
        public cPhoto PlanCadastral
        {
            get
            {
                return _PlanCadastral;
            }
            set
            {
                // Null becomes an empty photo so bolIsEmpty and Serialize can be called without a
                // null check.
                if (value == null)
                {
                    _PlanCadastral = new cPhoto();
                }
                else
                {
                    _PlanCadastral = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Matches one or two capital letters; the setter upper-cases the value before testing it.
        /// </summary>
        private static readonly Regex reSECTION = new Regex("^[A-Z]{1,2}$");

        #region cSerializeBase Membres

        public const String TAGNAME = "cadastre";

        public override string TagName
        {
            get { return TAGNAME; }
        }

        protected override void OnSerializing(System.Xml.XmlNode pSerialisedNode)
        {
            // Backing fields are written as stored, except volumes, which go out as the
            // comma-joined string.
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.PREFIXE, this._strPrefixe, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.SECTION, this._strSection);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NUMERO, this._strNumero);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.INDIVISION, this._bolIndivision);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.LIEU_DIT, this._strLieuDit, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NATURE, this._strNature, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.MONTANT, this._strMontant, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.VOLUMES, this.strVolumes, false);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.CONTENANCE_HA, this._i32ContenanceHA);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.CONTENANCE_ARES, this._i32ContenanceARES);
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.CONTENANCE_CA, this._i32ContenanceCA);
            // The plan photo child node is written only when the photo has an image or data.
            if (!this._PlanCadastral.bolIsEmpty)
            {
                this._PlanCadastral.Serialize(pSerialisedNode);
            }
        }

        protected override void OnDeserializing(System.Xml.XmlNode pDeserialisedNode)
        {
            // Fields are assigned directly, so loaded values bypass the prefix, section and number
            // validation and the international mode check.
            this._strPrefixe = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.PREFIXE, "");
            _strSection = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.SECTION);
            this._strNumero = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NUMERO);
            // Any non-empty legacy "colotis" attribute means indivision. Otherwise the
            // "indivision" attribute is parsed as a Boolean, and non-empty text that is not "true"
            // or "false", such as "oui", also counts as indivision.
            string strCol = base.strGetAttributeValue(pDeserialisedNode, "colotis", null); //ancienne propriété
            if (String.IsNullOrEmpty(strCol))
            {
                string strInd = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.INDIVISION, null); //nouvelle propriété
                if (String.IsNullOrEmpty(strInd))
                {
                    _bolIndivision = false;
                }
                else
                {
                    if (!Boolean.TryParse(strInd, out _bolIndivision))
                    {
                        _bolIndivision = true;
                    }
                }
            }
            else //possible orginal value is "oui"
            {
                _bolIndivision = true;
            }
            this._strLieuDit = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.LIEU_DIT, "");
            this._strNature = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NATURE, "");
            this._strMontant = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.MONTANT, "");
            this._bolVolume = base.bolGetAttributeValue(pDeserialisedNode, "volume", false);
            // Volumes go through the setter, so the stored text is split and upper-cased again,
            // e.g. "a;b" gives entries A and B.
            this.strVolumes = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.VOLUMES, "");
            this._i32ContenanceHA = base.i32GetAttributeValue(pDeserialisedNode, ATTRIBUTES.CONTENANCE_HA);
            this._i32ContenanceARES = base.i32GetAttributeValue(pDeserialisedNode, ATTRIBUTES.CONTENANCE_ARES);
            this._i32ContenanceCA = base.i32GetAttributeValue(pDeserialisedNode, ATTRIBUTES.CONTENANCE_CA);
            // A fresh photo is created before reading the "PHOTO" child, so an earlier plan image
            // is discarded.
            this._PlanCadastral = new cPhoto();
            this._PlanCadastral.Deserialize(pDeserialisedNode.SelectSingleNode("PHOTO"), false);
        }

        #endregion

        /// <summary>
        /// Attribute names shared by OnSerializing and OnDeserializing; "colotis" and "volume" are
        /// read but never written.
        /// </summary>
        public struct ATTRIBUTES
        {
            public const string INDIVISION     = "indivision";
            public const string PREFIXE        = "prefixe";
            public const string SECTION        = "section";
            public const string LIEU_DIT       = "lieu-dit";
            public const string NUMERO         = "numero";
            public const string NATURE         = "nature";
            public const string MONTANT        = "montant";
            public const string CONTENANCE_HA  = "contenance-ha";
            public const string CONTENANCE_ARES = "contenance-ares";
            public const string CONTENANCE_CA  = "contenance-ca";
            public const string VOLUMES        = "volumes";
        }
    }
}
