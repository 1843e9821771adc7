using System.Xml;
using CyteNor.Common.Core;

namespace CyteNor.Common.Xml
{
  /// <summary>
  /// Etat de la donnée
  /// </summary>
  public enum cDataState
  {
    /// <summary>
    /// Etat indéfini
    /// </summary>
    Undefine,
    /// <summary>
    /// Ajouté
    /// </summary>
    Added,
    /// <summary>
    /// Modifié
    /// </summary>
    Updated,
    /// <summary>
    /// Supprimé
    /// </summary>
    Removed
  };
}
