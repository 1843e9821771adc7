using System.Collections.Generic;
using System.Xml;
using CyteNor.Knowledge.DataManager;
using CyteNor.Common.Xml;

namespace CyteNor.DataManager.Engine.DAL
{
    /// <summary>
    /// List of variable mappings, searched linearly by key and mapping context.
    /// </summary>
    public class cVarMappers : List<IVarMapper>, IVarMappers
    {
        #region Properties Fonctionnelles

        #region Implémentation IVarMappers

        public IVarMapper GetItemsByKey(string pstrKey)
        {
            return GetItems(pstrKey, null);
        }

        #endregion

        /// <summary>
        /// Renvoi un item donné
        /// </summary>
        /// <param name="pstrKey">Clé de l'item concerné</param>
        /// <param name="pstrMappingContext">Valable uniquement pour les cellules, pour lesquelles il existe plusieurs mappings par clé. Dans ce cas,
        /// précise le contexte de mapping. Ommettre le paramètre est un équivalent à un génératif.</param>
        /// <returns>Renvoi null si pas trouvé, ou si il existe plusieurs mappings pour la clé dans les cellules et que pstrMappingCOntext vaut null</returns>
        public IVarMapper GetItems(string pstrKey, string pStrMappingContext)
        {
            IVarMapper oReturn = null;
            foreach (IVarMapper item in this)
            {
                // The first mapping that matches wins; with duplicates for the same key and
                // context, later ones are never returned.
                if (item.bolKeyAndMappingContextEqual(pstrKey, pStrMappingContext))
                {
                    oReturn = item;
                    break;
                }
            }

            return oReturn;
        }

        #endregion

        #region Serialization

        public void Deserialize(XmlNode pDeserialisedNode)
        {
            // Deserialising replaces the current content rather than merging into it.
            this.Clear();

            IVarMapper item;
            foreach (XmlNode itemNode in pDeserialisedNode.SelectNodes("VarMapper"))
            {            
                item = new DAL.cVarMapper();
                
                // Mappings whose own deserialisation reports failure are dropped silently instead
                // of stopping the load.
                if (((ISerializeBase)item).Deserialize(itemNode))
                    this.Add(item);
            }

        }

        #endregion

    }
}
