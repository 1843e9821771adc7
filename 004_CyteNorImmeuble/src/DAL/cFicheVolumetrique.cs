using System.Xml;
using System.Collections.Generic;
using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Immeuble.DAL
{
  /// <summary>
  /// Specific struct for fiche volumétrique.
  /// </summary>
  public class cFicheVolumetrique : cImmeubleComplexeDescription, IModificationsLister<cFicheVolumetrique>
  {

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="pParent">The parent Immeuble object.</param>
    public cFicheVolumetrique(cImmeuble pParent) : base(pParent) { }

    /// <summary>
    /// Constructor, with an existing description.
    /// </summary>
    /// <param name="pParent">The parent Immeuble object.</param>
    /// <param name="pImmeubleDescription">The Immeuble Description.</param>
    public cFicheVolumetrique(cImmeuble pParent, cImmeubleDescription pImmeubleDescription)
      : base(pParent, pImmeubleDescription)
    { }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="pParent">The parent Immeuble object.</param>
    /// <param name="pFicheVolumetrique">The fiche volumétrique to duplicate.</param>
    public cFicheVolumetrique(cImmeuble pParent, cFicheVolumetrique pFicheVolumetrique)
      : base(pParent, pFicheVolumetrique)
    { }

    /// <summary>
    /// Get the nature of the file.
    /// </summary>
    /// <value>the nature of the file.</value>
    public override string strNature
    {
      get
      {
        // Human-readable label shown to users, kept in French like the other natures.
        return "Une fiche volumétrique";
      }
    }

    /// <summary>
    /// Get the file type.
    /// </summary>
    /// <value>the file type.</value>
    public override eTypeFiche TypeFiche
    {
      get
      {
        // Distinguishes this class from other descriptions after deserialization and in type
        // checks.
        return eTypeFiche.FICHE_VOLUMETRIQUE;
      }
    }

    /// <summary>
    /// Cloning function.
    /// </summary>
    /// <returns>the cloned object.</returns>
    public override cImmeubleDescription Clone()
    {
      // Passes the same parent, so the clone belongs to this immeuble; the copy constructor does
      // the field duplication.
      return new cFicheVolumetrique(Parent, this);
    }

    /// <summary>
    /// Check if the description is valid, regarding to business rules.
    /// </summary>
    /// <returns>The list of errors if the immeuble is not valid, or null if it's OK.</returns>
    public override List<cValidationError> IsValid()
    {
      // No rules are added here, so the result follows the base class, which returns null when
      // valid.
      return base.IsValid();
    }

    /// <summary>
    /// Get the list of modification between this and a new fiche volumétrique.
    /// </summary>
    /// <param name="pImmeubleComplexeDescription">The immeuble complexe to compare.</param>
    /// <param name="pStrNumActe">The facultative act number.</param>
    /// <returns>The list of modified fields.</returns>
    public override List<cComparedValue> GetModifications(cImmeubleComplexeDescription pImmeubleComplexeDescription, string pStrNumActe)
    {
      // Throws InvalidCastException when given any other immeuble complexe type, so callers must
      // only compare two fiches volumétriques.
      return GetModifications((cFicheVolumetrique)pImmeubleComplexeDescription, pStrNumActe);
    }

    /// <summary>
    /// Get the list of modification between this and a new fiche volumétrique.
    /// </summary>
    /// <param name="pFicheVolumetrique">The fiche volumétrique to compare.</param>
    /// <param name="pStrNumActe">The facultative act number.</param>
    /// <returns>The list of modified fields.</returns>
    public List<cComparedValue> GetModifications(cFicheVolumetrique pFicheVolumetrique, string pStrNumActe)
    {
      // Adds no comparison of its own: the modification list is exactly the one built by the
      // immeuble complexe base class.
      return base.GetModifications(pFicheVolumetrique, pStrNumActe);
    }

    /// <summary>
    /// Gets xml node name.
    /// </summary>
    /// <value>xml node name.</value>
    public override string TagName
    {
      get
      {
        // Uses the TAGNAME constant inherited or declared on the base, so volumetric records share
        // the base node name.
        return TAGNAME;
      }
    }

    /// <summary>
    /// Called before serialize, using it to serialize fiche volumétrique fields.
    /// </summary>
    /// <param name="pSerialisedNode">xml node where field will be serialized.</param>
    protected override void OnSerializing(XmlNode pSerialisedNode)
    {
      // Serialize common fields, including CyteNor.Immeuble Complexe, with their own specificity.
      base.OnSerializing(pSerialisedNode);

    }

    /// <summary>
    /// Called before deserialize, using it to deserialize fiche volumétrique fields.
    /// </summary>
    /// <param name="pDeserialisedNode">xml node to Deserialize.</param>
    protected override void OnDeserializing(XmlNode pDeserialisedNode)
    {
      // Deserialize common fields, with their own specificity.
      base.OnDeserializing(pDeserialisedNode);
    }

  } // End of cFicheVolumetrique

}
