using System;
using System.Collections.Generic;
using System.Xml;

namespace CyteNor.Common.Xml
{

    /// <summary>
    /// Base class for xml serialization
    /// </summary>
    public abstract class cSerializeBase : ISerializeBase
    {
        #region properties

        #region abstract

        /// <summary>
        /// Get tag name of the serialized/deserialized object 
        /// </summary>
        public abstract string TagName { get; }

        #endregion

        #endregion

        #region Members

        #region Const

        private string _cstStrDECIMAL_SEPARATOR
        {
            // The current culture's decimal separator is the character at index 1 of
            // (0.1).ToString(). For example "0.1" gives "." and "0,1" under a French culture gives
            // ",". Writers replace it with "." and readers map "." or "," back to it, so the XML
            // stays culture-neutral.
            get { return (0.1).ToString().Substring(1, 1); }
        }
        #endregion // Const

        /// <summary>
        /// Errors is static, so every instance and every document share one list. Nothing in this
        /// class clears it, so messages accumulate across calls.
        /// </summary>
        public static List<String> Errors = new List<string>();
        /// <summary>
        /// bolThrowExceptionOnError is static too. Changing it switches every instance between
        /// failing fast and only collecting messages.
        /// </summary>
        public static Boolean bolThrowExceptionOnError = true;

        #endregion // Members

        #region Methodes/Fonctions

        #region Error handling

