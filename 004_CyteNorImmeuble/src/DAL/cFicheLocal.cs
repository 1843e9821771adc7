using System;
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.XML;
using System.Text;

namespace CyteNor.Immeuble.DAL
{
  /// <summary>
  /// Classe de description d'un immeuble de type local d'activité.
  /// </summary>
  public class cFicheLocal : cImmeubleDescriptionAvecInfosConstruction, IModificationsLister<cFicheLocal>
  {
    #region Valeurs par défaut
    public struct _DEFAULT_VALUES
    {
      /// <summary>
      /// Ce local comporte-t-il des aires de stationnement aériens ?
      /// </summary>
      public static readonly bool? nbolAIRE_STATIONNEMENT = null;

      /// <summary>
      /// Ce local comporte-t-il un ascenseur ?
      /// </summary>
      public const bool bolASCENSEUR = false;

      /// <summary>
      /// Ce local comporte-t-il une cave ?
      /// </summary>
      public const bool bolCAVE = false;

      /// <summary>
      /// Ce local comporte-t-il un cellier ?
      /// </summary>
      public const bool bolCELLIER = false;

      /// <summary>
      /// Ce local comporte-t-il des locaux annexes ?
      /// </summary>
      public const bool bolLOCAUX_ANNEXES = false;

      /// <summary>
      /// Le métrage fourni est-il réalisé par un professionnel ?
      /// </summary>
      public static readonly bool? nbolMETRE = null;

      /// <summary>
      /// Ce local comporte-t-il une réserve ?
      /// </summary>
      public const bool bolRESERVES = false;

      /// <summary>
      /// Situation du type d'usage du local.
      /// </summary>
      public const eUsageLocal USAGE = eUsageLocal.INCONNU;

      /// <summary>
      /// Étage sur lequel est situé ce local.
      /// </summary>
      public const decimal decETAGE = 0;

      /// <summary>
      /// Nombre de parkings dans le local.
      /// </summary>
      public const int i32NB_PARKINGS = 0;

      /// <summary>
      /// Surface des locaux annexes (caves, réserves, caveaux, celliers, fours à pain, etc.)
      /// </summary>
      public const decimal decSURFACE_ANNEXES = 0;

      /// <summary>
      /// Surface du local d’activité objet de l’acte.
      /// </summary>
      public const decimal decSURFACE_LOCAL_PRINCIPAL = 0;

      /// <summary>
      /// Surface du terrain supportant l'usage pour une station service, un local à usage industriel, un
      /// entrepôt, etc.)
      /// </summary>
      public const decimal decSURFACE_TERRAIN = 0;
    };
    #endregion Valeurs par défaut

    #region Constantes privées
    private struct _ATTRIBUTES
    {
      /// <summary>
      /// Attribute names are the persisted XML format; renaming one makes files saved earlier load
      /// that field with its fallback value.
      /// </summary>
      public const string strAIRE_STATIONNEMENT = "aire-statio";    // nbolAireStationnement
      public const string strASCENSEUR = "ascenseur";               // bolAscenseur
      public const string strCAVE = "cave";                         // bolCave
      public const string strCELLIER = "cellier";                   // bolCellier
      public const string strETAGE = "etage";                       // decEtage
      public const string strLOCAUX_ANNEXES = "locaux-annexes";     // bolLocauxAnnexes
      public const string strMETRE = "metre";                       // nbolMetre
      public const string strNB_PARKINGS = "nb-parking";            // i32NbParkings
      public const string strRESERVES = "reserve";                  // bolReserves
      public const string strSURFACE_ANNEXES = "surface-annexes";   // decSurfaceAnnexes
      public const string strSURFACE_LOCAL_PRINCIPAL = "surface-local-principal"; // decSurfaceLocalPrincipal
      public const string strSURFACE_TERRAIN = "surface-terrain";   // decSurfaceTerrain
      public const string strUSAGE = "usage";                       // nUsage
    }
    #endregion Constantes privées
    #region Attributs privées
    /// <summary>
    /// Null means the answer is unknown, which is distinct from an explicit no; the report text and
    /// IsDataModifiable both treat null as no.
    /// </summary>
    private bool? _nbolAireStationnement;
    private bool _bolAscenseur;
    private bool _bolCave;
    private bool _bolCellier;
    private bool _bolLocauxAnnexes;
    private bool? _nbolMetre;
    private bool _bolReserves;
    private cEtage _etage;
    private int _i32NbParkings;
    private decimal _decSurfaceAnnexes;
    private decimal _decSurfaceLocalPrincipal;
    private decimal _decSurfaceTerrain;
    private eUsageLocal _usage;
    #endregion Attributs privées
    #region Constructeur et finalisateur

