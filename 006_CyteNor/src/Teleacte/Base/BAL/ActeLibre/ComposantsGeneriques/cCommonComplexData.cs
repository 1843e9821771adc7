/*
 * Carries one form field value as a ComplexDataTypeID kind, the text shown for it and an opaque
 * tag object, and exposes them through IComplexData. An error can also be attached through
 * Exception, which stays null until set. All members are plain get/set stores with no checks, so a
 * value set here is read back unchanged.
 */
using System;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques
{
    public class cCommonComplexData : IComplexData
    {
        /// <summary>
        /// Starts at NULL, but the only constructor always overwrites it with its argument.
        /// </summary>
        private ComplexDataTypeID _complexDataType = ComplexDataTypeID.NULL;
        /// <summary>
        /// String value displayed on the form
        /// </summary>
        private string _strValueToDisplay = null;
        /// <summary>
        /// Opaque reference returned as is by Tag; this class never reads or casts it.
        /// </summary>
        private object _tag = null;

        private cExceptionBase _exception = null;

        #region Constructors
        
        public cCommonComplexData(ComplexDataTypeID pComplexDataType, string pStrValueToDisplay, object pObjTag)
        {
            _complexDataType = pComplexDataType;
            _strValueToDisplay = pStrValueToDisplay;
            _tag = pObjTag;
        }
        #endregion

        
        
        
        #region //Properties

        
        
        #region IComplexData Membres
        /// <summary>
        /// Get / Set the String value to display on the form
        /// </summary>
        public string StrValueToDisplay
        {
            get
            {
                return _strValueToDisplay;
            }
            set
            {
                _strValueToDisplay = value;
            }
        }
        /// <summary>
        /// Get / Set the tag reference of the DsField
        /// </summary>
        public object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }
        /// <summary>
        /// Get / Set the ComplexDataTypeID
        /// </summary>
        public ComplexDataTypeID ComplexDataType
        {
            get
            {
                return _complexDataType;
            }
            set
            {
                _complexDataType = value;
            }
        }

        /// <summary>
        /// Holds an error recorded for this field by other code; nothing in this class sets or
        /// clears it.
        /// </summary>
        public cExceptionBase Exception
        {
            get
            {
                return _exception;
            }
            set
            {
                _exception = value;
            }
        }
        #endregion
        #endregion
    }
}
