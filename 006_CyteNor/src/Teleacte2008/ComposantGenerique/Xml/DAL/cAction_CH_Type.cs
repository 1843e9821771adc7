/*
 * Holds one action entry for XML serialization: each text value lives in a validator object, is
 * set through strValue and is read back in its XML form. IsValid runs the four validators against
 * one fresh exception and attaches that exception to the caller's only when a check fails.
 * SetReferenceAction truncates before storing, CleanBeforeSign blanks the commune and the
 * code-sages, and both Clone methods copy through the public properties.
 */
using System;
using System.Xml.Serialization;
using CyteNor.Common.Exceptions;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Common.ComposantGenerique;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable]
    [XmlType(Namespace = "http://teleactes.real.not/v2008l")]
    public class cAction_CH_Type
    {
        /// <summary>
        /// Copies from the argument, not from this instance. Strings are read through the XML-form
        /// getters and written back through the setters, so the copy holds each value as it would
        /// be serialized.
        /// </summary>
        public cAction_CH_Type Clone(cAction_CH_Type pAction_CH_TypeACloner)
        {
            cAction_CH_Type CloneAction_CH_Type = new cAction_CH_Type();
            CloneAction_CH_Type.i32ExceptionType = pAction_CH_TypeACloner.i32ExceptionType;

            CloneAction_CH_Type.strCity = pAction_CH_TypeACloner.strCity;
            CloneAction_CH_Type.strCodeSages = pAction_CH_TypeACloner.strCodeSages;
            CloneAction_CH_Type.strNumAction = pAction_CH_TypeACloner.strNumAction;
            CloneAction_CH_Type.strReferenceAction = pAction_CH_TypeACloner.strReferenceAction;
            CloneAction_CH_Type.TypeAction = pAction_CH_TypeACloner.TypeAction;

            return CloneAction_CH_Type;
        }

        private int _i32ExceptionType = 0;

        struct ActionLabel
        {
            public const string NUMACTION = "Numéro séquentiel de l'action";
            public const string REFACTION = "Référence usager de l'action";
            public const string ERROR = "Une erreur s'est produite dans l'action de la conservation:";
        }

        /// <summary>
        /// Commune.
        /// </summary>
		[XmlElement(ElementName="city-sages", Order=0)]
		public string strCity
		{
			get { return _City.strXmlValue; }
			set
			{
				_City.strValue = value;
			}
		}

        [XmlElement("code-sages", Order = 1, IsNullable = false)]
        public string strCodeSages
        {
            get { return _CodeSages.strXmlValue; }
            set 
            {
                _CodeSages.strValue = value; 
            }
        }

        /// <summary>
        /// Order 0 to 4 fixes the element sequence, and XmlSerializer needs Order on every element
        /// once any member uses it.
        /// </summary>
        [XmlElement(ElementName = "type-action", Order = 2)]
		public Enum_Action_CH TypeAction
        {
            get { return _TypeAction; }
            set { _TypeAction = value; }
        }

        [XmlElement(ElementName="numero-action", Order = 3)]
		public string strNumAction
		{
            get { return _NumAction.strValueForXml; }
			set
			{
                _NumAction.strValue = value;
			}
		}

        [XmlElement(ElementName = "reference-action", Order = 4)]
        public string strReferenceAction
        {
            get { return _ReferenceAction.strXmlValue; }
            set {
                _ReferenceAction.strValue = value; 
            }
        }

        /// <summary>
        /// A new instance therefore serializes type-action as C until it is set.
        /// </summary>
        private Enum_Action_CH _TypeAction = Enum_Action_CH.C;
        private cNumerique _NumAction = new cNumerique(2, 2, true);
        private cStringMin_Max _ReferenceAction = new cStringMin_Max(1, 30, 3, true);
        private cStringMin_Max _CodeSages = new cStringMin_Max(1, 7, 4);

        private cStringBase _City = new cStringBase(250, 5, false);

        [XmlIgnore]
        public int i32ExceptionType
        {
            get { return _i32ExceptionType; }
            set { _i32ExceptionType = value; }
        }

        /// <summary>
        /// &amp;= evaluates every validator even after one fails, so all errors gather in lEx.
        /// pException is touched only on failure and must then be non-null.
        /// </summary>
        public bool IsValid(ref cExceptionBase pException)
        {
            bool bolRes = true;
            cExceptionBase lEx = new cAction_CH_TypeException(_i32ExceptionType);

            bolRes &= _City.IsValid(ref lEx, "Ville code-sages");
            bolRes &= _CodeSages.IsValid(ref lEx, "Code-sages");
            bolRes &= _NumAction.IsValid(ref lEx, "Numéro séquentiel de l'action");
            bolRes &= _ReferenceAction.IsValid(ref lEx, "Référence usager de l'action");

            if (!bolRes)
                pException.LstChildrenException.Add(lEx);

            return bolRes;
        }

        /// <summary>
        /// After this call both validators hold null, and their getters and IsValid see that null.
        /// </summary>
        public void CleanBeforeSign()
        {
            _CodeSages.strValue = null;
            _City.strValue = null;
        }

        /// <summary>
        /// Caps the text at 30 characters: a 35-character reference keeps its first 30, while null
        /// or shorter input is stored as is. The strReferenceAction setter does no such truncation.
        /// </summary>
        public void SetReferenceAction(string pStrRefAction)
        {
            _ReferenceAction.strValue = (pStrRefAction != null && pStrRefAction.Length > 30)
                ? pStrRefAction.Substring(0, 30) : pStrRefAction;
        }

        /// <summary>
        /// Clone l'instance courrante.
        /// </summary>
        /// <returns></returns>
        public cAction_CH_Type Clone()
        {
            // Makes the same copy as the overload above, except that the commune is read through
            // an explicit string conversion of _City rather than through the strCity getter.
            return new cAction_CH_Type()
            {
                i32ExceptionType = _i32ExceptionType,
                strCity = (string)_City,
                strCodeSages = this.strCodeSages,
                strNumAction = this.strNumAction,
                strReferenceAction = this.strReferenceAction,
                TypeAction = this.TypeAction
            };
        }
    }
}