    /// <summary>
    /// Constructeur normal, à partir d'un immeuble parent.
    /// </summary>
    /// <param name="pParent"></param>
    public cFicheLocal(cImmeuble pParent)
      : base(pParent)
    {
      _nbolAireStationnement = _DEFAULT_VALUES.nbolAIRE_STATIONNEMENT;
      _bolAscenseur = _DEFAULT_VALUES.bolASCENSEUR;
      _bolCave = _DEFAULT_VALUES.bolCAVE;
      _bolCellier = _DEFAULT_VALUES.bolCELLIER;
      _bolLocauxAnnexes = _DEFAULT_VALUES.bolLOCAUX_ANNEXES;
      _nbolMetre = _DEFAULT_VALUES.nbolMETRE;
      _bolReserves = _DEFAULT_VALUES.bolRESERVES;
      _etage = new cEtage(_DEFAULT_VALUES.decETAGE);
      _i32NbParkings = _DEFAULT_VALUES.i32NB_PARKINGS;
      _decSurfaceAnnexes = _DEFAULT_VALUES.decSURFACE_ANNEXES;
      _decSurfaceLocalPrincipal = _DEFAULT_VALUES.decSURFACE_LOCAL_PRINCIPAL;
      _decSurfaceTerrain = _DEFAULT_VALUES.decSURFACE_TERRAIN;
      _usage = _DEFAULT_VALUES.USAGE;
    }

    /// <summary>
    /// Constructeur à partir d'une description d'immeuble, celle-ci étant typée en descriptif de local le cas échéant.
    /// </summary>
    /// <param name="pParent">Description d'immeuble parent</param>
    /// <param name="pImmeubleDescription">Description d'immeuble à copier</param>
    public cFicheLocal(cImmeuble pParent, cImmeubleDescription pImmeubleDescription)
      : base(pParent, pImmeubleDescription)
    {
      // Fields specific to premises are copied only when the source is itself a cFicheLocal; any
      // other description type leaves them at their defaults.
      cFicheLocal lFicheLocal = pImmeubleDescription as cFicheLocal;
      if (lFicheLocal == null)
      {
        _nbolAireStationnement = _DEFAULT_VALUES.nbolAIRE_STATIONNEMENT;
        _bolAscenseur = _DEFAULT_VALUES.bolASCENSEUR;
        _bolCave = _DEFAULT_VALUES.bolCAVE;
        _bolCellier = _DEFAULT_VALUES.bolCELLIER;
        _bolLocauxAnnexes = _DEFAULT_VALUES.bolLOCAUX_ANNEXES;
        _nbolMetre = _DEFAULT_VALUES.nbolMETRE;
        _bolReserves = _DEFAULT_VALUES.bolRESERVES;
        _etage = new cEtage(_DEFAULT_VALUES.decETAGE);
        _i32NbParkings = _DEFAULT_VALUES.i32NB_PARKINGS;
        _decSurfaceAnnexes = _DEFAULT_VALUES.decSURFACE_ANNEXES;
        _decSurfaceLocalPrincipal = _DEFAULT_VALUES.decSURFACE_LOCAL_PRINCIPAL;
        _decSurfaceTerrain = _DEFAULT_VALUES.decSURFACE_TERRAIN;
        _usage = _DEFAULT_VALUES.USAGE;
      }
      else
      {
        _nbolAireStationnement = lFicheLocal._nbolAireStationnement;
        _bolAscenseur = lFicheLocal._bolAscenseur;
        _bolCave = lFicheLocal._bolCave;
        _bolCellier = lFicheLocal._bolCellier;
        _bolLocauxAnnexes = lFicheLocal._bolLocauxAnnexes;
        _nbolMetre = lFicheLocal._nbolMetre;
        _bolReserves = lFicheLocal._bolReserves;
        // The floor is rebuilt from the source so the copy and the source never share a cEtage
        // instance.
        _etage = new cEtage(lFicheLocal._etage);
        _i32NbParkings = lFicheLocal._i32NbParkings;
        _decSurfaceAnnexes = lFicheLocal._decSurfaceAnnexes;
        _decSurfaceLocalPrincipal = lFicheLocal._decSurfaceLocalPrincipal;
        _decSurfaceTerrain = lFicheLocal._decSurfaceTerrain;
        _usage = lFicheLocal._usage;
      }
    }

