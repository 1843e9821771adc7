using System.Xml.Serialization;
using System;

namespace CyteNor.Common.Etude
{
  /// <remarks/>
  [XmlRoot("Titre", Namespace = "", IsNullable = false)]
  [Serializable()]
  public enum Titre_DemandeurType
  {

    /// <remarks/>
    NOT,

    /// <remarks/>
    SCP,

  }
}
