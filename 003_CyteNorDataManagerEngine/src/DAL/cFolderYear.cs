/*
 * Stores a folder's creation year as text in the value attribute of an Annee element, one of the
 * parts a customer serializes.
 */
using System;
using System.Xml;

using CyteNor.Common;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;


namespace CyteNor.DataManager.Engine.DAL
{
    /// <summary>
    /// Représente un objet QualityFolder sous la forme d'un Objet .NET
    /// </summary>
    public class cFolderYear : cSerializeBase, IFolderYear
    {
        #region constantes
        public const String TAGNAME = "Annee";

        public struct ATTRIBUTES
        {
            public const string VALUE = "value";
        }
        #endregion
        #region Propriétés
        #region Value 
        /// <summary>
        /// The year is kept as text, so nothing here parses it or checks its range.
        /// </summary>
        private String _strValue;
        public String strValue { get { return _strValue; } set { _strValue = value; } }
        #endregion
        #endregion

        #region membres de cSerializeBase
        public override String TagName
        {
            get { return TAGNAME; }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.VALUE, this.strValue, false);
        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // Reads the same value attribute that OnSerializing writes, so a stored year
            // round-trips into strValue.
            this.strValue = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.VALUE, String.Empty);
        }
        #endregion
    }
}
