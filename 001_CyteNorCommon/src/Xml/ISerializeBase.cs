using System;
using System.Xml;

namespace CyteNor.Common.Xml
{
  public interface ISerializeBase
  {
    /// <summary>
    /// Checks for the attribute so optional attributes can be skipped without an error.
    /// </summary>
    bool bolAttributeExist(System.Xml.XmlNode pReaderNode, string strAttributeName);

    bool bolIsRequired
    {
      get;
      set;
    }

    /// <summary>
    /// Copies the state of another instance into this one.
    /// </summary>
    void Copy(ISerializeBase pToCopied);

    cDataState DataState
    {
      get;
      set;
    }

    /// <summary>
    /// The flag says whether the node must be present.
    /// </summary>
    bool Deserialize(XmlNode pReaderNode, bool bolRequired);

    bool Deserialize(XmlNode pReaderNode);

    /// <summary>
    /// Serialize la classe
    /// </summary>
    /// <param name="pXmlNodeParent">Node parent</param>
    /// <remarks>La méthode doit créé le node qu'elle représente puis
    /// serialiser tous ses enfants</remarks>
    void Serialize(XmlNode pXmlNodeParent);

    /// <summary>
    /// Serializes into a whole document instead of under an existing parent node.
    /// </summary>
    void Serialize(XmlDocument pXmlDocument);

    void SetTextValue(XmlNode pReaderNode, String pStrValue);

    string strGetTextValue(XmlNode pReaderNode);

    #region Propriété

    string TagName
    {
      get;
    }

    #endregion

    /// <summary>
    /// Read-only counterpart of bolIsRequired, exposing the same required state.
    /// </summary>
    bool BolIsRequired
    {
      get;
    }
  }
}
