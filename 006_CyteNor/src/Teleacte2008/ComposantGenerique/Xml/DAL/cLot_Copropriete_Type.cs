/*
 * Holds one co-ownership lot for XML reading and writing: a number and a surface, each kept in a
 * validating wrapper whose XML text is what the attributes expose. IsValid gathers the lot's
 * errors under one exception typed by i32ExceptionType and hands it to the caller only on failure.
 * IsNumeroValid adds a number-format rule on top of the wrapper's own check.
 */
using System;
using System.Xml.Serialization;

using CyteNor.Common.Exceptions;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable]
    [XmlType(Namespace = "http://teleactes.real.not/v2008l" ,TypeName="Lot_Copropriete_Type")]
    public class cLot_Copropriete_Type
    {
        #region Propriétés XML

        #region numero
        [XmlAttribute(AttributeName = "numero")]
        public string strNumero
        {
            get { return _Numero.strXmlValue; }
            set { _Numero.strValue = value; }
        }

        private cStringSEMin_Max _Numero = new cStringSEMin_Max(1, 7, 1, true);
        #endregion // Numero

        #region surface
        [XmlAttribute(AttributeName = "surface")]
        public string strSurface
        {
            get { return this._Surface.ValueForXml; }
            set { this._Surface.ValueForXml = value; }
        }

        private cDecimalBase _Surface = new cDecimalBase(4, 2);
        #endregion

        #endregion // Propriétés XML

        #region Propriétés non persistantes (en XML)

        int _i32ExceptionType;
        /// <summary>
        /// Méthode permettant de savoir quel record error message d'exception est utilisé par le lot pour chacunes des propriétés
        /// </summary>
        [XmlIgnore()]
        public int i32ExceptionType { get { return _i32ExceptionType; } set { _i32ExceptionType = value; } }

        #endregion // Propriétés non persistantes (en XML)

        #region Methodes

        /// <summary>
        /// Méthode permettant de savoir si les lots sont valides (pas de valeurs ridicules)
        /// </summary>
        /// <param name="pLotsErrors">Exceptions des lots en cours</param>
        /// <returns>Si les lots sont valides</returns>
        public bool IsValid(ref cExceptionBase pLotsErrors)
        {
            bool bValid = true;

            cExceptionBase lEx = new cLot_Copropriete_TypeException(this.i32ExceptionType);

            // Because &= on bools evaluates both sides, the surface is still checked after a bad
            // number, so every error of the lot is reported in one pass.
            bValid &= this.IsNumeroValid(ref lEx);
            bValid &= _Surface.IsValid(ref lEx, LotLabel.SURFACE);

            // An empty exception is never attached, so a valid lot leaves the caller's list
            // untouched; pLotsErrors must already exist, since its child list is used directly.
            if (!bValid)
                pLotsErrors.LstChildrenException.Add(lEx);

            return bValid;
        }

        public bool IsNumeroValid(ref cExceptionBase pVolumesEx)
        {
            bool bIsNumeroValid = this._Numero.IsValid(ref pVolumesEx, LotLabel.NUMLOT);
            if (bIsNumeroValid)
            {
                // An empty number skips this extra rule; whether it is accepted at all is decided
                // by the wrapper check above.
                if (!string.IsNullOrEmpty(_Numero.strValue))
                {
                    int i32TryParse;
                    // Rejects a number that parses as an integer of zero or less, or that has more
                    // than one character and whose part before the last character is not an
                    // integer. For example, '0' and '-3' fail, and 'A1' fails because 'A' is not
                    // an integer, while '12', '12B' and a lone 'B' pass.
                    if ((int.TryParse(_Numero.strValue, out i32TryParse) && i32TryParse <= 0)
                            || (_Numero.strValue.Length > 1
                                && int.TryParse(_Numero.strValue.Substring(0, _Numero.strValue.Length - 1), out i32TryParse) == false))
                    {
                        // The extra error goes into the same exception the wrapper check writes
                        // to, so the caller sees it among the other lot errors.
                        pVolumesEx.LstChildrenException.Add(new cStringBaseException(2, string.Format("{0} incorrect", LotLabel.NUMLOT)));
                        bIsNumeroValid = false;
                    }
                }
            }
            return bIsNumeroValid;
        }
        #endregion //Methodes

        #region Structures


        private struct LotLabel
        {
            public const string NUMLOT = "Numéro du lot";
            public const string SURFACE = "Surface du lot";
            public const string ERROR = "Une erreur s'est glissée dans le(s) lot(s):";
        }

        #endregion
    }
}
