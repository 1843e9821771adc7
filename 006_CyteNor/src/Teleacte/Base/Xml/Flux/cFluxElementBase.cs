/*
 * Empty abstract base class, with no members, from which cFluxElement derives.
 */
using System;

namespace CyteNor.Teleacte.Base.Xml.Flux
{
    /// <summary>
    /// Serializable derived classes such as cFluxElement need every base class to be serializable
    /// as well.
    /// </summary>
    [Serializable()]
    public abstract class cFluxElementBase
    {
    }
}
