/*
 * A type 1 publication reference: year, filing letter and filing number, plus a label shown in
 * error messages. IsValid checks all three fields without stopping at the first problem and writes
 * its own coded messages (1 to 3) into lRefType1Error. The wrappers' own messages go into a
 * separate lException that is not passed to the caller, so only the coded messages reach it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;

using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable, XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName="Ref_Type1_Type")]
    public class cRef_Type1_Type
    {
        #region struct de label
        /// <summary>
        /// Label localisable des propriétés
        /// </summary>
        private struct RefType1Label
        {
            public const string ANNEE = "Année contenue dans les référence de publication de l'effet relatif";
            public const string NUMENLIASSEMENT = "Numéro enliassement de la référence";

            public const string ERROR = "Il y a des erreurs dans les références de formalitées (RefType1)";
        }
        #endregion
        #region Constructeurs
        /// <summary>
        /// Chains with an empty label, so messages then show "()".
        /// </summary>
        private cRef_Type1_Type()
            : this(string.Empty)
        {

        }

        /// <summary>
        /// The label appears in parentheses in every error message this object produces.
        /// </summary>
        public cRef_Type1_Type(string pStrLibelle)
        {
            _strLibelle = pStrLibelle;
        }
        #endregion

        #region publiques
        [XmlElement(ElementName = "annee", Order = 0)]
        public string strAnnee
        {
            get
            {
                return _Annee.strValueForXml;
            }
            // The year is stored as given, untrimmed.
            set
            {
                _Annee.strValue = value;
            }
        }
        private cNumerique _Annee = new cNumerique(4, 1, true);

        [XmlElement(ElementName = "lettre-enliassement", Order = 1)]
        public Enum_Lettre_Enliassement LettreEnliassement
        {
            get
            {
                return _LettreEnliassement;
            }
            set
            {
                _LettreEnliassement = value;
            }
        }
        /// <summary>
        /// Starts as D, so a new reference passes the letter check unless it is set to Unknown.
        /// </summary>
        private Enum_Lettre_Enliassement _LettreEnliassement = Enum_Lettre_Enliassement.D;

        [XmlElement(ElementName = "numero-enliassement", Order = 2)]
        public string strNumeroEnliassement
        {
            get
            {
                return _NumeroEnliassement.strValueForXml;
            }
            set
            {
                _NumeroEnliassement.strValue = value;
            }
        }
        private cNumerique _NumeroEnliassement = new cNumerique(1, 5, 3, true);
        #endregion

        #region Interface
        [XmlIgnore]
        public int i32ExceptionType
        {
            get
            {
                return _i32ExceptionType;
            }
            set
            {
                _i32ExceptionType = value;
            }
        }
        private int _i32ExceptionType;
        private string _strLibelle;

        /// <summary>
        /// Returns true only when no coded message was added. Otherwise it attaches lRefType1Error
        /// to pException.
        /// </summary>
        public bool IsValid(ref cExceptionBase pException)
        {
            cExceptionBase lRefType1Error = new cRef_Type1_TypeException(this.i32ExceptionType);
            cExceptionBase lException = new cRef_Type1_TypeException(this.i32ExceptionType);	// Cette variable servira aux appels de validation des propriétés

            // An empty year, or one the wrapper rejects, gives code 1. Only a year that passes
            // goes on to the range test.
            if (string.IsNullOrEmpty(this._Annee.strValue) || !this._Annee.IsValid(ref lException, RefType1Label.ANNEE))
            {
                lRefType1Error.LstChildrenException.Add(new cStringBaseException(1, string.Format("L'année de publication n'est pas valide ({0}).", this._strLibelle)));
            }
            else
            {
                // Valider si l'année a bien 4 digits.
                Int32 lIntAnneeCalc;
                // A string that does not parse becomes 0, which then fails the range test.
                if (!Int32.TryParse(this._Annee.strValue, out lIntAnneeCalc))
                    lIntAnneeCalc = 0;

                // Accepts 1000 through 9999. For example, "0999" parses to 999 and is rejected,
                // while "1234" passes.
                if (lIntAnneeCalc <= 999 || lIntAnneeCalc >= 10000)
                {
                    lRefType1Error.LstChildrenException.Add(new cStringBaseException(1, string.Format("L'année de publication doit être composée de 4 chiffres ({0}).", this._strLibelle)));
                }
            }

            // Only the Unknown value is rejected, with code 2. The message lists the accepted
            // letters.
            if (this._LettreEnliassement == Enum_Lettre_Enliassement.Unknown)
            {
                // Compose la string contenant la liste des lettres d'enliassement 
                StringBuilder lSBLetters = new StringBuilder();

                List<string> lLstLettresEnliassement = new List<string>();

                // Takes every enum member except Unknown and sorts the names alphabetically.
                foreach (Enum_Lettre_Enliassement lTeteEnl in Enum.GetValues(typeof(Enum_Lettre_Enliassement)))
                {
                    if (lTeteEnl != Enum_Lettre_Enliassement.Unknown)
                    {
                        lLstLettresEnliassement.Add(lTeteEnl.ToString());
                    }
                }

                lLstLettresEnliassement.Sort();

                // Puts ", " between names and " et " before the last one. For example, three names
                // X, Y and Z give "X, Y et Z".
                for (int i = 0; i < lLstLettresEnliassement.Count; i++)
                {
                    if (i == lLstLettresEnliassement.Count - 1)
                    {
                        lSBLetters.Append(" et ");
                    }
                    else if (i > 0)
                    {
                        lSBLetters.Append(", ");
                    }
                    lSBLetters.Append(lLstLettresEnliassement[i]);
                }

                lRefType1Error.LstChildrenException.Add(new cStringBaseException(2, string.Format("La lettre d'enliassement n'est pas valide ({0}). Les valeurs possibles sont : {1}.", this._strLibelle, lSBLetters.ToString())));
            }

            // An empty number, or one the wrapper rejects, gives code 3.
            if (string.IsNullOrEmpty(this._NumeroEnliassement.strValue) || !this._NumeroEnliassement.IsValid(ref lException, RefType1Label.NUMENLIASSEMENT))
            {
                lRefType1Error.LstChildrenException.Add(new cStringBaseException(3, string.Format("Le numéro d'enliassement n'est pas valide ({0}).", this._strLibelle)));
            }

            if (lRefType1Error.LstChildrenException.Count == 0)
            {
                return true;
            }
            else
            {
                pException.LstChildrenException.Add(lRefType1Error);
                return false;
            }
        }
        #endregion
    }
}
