/*
 * Holds the description of a vine-growing property on top of the agricultural description it
 * extends. It turns that description into a French designation sentence, validation messages, a
 * field-by-field comparison with another such description, and XML attributes. Almost every public
 * getter first asks IsDataModifiable, which decides from the property type, vines, buildings,
 * woods or a brand whether a field applies. When a field does not apply, its getter returns a
 * neutral value (INCONNU, 0, false, null, an empty string or a fresh empty list) while the private
 * field keeps what was stored. strGetDesignation, IsValid, GetModifications and OnSerializing all
 * read through these gated getters, whereas the copy constructors and OnDeserializing work on the
 * fields directly. IsValid is not read-only: it can shorten an appellation held in the live list.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;
using static CyteNor.Immeuble.XML.cXmlAttributesValues;
using System.Text;

namespace CyteNor.Immeuble.DAL
{
  /// <summary>
  /// IsDataModifiable reads other fields only through the public getters, and each chain of those
  /// calls ends at TypeBienViticole, whose own check answers true without reading anything; that
  /// end point is what keeps the mutual calls from looping.
  /// </summary>
  public class cFicheTerrainViticole : cFicheAgricole, IModificationsLister<cFicheTerrainViticole>
  {
    #region Variables privées
    /// <summary>
    /// Appellation names share one XML attribute joined by this character, and OnDeserializing
    /// splits on it, so an appellation whose text contains it comes back as two names after a save
    /// and reload.
    /// </summary>
    private const char _cSEPARATEUR_APPELLATION = '§';
    /// <summary>
    /// Joins the cépage codes produced by Cepage.ToString inside one attribute; OnDeserializing
    /// splits on it and turns each piece back into a value with Cepage.FromString.
    /// </summary>
    private const char _cSEPARATEUR_CEPAGES = ',';
    private eOuiNonInconnu _AOC;
    private Boolean _bolArrachageImminent;
    /// <summary>
    /// Three states: null means not stated and is kept apart from false; the designation and the
    /// applicability of the agricultural surface only count it when it is true.
    /// </summary>
    private Boolean? _nbolTerresAgricoles;
    private Boolean _bolVinifiePropriete;
    /// <summary>
    /// Holds whatever OnDeserializing reads or the default of 0, but the i32AgeVignes setter never
    /// stores less than 1.
    /// </summary>
    private int _i32AgeVignes;
    private Decimal _decSurfaceBatie;
    private Decimal _decSurfaceTerresAgricoles;
    private Decimal _decSurfaceTerresBoisees;
    private Decimal _decSurfaceTerresVignes;
    private Decimal _decSurfaceVignes;
    /// <summary>
    /// Each instance owns its own list: the constructors, the setter and OnDeserializing build new
    /// lists, but the getter hands out this very list when the field applies.
    /// </summary>
    private List<String> _lstAppellations;
    private List<eCepage> _lstCepages;
    private eOuiNonInconnu _marque;
    private String _strLibelleMarque;
    /// <summary>
    /// cTaux converts to and from Decimal implicitly, as the constructor assignments and the rate
    /// getters show. Each rate setter sets the other rate to 100 minus the new value, but the
    /// defaults (both 0) and XML reads are stored as given.
    /// </summary>
    private cTaux _tauxVinBlanc;
    private cTaux _tauxVinRouge;
    private eOuiNonInconnu _terresVignes;
    private eOuiNonInconnu _terresZoneAppellation;
    private eTypeBienViticole _typeBienViticole;
    private eOuiNonInconnu _VDQS;
    private eOuiNonInconnu _vignes;
    private eOuiNonInconnu _VQPRD;
    #endregion

    /// <summary>
    /// Starts every viticole field from _DEFAULT_VALUES; the two list defaults are built fresh on
    /// each read, so new instances never share a list.
    /// </summary>
    public cFicheTerrainViticole(cImmeuble pParent)
      : base(pParent)
    {
      _AOC = _DEFAULT_VALUES.AOC;
      _bolArrachageImminent = _DEFAULT_VALUES.bolARRACHAGE_IMMINENT;
      _nbolTerresAgricoles = _DEFAULT_VALUES.nbolTERRES_AGRICOLES;
      _bolVinifiePropriete = _DEFAULT_VALUES.bolVINIFIE_PROPRIETE;
      _i32AgeVignes = _DEFAULT_VALUES.i32AGE_VIGNES;
      _decSurfaceBatie = _DEFAULT_VALUES.decSURFACE_BATIE;
      _decSurfaceTerresAgricoles = _DEFAULT_VALUES.decSURFACE_TERRES_AGRICOLES;
      _decSurfaceTerresBoisees = _DEFAULT_VALUES.decSURFACE_TERRES_BOISEES;
      _decSurfaceTerresVignes = _DEFAULT_VALUES.decSURFACE_TERRES_A_VIGNES;
      _decSurfaceVignes = _DEFAULT_VALUES.decSURFACE_VIGNES;
      _lstAppellations = _DEFAULT_VALUES.lstAPPELLATIONS;
      _lstCepages = _DEFAULT_VALUES.lstCEPAGES;
      _marque = _DEFAULT_VALUES.MARQUE;
      _strLibelleMarque = _DEFAULT_VALUES.strLIBELLE_MARQUE;
      _tauxVinBlanc = _DEFAULT_VALUES.decTAUX_VIN_BLANC;
      _tauxVinRouge = _DEFAULT_VALUES.decTAUX_VIN_ROUGE;
      _terresVignes = _DEFAULT_VALUES.TERRES_VIGNES;
      _terresZoneAppellation = _DEFAULT_VALUES.TERRES_ZONE_APPELLATION;
      _typeBienViticole = _DEFAULT_VALUES.TYPE_BIEN_VITICOLE;
      _VDQS = _DEFAULT_VALUES.VDQS;
      _vignes = _DEFAULT_VALUES.VIGNES;
      _VQPRD = _DEFAULT_VALUES.VQPRD;
    }

    /// <summary>
    /// Copies the viticole fields only when pImmeubleDescription is itself a cFicheTerrainViticole;
    /// any other description keeps what the base constructor takes from it and gets defaults here.
    /// Fields are read directly, so values currently hidden by IsDataModifiable are copied too.
    /// </summary>
    public cFicheTerrainViticole(cImmeuble pParent, cImmeubleDescription pImmeubleDescription)
      : base(pParent, pImmeubleDescription)
    {
      cFicheTerrainViticole fiche = pImmeubleDescription as cFicheTerrainViticole;

      if (fiche == null)
      {
        _AOC = _DEFAULT_VALUES.AOC;
        _bolArrachageImminent = _DEFAULT_VALUES.bolARRACHAGE_IMMINENT;
        _nbolTerresAgricoles = _DEFAULT_VALUES.nbolTERRES_AGRICOLES;
        _bolVinifiePropriete = _DEFAULT_VALUES.bolVINIFIE_PROPRIETE;
        _i32AgeVignes = _DEFAULT_VALUES.i32AGE_VIGNES;
        _decSurfaceBatie = _DEFAULT_VALUES.decSURFACE_BATIE;
        _decSurfaceTerresAgricoles = _DEFAULT_VALUES.decSURFACE_TERRES_AGRICOLES;
        _decSurfaceTerresBoisees = _DEFAULT_VALUES.decSURFACE_TERRES_BOISEES;
        _decSurfaceTerresVignes = _DEFAULT_VALUES.decSURFACE_TERRES_A_VIGNES;
        _decSurfaceVignes = _DEFAULT_VALUES.decSURFACE_VIGNES;
        _lstAppellations = _DEFAULT_VALUES.lstAPPELLATIONS;
        _lstCepages = _DEFAULT_VALUES.lstCEPAGES;
        _marque = _DEFAULT_VALUES.MARQUE;
        _strLibelleMarque = _DEFAULT_VALUES.strLIBELLE_MARQUE;
        _tauxVinBlanc = _DEFAULT_VALUES.decTAUX_VIN_BLANC;
        _tauxVinRouge = _DEFAULT_VALUES.decTAUX_VIN_ROUGE;
        _terresVignes = _DEFAULT_VALUES.TERRES_VIGNES;
        _terresZoneAppellation = _DEFAULT_VALUES.TERRES_ZONE_APPELLATION;
        _typeBienViticole = _DEFAULT_VALUES.TYPE_BIEN_VITICOLE;
        _VDQS = _DEFAULT_VALUES.VDQS;
        _vignes = _DEFAULT_VALUES.VIGNES;
        _VQPRD = _DEFAULT_VALUES.VQPRD;
      }
      else
      {
        _AOC = fiche._AOC;
        _bolArrachageImminent = fiche._bolArrachageImminent;
        _nbolTerresAgricoles = fiche._nbolTerresAgricoles;
        _bolVinifiePropriete = fiche._bolVinifiePropriete;
        _i32AgeVignes = fiche._i32AgeVignes;
        _decSurfaceBatie = fiche._decSurfaceBatie;
        _decSurfaceTerresAgricoles = fiche._decSurfaceTerresAgricoles;
        _decSurfaceTerresBoisees = fiche._decSurfaceTerresBoisees;
        _decSurfaceTerresVignes = fiche._decSurfaceTerresVignes;
        _decSurfaceVignes = fiche._decSurfaceVignes;
        // The lists are rebuilt entry by entry, so a later Add or Remove on either fiche leaves
        // the other unchanged.
        _lstAppellations = new List<String>();
        foreach (String strAppellation in fiche._lstAppellations)
          _lstAppellations.Add(strAppellation);
        _lstCepages = new List<eCepage>();
        foreach (eCepage eCepage in fiche._lstCepages)
          _lstCepages.Add(eCepage);
        _marque = fiche._marque;
        _strLibelleMarque = fiche._strLibelleMarque;
        _tauxVinBlanc = fiche._tauxVinBlanc;
        _tauxVinRouge = fiche._tauxVinRouge;
        _terresVignes = fiche._terresVignes;
        _terresZoneAppellation = fiche._terresZoneAppellation;
        _typeBienViticole = fiche._typeBienViticole;
        _VDQS = fiche._VDQS;
        _vignes = fiche._vignes;
        _VQPRD = fiche._VQPRD;
      }
    }
    /// <summary>
    /// Used by Clone. A null source gives the defaults; otherwise every field is copied as stored,
    /// including the two lists, which are rebuilt as in the constructor above.
    /// </summary>
    public cFicheTerrainViticole(cImmeuble pParent, cFicheTerrainViticole pFicheTerrainViticole)
      : base(pParent, pFicheTerrainViticole)
    {
      if (pFicheTerrainViticole == null)
      {
        _AOC = _DEFAULT_VALUES.AOC;
        _bolArrachageImminent = _DEFAULT_VALUES.bolARRACHAGE_IMMINENT;
        _nbolTerresAgricoles = _DEFAULT_VALUES.nbolTERRES_AGRICOLES;
        _bolVinifiePropriete = _DEFAULT_VALUES.bolVINIFIE_PROPRIETE;
        _i32AgeVignes = _DEFAULT_VALUES.i32AGE_VIGNES;
        _decSurfaceBatie = _DEFAULT_VALUES.decSURFACE_BATIE;
        _decSurfaceTerresAgricoles = _DEFAULT_VALUES.decSURFACE_TERRES_AGRICOLES;
        _decSurfaceTerresBoisees = _DEFAULT_VALUES.decSURFACE_TERRES_BOISEES;
        _decSurfaceTerresVignes = _DEFAULT_VALUES.decSURFACE_TERRES_A_VIGNES;
        _decSurfaceVignes = _DEFAULT_VALUES.decSURFACE_VIGNES;
        _lstAppellations = _DEFAULT_VALUES.lstAPPELLATIONS;
        _lstCepages = _DEFAULT_VALUES.lstCEPAGES;
        _marque = _DEFAULT_VALUES.MARQUE;
        _strLibelleMarque = _DEFAULT_VALUES.strLIBELLE_MARQUE;
        _tauxVinBlanc = _DEFAULT_VALUES.decTAUX_VIN_BLANC;
        _tauxVinRouge = _DEFAULT_VALUES.decTAUX_VIN_ROUGE;
        _terresVignes = _DEFAULT_VALUES.TERRES_VIGNES;
        _terresZoneAppellation = _DEFAULT_VALUES.TERRES_ZONE_APPELLATION;
        _typeBienViticole = _DEFAULT_VALUES.TYPE_BIEN_VITICOLE;
        _VDQS = _DEFAULT_VALUES.VDQS;
        _vignes = _DEFAULT_VALUES.VIGNES;
        _VQPRD = _DEFAULT_VALUES.VQPRD;
      }
      else
      {
        _AOC = pFicheTerrainViticole._AOC;
        _bolArrachageImminent = pFicheTerrainViticole._bolArrachageImminent;
        _nbolTerresAgricoles = pFicheTerrainViticole._nbolTerresAgricoles;
        _bolVinifiePropriete = pFicheTerrainViticole._bolVinifiePropriete;
        _i32AgeVignes = pFicheTerrainViticole._i32AgeVignes;
        _decSurfaceBatie = pFicheTerrainViticole._decSurfaceBatie;
        _decSurfaceTerresAgricoles = pFicheTerrainViticole._decSurfaceTerresAgricoles;
        _decSurfaceTerresBoisees = pFicheTerrainViticole._decSurfaceTerresBoisees;
        _decSurfaceTerresVignes = pFicheTerrainViticole._decSurfaceTerresVignes;
        _decSurfaceVignes = pFicheTerrainViticole._decSurfaceVignes;
        _lstAppellations = new List<String>();
        foreach (String strAppellation in pFicheTerrainViticole._lstAppellations)
          _lstAppellations.Add(strAppellation);
        _lstCepages = new List<eCepage>();
        foreach (eCepage eCepage in pFicheTerrainViticole._lstCepages)
          _lstCepages.Add(eCepage);
        _marque = pFicheTerrainViticole._marque;
        _strLibelleMarque = pFicheTerrainViticole._strLibelleMarque;
        _tauxVinBlanc = pFicheTerrainViticole._tauxVinBlanc;
        _tauxVinRouge = pFicheTerrainViticole._tauxVinRouge;
        _terresVignes = pFicheTerrainViticole._terresVignes;
        _terresZoneAppellation = pFicheTerrainViticole._terresZoneAppellation;
        _typeBienViticole = pFicheTerrainViticole._typeBienViticole;
        _VDQS = pFicheTerrainViticole._VDQS;
        _vignes = pFicheTerrainViticole._vignes;
        _VQPRD = pFicheTerrainViticole._VQPRD;
      }
    }

    #region Constantes statiques
    /// <summary>
    /// Constants cannot be lists or nullable types. The two list defaults are therefore properties
    /// that build a new empty list on each read, and the nullable default is static readonly.
    /// </summary>
    public struct _DEFAULT_VALUES
    {
      public const eOuiNonInconnu AOC = eOuiNonInconnu.INCONNU;
      public const bool bolARRACHAGE_IMMINENT = false;
      public const bool bolVINIFIE_PROPRIETE = false;
      public const Decimal decTAUX_VIN_BLANC = 0;
      public const Decimal decTAUX_VIN_ROUGE = 0;
      public const int i32AGE_VIGNES = 0;
      public const Decimal decSURFACE_BATIE = 0;
      public const Decimal decSURFACE_TERRES_AGRICOLES = 0;
      public const Decimal decSURFACE_TERRES_A_VIGNES = 0;
      public const Decimal decSURFACE_TERRES_BOISEES = 0;
      public const Decimal decSURFACE_VIGNES = 0;
      public static List<String> lstAPPELLATIONS
      {
        get { return new List<String>(); }
      }
      public static List<eCepage> lstCEPAGES
      {
        get { return new List<eCepage>(); }
      }
      public const eOuiNonInconnu MARQUE = eOuiNonInconnu.INCONNU;
      public const String strLIBELLE_MARQUE = "";
      public static readonly Boolean? nbolTERRES_AGRICOLES = null;
      public const eOuiNonInconnu TERRES_VIGNES = eOuiNonInconnu.INCONNU;
      public const eOuiNonInconnu TERRES_ZONE_APPELLATION = eOuiNonInconnu.INCONNU;
      public const eTypeBienViticole TYPE_BIEN_VITICOLE = eTypeBienViticole.INCONNU;
      /// <summary>
      /// The only yes/no/unknown default that is NON rather than INCONNU; OnDeserializing falls
      /// back to the same NON when the vdqs attribute is missing.
      /// </summary>
      public const eOuiNonInconnu VDQS = eOuiNonInconnu.NON;
      public const eOuiNonInconnu VIGNES = eOuiNonInconnu.INCONNU;
      public const eOuiNonInconnu VQPRD = eOuiNonInconnu.INCONNU;
    }

    /// <summary>
    /// XML attribute names shared by OnSerializing and OnDeserializing; renaming one breaks the
    /// match with documents already written under the old name.
    /// </summary>
    private struct _ATTRIBUTES
    {
      public const String strAGE_VIGNES = "age-moyen";
      public const String strAOC = "aoc";
      public const String strAPPELLATIONS = "appellations";
      public const String strARRACHAGE_IMMINENT = "arrachage-imminent";
      public const String strCEPAGES = "cepages";
      public const String strLIBELLE_MARQUE = "lib-marque";
      public const String strMARQUE = "marques";
      public const String strSURFACE_BATIE = "srf-batie";
      public const String strSURFACE_TERRES_AGRICOLES = "surface-terres-agricoles";
      public const String strSURFACE_TERRES_A_VIGNES = "surface-terres-vignes";
      public const String strSURFACE_TERRES_BOISEES = "surface-terres-boisees";
      public const String strSURFACE_VIGNES = "surface-vignes";
      public const String strTAUX_VIN_BLANC = "blanc-pourcentage";
      public const String strTAUX_VIN_ROUGE = "rouge-pourcentage";
      public const String strTERRES_AGRICOLES = "terres-agri";
      public const String strTERRES_VIGNES = "terres-vignes";
      public const String strTERRES_ZONE_APPELLATION = "zone-appellation";
      public const String strTYPE_BIEN_VITICOLE = "type-bien-viticole";
      public const String strVDQS = "vdqs";
      public const String strVIGNES = "vignes";
      public const String strVINIFIE_PROPRIETE = "vinifie-propriete";
      public const String strVQPRD = "vqprd";
    }
    #endregion

    #region Accesseurs
    public eOuiNonInconnu AOC
    {
      get
      {
        // Shown only when Vignes reads OUI (see IsDataModifiable); otherwise reads INCONNU even
        // when _AOC holds OUI.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_AOC))
          return _AOC;
        else
          return eOuiNonInconnu.INCONNU;
      }
      set
      {
        // Declaring AOC production also marks the land as lying in an appellation zone. The
        // reverse link is not made, and NON or INCONNU leave TerresZoneAppellation as it was.
        if (value == eOuiNonInconnu.OUI)
          TerresZoneAppellation = eOuiNonInconnu.OUI;
          
        _AOC = value;
      }
    }

    public override eOuiNonInconnu BatimentsExploitation
    {
      // For the three building types the stored base value is shown; INCONNU, TERRES and VIGNES
      // force NON, and any other type reads INCONNU.
      get
      {
        if (TypeBienViticole == eTypeBienViticole.BATIMENT || TypeBienViticole == eTypeBienViticole.DOMAINE || TypeBienViticole == eTypeBienViticole.GRANDE_PROPRIETE_VITICOLE)
          return base.BatimentsExploitation;
        else
          return (TypeBienViticole == eTypeBienViticole.INCONNU || TypeBienViticole == eTypeBienViticole.TERRES || TypeBienViticole == eTypeBienViticole.VIGNES) ?
                 eOuiNonInconnu.NON : eOuiNonInconnu.INCONNU;
      }
      set
      {
        // After the value is stored, the building types keep at least one of the two building
        // kinds at OUI: clearing exploitation while habitation is not OUI turns habitation on.
        base.BatimentsExploitation = value;
        if (TypeBienViticole == eTypeBienViticole.BATIMENT || TypeBienViticole == eTypeBienViticole.DOMAINE || TypeBienViticole == eTypeBienViticole.GRANDE_PROPRIETE_VITICOLE)
        {
          if ((value != eOuiNonInconnu.OUI) && (BatimentsHabitation != eOuiNonInconnu.OUI))
            BatimentsHabitation = eOuiNonInconnu.OUI;
        }
      }
    }
    public override eOuiNonInconnu BatimentsHabitation
    {
      get
      {
        // For building types, habitation reads OUI whenever the stored exploitation is not OUI,
        // whatever base.BatimentsHabitation holds. Example: DOMAINE with both stored values at NON
        // reads habitation OUI and exploitation NON. So for these types one of the two getters
        // always reads OUI.
        if (TypeBienViticole == eTypeBienViticole.BATIMENT || TypeBienViticole == eTypeBienViticole.DOMAINE || TypeBienViticole == eTypeBienViticole.GRANDE_PROPRIETE_VITICOLE)
          return (base.BatimentsExploitation != eOuiNonInconnu.OUI) ? eOuiNonInconnu.OUI : base.BatimentsHabitation;
        else
          return (TypeBienViticole == eTypeBienViticole.INCONNU || TypeBienViticole == eTypeBienViticole.TERRES || TypeBienViticole == eTypeBienViticole.VIGNES) ?
                 eOuiNonInconnu.NON : eOuiNonInconnu.INCONNU;
      }
      set
      {
        base.BatimentsHabitation = value;
        if (TypeBienViticole == eTypeBienViticole.BATIMENT || TypeBienViticole == eTypeBienViticole.DOMAINE || TypeBienViticole == eTypeBienViticole.GRANDE_PROPRIETE_VITICOLE)
        {
          // Mirrors the exploitation setter: setting habitation to something other than OUI, while
          // exploitation is not OUI, sets exploitation to OUI. That setter then stops, because the
          // value it receives is OUI.
          if ((value != eOuiNonInconnu.OUI) && (BatimentsExploitation != eOuiNonInconnu.OUI))
            BatimentsExploitation = eOuiNonInconnu.OUI;
        }
      }
    }
    public Boolean bolArrachageImminent
    {
      get
      {
        // Like the other gated getters, this hides the stored flag behind a neutral false whenever
        // Vignes does not read OUI.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_ARRACHAGE_IMMINENT))
          return _bolArrachageImminent;
        else
          return false;
      }
      set
      {
        _bolArrachageImminent = value;
      }
    }
    public Boolean? nbolTerresAgricoles
    {
      get
      {
        // Reads null unless the type is DOMAINE, GRANDE_PROPRIETE_VITICOLE, TERRES or VIGNES.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_TERRES_AGRICOLES))
          return _nbolTerresAgricoles;
        else
          return null;
      }
      set
      {
        _nbolTerresAgricoles = value;
      }
    }
    public Boolean bolVinifiePropriete
    {
      get
      {
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_VINIFIE_A_LA_PROPRIETE))
          return _bolVinifiePropriete;
        else
          return false;
      }
      set
      {
        _bolVinifiePropriete = value;
      }
    }
    public Decimal decTauxVinBlanc
    {
      get
      {
        // Reads through the implicit cTaux-to-Decimal conversion and reads 0 when vines are not
        // present.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_COMPOSITION_BLANC))
          return _tauxVinBlanc;
        else
          return 0;
      }
      set
      {
        // Clamps the value to 0..100, then gives red the complement. Example: 30 gives blanc 30
        // and rouge 70; 150 gives blanc 100 and rouge 0; -2 gives blanc 0 and rouge 100.
        if (value < 0)
          _tauxVinBlanc.decTaux = 0;
        else if (value > 100)
          _tauxVinBlanc.decTaux = 100;
        else
          _tauxVinBlanc = value;
        _tauxVinRouge.decTaux = 100 - _tauxVinBlanc.decTaux;
      }
    }
    public Decimal decTauxVinRouge
    {
      get
      {
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_COMPOSITION_ROUGE))
          return _tauxVinRouge;
        else
          return 0;
      }
      set
      {
        // Same rule with the colours swapped: rouge 25 leaves blanc at 75, and rouge 120 becomes
        // 100 with blanc 0.
        if (value < 0)
          _tauxVinRouge.decTaux = 0;
        else if (value > 100)
          _tauxVinRouge.decTaux = 100;
        else
          _tauxVinRouge.decTaux = value;
        _tauxVinBlanc.decTaux = 100 - _tauxVinRouge.decTaux;
      }
    }
    public int i32AgeVignes
    {
      get
      {
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_AGE_VIGNES))
          return _i32AgeVignes;
        else
          return 0;
      }
      set
      {
        // Values below 1, including 0 and negatives, are stored as 1, so only the constructor
        // default or an XML read can leave the field at 0 or below.
        if (value < 1)
          _i32AgeVignes = 1;
        else
          _i32AgeVignes = value;
      }
    }
    public Decimal decSurfaceBatie
    {
      get
      {
        // Applicability follows the two building getters, so this reads 0 for every type except
        // BATIMENT, DOMAINE and GRANDE_PROPRIETE_VITICOLE.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_SURFACE_BATIE))
          return _decSurfaceBatie;
        else
          return 0;
      }
      set
      {
        _decSurfaceBatie = value;
      }
    }
    public Decimal decSurfaceTerresAgricoles
    {
      get
      {
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_AGRICOLES))
          return _decSurfaceTerresAgricoles;
        else
          return 0;
      }
      set
      {
        _decSurfaceTerresAgricoles = value;
      }
    }
    public Decimal decSurfaceTerresBoisees
    {
      get
      {
        // Reads 0 unless the inherited Bois property reads OUI.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_BOISEES))
          return _decSurfaceTerresBoisees;
        else
          return 0;
      }
      set
      {
        _decSurfaceTerresBoisees = value;
      }
    }
    public Decimal decSurfaceTerresVignes
    {
      get
      {
        // Reads 0 unless TerresVignes reads OUI.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_A_VIGNES))
          return _decSurfaceTerresVignes;
        else
          return 0;
      }
      set
      {
        _decSurfaceTerresVignes = value;
      }
    }
    public Decimal decSurfaceVignes
    {
      get
      {
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_SURFACE_VIGNES))
          return _decSurfaceVignes;
        else
          return 0;
      }
      set
      {
        _decSurfaceVignes = value;
      }
    }
    public List<String> lstAppellations
    {
      get
      {
        // When the field applies, this returns the live list, so callers and IsValid (which
        // shortens entries) edit the fiche directly. When it does not, each call returns a new
        // empty list and changes made to it are lost.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_APPELLATIONS))
          return _lstAppellations;
        else
          return new List<string>();
      }
      set
      {
        // Copies the entries so the caller's list stays separate; null yields an empty list.
        _lstAppellations = new List<string>();
        if (value != null)
          foreach (String strAppellation in value)
            _lstAppellations.Add(strAppellation);
      }
    }
    public List<eCepage> lstCepages
    {
      get
      {
        // Same rule as the appellations: live list when vines are present, otherwise a new
        // throwaway empty list on each call.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_CEPAGES))
          return _lstCepages;
        else
          return new List<eCepage>();
      }
      set
      {
        _lstCepages = new List<eCepage>();
        if (value != null)
          foreach (eCepage eValeur in value)
            _lstCepages.Add(eValeur);
      }
    }
    public eOuiNonInconnu Marque
    {
      get
      {
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_MARQUES))
          return _marque;
        else
          return eOuiNonInconnu.INCONNU;
      }
      set
      {
        // The check reads the gated Marque getter, not _marque, so it sees INCONNU whenever Vignes
        // is not OUI. Example: with Vignes NON, setting Marque to OUI stores OUI in _marque but
        // still empties the brand label.
        _marque = value;
        if (Marque != eOuiNonInconnu.OUI)
          strLibelleMarque = String.Empty;
      }
    }
    public String strLibelleMarque
    {
      get
      {
        // Visible only when Marque reads OUI, which itself needs Vignes at OUI and a type of
        // DOMAINE, GRANDE_PROPRIETE_VITICOLE or VIGNES.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_LIBELLE_MARQUE))
          return _strLibelleMarque;
        else
          return "";
      }
      set
      {
        // null is stored as an empty string, so the getter never hands back null from this setter.
        if (value == null)
          _strLibelleMarque = "";
        else
          _strLibelleMarque = value;
      }
    }

    public eOuiNonInconnu TerresVignes
    {
      get
      {
        // Visible for DOMAINE, GRANDE_PROPRIETE_VITICOLE and VIGNES; when it reads OUI it unlocks
        // decSurfaceTerresVignes and the "terres à vignes" part of the designation.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_TERRES_A_VIGNES))
          return _terresVignes;
        else
          return eOuiNonInconnu.INCONNU;
      }
      set
      {
        _terresVignes = value;
      }
    }
    public eOuiNonInconnu TerresZoneAppellation
    {
      get
      {
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_TERRES_ZONE_APPELLATION))
          return _terresZoneAppellation;
        else
          return eOuiNonInconnu.INCONNU;
      }
      set
      {
        // The AOC setter also writes OUI here.
        _terresZoneAppellation = value;
      }
    }
    public eTypeBienViticole TypeBienViticole
    {
      get
      {
        // IsDataModifiable always answers true for this name, so the stored type is always
        // returned.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_TYPE_BIEN_VITICOLE))
          return _typeBienViticole;
        else
          return eTypeBienViticole.INCONNU;
      }
      set
      {
        // Changing the type changes which fields read through, but no stored value is cleared:
        // switching back to an earlier type shows the earlier values again.
        _typeBienViticole = value;
      }
    }
    public override eTypeFiche TypeFiche
    {
      get { return eTypeFiche.TERRAIN_VITICOLE; }
    }
    public eOuiNonInconnu VDQS
    {
      get
      {
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_VDQS))
          return _VDQS;
        else
          return eOuiNonInconnu.INCONNU;
      }
      set
      {
        _VDQS = value;
      }
    }
    public eOuiNonInconnu Vignes
    {
      get
      {
        // Vignes reads through only for DOMAINE, GRANDE_PROPRIETE_VITICOLE and VIGNES; in
        // IsDataModifiable it is the switch for the thirteen wine fields.
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_VIGNES))
          return _vignes;
        else
          return eOuiNonInconnu.INCONNU;
      }
      set
      {
        _vignes = value;
      }
    }
    public eOuiNonInconnu VQPRD
    {
      get
      {
        if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_VQPRD))
          return _VQPRD;
        else
          return eOuiNonInconnu.INCONNU;
      }
      set
      {
        _VQPRD = value;
      }
    }
    #endregion

    #region Methodes publiques

    public override cImmeubleDescription Clone()
    {
      // Goes through the copying constructor, so the clone gets its own appellation and cépage
      // lists and keeps values that are currently hidden.
      return new cFicheTerrainViticole(Parent, this);
    }

    #region Calcul de la désignation
    /// <summary>
    /// Builds one French sentence: an opening noun phrase from the type, an optional buildings
    /// clause, then each land component that reads OUI or true with its surface when positive, and
    /// a final full stop. Vines are followed by their wine split. All values come through the gated
    /// getters, so a component that does not apply is never mentioned.
    /// </summary>
    public override String strGetDesignation()
    {
      StringBuilder strbBuilder = new StringBuilder();

      // These flags only choose the relative pronoun of the buildings clause. Plural picks
      // lesquelles or lesquels, singular picks laquelle or lequel, and bolMale true picks the
      // forms ending in -elle or -elles, as set for grande propriété, terres and vignes.
      Boolean bolPluriel = false;
      Boolean bolMale = false;

      switch (TypeBienViticole)
      {
        case eTypeBienViticole.BATIMENT:
          strbBuilder.Append("Un bâtiment d'exploitation viticole");
          break;
        case eTypeBienViticole.DOMAINE:
          strbBuilder.Append("Un domaine viticole");
          break;
        case eTypeBienViticole.GRANDE_PROPRIETE_VITICOLE:
          strbBuilder.Append("Une grande propriété viticole");
          bolMale = true;
          break;
        case eTypeBienViticole.TERRES:
          strbBuilder.Append("Des terres à usage viticole");
          bolMale = true;
          bolPluriel = true;
          break;
        case eTypeBienViticole.VIGNES:
          strbBuilder.Append("Des vignes");
          bolMale = true;
          bolPluriel = true;
          break;
        default:
          strbBuilder.Append("Un terrain viticole");
          break;
      }
      // For BATIMENT, DOMAINE and GRANDE_PROPRIETE_VITICOLE one building getter always reads OUI,
      // so this clause always appears for them and never for the other types. Example: DOMAINE
      // with surface bâtie 250 and only habitation at OUI gives "Un domaine viticole, sur lequel
      // sont construits 250 m² de bâtiments d'habitation".
      if ((BatimentsExploitation == eOuiNonInconnu.OUI) || (BatimentsHabitation == eOuiNonInconnu.OUI))
      {
        if (bolPluriel)
        {
          if (bolMale)
            strbBuilder.Append(", sur lesquelles");
          else
            strbBuilder.Append(", sur lesquels");
        }
        else
        {
          if (bolMale)
            strbBuilder.Append(", sur laquelle");
          else
            strbBuilder.Append(", sur lequel");
        }
        strbBuilder.Append(" sont construits ");
        // A surface of 0 or less, or one hidden by IsDataModifiable, is replaced by the indefinite
        // "des".
        if (decSurfaceBatie > 0)
        {
          strbBuilder.Append(decSurfaceBatie);
          strbBuilder.Append(" m² de bâtiments d'");
        }
        else
          strbBuilder.Append("des bâtiments d'");
        if (BatimentsHabitation == eOuiNonInconnu.OUI)
          strbBuilder.Append("habitation");
        if (BatimentsExploitation == eOuiNonInconnu.OUI)
        {
          if (BatimentsHabitation == eOuiNonInconnu.OUI)
            strbBuilder.Append(" et d'exploitation");
          else
            strbBuilder.Append("exploitation");
        }
      }

      // The first listed component is introduced by ", comprenant " and every later one by ", ";
      // each block below switches the separator after using it.
      String strSeparateur = ", comprenant ";
      // A null answer counts as absent, just like false.
      if ((nbolTerresAgricoles != null) && ((Boolean)nbolTerresAgricoles))
      {
        strbBuilder.Append(strSeparateur);
        strSeparateur = ", ";
        if (decSurfaceTerresAgricoles > 0)
        {
          strbBuilder.Append(decSurfaceTerresAgricoles);
          strbBuilder.Append(" m² de");
        }
        else
          strbBuilder.Append("des");
        strbBuilder.Append(" terres agricoles");
      }
      // Woods are tested through the inherited Bois property; their surface is only visible when
      // Bois reads OUI.
      if (Bois == eOuiNonInconnu.OUI)
      {
        strbBuilder.Append(strSeparateur);
        strSeparateur = ", ";
        if (decSurfaceTerresBoisees > 0)
        {
          strbBuilder.Append(decSurfaceTerresBoisees);
          strbBuilder.Append(" m² de");
        }
        else
          strbBuilder.Append("des");
        strbBuilder.Append(" terres boisées");
      }
      if (TerresVignes == eOuiNonInconnu.OUI)
      {
        strbBuilder.Append(strSeparateur);
        strSeparateur = ", ";
        if (decSurfaceTerresVignes > 0)
        {
          strbBuilder.Append(decSurfaceTerresVignes);
          strbBuilder.Append(" m² de");
        }
        else
          strbBuilder.Append("des");
        strbBuilder.Append(" terres à vignes");
      }
      if (Vignes == eOuiNonInconnu.OUI)
      {
        strbBuilder.Append(strSeparateur);
        strSeparateur = ", ";
        if (decSurfaceVignes > 0)
        {
          strbBuilder.Append(decSurfaceVignes);
          strbBuilder.Append(" m² de");
        }
        else
          strbBuilder.Append("des");
        strbBuilder.Append(" vignes");
        // The split is printed only for positive rates, each formatted as N3: three decimals and
        // group separators in the current culture. Example: type VIGNES, vines OUI, 2000 m² and
        // blanc 40 give "Des vignes, comprenant 2000 m² de vignes, composées à 40.000% de vin
        // blanc et à 60.000% de vin rouge." under an English-style culture.
        if ((decTauxVinBlanc > 0) || (decTauxVinRouge > 0))
        {
          strbBuilder.Append(", composées à ");
          if (decTauxVinBlanc > 0)
          {
            strbBuilder.Append(decTauxVinBlanc.ToString("N3"));
            strbBuilder.Append("% de vin blanc");
          }
          if (decTauxVinRouge > 0)
          {
            if (decTauxVinBlanc > 0)
              strbBuilder.Append(" et à ");
            strbBuilder.Append(decTauxVinRouge.ToString("N3"));
            strbBuilder.Append("% de vin rouge");
          }
        }
      }
      strbBuilder.Append(".");

      return strbBuilder.ToString();
    }
    #endregion
    #region Création de texte dépendant de l'état de l'objet
    public override String strNature
    {
      get
      {
        // Unlike strGetDesignation, this text is the same whatever the type or content.
        return "Un terrain viticole";
      }
    }
    #endregion

    /// <summary>
    /// Applicability comes in layers. The type decides buildings, woods, agricultural land, land
    /// for vines and vines; those answers then decide the matching surfaces; Vignes at OUI unlocks
    /// the wine fields, and Marque in turn unlocks the brand label. Any name not listed applies
    /// exactly when the type is not INCONNU.
    /// </summary>
    public override Boolean IsDataModifiable(eValidatedDataName pDataName)
    {
      Boolean bolIsModifiable = base.IsDataModifiable(pDataName);
      switch (pDataName)
      {
        // Must not read any property: every other rule ends in a TypeBienViticole read, which
        // calls back here with this name.
        case eValidatedDataName.TERRAIN_VITICOLE_TYPE_BIEN_VITICOLE:
          bolIsModifiable = true;
          break;
        case eValidatedDataName.TERRAIN_VITICOLE_BATIMENTS_EXPLOITATION:
        case eValidatedDataName.TERRAIN_VITICOLE_BATIMENTS_HABITATION:
          bolIsModifiable = ((TypeBienViticole == eTypeBienViticole.BATIMENT) || (TypeBienViticole == eTypeBienViticole.DOMAINE)) ||
                            (TypeBienViticole == eTypeBienViticole.GRANDE_PROPRIETE_VITICOLE);
          break;
        // Depends on the two building getters, so it is true for exactly the three building types
        // (see BatimentsHabitation).
        case eValidatedDataName.TERRAIN_VITICOLE_SURFACE_BATIE:
          bolIsModifiable = ((BatimentsExploitation == eOuiNonInconnu.OUI) || (BatimentsHabitation == eOuiNonInconnu.OUI));
          break;
        case eValidatedDataName.TERRAIN_VITICOLE_BOIS:
          bolIsModifiable = ((TypeBienViticole == eTypeBienViticole.DOMAINE) || (TypeBienViticole == eTypeBienViticole.GRANDE_PROPRIETE_VITICOLE) || (TypeBienViticole == eTypeBienViticole.TERRES)) ||
                            (TypeBienViticole == eTypeBienViticole.VIGNES);
          break;
        case eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_BOISEES:
          bolIsModifiable = (Bois == eOuiNonInconnu.OUI);
          break;
        case eValidatedDataName.TERRAIN_VITICOLE_TERRES_A_VIGNES:
          bolIsModifiable = ((TypeBienViticole == eTypeBienViticole.DOMAINE) || (TypeBienViticole == eTypeBienViticole.GRANDE_PROPRIETE_VITICOLE)) ||
                            (TypeBienViticole == eTypeBienViticole.VIGNES);
          break;
        case eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_A_VIGNES:
          bolIsModifiable = (TerresVignes == eOuiNonInconnu.OUI);
          break;
        case eValidatedDataName.TERRAIN_VITICOLE_TERRES_AGRICOLES:
          bolIsModifiable = ((TypeBienViticole == eTypeBienViticole.DOMAINE) || (TypeBienViticole == eTypeBienViticole.GRANDE_PROPRIETE_VITICOLE) || (TypeBienViticole == eTypeBienViticole.TERRES)) ||
                            (TypeBienViticole == eTypeBienViticole.VIGNES);
          break;
        case eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_AGRICOLES:
          bolIsModifiable = ((nbolTerresAgricoles != null) && ((Boolean)nbolTerresAgricoles));
          break;
        // Thirteen wine-related fields share one rule: they apply only when Vignes reads OUI,
        // which needs type DOMAINE, GRANDE_PROPRIETE_VITICOLE or VIGNES. With vines at NON, for
        // instance, AOC reads INCONNU and lstCepages reads an empty list.
        case eValidatedDataName.TERRAIN_VITICOLE_AGE_VIGNES:
        case eValidatedDataName.TERRAIN_VITICOLE_AOC:
        case eValidatedDataName.TERRAIN_VITICOLE_APPELLATIONS:
        case eValidatedDataName.TERRAIN_VITICOLE_ARRACHAGE_IMMINENT:
        case eValidatedDataName.TERRAIN_VITICOLE_CEPAGES:
        case eValidatedDataName.TERRAIN_VITICOLE_COMPOSITION_BLANC:
        case eValidatedDataName.TERRAIN_VITICOLE_COMPOSITION_ROUGE:
        case eValidatedDataName.TERRAIN_VITICOLE_MARQUES:
        case eValidatedDataName.TERRAIN_VITICOLE_SURFACE_VIGNES:
        case eValidatedDataName.TERRAIN_VITICOLE_TERRES_ZONE_APPELLATION:
        case eValidatedDataName.TERRAIN_VITICOLE_VDQS:
        case eValidatedDataName.TERRAIN_VITICOLE_VINIFIE_A_LA_PROPRIETE:
        case eValidatedDataName.TERRAIN_VITICOLE_VQPRD:
          bolIsModifiable = (Vignes == eOuiNonInconnu.OUI);
          break;
        case eValidatedDataName.TERRAIN_VITICOLE_LIBELLE_MARQUE:
          // Marque already needs Vignes at OUI, so the label needs both.
          bolIsModifiable = (Marque == eOuiNonInconnu.OUI);
          break;
        case eValidatedDataName.TERRAIN_VITICOLE_VIGNES:
          bolIsModifiable = ((TypeBienViticole == eTypeBienViticole.DOMAINE) || (TypeBienViticole == eTypeBienViticole.GRANDE_PROPRIETE_VITICOLE)) ||
                            (TypeBienViticole == eTypeBienViticole.VIGNES);
          break;
        case eValidatedDataName.TERRAIN_VITICOLE_COMMENTAIRE:
          bolIsModifiable = (TypeBienViticole != eTypeBienViticole.INCONNU);
          break;
        case eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TOTALE:
          // Always false, whatever the type.
          bolIsModifiable = false;
          break;
        default:
          bolIsModifiable = (TypeBienViticole != eTypeBienViticole.INCONNU);
          break;
      }

      return bolIsModifiable;
    }
    /// <summary>
    /// Adds the viticole checks to the base list; each check runs only when its field applies.
    /// ERROR marks impossible or missing required values, WARNING marks empty surfaces or adjusted
    /// data. The appellation check can change the fiche, so two calls in a row can return different
    /// lists.
    /// </summary>
    public override List<cValidationError> IsValid()
    {
      List<cValidationError> lstValidationErrors = base.IsValid();

      #region Surface bâtie
      // Surface bâtie applies only to the building types; there a 0 gives a warning and a negative
      // value an error.
      if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_SURFACE_BATIE))
      {
        if (decSurfaceBatie < 0)
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_VITICOLE_SURFACE_BATIE, "La surface bâtie ne peut pas être négative."));
        else if (decSurfaceBatie == 0)
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.TERRAIN_VITICOLE_SURFACE_BATIE, "La surface bâtie n'est pas renseignée."));
      }
      #endregion

      #region Liste des appellations
      if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_APPELLATIONS))
      {
        // Appellations apply only when vines are present, and then at least one is required.
        if (lstAppellations.Count < 1)
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_VITICOLE_APPELLATIONS, "Vous devez saisir au moins une appellation."));
        else
        {
          // Only the first name longer than 50 characters is reported and cut to its first 50 on
          // each call, because the loop stops there. With two such names, the second is cut on the
          // next call. The cut edits the live list returned by the getter.
          for (int i32Index = 0; i32Index < lstAppellations.Count; i32Index++)
          {
            if (lstAppellations[i32Index].Length > 50)
            {
              lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.TERRAIN_VITICOLE_APPELLATIONS, String.Format("Le nom d'une appellation ne devant pas dépasser les 50 caractères, l'appellation «{0}» a été tronquée.", lstAppellations[i32Index])));
              lstAppellations[i32Index] = lstAppellations[i32Index].Substring(0, 50);
              break;
            }
          }
        }
      }
      #endregion
      #region Liste des cépages
      if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_CEPAGES))
      {
        if (lstCepages.Count < 1)
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_VITICOLE_CEPAGES, "Vous devez sélectionner au moins un cépage."));
      }
      #endregion
      #region Surface des vignes
      // Applies only when Vignes reads OUI, so for a fiche without vines a stored vine surface is
      // neither checked here nor counted in the total below.
      if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_SURFACE_VIGNES))
      {
        if (decSurfaceVignes < 0)
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_VITICOLE_SURFACE_VIGNES, "La surface des vignes ne peut pas être négative."));
        else if ((decSurfaceVignes == 0) && (Vignes == eOuiNonInconnu.OUI))
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.TERRAIN_VITICOLE_SURFACE_VIGNES, "La surface des vignes n'est pas renseignée."));
        else if ((decSurfaceVignes > 0) && (Vignes != eOuiNonInconnu.OUI))
        {
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.TERRAIN_VITICOLE_SURFACE_VIGNES, "Comme la surface des vignes est renseignée, il y a donc des vignes."));
          Vignes = eOuiNonInconnu.OUI;
        }
      }
      #endregion
      #region Âge des vignes
      // The age setter never stores less than 1, so a negative age here can only come from an XML
      // read.
      if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_AGE_VIGNES) &&
          (i32AgeVignes < 0))
        lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_VITICOLE_AGE_VIGNES, "L'âge moyen des vignes ne peut pas être négatif."));
      #endregion
      #region Libellé de la marque
      if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_LIBELLE_MARQUE))
      {
        // Once a brand is declared, a label that is empty or made only of spaces is an error.
        if ((_marque == eOuiNonInconnu.OUI) && (String.IsNullOrEmpty(strLibelleMarque.Trim())))
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_VITICOLE_LIBELLE_MARQUE, "Vous devez renseigner le nom de l'exploitation viticole ou le nom de la marque commerciale."));
      }
      #endregion
      #region Terres à vignes
      if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_A_VIGNES))
      {
        if (decSurfaceTerresVignes < 0)
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_A_VIGNES, "La surface des terres à vigne ne peut pas être négative."));
        else if ((decSurfaceTerresVignes == 0) && (TerresVignes == eOuiNonInconnu.OUI))
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_A_VIGNES, "La surface des terres à vigne n'est pas renseignée."));
        else if ((decSurfaceTerresVignes > 0) && ((TerresVignes == eOuiNonInconnu.NON) || (TerresVignes == eOuiNonInconnu.INCONNU)))
        {
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_A_VIGNES, "Comme vous avez saisi la surface des terres à vigne, il y a donc des terres à vigne."));
          TerresVignes = eOuiNonInconnu.OUI;
        }
      }
      #endregion
      #region Terres agricoles
      // The surface applies only when nbolTerresAgricoles is true; then 0 gives a warning and a
      // negative value an error.
      if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_AGRICOLES))
      {
        if (decSurfaceTerresAgricoles < 0)
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_AGRICOLES, "La surface des terres agricoles ne peut pas être négative."));
        else if ((decSurfaceTerresAgricoles == 0) && (nbolTerresAgricoles != null) && ((Boolean)nbolTerresAgricoles))
          lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_AGRICOLES, "La surface des terres agricoles n'est pas renseignée."));
      }
      #endregion
      #region Terres boisées
      if (IsDataModifiable(eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_BOISEES) &&
          (decSurfaceTerresBoisees < 0))
        lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_VITICOLE_SURFACE_TERRES_BOISEES, "La surface des terres boisées ne peut pas être négative."));
      #endregion

      #region Cohérence de la superficie totale des terrains
      // Sums the gated getters, so surfaces that do not apply count as 0. Example: bâtie 100 and
      // vignes 5000 against a total of 4000 give 5100 > 4000 and a warning, filed under
      // TERRAIN_AGRICOLE_SURFACE_TOTALE.
      Decimal decSurfaceTotaleCalcul = decSurfaceBatie + decSurfaceTerresAgricoles + decSurfaceTerresBoisees + decSurfaceTerresVignes + decSurfaceVignes;
      if (decSurfaceTotale < decSurfaceTotaleCalcul)
        lstValidationErrors.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TOTALE, String.Format("La surface cadastrale totale ({0} m²) est inférieure à la somme des autres surfaces ({1} m²).", decSurfaceTotale, decSurfaceTotaleCalcul)));
      #endregion

      return lstValidationErrors;
    }
    #region Assesseur sur les éléments de liste
    /// <summary>
    /// Set-only switch for one cépage: true adds it once, false removes it. It goes through the
    /// lstCepages getter, so when Vignes is not OUI it edits a throwaway list and the fiche is
    /// unchanged. Example: setting the same cépage to true twice leaves a single entry.
    /// </summary>
    public Boolean this[eCepage pCepageItem]
    {
      set
      {
        if (value)
        {
          if (!lstCepages.Contains(pCepageItem))
            lstCepages.Add(pCepageItem);
        }
        else
        {
          if (lstCepages.Contains(pCepageItem))
            lstCepages.Remove(pCepageItem);
        }
      }
    }
    #endregion
    #endregion

    #region Méthodes privées statiques
    private static String _GetModificationLabel_Appellations(UInt32 puiIndex, String pStrAppellation)
    {
      // Labels one position in the appellation comparison: index 1 gives "1ère appellation", and
      // any other index n gives "nème appellation", for example 3 gives "3ème appellation".
      if (puiIndex == 1)
        return "1ère appellation";
      else
        return String.Format("{0}ème appellation", puiIndex);
    }
    private static String _GetModificationLabel_Cepages(UInt32 puiIndex, eCepage pCepage)
    {
      // Same scheme for cépages, with the masculine "1er" for index 1.
      if (puiIndex == 1)
        return "1er cépage";
      else
        return String.Format("{0}ème cépage", puiIndex);
    }
    #endregion

    #region IModificationsLister Membres

    public override List<cComparedValue> GetModifications(cFicheAgricole pFicheAgricole, String pStrNumActe)
    {
      // A fiche that is not viticole casts to null and yields an empty list, without even the base
      // differences.
      return GetModifications(pFicheAgricole as cFicheTerrainViticole, pStrNumActe);
    }
    /// <summary>
    /// Lists the base differences first, then one comparison per viticole field, passing the other
    /// fiche's value before this one's. All values come from the gated getters, so a field hidden
    /// on both sides is compared as the same neutral value. The calls without pStrNumActe use the
    /// bool, nullable bool and string overloads.
    /// </summary>
    public List<cComparedValue> GetModifications(cFicheTerrainViticole pFicheTerrainViticole, String pStrNumActe)
    {
      List<cComparedValue> lstComparedValues = new List<cComparedValue>();
      if (pFicheTerrainViticole != null)
      {
        lstComparedValues.AddRange(base.GetModifications(pFicheTerrainViticole, pStrNumActe));

        cComparedValue.GetModifications<eTypeBienViticole>("Type de bien viticole", pFicheTerrainViticole.TypeBienViticole, TypeBienViticole, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications("Présence de terres agricoles", pFicheTerrainViticole.nbolTerresAgricoles, nbolTerresAgricoles, ref lstComparedValues);
        cComparedValue.GetModifications<Decimal>("Surface des terres agricoles", pFicheTerrainViticole.decSurfaceTerresAgricoles, decSurfaceTerresAgricoles, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<Decimal>("Surface des terres boisées", pFicheTerrainViticole.decSurfaceTerresBoisees, decSurfaceTerresBoisees, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<eOuiNonInconnu>("Présence de terres non plantées en zone viticole", pFicheTerrainViticole.TerresVignes, TerresVignes, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<Decimal>("Surface des terres à vignes", pFicheTerrainViticole.decSurfaceTerresVignes, decSurfaceTerresVignes, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<Decimal>("Surface bâtie", pFicheTerrainViticole.decSurfaceBatie, decSurfaceBatie, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<eOuiNonInconnu>("Présence de terres plantées (vignes)", pFicheTerrainViticole.Vignes, Vignes, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<Decimal>("Surface des vignes", pFicheTerrainViticole.decSurfaceVignes, decSurfaceVignes, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<eOuiNonInconnu>("Production de vin d'appellation AOC", pFicheTerrainViticole.AOC, AOC, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<eOuiNonInconnu>("Terres à vignes en zone d'appellation", pFicheTerrainViticole.TerresZoneAppellation, TerresZoneAppellation, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<eOuiNonInconnu>("Production de vin d'appellation VDQS", pFicheTerrainViticole.VDQS, VDQS, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<eOuiNonInconnu>("Production de vin d'appellation VQPRD", pFicheTerrainViticole.VQPRD, VQPRD, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<Decimal>("Taux de vin blanc", pFicheTerrainViticole.decTauxVinBlanc, decTauxVinBlanc, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<Decimal>("Taux de vin rouge", pFicheTerrainViticole.decTauxVinRouge, decTauxVinRouge, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications<int>("Âge moyen des vignes", pFicheTerrainViticole.i32AgeVignes, i32AgeVignes, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications("Arrachage planifié", pFicheTerrainViticole.bolArrachageImminent, bolArrachageImminent, ref lstComparedValues);
        cComparedValue.GetModifications("Vinifié à la propriété", pFicheTerrainViticole.bolVinifiePropriete, bolVinifiePropriete, ref lstComparedValues);
        // Lists are compared with a label callback that names each position, using the two helpers
        // above.
        cComparedValue.GetModifications<String>(_GetModificationLabel_Appellations, pFicheTerrainViticole.lstAppellations, lstAppellations, ref lstComparedValues, pStrNumActe, false);
        cComparedValue.GetModifications<eOuiNonInconnu>("Présence d'une marque commerciale", pFicheTerrainViticole.Marque, Marque, ref lstComparedValues, pStrNumActe);
        cComparedValue.GetModifications("Marques", pFicheTerrainViticole.strLibelleMarque, strLibelleMarque, ref lstComparedValues);
        cComparedValue.GetModifications<eCepage>(_GetModificationLabel_Cepages, pFicheTerrainViticole.lstCepages, lstCepages, ref lstComparedValues, pStrNumActe, false);
      }
      return lstComparedValues;
    }

    #endregion

    #region IXmlDeserialisable implementation
    public override string TagName
    {
      get
      {
        return TAGNAME;
      }
    }

    protected override void OnDeserializing(XmlNode pDeserialisedNode)
    {
      // Base attributes are read first, then each viticole attribute goes straight into its field,
      // bypassing the setters. So no clamping of the age or rates happens, AOC is not linked to
      // the appellation zone, and the brand label is not cleared. Missing attributes fall back to
      // the default passed in each call.
      base.OnDeserializing(pDeserialisedNode);
      _AOC = OuiNonInconnu.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strAOC, false), eOuiNonInconnu.INCONNU);
      _bolArrachageImminent = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strARRACHAGE_IMMINENT, false);
      _bolVinifiePropriete = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strVINIFIE_PROPRIETE, false);
      _i32AgeVignes = i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strAGE_VIGNES, 0);
      _decSurfaceBatie = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSURFACE_BATIE, _DEFAULT_VALUES.decSURFACE_BATIE);
      _nbolTerresAgricoles = nbolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTERRES_AGRICOLES, false);
      _decSurfaceTerresAgricoles = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSURFACE_TERRES_AGRICOLES, _DEFAULT_VALUES.decSURFACE_TERRES_AGRICOLES);
      _decSurfaceTerresBoisees = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSURFACE_TERRES_BOISEES, _DEFAULT_VALUES.decSURFACE_TERRES_BOISEES);
      _decSurfaceTerresVignes = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSURFACE_TERRES_A_VIGNES, _DEFAULT_VALUES.decSURFACE_TERRES_A_VIGNES);
      _decSurfaceVignes = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSURFACE_VIGNES, _DEFAULT_VALUES.decSURFACE_VIGNES);
      // An empty or missing appellations attribute leaves the current list untouched, whereas the
      // cépages are always reset first. Example: "A§B" yields two appellations, A and B.
      String strAppellations = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strAPPELLATIONS, false);
      if (!String.IsNullOrEmpty(strAppellations))
        _lstAppellations = new List<String>(strAppellations.Split(_cSEPARATEUR_APPELLATION));
      String strCepages = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strCEPAGES, false);
      // Reset before parsing, so the list holds exactly the codes found in the attribute; "x,y"
      // yields two entries through Cepage.FromString.
      _lstCepages = new List<eCepage>();
      if (!String.IsNullOrEmpty(strCepages))
        foreach (String strCepage in strCepages.Split(_cSEPARATEUR_CEPAGES))
          _lstCepages.Add(Cepage.FromString(strCepage));
      _marque = OuiNonInconnu.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strMARQUE, false), eOuiNonInconnu.INCONNU);
      _strLibelleMarque = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strLIBELLE_MARQUE, "");
      // The trailing 3 matches the 3 that OnSerializing passes when writing the rates.
      _tauxVinBlanc = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTAUX_VIN_BLANC, _DEFAULT_VALUES.decTAUX_VIN_BLANC, 3);
      _tauxVinRouge = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTAUX_VIN_ROUGE, _DEFAULT_VALUES.decTAUX_VIN_ROUGE, 3);
      _typeBienViticole = CyteNor.Immeuble.XML.cXmlAttributesValues.TypeBienViticole.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTYPE_BIEN_VITICOLE, false), eTypeBienViticole.INCONNU);
      _VDQS = OuiNonInconnu.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strVDQS, false), eOuiNonInconnu.NON);
      _vignes = OuiNonInconnu.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strVIGNES, false), eOuiNonInconnu.INCONNU);
      _VQPRD = OuiNonInconnu.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strVQPRD, false), eOuiNonInconnu.INCONNU);
      _terresVignes = OuiNonInconnu.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTERRES_VIGNES, false), eOuiNonInconnu.INCONNU);
      _terresZoneAppellation = OuiNonInconnu.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTERRES_ZONE_APPELLATION, false), eOuiNonInconnu.INCONNU);
    }


    protected override void OnSerializing(XmlNode pSerialisedNode)
    {
      // Writes the base attributes first, then every viticole attribute through the gated getters,
      // so whatever does not apply is saved as its neutral value. With Vignes not OUI, for
      // instance, AOC is written as INCONNU, the appellations and cépages as empty strings and the
      // age as 0, and the next read keeps those values.
      base.OnSerializing(pSerialisedNode);

      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strAGE_VIGNES, i32AgeVignes);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strAOC, OuiNonInconnu.ToString(AOC));
      StringBuilder strbAppellations = new StringBuilder();
      // Empty names are skipped and the separator goes only between kept names, so "A", "", "B" is
      // written as "A§B".
      foreach (String strAppellation in lstAppellations)
      {
        if (!String.IsNullOrEmpty(strAppellation))
        {
          if (strbAppellations.Length > 0)
            strbAppellations.Append(_cSEPARATEUR_APPELLATION);
          strbAppellations.Append(strAppellation);
        }
      }
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strAPPELLATIONS, strbAppellations.ToString());
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strARRACHAGE_IMMINENT, bolArrachageImminent);
      StringBuilder strbCepages = new StringBuilder();
      foreach (eCepage eValeur in lstCepages)
      {
        // Cépages whose code form is empty are left out of the attribute.
        String strValeur = Cepage.ToString(eValeur);
        if (!String.IsNullOrEmpty(strValeur))
        {
          if (strbCepages.Length > 0)
            strbCepages.Append(_cSEPARATEUR_CEPAGES);
          strbCepages.Append(strValeur);
        }
      }
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strCEPAGES, strbCepages.ToString());
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strLIBELLE_MARQUE, strLibelleMarque);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strMARQUE, OuiNonInconnu.ToString(Marque));
      // Surfaces are written with 2 as the trailing argument and the rates below with 3, the same
      // 3 that OnDeserializing passes.
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSURFACE_BATIE, decSurfaceBatie, 2);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSURFACE_TERRES_A_VIGNES, decSurfaceTerresVignes, 2);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTERRES_AGRICOLES, nbolTerresAgricoles);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSURFACE_TERRES_AGRICOLES, decSurfaceTerresAgricoles, 2);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSURFACE_TERRES_BOISEES, decSurfaceTerresBoisees, 2);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSURFACE_VIGNES, decSurfaceVignes, 2);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTAUX_VIN_BLANC, decTauxVinBlanc, 3);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTAUX_VIN_ROUGE, decTauxVinRouge, 3);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTERRES_VIGNES, OuiNonInconnu.ToString(TerresVignes));
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTERRES_ZONE_APPELLATION, OuiNonInconnu.ToString(TerresZoneAppellation));
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTYPE_BIEN_VITICOLE, CyteNor.Immeuble.XML.cXmlAttributesValues.TypeBienViticole.ToString(TypeBienViticole));
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strVDQS, OuiNonInconnu.ToString(VDQS));
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strVIGNES, OuiNonInconnu.ToString(Vignes));
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strVINIFIE_PROPRIETE, bolVinifiePropriete);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strVQPRD, OuiNonInconnu.ToString(VQPRD));
    }
    #endregion
  }
}
