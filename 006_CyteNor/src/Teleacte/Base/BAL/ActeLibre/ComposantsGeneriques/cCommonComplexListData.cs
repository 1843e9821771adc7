using System;
using System.Collections.Generic;
using CyteNor.Teleacte.Base.BAL.Enums;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques
{
    /// <summary>
    /// Same as cCommonComplexData, but also carries the values the user can choose from.
    /// </summary>
    public class cCommonComplexListData : Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques.IComplexData
    {

        #region Variables

        private ComplexDataTypeID _complexDataType = ComplexDataTypeID.NULL;

        /// <summary>
        /// Represent the string value displayed on the form
        /// </summary>
        private string _strValueToDisplay = null;
        private object _tag = null;
        /// <summary>
        /// Only one of the two lists is filled, depending on the constructor used; the other stays
        /// null.
        /// </summary>
        private List<string> _lstAvailableItems = null;
        private List<CadComboItem> _listAvailableItems = null;

        private CyteNor.Common.Exceptions.cExceptionBase _exception = null;

        #endregion

        #region Constructors
        
        /// <summary>
        /// Choices given as key and text pairs; LstAvailableItems remains null.
        /// </summary>
        public cCommonComplexListData(ComplexDataTypeID pComplexDataType, string pStrValueToDisplay, object pObjTag, List<CadComboItem> pListAvailableItems)
        {
            _complexDataType = pComplexDataType;
            _strValueToDisplay = pStrValueToDisplay;
            _tag = pObjTag;
            _listAvailableItems = pListAvailableItems;
        }

        /// <summary>
        /// Choices given as plain strings; ListAvailableItems remains null.
        /// </summary>
        public cCommonComplexListData(ComplexDataTypeID pComplexDataType, string pStrValueToDisplay, object pObjTag, List<string> pListAvailableItems)
        {
            _complexDataType = pComplexDataType;
            _strValueToDisplay = pStrValueToDisplay;
            _tag = pObjTag;
            _lstAvailableItems = pListAvailableItems;
        }
        #endregion

        #region //Properties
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
        /// Get the list of available values for the specified ThesaurusID
        /// </summary>
        public List<string> LstAvailableItems
        {
            get
            {
                return _lstAvailableItems;
            }
            set
            {
                _lstAvailableItems = value;
            }
        }

        /// <summary>
        /// Get/Set an exception for the cCommonComplexListData
        /// </summary>
        public CyteNor.Common.Exceptions.cExceptionBase Exception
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

        /// <summary>
        /// Get the list of available values for the specified ThesaurusID
        /// </summary>
        public List<CadComboItem> ListAvailableItems
        {
            get
            {
                return _listAvailableItems;
            }
            set
            {
                _listAvailableItems = value;
            }
        }
        #endregion
    }
}