    /// <summary>
    /// Constructeur à partir d'une description de local.
    /// </summary>
    /// <param name="pParent">Description d'immeuble parent</param>
    /// <param name="pFicheLocal">Description du local à copier</param>
    public cFicheLocal(cImmeuble pParent, cFicheLocal pFicheLocal)
      : base(pParent, pFicheLocal)
    {
      // A null source falls back to the defaults here; how the base constructor handles null is
      // decided in the base class.
      if (pFicheLocal == null)
      {
        _nbolAireStationnement = _DEFAULT_VALUES.nbolAIRE_STATIONNEMENT;
        _bolAscenseur = _DEFAULT_VALUES.bolASCENSEUR;
        _bolCave = _DEFAULT_VALUES.bolCAVE;
        _bolCellier = _DEFAULT_VALUES.bolCELLIER;
        _bolLocauxAnnexes = _DEFAULT_VALUES.bolLOCAUX_ANNEXES;
        _nbolMetre = _DEFAULT_VALUES.nbolMETRE;
        _bolReserves = _DEFAULT_VALUES.bolRESERVES;
        _etage = new cEtage(_DEFAULT_VALUES.decETAGE);
        _i32NbParkings = _DEFAULT_VALUES.i32NB_PARKINGS;
        _decSurfaceAnnexes = _DEFAULT_VALUES.decSURFACE_ANNEXES;
        _decSurfaceLocalPrincipal = _DEFAULT_VALUES.decSURFACE_LOCAL_PRINCIPAL;
        _decSurfaceTerrain = _DEFAULT_VALUES.decSURFACE_TERRAIN;
        _usage = _DEFAULT_VALUES.USAGE;
      }
      else
      {
        _nbolAireStationnement = pFicheLocal._nbolAireStationnement;
        _bolAscenseur = pFicheLocal._bolAscenseur;
        _bolCave = pFicheLocal._bolCave;
        _bolCellier = pFicheLocal._bolCellier;
        _bolLocauxAnnexes = pFicheLocal._bolLocauxAnnexes;
        _nbolMetre = pFicheLocal._nbolMetre;
        _bolReserves = pFicheLocal._bolReserves;
        _etage = new cEtage(pFicheLocal._etage);
        _i32NbParkings = pFicheLocal._i32NbParkings;
        _decSurfaceAnnexes = pFicheLocal._decSurfaceAnnexes;
        _decSurfaceLocalPrincipal = pFicheLocal._decSurfaceLocalPrincipal;
        _decSurfaceTerrain = pFicheLocal._decSurfaceTerrain;
        _usage = pFicheLocal._usage;
      }
    }
    #endregion Constructeur et finalisateur

    #region Propriétés

    /// <summary>
    /// Accesseur/Mutateur sur l'information concernant l'existence d'aires de stationnement.
    /// </summary>
    /// <remarks>
    /// Ce local comporte-t-il des aires de stationnement aériens ?
    /// </remarks>
    public bool? nbolAireStationnement
    {
      get { return _nbolAireStationnement; }
      set { _nbolAireStationnement = value; }
    }

    /// <summary>
    /// Accesseur/Mutateur sur l'information concernant l'existence d'un ascenseur.
    /// </summary>
    /// <remarks>
    /// Ce local comporte-t-il un ascenseur ?
    /// </remarks>
    public bool bolAscenseur
    {
      get { return _bolAscenseur; }
      set { _bolAscenseur = value; }
    }

    /// <summary>
    /// Accesseur/Mutateur sur l'information concernant l'existence d'une cave.
    /// </summary>
    /// <remarks>
    /// Ce local comporte-t-il une cave ?
    /// </remarks>
    public bool bolCave
    {
      get { return _bolCave; }
      set { _bolCave = value; }
    }

    /// <summary>
    /// Accesseur/Mutateur sur l'information concernant l'existence d'un cellier.
    /// </summary>
    /// <remarks>
    /// Ce local comporte-t-il un cellier ?
    /// </remarks>
    public bool bolCellier
    {
      get { return _bolCellier; }
      set { _bolCellier = value; }
    }

    /// <summary>
    /// Accesseur/Mutateur sur l'information concernant l'existence de locaux annexes.
    /// </summary>
    /// <remarks>
    /// Ce local comporte-t-il des locaux annexes ?
    /// </remarks>
    public bool bolLocauxAnnexes
    {
      get { return _bolLocauxAnnexes; }
      set { _bolLocauxAnnexes = value; }
    }