        /// <summary>
        /// Gestion des exceptions. Le message de l'exception est ajouté à la liste Errors,
        /// puis l'exception est propagée si bolThrowExceptionOnError est à true.
        /// </summary>
        /// <param name="E">Exception</param>
        protected void ThrowException(Exception E)
        {
            // A null exception is replaced so that a message can always be recorded.
            if (E == null)
            {
                E = new Exception("unkown exception");
            }
            // The message is recorded before any throw, so Errors lists each failure even when it
            // is thrown. When the flag is false, the caller continues past the call and returns
            // whatever fallback value it already holds.
            Errors.Add(E.Message);
            if (bolThrowExceptionOnError)
            {
                throw E;
            }
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Indique si l'objet est requis ?
        /// </summary>
        public Boolean BolIsRequired
        {
            get { return this._bolIsRequired; }
        }

        /// <summary>
        /// Indique si l'objet est requis ?
        /// </summary>
        public virtual Boolean bolIsRequired
        {
            get { return _bolIsRequired; }
            set { _bolIsRequired = value; }
        }

        protected virtual Boolean bolSerialize
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// On peut préciser si la donnée modifié doit être upader, updater, deletée, ou undefine
        /// </summary>
        public cDataState DataState
        {
            get { return this._DataState; }
            set { this._DataState = value; }
        }

        #endregion

        #region Methodes toolbox

        /// <summary>
        /// Verifie l'existence de l'attribut dans la catégorie XML.
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml</param>
        /// <param name="strAttributeName">Nom de l'attribut</param>
        /// <returns>Ture si l'attribut existe, false dans le cas contraire.</returns>
        public Boolean bolAttributeExist(XmlNode pReaderNode, String strAttributeName)
        {
            return (this.GetAttributeNode(pReaderNode, strAttributeName, false) != null);
        }

        #region Serialize

        #region i32

        /// <summary>
        /// Serialize par attribut e.g. &lt;toto titi="34"/&gt; appelle la méthode en spécifiant 
        /// 34 en tant qu'argument "value" et "titi" en tant qu'argument "attribute name".
        /// </summary>
        /// <param name="pParent"></param>
        /// <param name="strName"></param>
        /// <param name="i32Value"></param>
        /// <returns></returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Int32 i32Value)
        {
            return this.AddAttributeToNode(pParent, strName, XmlConvert.ToString(i32Value));
        }
        /// <summary>
        /// Serialize par attribut e.g. &lt;toto titi="34"/&gt; appelle la méthode en spécifiant 
        /// 34 en tant qu'argument "value" et "titi" en tant qu'argument "attribute name".
        /// </summary>
        /// <param name="pParent"></param>
        /// <param name="strName"></param>
        /// <param name="i32Value"></param>
        /// <param name="bolRequired"></param>
        /// <returns></returns>
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Int32 i32Value, Boolean bolRequired)
        {
            return this.AddAttributeToNode(pParent, strName, i32Value, bolRequired, 0);
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Int32 i32Value, Boolean bolRequired, Int32 i32DefaultValue)
        {
            // A value equal to the default is omitted unless required. A reader given the same
            // default restores it, so writer and reader defaults must match.
            if (bolRequired || i32Value != i32DefaultValue)
            {
                return this.AddAttributeToNode(pParent, strName, i32Value);
            }
            return null;
        }


        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Nullable<Int32> ni32Value)
        {
            if (!ni32Value.HasValue)
            {
                // A null integer becomes an empty attribute, which the nullable readers return as
                // null.
                return this.AddAttributeToNode(pParent, strName, "");
            }
            return this.AddAttributeToNode(pParent, strName, ni32Value.Value);
        }
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Nullable<Int32> ni32Value, Boolean bolRequired)
        {
            if (!ni32Value.HasValue)
            {
                // With bolRequired false, a null value writes nothing, so a reader with a default
                // gets that default rather than null.
                return this.AddAttributeToNode(pParent, strName, "", bolRequired);
            }
            // A present value is always written, whatever bolRequired says.
            return this.AddAttributeToNode(pParent, strName, ni32Value.Value, true);
        }
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Nullable<Int32> ni32Value
                                         , Boolean bolRequired, Nullable<Int32> ni32DefaultValue)
        {
            // Nullable comparison treats two nulls as equal. A null value with a null default is
            // therefore omitted unless required.
            if (bolRequired || ni32Value != ni32DefaultValue)
            {
                if (!ni32Value.HasValue)
                {
                    return this.AddAttributeToNode(pParent, strName, "");
                }
                return this.AddAttributeToNode(pParent, strName, ni32Value.Value);
            }
            return null;
        }
        #endregion

        #region decimal

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Decimal decValue)
        {
            // The "G" output uses the current culture's separator, so it is rewritten to ".". For
            // example 1,5 under a French culture is written as "1.5".
            return this.AddAttributeToNode(pParent, strName, decValue.ToString("G").Replace(_cstStrDECIMAL_SEPARATOR, "."));
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Decimal decValue
                                                  , Boolean bolRequired, Decimal decDefaultValue)
        {
            // Decimal.Equals compares numeric value, so 1.0 and 1.00 count as equal to the
            // default.
            if (bolRequired || !decValue.Equals(decDefaultValue))
            {
                return this.AddAttributeToNode(pParent, strName, decValue);
            }
            return null;
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Decimal decValue, Int32 intNbDigits)
        {
            // A negative count is reported through ThrowException. When bolThrowExceptionOnError
            // is false, execution continues with that count.
            if (intNbDigits < 0)
            {
                this.ThrowException(new ArgumentOutOfRangeException("intNbDigits", "intNbDigits must be positive or null"));
            }

            // The digit count indexes this table, so 2 selects "0.00". A custom format rounds half
            // away from zero, so 2.345 is written as "2.35".
            String[] strFormat = { "0", "0.0", "0.00", "0.000", "0.0000", "0.00000", "0.000000", "0.0000000", "0.00000000", "0.000000000" };
            // Counts above 9 are capped at the last pattern. For example 12 digits writes with 9
            // decimals.
            if (intNbDigits >= strFormat.Length)
            {
                intNbDigits = strFormat.Length - 1;
            }

            return this.AddAttributeToNode(pParent, strName, decValue.ToString(strFormat[intNbDigits]).Replace(_cstStrDECIMAL_SEPARATOR, "."));
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Decimal decValue
                                                  , Boolean bolRequired, Decimal decDefaultValue, Int32 intNbDigits)
        {
            if (bolRequired || !decValue.Equals(decDefaultValue))
            {
                return this.AddAttributeToNode(pParent, strName, decValue, intNbDigits);
            }
            return null;
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Nullable<Decimal> ndecValue)
        {
            if (!ndecValue.HasValue)
            {
                return this.AddAttributeToNode(pParent, strName, "");
            }
            return this.AddAttributeToNode(pParent, strName, ndecValue.Value);
        }
        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Nullable<Decimal> ndecValue
                                         , Boolean bolRequired, Nullable<Decimal> ndecDefaultValue)
        {
            if (bolRequired || ndecValue != ndecDefaultValue)
            {
                if (!ndecValue.HasValue)
                {
                    return this.AddAttributeToNode(pParent, strName, "");
                }
                return this.AddAttributeToNode(pParent, strName, ndecValue.Value);
            }
            return null;
        }


        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Nullable<Decimal> ndecValue, Int32 intNbDigits)
        {
            // This overload always writes, using an empty attribute when the value is null.
            return AddAttributeToNode(pParent, strName, ndecValue, intNbDigits, null, true);
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Nullable<Decimal> ndecValue, Int32 intNbDigits
                                                  , Nullable<Decimal> ndecDefaultValue, Boolean bolRequired)
        {
            if (bolRequired || ndecValue != ndecDefaultValue)
            {
                if (!ndecValue.HasValue)
                {
                    return this.AddAttributeToNode(pParent, strName, "");
                }
                return this.AddAttributeToNode(pParent, strName, ndecValue.Value, intNbDigits);
            }
            return null;
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Nullable<Decimal> ndecValue
                                                  , Boolean bolRequired, Nullable<Decimal> ndecDefaultValue, Int32 intNbDigits)
        {
            if (bolRequired || ndecValue != ndecDefaultValue)
            {
                if (!ndecValue.HasValue)
                {
                    return this.AddAttributeToNode(pParent, strName, "");
                }
                return this.AddAttributeToNode(pParent, strName, ndecValue.Value, intNbDigits);
            }
            return null;
        }

        #endregion

        #region bool

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Boolean bolValue)
        {
            // A plain bool is always written as "true" or "false".
            return this.AddAttributeToNode(pParent, strName, bolValue, true, true);
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String pStrName, Nullable<Boolean> pnbolValue)
        {
            if (!pnbolValue.HasValue)
            {
                return this.AddAttributeToNode(pParent, pStrName, "");
            }
            return this.AddAttributeToNode(pParent, pStrName, pnbolValue.Value, true, true);
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, Boolean bolValue, Boolean bolRequired, Boolean bolDefaultValue)
        {
            String strValue = String.Empty;
            // When not required and equal to the default, the text stays empty. Passing
            // bolRequired false then makes the string writer add nothing.
            if (bolRequired || !bolValue.Equals(bolDefaultValue))
            {
                strValue = XmlConvert.ToString(bolValue);
            }
            return this.AddAttributeToNode(pParent, strName, strValue, bolRequired);
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String pStrName, Nullable<Boolean> pNBolValue, Boolean pBolRequired)
        {
            if (!pNBolValue.HasValue)
            {
                // A null bool is written as an empty attribute only when required, otherwise it is
                // skipped.
                if (pBolRequired)
                {
                    return this.AddAttributeToNode(pParent, pStrName, "");
                }
                return null;
            }
            return this.AddAttributeToNode(pParent, pStrName, XmlConvert.ToString(pNBolValue.Value), true);
        }

        #endregion

        #region string

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, String strValue)
        {
            return this.AddAttributeToNode(pParent, strName, strValue, true);
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, String strValue, Boolean bolRequired)
        {
            XmlAttribute objAttribute = null;
            // Without a throw, execution continues to dereference the node.
            if (pParent == null)
            {
                this.ThrowException(new ArgumentNullException("Parent node cannot be null"));
            }
            if (pParent.OwnerDocument == null)
            {
                this.ThrowException(new ArgumentException("Node parent must have OwnerDocument !"));
            }

            // Required attributes are written even when empty. Optional ones are written only with
            // non-empty text.
            if (bolRequired || !String.IsNullOrEmpty(strValue))
            {
                objAttribute = pParent.OwnerDocument.CreateAttribute(strName);
                // Values are stored through XmlConvert.EncodeName, so a space becomes "_x0020_".
                // Every reader decodes with XmlConvert.DecodeName, and the two must stay paired or
                // stored text will not round-trip.
                objAttribute.Value = XmlConvert.EncodeName(strValue);
                pParent.Attributes.Append(objAttribute);
            }
            return objAttribute;
        }

        #endregion

        #region DateTime

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, DateTime dteValue, Boolean bolWithTime)
        {
            return this.AddAttributeToNode(pParent, strName, dteValue, bolWithTime, true, DateTime.MinValue);
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, DateTime dteValue
                                                  , Boolean bolWithTime, Boolean bolRequired)
        {
            return this.AddAttributeToNode(pParent, strName, dteValue, bolWithTime, bolRequired, DateTime.MinValue);
        }

        protected XmlAttribute AddAttributeToNode(XmlNode pParent, String strName, DateTime dteValue
                                                  , Boolean bolWithTime, Boolean bolRequired, DateTime dteDefaultValue)
        {
            // Equality compares ticks. A value equal to the default, DateTime.MinValue unless
            // given, is omitted when not required.
            if (bolRequired || dteValue != dteDefaultValue)
            {
                if (bolWithTime)
                {
                    // With bolWithTime false, the time of day is dropped from the written value.
                    return this.AddAttributeToNode(pParent, strName, XmlConvert.ToString(dteValue, "yyyy-MM-dd HH:mm:ss"));
                }
                return this.AddAttributeToNode(pParent, strName, XmlConvert.ToString(dteValue, "yyyy-MM-dd"));
            }
            return null;
        }

        #endregion

        #endregion

        #region Deserialize

        #region fondamentales

        /// <summary>
        /// Recherche d'un noeud dans un noeud Xml par noeud ou attribut.
        /// </summary>
        /// <param name="pReaderNode"></param>
        /// <param name="pStrName"></param>
        /// <param name="pStrPrefix"></param>
        /// <param name="pBolRequired"></param>
        /// <returns></returns>
        protected XmlNode GetXPathNode(XmlNode pReaderNode, String pStrName, String pStrPrefix, Boolean pBolRequired)
        {
            // An empty name is reported, but without a throw the lookup still runs.
            if (String.IsNullOrEmpty(pStrName))
            {
                this.ThrowException(new ArgumentNullException("Element or Attribute Name not define"));
            }
            // The name is appended to the prefix to form an XPath, "@" for attributes or nothing
            // for child elements. So the name must be valid in an XPath expression.
            XmlNode objNode = pReaderNode.SelectSingleNode(string.Format("{0}{1}", pStrPrefix, pStrName));
            if (objNode == null && pBolRequired)
            {
                this.ThrowException(new System.Xml.Schema.XmlSchemaException("Node Element or Attribute not found : " + pStrName));
            }
            return objNode;
        }

        /// <summary>
        /// Recherche la valeur du noeud par rapport au nom de l'élèment. Retourne le noeud. La valeur est obtenue par la méthode "Value"
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml.</param>
        /// <param name="pStrName">Nom des élèments à rechercher.</param>
        /// <param name="pbolRequired">L'élèment recherché est-il requis ou non ?</param>
        /// <returns>Le noeud ou null.</returns>
        protected XmlNode GetElementNode(XmlNode pReaderNode, String pStrName, Boolean pbolRequired)
        {
            return this.GetXPathNode(pReaderNode, pStrName, string.Empty, pbolRequired);
        }

        protected XmlNode GetAttributeNode(XmlNode pReaderNode, String pStrAttributeName, Boolean pBolRequired)
        {
            return this.GetXPathNode(pReaderNode, pStrAttributeName, "@", pBolRequired);
        }

        #endregion

        #region i32

        /// <summary>
        /// Recherche la valeur de l'attribut. Retourne la valeur de l'attribut récupérée par la méthode "Value".
        /// Si l'attribut n'est pas trouvé, renvoi une exception.
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml.</param>
        /// <param name="strAttributeName">Nom des attributs à rechercher.</param>
        /// <returns>La valeur de l'attribut ou bien une exception.</returns>
        protected virtual Int32 i32GetAttributeValue(XmlNode pReaderNode, String strAttributeName)
        {
            Int32 i32Res = Int32.MinValue;
            String strVal = this.strGetAttributeValue(pReaderNode, strAttributeName);
            // An empty or missing value short-circuits before TryParse, so without throwing the
            // result stays Int32.MinValue. A failed TryParse sets the result to 0.
            if (String.IsNullOrEmpty(strVal) || !Int32.TryParse(strVal, out i32Res))
            {
                this.ThrowException(new ArithmeticException("Bad number format : " + strVal));
            }
            return i32Res;
        }
        protected virtual Int32 i32GetAttributeValue(XmlNode pReaderNode, String strAttributeName
                         , Int32 i32DefaultValue)
        {
            Int32 i32Res = i32DefaultValue;
            // A missing or empty attribute returns the default unchanged. Only a present,
            // non-numeric value is reported.
            String strVal = this.strGetAttributeValue(pReaderNode, strAttributeName, string.Empty);
            if (!String.IsNullOrEmpty(strVal))
            {
                if (!Int32.TryParse(strVal, out i32Res))
                {
                    this.ThrowException(new ArithmeticException("Bad number format : " + strVal));
                }
            }
            return i32Res;
        }

        protected virtual Nullable<Int32> ni32GetAttributeValue(XmlNode pReaderNode, String strAttributeName)
        {
            // Missing and empty are told apart here. Missing is an error, while an empty
            // attribute, as written for a null value, reads back as null.
            String strVal = this.strGetAttributeValue(pReaderNode, strAttributeName, true);
            if (strVal == null)
            {
                this.ThrowException(new Exception("Missing required XML attribute : " + strAttributeName));
            }

            if (String.IsNullOrEmpty(strVal))
            {
                return null;
            }
            // The attribute is read a second time and parsed by the required integer reader.
            return this.i32GetAttributeValue(pReaderNode, strAttributeName);
        }
        protected virtual Nullable<Int32> ni32GetAttributeValue(XmlNode pReaderNode, String strAttributeName, Nullable<Int32> ni32DefaultValue)
        {
            // A missing attribute gives the caller's default, an empty one gives null, and
            // anything else must parse.
            String strVal = this.strGetAttributeValue(pReaderNode, strAttributeName, false);
            if (strVal == null)
            {
                return ni32DefaultValue;
            }

            if (String.IsNullOrEmpty(strVal))
            {
                return null;
            }
            return this.i32GetAttributeValue(pReaderNode, strAttributeName);
        }

        #endregion

        #region DateTime

        /// <summary>
        /// Recherche la valeur de l'attribut. Retourne la valeur de l'attribut récupérée par la méthode "Value".
        /// Si l'attribut n'est pas trouvé, renvoi une exception.
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml.</param>
        /// <param name="strAttributeName">Nom des attributs à rechercher.</param>
        /// <returns>La valeur de l'attribut ou bien une exception.</returns>
        protected virtual DateTime dteGetAttributeValue(XmlNode pReaderNode, String strAttributeName)
        {
            DateTime dteRes = DateTime.MinValue;
            String strVal = this.strGetAttributeValue(pReaderNode, strAttributeName);
            // DateTime.TryParse uses the current culture. The "yyyy-MM-dd" and "yyyy-MM-dd
            // HH:mm:ss" forms written by this class parse under it.
            if (String.IsNullOrEmpty(strVal) || !DateTime.TryParse(strVal, out dteRes))
            {
                this.ThrowException(new ArithmeticException("Bad date format : " + strVal));
            }
            return dteRes;
        }

        protected virtual DateTime dteGetAttributeValue(XmlNode pReaderNode, String strAttributeName, Boolean bolRequired)
        {
            if (bolRequired)
            {
                return this.dteGetAttributeValue(pReaderNode, strAttributeName);
            }
            // A date that is not required falls back to DateTime.MinValue. This matches the
            // default the writers omit.
            return this.dteGetAttributeValue(pReaderNode, strAttributeName, DateTime.MinValue);
        }

        protected virtual DateTime dteGetAttributeValue(XmlNode pReaderNode, String strAttributeName
                         , DateTime dteDefaultValue)
        {
            DateTime dteRes = dteDefaultValue;
            // Missing or empty returns dteDefaultValue, and a present value must parse.
            String strVal = this.strGetAttributeValue(pReaderNode, strAttributeName, string.Empty);
            if (!String.IsNullOrEmpty(strVal))
            {
                if (!DateTime.TryParse(strVal, out dteRes))
                {
                    this.ThrowException(new ArithmeticException("Bad date format : " + strVal));
                }
            }
            return dteRes;
        }

        #endregion

        #region decimal


        protected virtual Decimal decGetAttributeValue(XmlNode pReaderNode, String strAttributeName)
        {
            Decimal decRes = Decimal.MinValue;
            String strVal = strGetAttributeValue(pReaderNode, strAttributeName);
            if (String.IsNullOrEmpty(strVal))
            {
                ThrowException(new ArithmeticException("Bad decimal format : " + strVal));
                return decRes;
            }

            // Both "." and "," become the current separator before parsing. This lets "1.5" and
            // "1,5" both read as one and a half under either culture.
            strVal = strVal.Replace(".", _cstStrDECIMAL_SEPARATOR).Replace(",", _cstStrDECIMAL_SEPARATOR);
            if (!Decimal.TryParse(strVal, out decRes))
            {
                ThrowException(new ArithmeticException("Bad decimal format : " + strVal));
            }
            return decRes;
        }

        protected virtual Decimal decGetAttributeValue(XmlNode pReaderNode, String strAttributeName
                         , Decimal decDefaultValue)
        {
            Decimal decRes = decDefaultValue;
            String strVal = strGetAttributeValue(pReaderNode, strAttributeName, string.Empty);
            if (!String.IsNullOrEmpty(strVal))
            {
                // Same separator mapping as the required reader, applied only when a value is
                // present.
                strVal = strVal.Replace(".", _cstStrDECIMAL_SEPARATOR).Replace(",", _cstStrDECIMAL_SEPARATOR);
                if (!Decimal.TryParse(strVal, out decRes))
                {
                    ThrowException(new ArithmeticException("Bad decimal format : " + strVal));
                }
            }
            return decRes;
        }

        protected virtual Decimal decGetAttributeValue(XmlNode pReaderNode, String strAttributeName, Int32 intNbDigits)
        {
            if (intNbDigits < 0)
            {
                this.ThrowException(new ArgumentOutOfRangeException("intNbDigits", "intNbDigits must be positive or null"));
            }
            // Math.Round on a decimal rounds half to even. So 2.345 at 2 digits reads as 2.34,
            // while the writer with the same digit count produced "2.35".
            return Math.Round(decGetAttributeValue(pReaderNode, strAttributeName), intNbDigits);
        }

        protected virtual Decimal decGetAttributeValue(XmlNode pReaderNode, String strAttributeName
                         , Decimal decDefaultValue, Int32 intNbDigits)
        {
            if (intNbDigits < 0)
            {
                this.ThrowException(new ArgumentOutOfRangeException("intNbDigits", "intNbDigits must be positive or null"));
            }
            return Math.Round(this.decGetAttributeValue(pReaderNode, strAttributeName, decDefaultValue), intNbDigits);
        }

        protected virtual Nullable<Decimal> ndecGetAttributeValue(XmlNode pReaderNode, String strAttributeName)
        {
            String strVal = strGetAttributeValue(pReaderNode, strAttributeName);
            // The required lookup already reports a missing attribute. This branch then returns
            // null rather than a value.
            if (strVal == null)
            {
                this.ThrowException(new ArithmeticException("Bad decimal format : " + strVal));
                return null;
            }
            else if (string.IsNullOrEmpty(strVal))
            {
                return null;
            }
            return decGetAttributeValue(pReaderNode, strAttributeName);
        }
        protected virtual Nullable<Decimal> ndecGetAttributeValue(XmlNode pReaderNode, String strAttributeName, Nullable<Decimal> ndecDefaultValue)
        {
            // The rule is the same as for nullable integers: missing returns the default and empty
            // returns null.
            String strVal = strGetAttributeValue(pReaderNode, strAttributeName, false);
            if (strVal == null)
            {
                return ndecDefaultValue;
            }

            if (String.IsNullOrEmpty(strVal))
            {
                return null;
            }
            return this.decGetAttributeValue(pReaderNode, strAttributeName);
        }

        protected virtual Nullable<Decimal> ndecGetAttributeValue(XmlNode pReaderNode, String strAttributeName
                                                                   , Int32 intNbDigits)
        {
            if (intNbDigits < 0)
            {
                this.ThrowException(new ArgumentOutOfRangeException("intNbDigits", "intNbDigits must be positive or null"));
            }
            // A null result skips rounding. Only present values are rounded.
            Nullable<Decimal> ndecVal = ndecGetAttributeValue(pReaderNode, strAttributeName);
            if (!ndecVal.HasValue)
            {
                return null;
            }
            return Math.Round(ndecVal.Value, intNbDigits);
        }

        protected virtual Nullable<Decimal> ndecGetAttributeValue(XmlNode pReaderNode, String strAttributeName
                                                                   , Nullable<Decimal> ndecDefaultValue, Int32 intNbDigits)
        {
            if (intNbDigits < 0)
            {
                this.ThrowException(new ArgumentOutOfRangeException("intNbDigits", "intNbDigits must be positive or null"));
            }
            Nullable<Decimal> ndecVal = this.ndecGetAttributeValue(pReaderNode, strAttributeName, ndecDefaultValue);
            if (!ndecVal.HasValue)
            {
                return null;
            }
            return Math.Round(ndecVal.Value, intNbDigits);
        }

        #endregion

        #region bool

        /// <summary>
        /// Recherche la valeur de l'attribut. Retourne la valeur de l'attribut récupérée par la méthode "Value".
        /// Si l'attribut n'est pas trouvé, renvoi une exception.
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml.</param>
        /// <param name="strAttributeName">Nom des attributs à rechercher.</param>
        /// <returns>La valeur de l'attribut ou bien une exception.</returns>
        protected virtual Boolean bolGetAttributeValue(XmlNode pReaderNode, String strAttributeName)
        {
            Boolean bolRes = false;
            String strVal = this.strGetAttributeValue(pReaderNode, strAttributeName);
            // Boolean.TryParse accepts "true" and "false" in any case, which covers what
            // XmlConvert.ToString writes.
            if (String.IsNullOrEmpty(strVal) || !Boolean.TryParse(strVal, out bolRes))
            {
                this.ThrowException(new ArithmeticException("Bad boolean format : " + strVal));
            }
            return bolRes;
        }

        /// <summary>
        /// Recherche la valeur de l'attribut. Retourne la valeur de l'attribut récupérée par la méthode "Value".
        /// Si l'attribut n'est pas trouvé, renvoi la valeur par défaut.
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml.</param>
        /// <param name="strAttributeName">Nom des attributs à rechercher.</param>
        /// <param name="bolDefaultValue">Valeur par défaut.</param>
        /// <returns>La valeur de l'attribut ou la valeur par défaut si la méthode ne le trouve pas.</returns>
        protected virtual Boolean bolGetAttributeValue(XmlNode pReaderNode, String strAttributeName
                         , Boolean bolDefaultValue)
        {
            Boolean bolRes = bolDefaultValue;
            // Missing or empty returns the default.
            String strVal = this.strGetAttributeValue(pReaderNode, strAttributeName, string.Empty);
            if (!String.IsNullOrEmpty(strVal))
            {
                if (!Boolean.TryParse(strVal, out bolRes))
                {
                    this.ThrowException(new ArithmeticException("Bad boolean format : " + strVal));
                }
            }
            return bolRes;
        }

        protected virtual Nullable<Boolean> nbolGetAttributeValue(XmlNode pReaderNode, String pStrAttributeName
                         , Nullable<Boolean> pNBolDefaultValue)
        {
            Boolean bolRes = false;
            // Missing returns the default and empty returns null. A bad value is reported, and
            // without a throw the default is returned.
            String strVal = strGetAttributeValue(pReaderNode, pStrAttributeName, false);
            if (strVal == null)
            {
                return pNBolDefaultValue;
            }
            if (string.IsNullOrEmpty(strVal))
            {
                return null;
            }
            if (Boolean.TryParse(strVal, out bolRes))
            {
                return bolRes;
            }
            else
            {
                this.ThrowException(new FormatException(String.Format("Bad boolean format : {0}", strVal)));
                return pNBolDefaultValue;
            }
        }
        #endregion

        #region string

        /// <summary>
        /// Recherche la valeur de l'attribut. Retourne la valeur de l'attribut récupérée par la méthode "Value".
        /// Si l'attribut n'est pas trouvé, renvoi la valeur par défaut.
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml.</param>
        /// <param name="strAttributeName">Nom des attributs à rechercher.</param>
        /// <param name="strDefaultValue">Valeur par défaut.</param>
        /// <returns>La valeur de l'attribut ou la valeur par défaut si la méthode ne le trouve pas.</returns>
        protected virtual String strGetAttributeValue(XmlNode pReaderNode, String strAttributeName
                         , String strDefaultValue)
        {
            String strVal = this.strGetAttributeValue(pReaderNode, strAttributeName, false);
            // An empty attribute is treated the same as a missing one and yields strDefaultValue.
            return String.IsNullOrEmpty(strVal) ? strDefaultValue : strVal;
        }

        /// <summary>
        /// Recherche la valeur de l'attribut. Retourne la valeur de l'attribut récupérée par la méthode "Value".
        /// Si l'attribut n'est pas trouvé, renvoi une exception s'il est requis, null sinon.
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml.</param>
        /// <param name="strAttributeName">Nom des attributs à rechercher.</param>
        /// <param name="bolRequired">L'attribut recherché est-il requis ou non ?</param>
        /// <returns>La valeur de l'attribut, null ou bien une exception.</returns>
        protected virtual String strGetAttributeValue(XmlNode pReaderNode, String strAttributeName, Boolean bolRequired)
        {
            XmlNode objNode = this.GetAttributeNode(pReaderNode, strAttributeName, bolRequired);
            // Decoding mirrors the EncodeName done when writing. A missing attribute yields null,
            // which callers treat differently from an empty value.
            return objNode != null ? XmlConvert.DecodeName(objNode.Value) : null;
        }

        /// <summary>
        /// Recherche la valeur de l'attribut. Retourne la valeur de l'attribut récupérée par la méthode "Value".
        /// Si l'attribut n'est pas trouvé, renvoi une exception.
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml.</param>
        /// <param name="strAttributeName">Nom des attributs à rechercher.</param>
        /// <returns>La valeur de l'attribut ou bien une exception.</returns>
        protected virtual String strGetAttributeValue(XmlNode pReaderNode, String strAttributeName)
        {
            return this.strGetAttributeValue(pReaderNode, strAttributeName, true);
        }
        #endregion

        #endregion

        #endregion

        #region deserialize

        /// <summary>
        /// Désérialisation de l'objet à partir du noeud Xml. Le noeud est requis.
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml.</param>
        /// <returns>True si le noeud a été désérialisé, false sinon.</returns>
        public Boolean Deserialize(XmlNode pReaderNode)
        {
            return this.Deserialize(pReaderNode, true);
        }

        /// <summary>
        /// Désérialisation de l'objet à partir du noeud Xml, dont le nom doit correspondre à TagName.
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml.</param>
        /// <param name="bolRequired">Le noeud est-il requis ou non ?</param>
        /// <returns>True si le noeud a été désérialisé, false sinon.</returns>
        public Boolean Deserialize(XmlNode pReaderNode, Boolean bolRequired)
        {
            // The node is processed only if present and named exactly TagName. Otherwise the
            // result is false, and it is also reported when required.
            Boolean bolResult = true;
            if (pReaderNode == null)
            {
                if (bolRequired)
                {
                    this.ThrowException(new System.Xml.Schema.XmlSchemaException("Node is null for tag <" + this.TagName + ">"));
                }
                bolResult = false;
            }
            else if (pReaderNode.Name.CompareTo(this.TagName) != 0)
            {
                if (bolRequired)
                {
                    this.ThrowException(new System.Xml.Schema.XmlSchemaException("Node <" + pReaderNode.Name + "> is not a <" + this.TagName + ">"));
                }
                bolResult = false;
            }

            if (bolResult)
            {
                // The state is reset first, so a node without dataState does not keep the state
                // from an earlier read.
                this._DataState = cDataState.Undefine;
                String strData = this.strGetAttributeValue(pReaderNode, cSerializeBase.BASE_ATTRIBUTES.DATA_STATE, false);
                if (!String.IsNullOrEmpty(strData))
                {
                    try
                    {
                        // Text that is not a cDataState name is ignored, leaving the state
                        // Undefine.
                        this._DataState = (cDataState)Enum.Parse(typeof(cDataState), strData);
                    }
                    catch { }
                }
                // Appel de la méthode pour la désérialisation spécifique
                this.OnDeserializing(pReaderNode);
            }

            return bolResult;
        }

        /// <summary>
        /// Méthode pour la désérialisation spécifique d'un objet.
        /// </summary>
        /// <param name="pDeserialisedNode">Noeud désérialisé.</param>
        protected abstract void OnDeserializing(XmlNode pDeserialisedNode);
        #endregion

        #region serialize

        /// <summary>
        /// Sérialisation du noeud dans le document parent.
        /// </summary>
        /// <param name="pXmlDocument">Document Xml parent.</param>
        public void Serialize(XmlDocument pXmlDocument)
        {
            // A document serves as both parent and owner, so the element becomes the root and an
            // existing root would conflict.
            this.Serialize(pXmlDocument, pXmlDocument);
        }

        /// <summary>
        /// Sérialisation du noeud dans le noeud parent.
        /// </summary>
        /// <param name="pXmlNodeParent">Noeud Xml parent.</param>
        public void Serialize(XmlNode pXmlNodeParent)
        {
            this.Serialize(pXmlNodeParent, pXmlNodeParent.OwnerDocument);
        }

        /// <summary>
        /// Sérialisation du noeud dans le document parent.
        /// </summary>
        /// <param name="pXmlNodeParent">Noeud Xml parent.</param>
        /// <param name="pXmlDocumentParent">Document Xml parent.</param>
        private void Serialize(XmlNode pXmlNodeParent, XmlDocument pXmlDocumentParent)
        {
            if (pXmlDocumentParent == null)
            {
                this.ThrowException(new ArgumentNullException("Document node is null"));
            }

            if (pXmlNodeParent == null)
            {
                this.ThrowException(new ArgumentNullException("Parent node is null"));
            }

            // An object is written when required or when bolSerialize allows it. Subclasses
            // override bolSerialize to skip optional objects.
            if (bolIsRequired || bolSerialize)
            {
                XmlNode objNode = pXmlDocumentParent.CreateElement(this.TagName);
                // The element is attached before subclass writing, so OnSerializing works on a
                // node already in the tree.
                pXmlNodeParent.AppendChild(objNode);
                // Undefine is never written. This matches the reader, which treats a missing
                // dataState as Undefine.
                if (_DataState!=cDataState.Undefine)
                {
                    this.AddAttributeToNode(objNode, BASE_ATTRIBUTES.DATA_STATE, this._DataState.ToString(),false);
                }
                this.OnSerializing(objNode);
            }
        }

        /// <summary>
        /// Méthode pour la sérialisation spécifique d'un objet.
        /// </summary>
        /// <param name="pSerialisedNode">Noeud sérialisé.</param>
        protected abstract void OnSerializing(XmlNode pSerialisedNode);

        #endregion

        #region Text value

        /// <summary>
        /// Retourne la valeur du premier noeud texte fils du noeud.
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml.</param>
        public String strGetTextValue(XmlNode pReaderNode)
        {
            if (pReaderNode == null)
            {
                throw new ArgumentNullException("pReaderNode", "Cannot get text value of a null XmlNode !");
            }
            // Only the first text child is returned. CDATA, comments and later text nodes are not
            // read.
            foreach (XmlNode pFils in pReaderNode.ChildNodes)
            {//Parcours des noeud fils pour trouver le premier texte disponible
                if (pFils is XmlText)
                {
                    return XmlConvert.DecodeName(((XmlText)pFils).Data);
                }
            }
            // A node with no text child returns an empty string, not null.
            return String.Empty;
        }

        /// <summary>
        /// Sauvegarde dans "//text()" du noeud la valeur
        /// </summary>
        /// <param name="pReaderNode">Noeud Xml.</param>
        /// <param name="pStrValue">Valeur du noeud</param>
        public void SetTextValue(XmlNode pReaderNode, String pStrValue)
        {
            if (pReaderNode == null)
            {
                throw new ArgumentNullException("pReaderNode", "Cannot set text value of a null XmlNode !");
            }
            // The text is appended rather than replacing existing text, so repeated calls add
            // further text nodes.
            pReaderNode.AppendChild(pReaderNode.OwnerDocument.CreateTextNode(XmlConvert.EncodeName(pStrValue)));
        }
        #endregion // Text value

        #region Copy

        public void Copy(ISerializeBase pToCopied)
        {
            if (pToCopied == null)
            {
                throw new ArgumentNullException("Couldn't copy null object");
            }

            // Only the required flag is copied. The data state and subclass data are left as they
            // are.
            this._bolIsRequired = pToCopied.bolIsRequired;
        }

        #endregion // Copy

        #endregion // Methodes/Fonctions

        #region Fields

        #region Constants

        public struct BASE_ATTRIBUTES
        {
            public const String DATA_STATE = "dataState";
        }

        #endregion // Constants

        /// <summary>
        /// Objects are required by default, so they are serialized even when bolSerialize is false.
        /// </summary>
        private Boolean _bolIsRequired = true; // Requis par défaut.
        private cDataState _DataState = cDataState.Undefine;

        #endregion // Fields

        #region Constructor-Destructor

        protected cSerializeBase()
        {
        }
        #endregion

    }
}
