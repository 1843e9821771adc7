/*
 * Holds presentation settings: one margin element and an optional list of styles, serialized in
 * that order. The margin gets exception type 1 from the constructor and the setter, and each style
 * gets type 2 during IsValid. Errors are gathered in a cPresentationException, which is attached
 * to the caller only on failure.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable, XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName = "Presentation")]
    public class cPresentation
    {
        #region struct de label
        /// <summary>
        /// Label localisable des propriétés
        /// </summary>
        private struct PresentationLabel
        {
            public const string ERROR = "Une erreur s'est glissée dans la présentation:";
        }
        #endregion

        #region Constructeurs
        /// <summary>
        /// The field initializer has already created _Marge, so the tagging call finds an object.
        /// </summary>
        public cPresentation()
        {
            UpdateMargeType();
        }
        #endregion

        #region publiques

        #region Sérialisées
        [XmlElement(ElementName = "marge", Order = 0)]
        public cMargeType Marge
        {
            get
            {
                return _Marge;
            }
            // A null value is replaced by a new cMargeType, and the exception type is applied
            // again to whichever object is stored.
            set
            {
                if (value != null)
                {
                    _Marge = value;
                }
                else
                {
                    _Marge = new cMargeType();
                }
                UpdateMargeType();
            }
        }
        private cMargeType _Marge = new cMargeType();

        private void UpdateMargeType()
        {
            this._Marge.i32ExceptionType = 1;
        }

        /// <summary>
        /// Returns null while the list is empty, so no "style" element is written. The setter
        /// copies the items into a new list, and a null input gives an empty list.
        /// </summary>
        [XmlElement(ElementName = "style", Order = 1)]
        public cStyleType[] StylesForXML
        {
            get
            {
                if (_LstStyles.Count > 0)
                {
                    return _LstStyles.ToArray();
                }
                else
                    return null;
            }

            set
            {
                _LstStyles = new List<cStyleType>();
                if (value != null)
                {
                    foreach (cStyleType Style in value)
                    {
                        _LstStyles.Add(Style);
                    }
                }
            }
        }
        private List<cStyleType> _LstStyles = new List<cStyleType>();
        #endregion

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

        /// <summary>
        /// Combining with &amp;= validates the margin and every style even after an earlier
        /// failure.
        /// </summary>
        public bool IsValid(ref cExceptionBase pPresentationErrors)
        {
            bool IsValid = true;
            cExceptionBase lPresentationError = new cPresentationException(this.i32ExceptionType);

            IsValid &= this._Marge.IsValid(ref lPresentationError);
            if (this._LstStyles.Count > 0)
            {
                foreach (cStyleType Style in this._LstStyles)
                {
                    // Each style is tagged with exception type 2 just before validation.
                    Style.i32ExceptionType = 2;
                    IsValid &= Style.IsValid(ref lPresentationError);
                }
            }

            // A valid presentation leaves pPresentationErrors untouched.
            if (!IsValid)
                pPresentationErrors.LstChildrenException.Add(lPresentationError);

            return IsValid;
        }
        #endregion
    }
}