    /// <summary>
    /// Accesseur/Mutateur sur l'information concernant i'origine professionnelle du métrage réalisé.
    /// </summary>
    /// <remarks>
    /// Le métrage fourni est-il réalisé par un professionnel ?
    /// </remarks>
    public bool? nbolMetre
    {
      get { return _nbolMetre; }
      set { _nbolMetre = value; }
    }

    /// <summary>
    /// Accesseur/Mutateur sur l'information concernant l'existence d'une réserve.
    /// </summary>
    /// <remarks>
    /// Ce local comporte-t-il un réserve ?
    /// </remarks>
    public bool bolReserves
    {
      get { return _bolReserves; }
      set { _bolReserves = value; }
    }
    /// <summary>
    /// Accesseur/Mutateur sur l'étage sur lequel est situé ce local.
    /// </summary>
    public decimal decEtage
    {
      get { return (decimal)_etage; }
      set { _etage = new cEtage(value); }
    }
    
    /// <summary>
    /// Accesseur/Mutateur sur le nombre de parkings dans le local.
    /// </summary>
    public int i32NbParkings
    {
      get { return _i32NbParkings; }
      set
      {
        // Setting a positive count also turns the parking-area flag on; setting 0 or a negative
        // value leaves the flag as it is, so clearing parkings never clears the area.
        if (value > 0)
          nbolAireStationnement = true;
        _i32NbParkings = value; 
      }
    }

    /// <summary>
    /// Accesseur/Mutateur sur la surface des locaux annexes (caves, réserves, caveaux, celliers, fours à pain, etc.)
    /// </summary>
    public decimal decSurfaceAnnexes
    {
      // Returns 0 whenever annexes are not declared, whatever was stored; the comparison,
      // description and XML all read through this getter and so never see a hidden surface.
      get { return bolLocauxAnnexes ? _decSurfaceAnnexes : 0; }
      set
      {
        // A positive surface switches annexes on, but 0 or a negative value does not switch them
        // off.
        if (value > 0)
          bolLocauxAnnexes = true;
        _decSurfaceAnnexes = value;
      }
    }

    /// <summary>
    /// Accesseur/Mutateur sur la surface du local d’activité objet de l’acte.
    /// </summary>
    public decimal decSurfaceLocalPrincipal
    {
      get { return _decSurfaceLocalPrincipal; }
      set { _decSurfaceLocalPrincipal = value; }
    }

    /// <summary>
    /// Accesseur/Mutateur sur la surface du terrain supportant l'usage pour une station service, un local à usage industriel, un
    /// entrepôt, etc.)
    /// </summary>
    public decimal decSurfaceTerrain
    {
      get { return _decSurfaceTerrain; }
      set { _decSurfaceTerrain = value; }
    }

    /// <summary>
    /// Accesseur en lecture sur le type de la fiche.
    /// </summary>
    public override eTypeFiche TypeFiche
    {
      get { return eTypeFiche.LOCAL; }
    }

    /// <summary>
    /// Accesseur/Mutateur sur situation du type d'usage du local.
    /// </summary>
    public eUsageLocal Usage
    {
      get { return _usage; }
      set { _usage = value; }
    }

    #endregion Propriétés

    #region Méthodes de cClonable

    /// <summary>
    /// Crée un clone de la description de local.
    /// </summary>
    /// <returns>Clone de la description de local</returns>
    public override cImmeubleDescription Clone()
    {
      // The clone keeps the same Parent and gets its own copy of the floor through the copying
      // constructor.
      return new cFicheLocal(this.Parent, this);
    }
    #endregion

    /// <summary>
    /// For this type of description the earliest construction year taken into account is 1900.
    /// </summary>
    public override int i32AnneeConstructionMinimale
    {
      get { return 1900; }
    }

