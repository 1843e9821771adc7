/*
 * Groups cDSData items into one table, written as a "table" element whose items appear directly as
 * repeated "item" elements with no wrapper element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques
{
    [Serializable]
    [XmlType(TypeName = "table")]
    public class cDSTable
    {
        #region Attributs

        /// <summary>
        /// Created with the object, so LstItemData is never null and callers add items to it in
        /// place.
        /// </summary>
        private List<cDSData> _lstItemData = new List<cDSData>();

        #endregion

        #region Constructeurs
        public cDSTable()
        {
        }
        #endregion

        #region Propriétés serialisées
        /// <summary>
        /// Retourne la liste des éléments constituant un élément du DS.
        /// </summary>
        [XmlElement(ElementName = "item")]
        public List<cDSData> LstItemData
        {
            get { return _lstItemData; }
        }
        #endregion
    }
}
