/*
 * Represents one lot inside a cLotCollection and reads and writes it as an XML "lot" element
 * through the cSerializeBase hooks OnSerializing and OnDeserializing. A lot holds a lot number,
 * short designation, type, comment, annexed-lot text, internal number and an optional attached
 * cImmeuble or cImmeubleComplexe. Every lot needs a parent collection, which supplies the complex
 * id used in the file number, the per-acte selection lists and the sibling lots checked for
 * duplicate numbers. When an immeuble or complex is attached, the type, logo and short designation
 * come from it rather than from the lot's own fields. Ids come from one static counter shared by
 * all lots.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Common.Drawing;
using CyteNor.Common.Xml;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.Properties;
using CyteNor.Immeuble.XML;

namespace CyteNor.Immeuble.DAL
{
  /// <summary>
  /// Description résumée de Lot.
  /// </summary>
  public class cLot : cSerializeBase, IComparable<cLot>, IModificationsLister<cLot>
  {
    #region Constantes

    /// <summary>
    /// XML attribute names used by OnSerializing and OnDeserializing; NUM_ACTE is only read, and
    /// DATE_SIGNATURE is used by neither.
    /// </summary>
    public struct ATTRIBUTES
    {
      public const string DATE_SIGNATURE = "date-signature";
      public const string DESIGNATION_COURTE = "designation-courte";
      public const string ID = "id";
      public const string NUM_ACTE = "numero-acte";
      public const string NUM_FICHE = "num-fiche";
      public const string NUM_INTERNE = "num-interne";
      public const string NUM_LOT = "num-lot";
      public const string TYPE_FICHE = "type";
      public const string ISLINK = "isLink";
    }

    /// <summary>
    /// Child element names; these texts are written as elements, not attributes, and only when
    /// non-empty.
    /// </summary>
    private struct _ELEMENTS
    {
      public const string COMMENTAIRE = "Commentaire";
      public const string LOTS_ANNEXES = "LotsAnnexes";
    }

    public const string TAGNAME = "lot";

    public struct DEFAULT_VALUES
    {
      public static DateTime DATE_SIGNATURE
      {
        get { return DateTime.MinValue; }
      }
    }

    #endregion Constantes

    #region Champs privés

    /// <summary>
    /// Shared by every cLot; _i32NewId hands out its current value and then increments it, so fresh
    /// ids run 1, 2, 3…
    /// </summary>
    private static int _i32NextAvailableId = 1;
    private int _i32Id;
    private string _strNumLot;
    private string _strDesignationCourte;
    private eTypeFiche _typeFiche;
    private cImmeubleComplexe _ImmeubleComplexe;
    private cImmeuble _Immeuble;
    private cLotCollection _LotCollectionParent;
    private string _strCommentaire;
    private string _strLotsAnnexes;
    private string _strNumInterne;
    private bool _bolIsLinkLot;
    private string _strNumFiche;
    #endregion Champs privés

    #region Constructeur(s)

    /// <summary>
    /// Starts a lot with empty strings, type NON_DEFINI, no attached immeuble and a freshly drawn
    /// id; a null parent throws.
    /// </summary>
    public cLot(cLotCollection pLotCollectionParent)
    {
      if (pLotCollectionParent == null)
      {
        throw new Exception("LotCollectionParent ne peut pas être null !");
      }

      _i32Id = _i32NewId; //Nouvel Id ;
      _Immeuble = null;
      _ImmeubleComplexe = null;
      _LotCollectionParent = pLotCollectionParent;
      _strNumLot = string.Empty;
      _strDesignationCourte = string.Empty;
      _typeFiche = eTypeFiche.NON_DEFINI;
      _strCommentaire = string.Empty;
      _strLotsAnnexes = string.Empty;
      _strNumInterne = string.Empty;
      _bolIsLinkLot = false;
      _strNumFiche = string.Empty;
    }
    /// <summary>
    /// Keeps the source lot's id, so the copy and pLot share an id until SetNewID is called.
    /// </summary>
    public cLot(cLot pLot, cLotCollection pLotCollectionParent)
    {
      if (pLotCollectionParent == null)
      {
        throw new Exception("LotCollectionParent ne peut pas être null !");
      }

      _i32Id = pLot._i32Id;
      // Stores new cImmeuble and cImmeubleComplexe instances built with this lot as the owner, not
      // the source lot's instances.
      _Immeuble = pLot._Immeuble == null ? null : new cImmeuble(pLot._Immeuble, this);
      _ImmeubleComplexe = pLot._ImmeubleComplexe == null ? null : new cImmeubleComplexe(pLot._ImmeubleComplexe, this);
      _LotCollectionParent = pLotCollectionParent;
      _strNumLot = pLot._strNumLot;
      _strDesignationCourte = pLot._strDesignationCourte;
      _typeFiche = pLot._typeFiche;
      _strCommentaire = pLot._strCommentaire;
      _strLotsAnnexes = pLot._strLotsAnnexes;
      _strNumInterne = pLot._strNumInterne;
      _bolIsLinkLot = pLot._bolIsLinkLot;
      _strNumFiche = pLot._strNumFiche;
    }
    #endregion Constructeur(s)

    #region Propriétés publiques

    /// <summary>
    /// Looks first at the attached immeuble, then at the complex, and falls back to the stored
    /// type's logo when neither is set.
    /// </summary>
    public Image imgLogo16x16
    {
      get
      {
        cImmeuble lImmeuble = (_Immeuble != null) ? _Immeuble : _ImmeubleComplexe;
        return lImmeuble == null ? cTypeFiche.GetLogo16x16(_typeFiche) : lImmeuble.imgLogo16x16;
      }
    }

    public int i32Id
    {
      get { return _i32Id; }
    }

    public static int i32NextAvailableId
    {
      get { return _i32NextAvailableId; }
      // Only raises the counter: assigning 5 when it is at 12 leaves it at 12, so later ids cannot
      // clash with ids already issued.
      set
      {
        if (value > _i32NextAvailableId)
        {
          _i32NextAvailableId = value;
        }
      }
    }

    private static int _i32NewId
    {
      get { return _i32NextAvailableId++; }
    }

    /// <summary>
    /// The stored _strDesignationCourte is returned only when no immeuble or complex is attached;
    /// otherwise the text is derived from the designation.
    /// </summary>
    public string strDesignationCourte
    {
      get
      {
        cImmeuble lImmeuble = (_Immeuble != null) ? _Immeuble : _ImmeubleComplexe;
        if (lImmeuble == null)
        {
          return _strDesignationCourte;
        }
        string lString = lImmeuble.rtfDesignation.strASCII;
        if (string.IsNullOrEmpty(lString))
        {
          return string.Empty;
        }
        lString = lString.Replace("\r", " ");
        lString = lString.Replace("\n", " ");
        lString = lString.Replace("\t", " ");
        // Line breaks and tabs have become spaces; a 40-character text returns its first 30
        // characters plus "...", which is 33 characters.
        return lString.Length <= 30 ? lString : lString.Substring(0, 30) + "...";
      }
    }

    public string strNumFiche
    {
      get
      {
        // For lots that are not links, the number is computed, e.g. complex id "12" and lot "A3"
        // give "12.A3"; only link lots use the stored value.
        return _bolIsLinkLot ? _strNumFiche : (_LotCollectionParent.ImmeubleComplexeParent.strID + "." + strNumLot);
      }
      set
      {
        // Assignments to a non-link lot are silently ignored, because its number is always
        // computed.
        if (_bolIsLinkLot)
        {
          _strNumFiche = value;
        }
      }
    }

    public string strNumLot
    {
      get { return _strNumLot; }
      set
      {
        string strTempo = value;
        // TesteSiNumLotValide trims the value, returns true or throws, so an invalid number leaves
        // _strNumLot unchanged and the exception reaches the caller.
        if (cLot.TesteSiNumLotValide(ref strTempo, this))
        {
          _strNumLot = strTempo;
        }
      }
    }

    /// <summary>
    /// Same precedence as imgLogo16x16: immeuble, then complex, then the stored _typeFiche.
    /// </summary>
    public eTypeFiche TypeFiche
    {
      get
      {
        if ((Immeuble != null))
        {
          return Immeuble.TypeFiche;
        }
        else if ((ImmeubleComplexe != null))
        {
          return ImmeubleComplexe.TypeFiche;
        }
        else
        {
          return _typeFiche;
        }
      }
    }

    public cImmeuble Immeuble
    {
      get { return _Immeuble; }
      // Stores a new cImmeuble built from value and owned by this lot, so later changes to the
      // caller's instance are not made through this property.
      set { _Immeuble = value == null ? null : new cImmeuble(value, this); }
    }

    public cImmeubleComplexe ImmeubleComplexe
    {
      get { return _ImmeubleComplexe; }
      set { _ImmeubleComplexe = value == null ? null : new cImmeubleComplexe(value, this); }
    }
    public cImmeubleComplexe ImmeubleComplexeParent
    {
      get { return _LotCollectionParent.ImmeubleComplexeParent; }
    }

    public cLotCollection LotCollectionParent
    {
      get { return _LotCollectionParent; }
    }

    public string strCommentaire
    {
      get { return _strCommentaire; }
      set
      {
        // Null becomes string.Empty, so readers never see null; the same holds for the next two
        // setters.
        _strCommentaire = string.IsNullOrEmpty(value) ? string.Empty : value;
      }
    }

    public string strLotsAnnexes
    {
      get { return _strLotsAnnexes; }
      set { _strLotsAnnexes = string.IsNullOrEmpty(value) ? string.Empty : value; }
    }

    public string strNumInterne
    {
      get { return _strNumInterne; }
      set { _strNumInterne = string.IsNullOrEmpty(value) ? string.Empty : value; }
    }

    public bool bolIsLink
    {
      get { return _bolIsLinkLot; }
      set { _bolIsLinkLot = value; }
    }
    #endregion Propriétés publiques

    #region Méthodes publiques

    /// <summary>
    ///   Implementation of the CompareTo method for IComparable entities.
    ///   This compare the lot's numero.
    /// </summary>
    /// <param name="other">Lot to compairason to the current lot</param>
    /// <returns>int that represent the position between the current lot and the lot given in parameters</returns>
    public int CompareTo(cLot other)
    {
      // Lots without a number sort after numbered ones: an empty this returns 1 against a numbered
      // other, and a numbered this returns -1 against an empty other.
      if (string.IsNullOrEmpty(_strNumLot))
      {
        return other == null || string.IsNullOrEmpty(other._strNumLot) ? 0 : 1;
      }
      else if (string.IsNullOrEmpty(other._strNumLot))
      {
        return -1;
      }

      string strThisCompareValue = _strNumLot;
      // A number starting with a digit is right-aligned with spaces to 100 characters, the maximum
      // TesteSiNumLotValide allows.
      if ('0' <= strThisCompareValue[0] && strThisCompareValue[0] <= '9')
      {
        // Padding makes shorter digit strings sort first: "5" gets 99 leading spaces and "12" gets
        // 98, so at the 99th character a space meets '1' and "5" comes before "12". Padded numbers
        // also come before numbers starting with a letter.
        strThisCompareValue = string.Format("{0,100}", strThisCompareValue);
      }

      string strOtherCompareValue = other._strNumLot;
      if ('0' <= strOtherCompareValue[0] && strOtherCompareValue[0] <= '9')
      {
        strOtherCompareValue = string.Format("{0,100}", strOtherCompareValue);
      }

      // string.Compare here is culture-sensitive and case-sensitive.
      return string.Compare(strThisCompareValue, strOtherCompareValue);
    }

    /// <summary>
    /// Lists differences between pLot and this lot, with pLot's values passed first. A null pLot
    /// returns an empty list.
    /// </summary>
    public List<cComparedValue> GetModifications(cLot pLot, string pStrNumActe)
    {
      List<cComparedValue> lLstModifications = new List<cComparedValue>();

      if (pLot != null)
      {
        // With an acte number, lots not selected for that acte in the parent's
        // LotsSelectionnesParActe produce no differences.
        if (string.IsNullOrEmpty(pStrNumActe) || _LotCollectionParent.LotsSelectionnesParActe[pStrNumActe].Contains(this))
        {
          cComparedValue.GetModifications("N° de lot", pLot.strNumLot, strNumLot, ref lLstModifications);

          // The label is the libellé of this lot's immeuble type, else that of pLot's immeuble,
          // else the LOT_Immeuble resource.
          string strType = (Immeuble == null) ? (pLot.Immeuble == null) ? string.Empty
                                                                        : cTypeFiche.GetLibelle(pLot.Immeuble.TypeFiche)
                                              : cTypeFiche.GetLibelle(Immeuble.TypeFiche);
          if (string.IsNullOrEmpty(strType))
          {
            strType = Resources.LOT_Immeuble;
          }
          cComparedValue.GetModifications<cImmeuble>(strType, pLot.Immeuble, Immeuble, ref lLstModifications, pStrNumActe);

          string strType2 = (ImmeubleComplexe == null) ? (pLot.ImmeubleComplexe == null) ? string.Empty
                                                                                        : cTypeFiche.GetLibelle(pLot.ImmeubleComplexe.TypeFiche)
                                                      : cTypeFiche.GetLibelle(ImmeubleComplexe.TypeFiche);
          if (string.IsNullOrEmpty(strType2))
          {
            strType2 = Resources.LOT_Immeuble;
          }
          // The complex is compared as a cImmeuble, with its label chosen the same way as for the
          // immeuble.
          cComparedValue.GetModifications<cImmeuble>(strType2, pLot.ImmeubleComplexe, ImmeubleComplexe, ref lLstModifications, pStrNumActe);

          cComparedValue.GetModifications("Commentaire", pLot.strCommentaire, strCommentaire, ref lLstModifications);
          cComparedValue.GetModifications("Lots annexes", pLot.strLotsAnnexes, strLotsAnnexes, ref lLstModifications);
          cComparedValue.GetModifications("N° interne", pLot.strNumInterne, strNumInterne, ref lLstModifications);
        }
      }

      return lLstModifications;
    }

    /// <summary>
    /// Draws a fresh id from the shared counter, for example to separate a copy from the lot it was
    /// made from.
    /// </summary>
    public void SetNewID()
    {
      _i32Id = _i32NewId;
    }

    /// <summary>
    /// Empty or blank numbers and a null lot count as free, so several lots can share an empty
    /// number.
    /// </summary>
    private static bool _TesteSiNumLotLibre(string pStrNumLot, cLot pLot)
    {
      if (string.IsNullOrEmpty(pStrNumLot)) { return true; }
      if (pLot == null) { return true; }
      string strTemp = pStrNumLot.Trim();
      if (string.IsNullOrEmpty(strTemp)) { return true; }
      // Excludes the lot itself, so setting a lot's number to its current value does not count as
      // a clash.
      List<cLot> lLstLot = pLot._LotCollectionParent.Select(lLot => (lLot != pLot) && (string.Compare(lLot._strNumLot, strTemp) == 0));
      return lLstLot.Count == 0;
    }

    /// <summary>
    /// Never returns false: on success it writes the trimmed number back through pStrNumLot and
    /// returns true, and every rejection throws.
    /// </summary>
    public static bool TesteSiNumLotValide(ref string pStrNumLot, cLot pLot)
    {
      string strTemp = string.IsNullOrEmpty(pStrNumLot) ? string.Empty : pStrNumLot.Trim();
      if (string.IsNullOrEmpty(strTemp))
      {
        pStrNumLot = string.Empty;
        return true;
      }

      // "..." is refused because it is the value OnDeserializing turns into an empty number.
      if (string.Compare(strTemp, "...") == 0)
      {
        throw new Exception("«...» n'est pas un numéro de lot autorisé.");
      }

      if (strTemp.Length > 100)
      {
        throw new Exception("Le numéro de lot est trop long (100 caractères maximum).");
      }

      // Uniqueness is checked before the forbidden characters, so a duplicate containing '*'
      // reports the duplicate.
      if (_TesteSiNumLotLibre(strTemp, pLot))
      {
        if (strTemp.IndexOfAny(new char[] { '/', '\\', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
        {
          throw new Exception("Le numéro de lot ne doit contenir aucun des caractères suivants :\r\n" +
                                                                    "\t/, \\, :, *, ?, \", <, >, et |.");
        }

        pStrNumLot = strTemp;
        return true;
      }
      else
      {
        throw new Exception(string.Format("Le numéro {0} est déjà utilisé par un autre lot.", strTemp));
      }
    }

    #region Overrides

    public override string ToString()
    {
      // Uses the stored _typeFiche rather than the TypeFiche property, so an attached immeuble's
      // type does not appear here.
      return string.Format("cLot i32Id={0} strNumLot={1} strDesignationCourte={2} TypeFiche={3} Immeuble={4}", i32Id, strNumLot, strDesignationCourte, cTypeFiche.GetLibelle(_typeFiche), Immeuble);
    }

    #endregion Overrides

    #region Overrides cSerializeBase

    public override string TagName
    {
      get { return TAGNAME; }
    }

    /// <summary>
    /// Writes computed values: the file number, the short designation (which may be truncated) and
    /// TypeFiche as taken from an attached immeuble.
    /// </summary>
    protected override void OnSerializing(XmlNode pSerializedNode)
    {
      AddAttributeToNode(pSerializedNode, ATTRIBUTES.ID, _i32Id);
      AddAttributeToNode(pSerializedNode, ATTRIBUTES.NUM_LOT, strNumLot, false);
      AddAttributeToNode(pSerializedNode, ATTRIBUTES.NUM_FICHE, strNumFiche, false);
      AddAttributeToNode(pSerializedNode, ATTRIBUTES.DESIGNATION_COURTE, strDesignationCourte, false);
      AddAttributeToNode(pSerializedNode, ATTRIBUTES.TYPE_FICHE, cXmlAttributesValues.TypeFiche.ToString(TypeFiche), false);
      AddAttributeToNode(pSerializedNode, ATTRIBUTES.NUM_INTERNE, _strNumInterne, false);
      AddAttributeToNode(pSerializedNode, ATTRIBUTES.ISLINK, _bolIsLinkLot, false);

      // Empty comment and annexed-lot texts produce no child element; OnDeserializing leaves the
      // fields empty when the element is absent.
      if (!string.IsNullOrEmpty(_strCommentaire))
      {
        XmlNode lNodeCommentaire = pSerializedNode.OwnerDocument.CreateElement(_ELEMENTS.COMMENTAIRE);
        SetTextValue(lNodeCommentaire, _strCommentaire);
        pSerializedNode.AppendChild(lNodeCommentaire);
      }

      if (!string.IsNullOrEmpty(_strLotsAnnexes))
      {
        XmlNode lNodeLotsAnnexes = pSerializedNode.OwnerDocument.CreateElement(_ELEMENTS.LOTS_ANNEXES);
        SetTextValue(lNodeLotsAnnexes, _strLotsAnnexes);
        pSerializedNode.AppendChild(lNodeLotsAnnexes);
      }
    }

    /// <summary>
    /// Fills the fields straight from the XML. The lot number bypasses validation, and reading an
    /// id does not move the shared counter.
    /// </summary>
    protected override void OnDeserializing(XmlNode pDeserializedNode)
    {
      _i32Id = i32GetAttributeValue(pDeserializedNode, ATTRIBUTES.ID);
      _strNumLot = strGetAttributeValue(pDeserializedNode, ATTRIBUTES.NUM_LOT, false);
      // A stored "..." becomes an empty lot number, which the strNumLot setter would otherwise
      // refuse.
      if (_strNumLot == "...") // pour pouvoir lire les anciens fichiers ...
      {
        _strNumLot = string.Empty;
      }
      _strDesignationCourte = strGetAttributeValue(pDeserializedNode, ATTRIBUTES.DESIGNATION_COURTE, "");
      _typeFiche = cXmlAttributesValues.TypeFiche.FromString(strGetAttributeValue(pDeserializedNode, ATTRIBUTES.TYPE_FICHE, ""), eTypeFiche.NON_DEFINI);
      // An acte number in the XML adds this lot to the parent's selection list for that acte, and
      // the Contains check prevents adding it twice.
      string strNumActe = strGetAttributeValue(pDeserializedNode, ATTRIBUTES.NUM_ACTE, "");
      if (!string.IsNullOrEmpty(strNumActe) && _LotCollectionParent != null)
      {
        List<cLot> lListLotSelectionne = _LotCollectionParent.LotsSelectionnesParActe[strNumActe];
        if (!lListLotSelectionne.Contains(this))
        {
          lListLotSelectionne.Add(this);
          _LotCollectionParent.LotsSelectionnesParActe[strNumActe] = lListLotSelectionne;
        }
      }
      // Goes through the setter, so a missing attribute becomes string.Empty.
      strNumInterne = strGetAttributeValue(pDeserializedNode, ATTRIBUTES.NUM_INTERNE, false);
      _bolIsLinkLot = bolGetAttributeValue(pDeserializedNode, ATTRIBUTES.ISLINK, false);
      // A stored file number is read only for link lots; other lots recompute it from the parent
      // complex id and the lot number.
      if (_bolIsLinkLot)
      {
        _strNumFiche = strGetAttributeValue(pDeserializedNode, ATTRIBUTES.NUM_FICHE, false);
      }

      XmlNode lNodeCommentaire = GetElementNode(pDeserializedNode, _ELEMENTS.COMMENTAIRE, false);
      if (lNodeCommentaire != null)
      {
        strCommentaire = strGetTextValue(lNodeCommentaire);
      }
      XmlNode lNodeLotsAnnexes = GetElementNode(pDeserializedNode, _ELEMENTS.LOTS_ANNEXES, false);
      if (lNodeLotsAnnexes != null)
      {
        strLotsAnnexes = strGetTextValue(lNodeLotsAnnexes);
      }
    }

    #endregion Overrides cSerializeBase

    #endregion Méthodes publiques
  }
}