    /// <summary>
    /// Chaîne de caractère de désignation des locaux dans le rapport d’expertise.
    /// </summary>
    public override string strGetDesignation()
    {
      StringBuilder sb = new StringBuilder();
      // True for uses whose label is feminine ("Une ..."), so the past participles "situé" and
      // "construit" get the extra "e" in the report text.
      bool e;
      switch (Usage)
      {
        case eUsageLocal.ACTIVITES_MEDICALES:
          sb.Append("Un local à usage d'activités médicales");
          e = false;
          break;
        case eUsageLocal.ADMINISTRATION_SERVICE_PUBLIC:
          sb.Append("Un local administratif");
          e = false;
          break;
        case eUsageLocal.ATELIER_ACTIVITE_ARTISANALE:
          sb.Append("Un atelier");
          e = false;
          break;
        case eUsageLocal.BUREAU:
          sb.Append("Un bureau");
          e = false;
          break;
        case eUsageLocal.CINEMA_THEATRE_SPECTACLE:
          sb.Append("Une salle de cinéma/théâtre/spectacles");
          e = true;
          break;
        case eUsageLocal.COMMERCE_MAGASIN_BOUTIQUE:
          sb.Append("Un commerce");
          e = false;
          break;
        case eUsageLocal.ENTREPOT_GARDE_MEUBLES:
          sb.Append("Un entrepôt");
          e = false;
          break;
        case eUsageLocal.HOTEL_RESTAURANT:
          sb.Append("Un hôtel/restaurant");
          e = false;
          break;
        case eUsageLocal.MIXTE_PROFESSIONNEL_HABITATION:
          sb.Append("Un local à usage professionnel et d'habitation");
          e = false;
          break;
        case eUsageLocal.MULTI_PROFESSIONNEL:
          sb.Append("Un local à usage multi professionnel");
          e = false;
          break;
        case eUsageLocal.PARKING_COLLECTIF:
          sb.Append("Un parking collectif");
          e = false;
          break;
        case eUsageLocal.RESIDENCE_SERVICE:
          sb.Append("Une résidence-service");
          e = true;
          break;
        case eUsageLocal.STATION_SERVICE_GARAGE:
          sb.Append("Une station service");
          e = true;
          break;
        default:
          sb.Append("Un local");
          e = false;
          break;
      }

      // _etage is always assigned by the constructors and the setter, so the floor clause normally
      // appears even for the default floor 0, in the form given by cEtage.ToString.
      if (_etage != null)
      {
        sb.Append(", situé");
        if (e)
          sb.Append("e");
        sb.Append(" au ");
        sb.Append(_etage.ToString());
      }

      if (bolAscenseur)
        sb.Append(", avec ascenseur");

      // A known construction year takes precedence over the construction period; the period is
      // used only when the year is 0 or less.
      if (i32AnneeConstruction > 0)
      {
        sb.Append(", construit");
        if (e)
          sb.Append("e");
        sb.Append(" en ");
        sb.Append(i32AnneeConstruction);
      }
      else if (EpoqueConstruction != eEpoqueConstruction.INCONNUE)
      {
        sb.Append(", construit");
        if (e)
          sb.Append("e");
        sb.Append(" ");
        sb.Append(cLibellesEnums.EpoqueConstruction.ToString(EpoqueConstruction).ToLower());
      }

      if (decSurfaceLocalPrincipal > 0)
      {
        sb.Append(", d'une surface de ");
        sb.Append(decSurfaceLocalPrincipal);
        sb.Append(" m²");
      }

      if (decSurfaceTerrain > 0)
      {
        sb.Append(", avec un terrain d'une surface de ");
        sb.Append(decSurfaceTerrain);
        sb.Append(" m²");
      }

      // The first item listed gets ", comprenant ", and each later one only ", ". For example, a
      // cave and 2 parkings give ", comprenant une cave, 2 places de parking".
      string str = ", comprenant ";
      // A null flag counts as no parking area, so nothing is listed for it.
      if ((nbolAireStationnement != null) && ((bool)nbolAireStationnement))
      {
        sb.Append(str);
        str = ", ";
        sb.Append("une aire de stationnement");
      }

      if (bolCave)
      {
        sb.Append(str);
        str = ", ";
        sb.Append("une cave");
      }

      if (bolCellier)
      {
        sb.Append(str);
        str = ", ";
        sb.Append("un cellier");
      }

      if (bolLocauxAnnexes)
      {
        sb.Append(str);
        str = ", ";
        sb.Append("des locaux annexes");
        if (decSurfaceAnnexes > 0)
        {
          sb.Append(" d'une surface de ");
          sb.Append(decSurfaceAnnexes);
          sb.Append(" m²");
        }
      }

      // The plural "s" is added only for more than one place: 1 gives "1 place de parking", 3
      // gives "3 places de parking".
      if (i32NbParkings > 0)
      {
        sb.Append(str);
        str = ", ";
        sb.AppendFormat("{0} place{1} de parking", i32NbParkings, (i32NbParkings > 1 ? "s" : ""));
      }

      if (bolReserves)
      {
        sb.Append(str);
        str = ", ";
        sb.Append("une réserve");
      }

      return sb.ToString();
    }

