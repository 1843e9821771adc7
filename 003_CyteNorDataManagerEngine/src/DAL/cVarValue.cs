/*
 * Wraps one variable's text value with a per-instance tag name and a default, serialized as an
 * element's text. A null value is replaced by the default, and a value equal to the default is not
 * written at all.
 */
using System;
using System.Xml;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.DAL
{
	/// <summary>
	/// Représente un objet cValue sous la forme d'une classe .NET
	/// </summary>
    public class cVarValue : cSerializeBase, IVarValue
    {
        #region Propriétés
        private String _strValue;
        /// <summary>
        /// valeur de la variable
        /// </summary>
        public string strValue { get { return _strValue; } set { strSetValue(value); } }
        /// <summary>
        /// Every write goes through here, so strValue is null only when the default is null. With
        /// default "0", assigning null leaves "0".
        /// </summary>
        private String strSetValue(String pStrValue)
        {
            _strValue = pStrValue;
            if (_strValue == null)
            {
                _strValue = _strDefaultValue;
            }
            return _strValue;
        }

        private String _strDefaultValue = null;
        private String _strTAGNAME = null;

        public override string TagName { get { return _strTAGNAME; } }
        #endregion

        #region Constructeurs
        public cVarValue(String pStrTAGNAME, String pStrDefaultValue)
            : base()
        {
            SetTAGNAME(pStrTAGNAME);
            _strDefaultValue = pStrDefaultValue;
            strSetValue(_strDefaultValue);
        }
        #endregion

        protected void SetTAGNAME(String pStrTAGNAME)
        {
            if (String.IsNullOrEmpty(pStrTAGNAME))
            {
                // A null or empty tag is refused, both at construction and in Copy.
                throw new System.ArgumentNullException("TAGNAME must be define");
            }
            _strTAGNAME = pStrTAGNAME;
        }

        public void Copy(IVarValue pVarValue)
        {
            // The value is taken before the tag, so a source with an empty tag throws after the
            // value is already copied.
            base.Copy(pVarValue);
            strSetValue(pVarValue.strValue);
            SetTAGNAME(pVarValue.TagName);
        }

        #region Membres de cSerializeBase

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            strSetValue(this.strGetTextValue(pDeserialisedNode));
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            SetTextValue(pSerialisedNode, _strValue);
        }

        protected override bool bolSerialize
        {
            // With default "0", a value of "0" is skipped and "5" is written.
            get { return _strValue != null && !_strValue.Equals(_strDefaultValue); }
        }
        #endregion
    }
}
