/*
 * Holds one relative-effects XML element: an optional formality reference and a deposit code
 * attribute, each validated by its own object. Setting the reference stamps it with the
 * business-rule exception type, so its errors are classed that way. IsValid gathers errors from
 * both parts into a container of its own. That container joins the caller's list only when
 * something failed.
 */
using System;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;
using CyteNor.Teleacte2008.ComposantGenerique.Xml;
namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [XmlType("Effet_Relatif_Type", Namespace = "http://teleactes.real.not/v2008l")]
    [Serializable]
    public class cEffet_Relatif_Type
    {
        #region attributes

        private struct EffetRelatifLabel
        {
            public const string REFERENCE = "Référence formalité des effets relatifs";
            public const string CHDEPOT = "Code CH dépôt des effets relatifs";
            public const string ERROR = "Une erreur est survenue dans les effets relatifs:";
        }

        private int _i32ExceptionType;
        private cReference_Formalite_Type _Reference = null;
        private cStringMin_Max _CodeChdepot = new cStringMin_Max(7, 7, 2, true);
        #endregion

        #region Constructors
        public cEffet_Relatif_Type()
        {
            UpdateReferenceException();
        }
        #endregion

        #region properties
        /// <summary>
        /// référence de la formalité de publication correspondant aux effets relatifs 
        /// </summary>
        [XmlElement(ElementName = "reference", Order = 0)]
        public cReference_Formalite_Type Reference
        {
            get
            {
                return _Reference;
            }
            set
            {
                _Reference = value;
                UpdateReferenceException();
            }
        }

        /// <summary>
        /// Called from the Reference setter, so a reference assigned by XmlSerializer or by code is
        /// stamped. It does nothing while the reference is null.
        /// </summary>
        private void UpdateReferenceException()
        {
            if (_Reference != null)
            {
                _Reference.i32ExceptionType = (int)cDAL_Base.EnumExceptionType.eRagleGestion;
            }
        }
        /// <summary>
        /// Code du chef d'inscription à qui on a fait le depot
        /// </summary>
        [XmlAttribute(AttributeName = "code-ch-depot")]
        public string strCodechdepot
        {
            get
            {
                return this._CodeChdepot.strXmlValue;
            }
            set
            {
                this._CodeChdepot.strValue = value;
            }
        }

        [XmlIgnore]
        public int i32ExceptionType
        {
            get { return _i32ExceptionType; }
            set { _i32ExceptionType = value; }
        }
        #endregion

        #region Méthodes
        public bool IsValid(ref cExceptionBase pExceptions)
        {
            bool bolReturn = true;

            // A fresh container is built on each call and carries this element's own exception
            // type.
            cExceptionBase pEffetRelatifTypeException = new cEffet_Relatif_TypeException(this.i32ExceptionType);

            if (_Reference != null)
                bolReturn &= _Reference.IsValid(ref pEffetRelatifTypeException);

            // &= keeps the result false once the reference fails, but the code is still checked so
            // all its errors are reported.
            bolReturn &= _CodeChdepot.IsValid(ref pEffetRelatifTypeException, EffetRelatifLabel.CHDEPOT);

            // Attaching only on failure keeps empty containers out of the caller's list;
            // pExceptions must be non-null when validation fails.
            if (!bolReturn)
                pExceptions.LstChildrenException.Add(pEffetRelatifTypeException);

            return bolReturn;
        }
        #endregion
    }
}