    /// <summary>
    /// Nature de l’immeuble pour la désignation dans le rapport d’expertise.
    /// </summary>
    public override string strNature
    {
      get { return "Un local d'activité"; }
    }

    /// <summary>
    /// Teste la modifiabilité du champ passé en paramètre tout en forçant des valeurs par défaut cohérentes.
    /// </summary>
    /// <param name="pDataName">Donnée dont il faut vérifier la modifiabilité</param>
    /// <returns>true si la donnée est modifiable</returns>
    public override bool IsDataModifiable(eValidatedDataName pDataName)
    {
      bool e = base.IsDataModifiable(pDataName);
      switch (pDataName)
      {
        case eValidatedDataName.LOCAL_NB_PARKINGS:
          // Side effect: merely asking whether the parking count is editable resets it to 0 when
          // the parking area is unknown or absent, so callers must not query this before the flag
          // is set.
          if ((nbolAireStationnement == null) || !(bool)nbolAireStationnement)
          {
            _i32NbParkings = 0;
            e = false;
          }
          break;

        case eValidatedDataName.LOCAL_SURFACE_ANNEXES:
          // Same pattern as for parkings: the annex surface is wiped to 0 as soon as annexes are
          // not declared, which keeps the stored value consistent with the getter.
          if (!_bolLocauxAnnexes)
          {
            _decSurfaceAnnexes = 0;
            e = false;
          }
          break;
      }
      return e;
    }

    /// <summary>
    /// Effectue des controles de cohérence des données contenues dans le descriptif de local.
    /// </summary>
    /// <returns>Erreurs de validation</returns>
    public override List<cValidationError> IsValid()
    {
      List<cValidationError> leResult = base.IsValid();

      // Only fires when the flag is explicitly false; a null flag with parkings is not reported,
      // although IsDataModifiable zeroes the parkings in that case.
      if (((nbolAireStationnement != null) && !(bool)nbolAireStationnement) && (i32NbParkings != 0))
      {
        leResult.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.LOCAL_NB_PARKINGS,
          "S'il y a des places de parking, il y a forcément une aire de stationnement."));
        // Validation also corrects data: reporting this warning forces the parking-area flag to
        // true, so calling IsValid can change the object, and a second call no longer reports it.
        nbolAireStationnement = true;
      }

