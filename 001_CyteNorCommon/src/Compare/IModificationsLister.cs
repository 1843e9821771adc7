using System.Collections.Generic;

namespace CyteNor.Common.Compare
{
    /// <summary>
    /// Liste des actions possibles sur un champ
    /// </summary>
    public enum eValueState
    {
        /// <summary>
        /// These members take the implicit values 0, 1 and 2 in declaration order. Reordering them
        /// or inserting one changes those numbers.
        /// </summary>
        Added,
        Deleted,
        Modified
    }

    /// <summary>
    /// Interface pour uniformiser le chargement des différentes modifications
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IModificationsLister<T>
    {
        /// <summary>
        /// Renvoie la liste des différentes modifications entre le pOldObject et this
        /// </summary>
        /// <param name="pOldObject">ancien object à comparer</param>
        /// <param name="pStrNumActe">numéro de l'acte</param>
        /// <returns>la liste des différentes modifications</returns>
        List<cComparedValue> GetModifications(T pOldObject, string pStrNumActe);
    }
}
