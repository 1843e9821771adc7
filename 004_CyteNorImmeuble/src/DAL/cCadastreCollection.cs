using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Immeuble.DAL
{
  /// <summary>
  /// Class cCadastreCollection, containing the cadastre collection for an address.
  /// </summary>
  public class cCadastreCollection : CyteNor.Common.Xml.cSerializeBase, IModificationsLister<cCadastreCollection>
  {

    #region Constantes
    /// <summary>
    /// Serialized name of the node.
    /// </summary>
    public const string TAGNAME = "cadastres";

    /// <summary>
    /// Xml attributes.
    /// </summary>
    public struct ATTRIBUTES
    {
      /// <summary>
      /// Xml attribute "gerer_en_m_carre".
      /// </summary>
      public const string CADASTRE_EN_METRE_CARRE  = "gerer_en_m_carre";
      /// <summary>
      /// Xml attribute "division".
      /// </summary>
      public const string DIVISION  = "division";      
    }

    #endregion Constantes


    #region Submembers
    /// <summary>
    /// Parcelle list.
    /// </summary>
    private List<cCadastre> _lstItems;

    /// <summary>
    /// Flag of metres carres.
    /// </summary>
    private bool _bolMCarre;

    /// <summary>
    /// Parent address.
    /// </summary>
    private cAdresse _parent;

    /// <summary>
    /// Division of the village/district where the cadastre is located.
    /// </summary>
    private string _strDivision;

    #endregion Submembers

    #region Constructeurs
    /// <summary>
    /// Default constructor.
    /// </summary>
    public cCadastreCollection(cAdresse pParent)
    {

      if (pParent == null)
      {
        throw new ArgumentNullException("pParent", "The parent address cannot be null !");
      }

      _lstItems = new List<cCadastre>();
      _bolMCarre = false;
      _strDivision = string.Empty;
      _parent = pParent;
    }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="pCadastreCollection">Object to duplicate.</param>
    /// <param name="pParent">Parent address.</param>
    public cCadastreCollection(cCadastreCollection pCadastreCollection, cAdresse pParent)
    {
      if (pCadastreCollection == null)
      {
        throw new ArgumentNullException("pCadastreCollection", "Cannot duplicate a null object !");
      }

      if (pParent == null)
      {
        throw new ArgumentNullException("pParent", "The parent address cannot be null !");
      }

      _bolMCarre = pCadastreCollection._bolMCarre;
      _strDivision = pCadastreCollection._strDivision;

      _lstItems = new List<cCadastre>();
      foreach (cCadastre lcadItem in pCadastreCollection._lstItems)
      {
        // Each item is deep-copied and reattached to this new collection, so the copies never
        // point back at the source collection.
        _lstItems.Add(new cCadastre(lcadItem, this));
      }

      // The parent is set last and may differ from the source's parent, so a copy can move to
      // another address.
      _parent = pParent;
    }
    #endregion Constructeurs


    #region Accesseurs

    /// <summary>
    /// Parent address.
    /// </summary>
    public cAdresse Parent
    {
      get
      {
        return _parent;
      }

      set
      {
        if (value == null)
        {
          throw new ArgumentNullException("value", "The parent address cannot be null !");
        }
        _parent = value;
      }
    }

    /// <summary>
    /// List of parcels.
    /// </summary>
    public List<cCadastre> Items
    {
      get
      {
        return _lstItems;
      }

      set
      {
        if (value == null)
        {
          // Null is replaced by an empty list so Count, SurfaceTotale and serialization never meet
          // a null list.
          _lstItems = new List<cCadastre>();
        }
        else
        {
          // The given list is kept as is, not copied, and its items' Parent is not reassigned.
          _lstItems = value;
        }
      }
    }

    /// <summary>
    /// Total surface.
    /// </summary>
    public cSurface SurfaceTotale
    {
      get
      {
        // Starts at zero, so an empty collection gives a zero surface.
        cSurface larea = new cSurface(0);

        foreach (cCadastre lcadItems in _lstItems)
        {
          larea += lcadItems.Surface;
        }

        return larea;
      }
    }

    /// <summary>
    /// Flag indicating if at least one cadastre has a nature.
    /// </summary>
    public bool bolAvecNature
    {
      get
      {
        foreach (cCadastre lcadastre in _lstItems)
        {
          // A null or empty nature does not count; one non-empty nature is enough.
          if (!string.IsNullOrEmpty(lcadastre.strNature))
          {
            return true;
          }
        }

        return false;
      }
    }

    /// <summary>
    /// Flag indicating if cadastre's surface are managed in meter square.
    /// </summary>
    public bool bolMCarre
    {
      get
      {
        return _bolMCarre;
      }

      set
      {
        _bolMCarre = value;
      }
    }

    /// <summary>
    /// Division of the city.
    /// </summary>
    public string strDivision
    {
      get
      {
        return _strDivision;
      }

      set
      {
        _strDivision = value;
      }
    }
    #endregion Accesseurs

    #region Indexeurs
    /// <summary>
    /// Get or set a cCadastre.
    /// </summary>
    /// <param name="pi32Index">Index of the cCadastre to get or set.</param>
    /// <returns>a cCadastre.</returns>
    public cCadastre this[int pi32Index]
    {
      get
      {
        // Out-of-range positive indexes return null instead of throwing; a negative index still
        // throws.
        if ((_lstItems != null) && (pi32Index < _lstItems.Count))
        {
          return _lstItems[pi32Index];
        }
        else
        {
          return null;
        }
      }

      set
      {
        // Unlike the getter, an index at or beyond Count throws here.
        _lstItems[pi32Index] = value;

        // Reattaches the new item so label building through Parent.Parent reaches this address.
        if (value != null)
          _lstItems[pi32Index].Parent = this;
      }
    }
    #endregion Indexeurs

    #region Méthodes
    /// <summary>
    /// Add a cadastre to the list.
    /// </summary>
    /// <param name="pCadastre">Cadastre to add.</param>
    public void Add(cCadastre pCadastre)
    {
      _lstItems.Add(pCadastre);
      // Items must be non-null; the parent link is required for modification labels.
      pCadastre.Parent = this;
    }

    /// <summary>
    /// Generate a label for a Cadastre
    /// </summary>
    /// <param name="puiIndex">Index of Cadastre</param>
    /// <param name="pCadastre">The Cadastre</param>
    /// <returns>A label indicating the location of the cadastre</returns>
    private static string _GetModificationLabel(uint puiIndex, cCadastre pCadastre)
    {
      string lCadarstreLocalisation;

      // With no reference the label carries no location suffix at all, not even the locality.
      if (string.IsNullOrEmpty(pCadastre.strReferenceCadastrale))
      {
        lCadarstreLocalisation = "";
      }
      else
      {
        StringBuilder building = new StringBuilder();

        building.Append(" (");
        building.Append(pCadastre.strReferenceCadastrale);

        // Walks up to the address through the collection, so the cadastre must already be attached
        // to a collection whose parent address is set.
        if (!string.IsNullOrEmpty(pCadastre.Parent.Parent.strLocalite))
        {
          building.Append(" à ");
          building.Append(pCadastre.Parent.Parent.strLocalite);
        }

        building.Append(")");
        lCadarstreLocalisation = building.ToString();
      }

      // Define the label
      if (puiIndex == 1)
      {
        return string.Format("1ère référence cadastrale{0}", lCadarstreLocalisation);
      }
      else
      {
        return string.Format("{0}ème référence cadastrale{1}", puiIndex, lCadarstreLocalisation);
      }
    }

    /// <summary>
    /// Get the list of modification between this and another cadastre collection.
    /// </summary>
    /// <param name="pCadastres">The cadastre collection to compare.</param>
    /// <param name="pStrNumActe">The numéro d'acte.</param>
    /// <returns>The list of modified fields.</returns>
    public List<cComparedValue> GetModifications(cCadastreCollection pCadastres, string pStrNumActe)
    {
      List<cComparedValue> lresult = new List<cComparedValue>();

      // A null collection to compare yields an empty list rather than an exception.
      if (pCadastres != null)
      {
        // Compare cadastre items
        cComparedValue.GetModifications<cCadastre>(_GetModificationLabel, pCadastres.Items, Items, ref lresult, pStrNumActe, true);
      }

      return lresult;
    }

    /// <summary>
    /// Remove a cadastre from the list.
    /// </summary>
    /// <param name="pI32Index">Index of the cadastre to remove.</param>
    /// <returns>The item having been removed.</returns>
    public cCadastre RemoveAt(int pI32Index)
    {
      // Throws ArgumentOutOfRangeException on a bad index; the removed item keeps its Parent link.
      cCadastre lcadItem = _lstItems[pI32Index];
      _lstItems.RemoveAt(pI32Index);
      return lcadItem;
    }
    #endregion Méthodes

    #region Propriétés
    /// <summary>
    /// Return the count of items.
    /// </summary>
    public int Count
    {
      get
      {
        return _lstItems.Count;
      }
    }
    #endregion  Propriétés

    #region Sérialisation
    /// <summary>
    /// Gets xml node name.
    /// </summary>
    /// <value>xml node name.</value>
    public override string TagName
    {
      get
      {
        return TAGNAME;
      }
    }

    /// <summary>
    /// Serialize cadastre collection in a xml node.
    /// </summary>
    /// <param name="pSerialisedNode">xml node where field will be serialized.</param>
    protected override void OnSerializing(XmlNode pSerialisedNode)
    {
      // Attribut en m2?
      base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.CADASTRE_EN_METRE_CARRE,_bolMCarre);
      // The division attribute is not required, so an empty value may be written or omitted by the
      // base helper.
      base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.DIVISION, _strDivision, false);

      // Serializing cadastre items.
      foreach (cCadastre lcadastre in _lstItems)
      {
        lcadastre.Serialize(pSerialisedNode);
      }
    }

    /// <summary>
    /// Deserialize cadastre collection from a xml node.
    /// </summary>
    /// <param name="pDeserialisedNode">xml node to Deserialize.</param>
    protected override void OnDeserializing(XmlNode pDeserialisedNode)
    {
      _bolMCarre = bolGetAttributeValue(pDeserialisedNode, ATTRIBUTES.CADASTRE_EN_METRE_CARRE);
      // Missing division attribute is tolerated, matching the non-mandatory write.
      _strDivision = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DIVISION, false);
 
      // Deserialize the cadastre collection.
      _lstItems = new List<cCadastre>();
      // Only direct child nodes named "cadastre" are read; other children are ignored.
      foreach (XmlNode lxndCadastre in pDeserialisedNode.SelectNodes("cadastre"))
      {
        // The item is created with this collection as parent before deserializing, so it is
        // attached from the start.
        cCadastre lcadstrItem = new cCadastre(this);
        lcadstrItem.Deserialize(lxndCadastre);
        _lstItems.Add(lcadstrItem);
      }
    }
    #endregion Sérialisation

  } // End of cCadastreCollection

}