      // Floors outside -5 to 10 only raise warnings and are still accepted.
      if (decEtage < -5)
        leResult.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.LOCAL_ETAGE, "L'étage est inférieur à -5."));
      else if (decEtage > 10)
        leResult.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.LOCAL_ETAGE, "L'étage est supérieur à 10."));

      if (i32NbParkings < 0)
        leResult.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.LOCAL_NB_PARKINGS, "Le nombre de places de parkings ne peut pas être négatif."));
      else if (i32NbParkings > 100)
        leResult.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.LOCAL_NB_PARKINGS, "Le nombre de places de parkings est supérieur à 100."));

      // Annex surface limits are checked only when annexes are declared; with annexes declared and
      // no surface, the value 0 falls into the "below 5 m²" warning.
      if (bolLocauxAnnexes)
      {
        if (decSurfaceAnnexes < 0)
          leResult.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.LOCAL_SURFACE_ANNEXES, "La surface des annexes est négative."));
        else if (decSurfaceAnnexes < 5)
          leResult.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.LOCAL_SURFACE_ANNEXES, "La surface des annexes est inférieure à 5 m²."));
        else if (decSurfaceAnnexes > 2000)
          leResult.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.LOCAL_SURFACE_ANNEXES, "La surface des annexes est supérieure à 2000 m²."));
      }

      // Surface bands: below 0 is an error, 0 to 9.99 m² and above 2000 m² are warnings, so the
      // default of 0 always yields a warning until a surface is entered.
      if (decSurfaceLocalPrincipal < 0)
        leResult.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.LOCAL_SURFACE_LOCAL_PRINCIPAL, "La surface du local principal est négative."));
      else if (decSurfaceLocalPrincipal < 10)
        leResult.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.LOCAL_SURFACE_LOCAL_PRINCIPAL, "La surface du local principal est inférieure à 10 m²."));
      else if (decSurfaceLocalPrincipal > 2000)
        leResult.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.LOCAL_SURFACE_LOCAL_PRINCIPAL, "La surface du local principal est supérieure à 2000 m²."));

      // These three uses get a warning for a zero land surface instead of an error, and never an
      // error for a missing lot.
      if ((Usage == eUsageLocal.ATELIER_ACTIVITE_ARTISANALE) || (Usage == eUsageLocal.ENTREPOT_GARDE_MEUBLES) || (Usage == eUsageLocal.STATION_SERVICE_GARAGE))
      {
        if (decSurfaceTerrain < 0)
          leResult.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.LOCAL_SURFACE_TERRAIN, "La surface du terrain est négative."));
        else if (decSurfaceTerrain == 0)
          leResult.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.LOCAL_SURFACE_TERRAIN, "La surface du terrain n'est pas renseignée."));
      }
      else if ((Parent.Lot == null) && (decSurfaceTerrain <= 0))
        leResult.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.LOCAL_SURFACE_TERRAIN, "La surface du terrain devrait être renseignée."));

      if (Usage == eUsageLocal.INCONNU)
        leResult.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.LOCAL_USAGE, "L'usage n'est pas renseigné."));

      return leResult;
    }

    /// <summary>
    /// Compare l'objet en cours avec un autre local pour en lister les différences.
    /// </summary>
    /// <param name="pImmeubleDescriptionAvecInfosConstruction">Objet à comparer</param>
    /// <param name="pStrNumActe">Identifiant de l'acte de comparaison</param>
    /// <returns>Liste des différences</returns>
    public override List<cComparedValue> GetModifications(cImmeubleDescriptionAvecInfosConstruction pImmeubleDescriptionAvecInfosConstruction, string pStrNumActe)
    {
      // The direct cast throws InvalidCastException when the argument is another description type;
      // a null argument passes through and gives an empty list.
      return GetModifications((cFicheLocal)pImmeubleDescriptionAvecInfosConstruction, pStrNumActe);
    }

    /// <summary>
    /// Compare l'objet en cours avec un autre local pour en lister les différences.
    /// </summary>
    /// <param name="pFicheLocal">Objet à comparer</param>
    /// <param name="pStrNumActe">Identifiant de l'acte de comparaison</param>
    /// <returns>Liste des différences</returns>
    public List<cComparedValue> GetModifications(cFicheLocal pFicheLocal, string pStrNumActe)
    {
      List<cComparedValue> leResult = new List<cComparedValue>();
      // With a null argument no difference is reported at all, including the base-class fields.
      if (pFicheLocal != null)
      {
        leResult.AddRange(base.GetModifications(pFicheLocal, pStrNumActe));
        // In each call the other version's value comes first and the current value second; the
        // numeric and enum fields also carry the act identifier, but the boolean ones do not.
        cComparedValue.GetModifications("Usage du bien", pFicheLocal.Usage, this.Usage, ref leResult, pStrNumActe);
        cComparedValue.GetModifications("Etage", pFicheLocal.decEtage, this.decEtage, ref leResult, pStrNumActe);
        cComparedValue.GetModifications("Surface du local principal", pFicheLocal.decSurfaceLocalPrincipal, this.decSurfaceLocalPrincipal, ref leResult, pStrNumActe);
        cComparedValue.GetModifications("Surface du terrain", pFicheLocal.decSurfaceTerrain, this.decSurfaceTerrain, ref leResult, pStrNumActe);
        // Compared through the getter, so an undeclared annex counts as 0 on both sides, whatever
        // surface was stored.
        cComparedValue.GetModifications("Surface des locaux annexes", pFicheLocal.decSurfaceAnnexes, this.decSurfaceAnnexes, ref leResult, pStrNumActe);
        cComparedValue.GetModifications("Nombre de places de parking", pFicheLocal.i32NbParkings, this.i32NbParkings, ref leResult, pStrNumActe);
        cComparedValue.GetModifications("Aire de stationnement", pFicheLocal.nbolAireStationnement, this.nbolAireStationnement, ref leResult);
        cComparedValue.GetModifications("Métrage réalisé par un professionnel", pFicheLocal.nbolMetre, this.nbolMetre, ref leResult);
        cComparedValue.GetModifications("Présence d'un ascenseur", pFicheLocal.bolAscenseur, this.bolAscenseur, ref leResult);
        cComparedValue.GetModifications("Présence d'une cave", pFicheLocal.bolCave, this.bolCave, ref leResult);
        cComparedValue.GetModifications("Présence d'un cellier", pFicheLocal.bolCellier, this.bolCellier, ref leResult);
        cComparedValue.GetModifications("Présence d'un local annexe", pFicheLocal.bolLocauxAnnexes, this.bolLocauxAnnexes, ref leResult);
        cComparedValue.GetModifications("Présence d'une réserve", pFicheLocal.bolReserves, this.bolReserves, ref leResult);
      }
      return leResult;
    }
    #region Méthodes de cBaseXmlSurchargable
    /// <summary>
    /// Renvoi le nom du tag XML utilisé.
    /// </summary>
    public override string TagName
    {
      get { return cFicheLocal.TAGNAME; }
    }

    /// <summary>
    /// Permet de réaliser des traitements supplémentaires après la copie des données depuis le document XML.
    /// </summary>
    /// <param name="pDeserialisedNode">Noeud XML à partir duquel l'objet est initialisé</param>
    protected override void OnDeserializing(XmlNode pDeserialisedNode)
    {
      base.OnDeserializing(pDeserialisedNode);
      // A missing aire-statio attribute is read as false here, not as the null default used by the
      // constructors, so a reloaded file never shows the "unknown" state for this field unless the
      // reader itself yields null.
      _nbolAireStationnement = this.nbolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strAIRE_STATIONNEMENT, false);
      _bolAscenseur = this.bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strASCENSEUR, _DEFAULT_VALUES.bolASCENSEUR);
      _bolCave = this.bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strCAVE, _DEFAULT_VALUES.bolCAVE);
      _bolCellier = this.bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strCELLIER, _DEFAULT_VALUES.bolCELLIER);
      _bolLocauxAnnexes = this.bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strLOCAUX_ANNEXES, _DEFAULT_VALUES.bolLOCAUX_ANNEXES);
      // The fallback for metre is true here while the constructors default to null; a file without
      // this attribute therefore reloads as a professional measurement.
      _nbolMetre = this.nbolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strMETRE, true);
      _bolReserves = this.bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strRESERVES, _DEFAULT_VALUES.bolRESERVES);
      // The trailing 1 is kept in step with the 1 used when writing etage, so the floor keeps one
      // decimal across a save and reload.
      _etage = new cEtage(this.decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strETAGE, _DEFAULT_VALUES.decETAGE, 1));
      _i32NbParkings = this.i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_PARKINGS, _DEFAULT_VALUES.i32NB_PARKINGS);
      _decSurfaceAnnexes = this.decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSURFACE_ANNEXES, Convert.ToDecimal(_DEFAULT_VALUES.decSURFACE_ANNEXES));
      _decSurfaceLocalPrincipal = this.decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSURFACE_LOCAL_PRINCIPAL, Convert.ToDecimal(_DEFAULT_VALUES.decSURFACE_LOCAL_PRINCIPAL));
      _decSurfaceTerrain = this.decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSURFACE_TERRAIN, Convert.ToDecimal(_DEFAULT_VALUES.decSURFACE_TERRAIN));
      _usage = cXmlAttributesValues.UsageLocal.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strUSAGE, false), _DEFAULT_VALUES.USAGE);
    }

    /// <summary>
    /// Permet de réaliser des traitements supplémentaires avant la copie des données vers le document XML.
    /// </summary>
    /// <param name="pSerialisedNode">Noeud XML vers lequel l'objet est enregistré</param>
    protected override void OnSerializing(XmlNode pSerialisedNode)
    {
      base.OnSerializing(pSerialisedNode);
      this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strAIRE_STATIONNEMENT, nbolAireStationnement);
      this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strASCENSEUR, bolAscenseur);
      // Only surface-annexes is written conditionally; every other attribute is always emitted, so
      // on reload a missing surface-annexes falls back to the default of 0.
      this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strCAVE, bolCave);
      this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strCELLIER, bolCellier);
      this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strETAGE, decEtage, 1);
      this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strLOCAUX_ANNEXES, bolLocauxAnnexes);
      this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strMETRE, nbolMetre);
      this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_PARKINGS, i32NbParkings);
      this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strRESERVES, bolReserves);
      // Written only when bolLocauxAnnexes is true, and the getter already returns 0 otherwise, so
      // a stale stored surface is dropped on save rather than kept as a hidden value.
      if (bolLocauxAnnexes)
        this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSURFACE_ANNEXES, decSurfaceAnnexes, 2);
      this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSURFACE_LOCAL_PRINCIPAL, decSurfaceLocalPrincipal, 2);
      this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSURFACE_TERRAIN, decSurfaceTerrain, 2);
      this.AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strUSAGE, cXmlAttributesValues.UsageLocal.ToString(Usage));
    }
    #endregion Méthodes de cBaseXmlSurchargable
  }
}
