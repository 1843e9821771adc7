using System.Collections.Generic;
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Interface definissant les methodes et les attributs d'un historique matrimonial.
    /// </summary>
    public interface IMaritalHistory : ISerializeBase
    {
        /// <summary>
        /// The event list can be replaced as a whole through the setter. Each event also keeps its
        /// own old values.
        /// </summary>
        List<IMaritalHistoryEvent> colMaritalHistoryEvent { get; set; }

        void ResetOldValues();

        void RestoreOldValues();
    }
}
