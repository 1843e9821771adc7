using CyteNor.Common.Exceptions;

namespace CyteNor.Common.ComposantGenerique
{
    /// <summary>
    /// Cette classe remplace la classe cNumerique pour le manque de clarté de la gestion des "Strvalue" dans certaines propriétés PURE.
    /// La classe cNumerique ne permet pas de remonter la valeur sur-remplie suite au contrôle d'intégrité.
    /// La classe cAutoTruncatedNumeric elle permet de remonter la valeur sur-remplie et de la récupérer par la propiété OriginalValue.
    /// Attention : mise à jour automatique de la valeur tronquée avant réception par le provider
    /// </summary>
    public class cAutoTruncatedNumeric
    {
        string _originalValue;
        cNumerique _value;

        /// <summary>
        /// Used only for serialization; a length of 0 with type -1 yields a fixed zero-length
        /// component.
        /// </summary>
        private cAutoTruncatedNumeric()
            : this(0, -1, false)
        {
        }

        public cAutoTruncatedNumeric(int pIntFixe, int pIType, bool pBolIsValueRequired)
        {
            _originalValue = null;
            _value = new cNumerique(pIntFixe, pIType, pBolIsValueRequired);
        }

        /// <summary>
        /// Length bounds are checked only in debug builds.
        /// </summary>
        public cAutoTruncatedNumeric(int pMinLength, int pMaxLength, int pIType, bool pBolIsValueRequired)
        {
            System.Diagnostics.Debug.Assert(0 <= pMinLength);
            System.Diagnostics.Debug.Assert(pMinLength <= pMaxLength);

            _originalValue = null;
            _value = new cNumerique(pMinLength, pMaxLength, pIType, pBolIsValueRequired);
        }

        /// <summary>
        /// pBolIsPositiveInteger is passed on to the cNumerique positive-integer mode.
        /// </summary>
        public cAutoTruncatedNumeric(int pMinLength, int pMaxLength, int pIType, bool pBolIsValueRequired, bool pBolIsPositiveInteger)
        {
            System.Diagnostics.Debug.Assert(0 <= pMinLength);
            System.Diagnostics.Debug.Assert(pMinLength <= pMaxLength);

            _originalValue = null;
            _value = new cNumerique(pMinLength, pMaxLength, pIType, pBolIsValueRequired, pBolIsPositiveInteger);
        }

        public bool IsValid(ref cExceptionBase pExceptionBase, string pStrLabel)
        {
            return _value.IsValid(ref pExceptionBase, pStrLabel);
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// A null instance converts to null instead of throwing.
        /// </summary>
        public static implicit operator string(cAutoTruncatedNumeric pAutoTruncatedNumeric)
        {
            if (pAutoTruncatedNumeric == null)
            {
                return null;
            }
            else
            {
                return pAutoTruncatedNumeric.Value;
            }
        }

        /// <summary>
        /// Returns null until a value is set, even though the inner component starts as an empty
        /// string.
        /// </summary>
        public string Value
        {
            get
            {
                if (_originalValue == null)
                {
                    return null;
                }
                else
                {
                    return _value.strValueForXml;
                }
            }
            set
            {
                if (value == null)
                {
                    _originalValue = null;
                    _value.strValue = null;
                }
                else
                {
                    _originalValue = value;

                    // Values longer than the maximum are cut to it, e.g. "123456" with max 4
                    // stores "1234", while OriginalValue keeps "123456".
                    if (value.Length > _value.iMaxLength)
                    {
                        _value.strValue = value.Substring(0, _value.iMaxLength);
                    }
                    else
                    {
                        _value.strValue = value;
                    }
                }
            }
        }

        public string OriginalValue
        {
            get { return _originalValue; }
        }
    }
}
