using System.Collections.Generic;

using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Immeuble.DAL
{
  /// <summary>
  /// Specific struct for immeuble.
  /// </summary>
  public class cFicheLotVolume : cImmeubleDescription
  {

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="pParent">The parent Immeuble object.</param>
    public cFicheLotVolume(cImmeuble pParent)
      : base(pParent)
    { }

    /// <summary>
    /// Constructor, with an existing immeuble description.
    /// </summary>
    /// <param name="pParent">The parent Immeuble object.</param>
    /// <param name="pImmeubleDescription">The Immeuble Description.</param>
    public cFicheLotVolume(cImmeuble pParent, cImmeubleDescription pImmeubleDescription)
      : base(pParent, pImmeubleDescription)
    { }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="pParent">The parent Immeuble object.</param>
    /// <param name="pFicheLotVolume">The fiche lot volume to duplicate.</param>
    public cFicheLotVolume(cImmeuble pParent, cFicheLotVolume pFicheLotVolume)
      : base(pParent, pFicheLotVolume)
    { }

    /// <summary>
    /// Get the nature of the file.
    /// </summary>
    /// <value>the nature of the file.</value>
    public override string strNature
    {
      get
      {
        // Human-readable label for a volume lot, kept in French like the other natures.
        return "Un lot volume";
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
        // Identifies the record as a volume lot when descriptions are handled through the base
        // type.
        return eTypeFiche.LOT_VOLUME;
      }
    }

    /// <summary>
    /// Cloning function.
    /// </summary>
    /// <returns>the cloned object.</returns>
    public override cImmeubleDescription Clone()
    {
      // Keeps the same parent immeuble; only the description itself is duplicated.
      return new cFicheLotVolume(Parent, this);
    }

    /// <summary>
    /// Check if the description is valid, regarding to business rules.
    /// </summary>
    /// <returns>The list of errors if the immeuble is not valid, or null if it's OK.</returns>
    public override List<cValidationError> IsValid()
    {
      // Adds no rules of its own, so a lot volume is valid exactly when the base description is.
      return base.IsValid();
    }

    /// <summary>
    /// A volume lot has no designation of its own.
    /// </summary>
    public override string strGetDesignation()
    {
      return string.Empty;
    }

  }
}
