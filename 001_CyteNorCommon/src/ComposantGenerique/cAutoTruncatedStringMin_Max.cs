using System.Diagnostics;
using CyteNor.Common.Exceptions;

namespace CyteNor.Common.ComposantGenerique
{
    /// <summary>
    /// Classe destinée à capturer les chaines à tronquer SANS EXCEPTION
    /// </summary>
    public class cAutoTruncatedStringMin_Max
    {
        #region Private attributes
        private string _originalValue;
        private cStringMin_Max _value;
        #endregion

        #region Public attributes
        #endregion

        #region Private methods

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructeur par défaut : longueur minimale nulle, sans longueur maximale et type -1
        /// </summary>
        cAutoTruncatedStringMin_Max()
            : this(0, int.MaxValue, -1) { }
        
        /// <summary>
        /// Constructeur destiné à recevoir le type servant au message d'exception
        /// et la longueur maximale de la chaine traitée par la classe
        /// </summary>
        /// <param name="pIType">le type pour le message d'exception</param>
        /// <param name="pMaxLength">la longueur maximale de la chaine</param>
        public cAutoTruncatedStringMin_Max(int pMinLength, int pMaxLength, int pIType)
        {
            // These checks run only in debug builds. A release build passes bad bounds straight to
            // cStringMin_Max.
            Debug.Assert(0 <= pMinLength);
            Debug.Assert(pMinLength <= pMaxLength);

            // A null original means no value was assigned, and Value returns null until one is.
            _originalValue = null;
            _value = new cStringMin_Max(pMinLength, pMaxLength, pIType);
        }

        /// <summary>
        /// Constructeur complet.
        /// </summary>
        /// <param name="pIType">type de l'attribut</param>
        /// <param name="pMaxLength">longueur maxi de la chaine</param>
        /// <param name="pBolIsValueRequired">indique que la valeur est obligatoire</param>
        public cAutoTruncatedStringMin_Max(int pMinLength, int pMaxLength, int pIType, bool pBolIsValueRequired)
        {
            Debug.Assert(0 <= pMinLength);
            Debug.Assert(pMinLength <= pMaxLength);

            _originalValue = null;
            _value = new cStringMin_Max(pMinLength, pMaxLength, pIType, pBolIsValueRequired);
        }

        /// <summary>
        /// Constructeur complet.
        /// </summary>
        /// <param name="pIType">type de l'attribut</param>
        /// <param name="pMaxLength">longueur maxi de la chaine</param>
        /// <param name="pBolIsValueRequired">indique que la valeur est obligatoire</param>
        /// <param name="pBolControlStrict">D.O.P.F. doit être traité différemment : il admet les apostrophes</param>
        public cAutoTruncatedStringMin_Max(int pMinLength, int pMaxLength, int pIType, bool pBolIsValueRequired, bool pBolControlStrict)
        {
            Debug.Assert(0 <= pMinLength);
            Debug.Assert(pMinLength <= pMaxLength);

            _originalValue = null;
            _value = new cStringMin_Max(pMinLength, pMaxLength, pIType, pBolIsValueRequired, pBolControlStrict);
        }

        /// <summary>
        /// Vérifie la longueur et la valeur de la chaine
        /// </summary>
        /// <param name="pExceptionBase">Remonte les exceptions levées</param>
        /// <param name="pStrLabel">nom de l'attribut</param>
        /// <returns></returns>
        public bool IsValid(ref cExceptionBase pExceptionBase, string pStrLabel)
        {
            // This validates the stored string, which may already be truncated, and not
            // OriginalValue.
            return _value.IsValid(ref pExceptionBase, pStrLabel);
        }

        /// <summary>
        /// recupère une représentation en chaine de la chaine autotronquabled
        /// </summary>
        /// <returns>_value.ToString()</returns>
        public override string ToString()
        {
            return this.Value;
        }
        #endregion

        #region implicit operators
        /// <summary>
        /// conversion de la classe autoTruncatedString en string
        /// </summary>
        /// <param name="pAutoTruncatedString">instance de la classe AutoTruncatedString</param>
        /// <returns>_originalValue</returns>
        public static implicit operator string(cAutoTruncatedStringMin_Max pAutoTruncatedString)
        {
            // A null instance converts to a null string instead of throwing.
            if (pAutoTruncatedString == null)
            {
                return null;
            }
            return pAutoTruncatedString.Value;
        }
        #endregion

        #region assesseurs
        /// <summary>
        /// chaine saisie avant toute troncature
        /// </summary>
        public string OriginalValue
        {
            get { return _originalValue; }
        }

        /// <summary>
        /// chaine apres traitement : tronquée de maxLength caractères
        /// </summary>
        public string Value
        {
            get
            {
                // OriginalValue governs nullness: whenever it is null, Value is null, whatever the
                // inner object holds.
                if (_originalValue == null)
                    return null;
                else
                    return _value.strXmlValue;
            }
            set
            {
                // Assigning null clears both the original and the stored string.
                if (value == null)
                {
                    // Nulle si vide
                    _originalValue = null;
                    _value.strValue = null;
                }
                else
                {
                    // Originale conservée intégralement
                    _originalValue = value;
                    // Too-long input is cut without any exception. With iMaxLength 5, "ABCDEFG" is
                    // stored as "ABCDE", and OriginalValue keeps "ABCDEFG". Minimum length is not
                    // checked here; only IsValid checks it.
                    if (value.Length > _value.iMaxLength)
                    {
                        // La chaine stockée est tronquée
                        _value.strValue = value.Substring(0, _value.iMaxLength);
                    }
                    else
                    {
                        _value.strValue = value;
                    }
                }
            }
        }
        #endregion
    }
}
