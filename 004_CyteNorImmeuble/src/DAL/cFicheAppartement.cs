/*
 * Holds the description of one apartment inside a building record: its room counts, annexes,
 * floor, condition, co-ownership fees and so on, on top of the construction data kept by the base
 * class. Three constructors fill the fields from defaults, from any building description, or from
 * another apartment. Property setters tie some fields together: the apartment type forces the
 * number of main rooms, and ticking an annex forces the annex flag. IsValid, IsDataModifiable and
 * GetModifications read the same fields through the properties to report errors, lock inputs and
 * list differences. strGetDesignation turns them into a French sentence, and OnSerializing and
 * OnDeserializing map them to XML attributes named in _ATTRIBUTES.
 */
namespace CyteNor.Immeuble.DAL
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;
  using System.Xml;

  using CyteNor.Immeuble.XML;
  using BAL;
  using CyteNor.Common.Compare;

  /// <summary>
  /// Fiche appartement
  /// </summary>
  public class cFicheAppartement : cImmeubleDescriptionAvecInfosConstruction, IModificationsLister<cFicheAppartement>
  {
    #region Members

    #region Private

    /// <summary>
    /// Three-state lift flag; strGetDesignation writes a lift clause only for OUI or NON, and says
    /// nothing when it is INCONNU.
    /// </summary>
    eOuiNonInconnu _ascenseur;
    bool _bolBalcon;
    bool _bolCellier;
    bool _bolGrenier;
    bool _bolJardin;
    /// <summary>
    /// Null means unknown. Any annex setter that receives true moves it to true, but no code in
    /// this class sets it back to false except the property setter and XML reading.
    /// </summary>
    bool? _nbolLocauxAnnexes;
    bool _bolLoggia;
    /// <summary>
    /// Nullable, so it can record that the measuring was done by a professional, not done by one,
    /// or unknown. Both constructors that fall back to defaults set it to true, not to the null
    /// default.
    /// </summary>
    bool? _nbolMetre;
    bool _bolPiscine;
    bool? _nbolPrimoAccedant;
    bool _bolTerrasse;
    eChauffage _chauffage;
    /// <summary>
    /// Floor, stored as a cEtage but read and written as a decimal through decEtage. XML keeps it
    /// with one decimal digit.
    /// </summary>
    cEtage _etage;
    eEtat _etat;
    /// <summary>
    /// Held as an object so that null can mean no fees were entered. It is exposed as a nullable
    /// decimal through ndecFraisCopropriete, and the copy constructors give each record its own
    /// instance.
    /// </summary>
    cMonetaire_1_10 _fraisCopropriete;
    int _i32NbCaves;
    /// <summary>
    /// Counts service rooms. When the type is CHAMBRE_DE_SERVICE, the i32NbChambres and Type
    /// setters keep it at 1 or more.
    /// </summary>
    int _i32NbChambres;
    /// <summary>
    /// Null means the count is unknown, which IsValid reports as an error and IsDataModifiable uses
    /// to lock the field. Zero means there are no parking spaces.
    /// </summary>
    int? _i32NbParkings;
    /// <summary>
    /// Main rooms. The Type and i32NbPieces setters force this value for STUDIO (1) and
    /// CHAMBRE_DE_SERVICE (0).
    /// </summary>
    int _i32NbPieces;
    /// <summary>
    /// Null means unknown. IsDataModifiable then locks the bathroom input, and the comparisons in
    /// IsValid and strGetDesignation skip it.
    /// </summary>
    int? _ni32NbSDB;
    int _i32NbWC;
    decimal _decSurfaceHabitable;
    eOrientation _orientation;
    eTypeAppartement _type;
    eUsageAppartementMaison _usage;
    eVue _vue;

    #endregion

    #endregion

    #region Constructors

    /// <summary>
    /// Default constructor
    /// </summary>
    /// <param name="pParent"></param>
    public cFicheAppartement(cImmeuble pParent): base(pParent)
    {
      // Every field starts from _DEFAULT_VALUES, so a new record has unknown enums, zero counts
      // and null for the fees, parking count and bathroom count.
      _ascenseur               = _DEFAULT_VALUES.ASCENSEUR;
      _bolBalcon               = _DEFAULT_VALUES.bolBALCON;
      _bolCellier              = _DEFAULT_VALUES.bolCELLIER;
      _bolGrenier              = _DEFAULT_VALUES.bolGRENIER;
      _bolJardin               = _DEFAULT_VALUES.bolJARDIN;
      _nbolLocauxAnnexes       = _DEFAULT_VALUES.nbolLOCAUX_ANNEXES;
      _bolLoggia               = _DEFAULT_VALUES.bolLOGGIA;
      _nbolMetre               = _DEFAULT_VALUES.nbolMETRE;
      _bolPiscine              = _DEFAULT_VALUES.bolPISCINE;
      _nbolPrimoAccedant       = _DEFAULT_VALUES.nbolPRIMO_ACCEDANT;
      _bolTerrasse             = _DEFAULT_VALUES.bolTERRASSE;
      _chauffage               = _DEFAULT_VALUES.CHAUFFAGE;
      _etage                   = _DEFAULT_VALUES.decETAGE;
      _fraisCopropriete        = _DEFAULT_VALUES.FRAIS_COPROPRIETE;
      _etat                    = _DEFAULT_VALUES.ETAT;
      _i32NbCaves              = _DEFAULT_VALUES.i32NB_CAVES;
      _i32NbChambres           = _DEFAULT_VALUES.i32NB_CHAMBRES;
      _i32NbParkings           = _DEFAULT_VALUES.i32NB_PARKINGS;
      _i32NbPieces             = _DEFAULT_VALUES.i32NB_PIECES;
      _ni32NbSDB               = _DEFAULT_VALUES.ni32NB_SDB;
      _i32NbWC                 = _DEFAULT_VALUES.i32NB_WC;
      _decSurfaceHabitable     = _DEFAULT_VALUES.decSURFACE_HABITABLE;
      _orientation             = _DEFAULT_VALUES.ORIENTATION;
      _type                    = _DEFAULT_VALUES.TYPE;
      _usage                   = _DEFAULT_VALUES.USAGE;
      _vue                     = _DEFAULT_VALUES.VUE;
      // Overrides the null default set a few lines above, so a freshly built record reports the
      // measuring as done by a professional.
      _nbolMetre = true;
    }

    /// <summary>
    /// Constructor from a building description
    /// </summary>
    /// <param name="pParent"></param>
    /// <param name="pImmeubleDescription">The description to copy from</param>
    public cFicheAppartement(cImmeuble pParent, cImmeubleDescription pImmeubleDescription): base(pParent, pImmeubleDescription)
    {
      // The source may be a house or another kind of description. The "as" cast gives null then,
      // and only the fields shared with the base class are copied by the base constructor.
      cFicheAppartement appartement = pImmeubleDescription as cFicheAppartement;
      if (appartement == null)
      {
        // The source is not an apartment, so the apartment fields fall back to the same defaults
        // as the first constructor, with the measuring flag again forced to true below.
        _ascenseur              = _DEFAULT_VALUES.ASCENSEUR;
        _bolBalcon              = _DEFAULT_VALUES.bolBALCON;
        _bolCellier             = _DEFAULT_VALUES.bolCELLIER;
        _bolGrenier             = _DEFAULT_VALUES.bolGRENIER;
        _bolJardin              = _DEFAULT_VALUES.bolJARDIN;
        _nbolLocauxAnnexes      = _DEFAULT_VALUES.nbolLOCAUX_ANNEXES;
        _bolLoggia              = _DEFAULT_VALUES.bolLOGGIA;
        _nbolMetre              = _DEFAULT_VALUES.nbolMETRE;
        _bolPiscine             = _DEFAULT_VALUES.bolPISCINE;
        _nbolPrimoAccedant      = _DEFAULT_VALUES.nbolPRIMO_ACCEDANT;
        _bolTerrasse            = _DEFAULT_VALUES.bolTERRASSE;
        _chauffage              = _DEFAULT_VALUES.CHAUFFAGE;
        _etage                  = _DEFAULT_VALUES.decETAGE;
        _fraisCopropriete       = _DEFAULT_VALUES.FRAIS_COPROPRIETE;
        _etat                   = _DEFAULT_VALUES.ETAT;
        _i32NbCaves             = _DEFAULT_VALUES.i32NB_CAVES;
        _i32NbChambres          = _DEFAULT_VALUES.i32NB_CHAMBRES;
        _i32NbParkings          = _DEFAULT_VALUES.i32NB_PARKINGS;
        _i32NbPieces            = _DEFAULT_VALUES.i32NB_PIECES;
        _ni32NbSDB              = _DEFAULT_VALUES.ni32NB_SDB;
        _i32NbWC                = _DEFAULT_VALUES.i32NB_WC;
        _decSurfaceHabitable    = _DEFAULT_VALUES.decSURFACE_HABITABLE;
        _orientation            = _DEFAULT_VALUES.ORIENTATION;
        _type                   = _DEFAULT_VALUES.TYPE;
        _usage                  = _DEFAULT_VALUES.USAGE;
        _vue                    = _DEFAULT_VALUES.VUE;
        _nbolMetre = true;
      }
      else
      {
        // Copies every field from the source apartment. All of them are value types or nullable
        // value types except the fees, which are handled on their own below.
        _ascenseur             = appartement._ascenseur;
        _bolBalcon             = appartement._bolBalcon;
        _bolCellier            = appartement._bolCellier;
        _bolGrenier            = appartement._bolGrenier;
        _bolJardin             = appartement._bolJardin;
        _nbolLocauxAnnexes     = appartement._nbolLocauxAnnexes;
        _bolLoggia             = appartement._bolLoggia;
        _nbolMetre             = appartement._nbolMetre;
        _bolPiscine            = appartement._bolPiscine;
        _nbolPrimoAccedant     = appartement._nbolPrimoAccedant;
        _bolTerrasse           = appartement._bolTerrasse;
        _chauffage             = appartement._chauffage;
        _etage                 = appartement._etage;
        _etat                  = appartement._etat;
        // The fees object is copied, not shared. The ndecFraisCopropriete setter changes decValue
        // in place, so a shared instance would let an edit on the copy change the source as well.
        _fraisCopropriete      = appartement._fraisCopropriete == null ? null : new cMonetaire_1_10(appartement._fraisCopropriete);
        _i32NbCaves            = appartement._i32NbCaves;
        _i32NbChambres         = appartement._i32NbChambres;
        _i32NbParkings         = appartement._i32NbParkings;
        _i32NbPieces           = appartement._i32NbPieces;
        _ni32NbSDB             = appartement._ni32NbSDB;
        _i32NbWC               = appartement._i32NbWC;
        _decSurfaceHabitable   = appartement._decSurfaceHabitable;
        _orientation           = appartement._orientation;
        _type                  = appartement._type;
        _usage                 = appartement._usage;
        _vue                   = appartement._vue;
        _nbolMetre             = appartement._nbolMetre;
       }
    }

    /// <summary>
    /// Copy Constructor
    /// </summary>
    /// <param name="pParent"></param>
    /// <param name="pFicheAppartement"></param>
    public cFicheAppartement(cImmeuble pParent, cFicheAppartement pFicheAppartement)
      : base(pParent, pFicheAppartement)
    {
      // A null source gives a record with default field values. The base constructor has also been
      // called with the null source at this point.
      if(pFicheAppartement == null)
      {
        _ascenseur              = _DEFAULT_VALUES.ASCENSEUR;
        _bolBalcon              = _DEFAULT_VALUES.bolBALCON;
        _bolCellier             = _DEFAULT_VALUES.bolCELLIER;
        _bolGrenier             = _DEFAULT_VALUES.bolGRENIER;
        _bolJardin              = _DEFAULT_VALUES.bolJARDIN;
        _nbolLocauxAnnexes      = _DEFAULT_VALUES.nbolLOCAUX_ANNEXES;
        _bolLoggia              = _DEFAULT_VALUES.bolLOGGIA;
        _nbolMetre              = _DEFAULT_VALUES.nbolMETRE;
        _bolPiscine             = _DEFAULT_VALUES.bolPISCINE;
        _nbolPrimoAccedant      = _DEFAULT_VALUES.nbolPRIMO_ACCEDANT;
        _bolTerrasse            = _DEFAULT_VALUES.bolTERRASSE;
        _chauffage              = _DEFAULT_VALUES.CHAUFFAGE;
        _etage                  = _DEFAULT_VALUES.decETAGE;
        _fraisCopropriete       = _DEFAULT_VALUES.FRAIS_COPROPRIETE;
        _etat                   = _DEFAULT_VALUES.ETAT;
        _i32NbCaves             = _DEFAULT_VALUES.i32NB_CAVES;
        _i32NbChambres          = _DEFAULT_VALUES.i32NB_CHAMBRES;
        _i32NbParkings          = _DEFAULT_VALUES.i32NB_PARKINGS;
        _i32NbPieces            = _DEFAULT_VALUES.i32NB_PIECES;
        _ni32NbSDB              = _DEFAULT_VALUES.ni32NB_SDB;
        _i32NbWC                = _DEFAULT_VALUES.i32NB_WC;
        _decSurfaceHabitable    = _DEFAULT_VALUES.decSURFACE_HABITABLE;
        _orientation            = _DEFAULT_VALUES.ORIENTATION;
        _type                   = _DEFAULT_VALUES.TYPE;
        _usage                  = _DEFAULT_VALUES.USAGE;
        _vue                    = _DEFAULT_VALUES.VUE;
      }
      else
      {
        // Same field-by-field copy as the constructor taking a generic description, but typed
        // directly. Clone relies on it.
        _ascenseur             = pFicheAppartement._ascenseur;
        _bolBalcon             = pFicheAppartement._bolBalcon;
        _bolCellier            = pFicheAppartement._bolCellier;
        _bolGrenier            = pFicheAppartement._bolGrenier;
        _bolJardin             = pFicheAppartement._bolJardin;
        _nbolLocauxAnnexes     = pFicheAppartement._nbolLocauxAnnexes;
        _bolLoggia             = pFicheAppartement._bolLoggia;
        _nbolMetre             = pFicheAppartement._nbolMetre;
        _bolPiscine            = pFicheAppartement._bolPiscine;
        _nbolPrimoAccedant     = pFicheAppartement._nbolPrimoAccedant;
        _bolTerrasse           = pFicheAppartement._bolTerrasse;
        _chauffage             = pFicheAppartement._chauffage;
        _etage                 = pFicheAppartement._etage;
        _etat                  = pFicheAppartement._etat;
        // Deep copy of the fees, for the same reason as in the previous constructor: the setter
        // mutates the shared object.
        _fraisCopropriete      = pFicheAppartement._fraisCopropriete == null ? null : new cMonetaire_1_10(pFicheAppartement._fraisCopropriete);
        _i32NbCaves            = pFicheAppartement._i32NbCaves;
        _i32NbChambres         = pFicheAppartement._i32NbChambres;
        _i32NbParkings         = pFicheAppartement._i32NbParkings;
        _i32NbPieces           = pFicheAppartement._i32NbPieces;
        _ni32NbSDB             = pFicheAppartement._ni32NbSDB;
        _i32NbWC               = pFicheAppartement._i32NbWC;
        _decSurfaceHabitable   = pFicheAppartement._decSurfaceHabitable;
        _orientation           = pFicheAppartement._orientation;
        _type                  = pFicheAppartement._type;
        _usage                 = pFicheAppartement._usage;
        _vue                   = pFicheAppartement._vue;
      }
    }

    #endregion

    #region Properties

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public eOuiNonInconnu Ascenseur
    {
      get { return _ascenseur; }
      set { _ascenseur = value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public bool bolBalcon
    {
      // Each annex setter (balcon, cellier, grenier, jardin, loggia, piscine, terrasse) follows
      // the same pattern.
      get { return _bolBalcon; }
      set {
        // Runs before the flag is stored. Setting true forces nbolLocauxAnnexes to true. Setting
        // false leaves it as it was, so unticking every annex keeps the annex flag at true.
        SetLocauxAnnexes(value);
        _bolBalcon = value;
      }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public bool bolCellier
    {
      get { return _bolCellier; }
      set {
        SetLocauxAnnexes(value);
        _bolCellier = value;
      }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public bool bolGrenier
    {
      get { return _bolGrenier; }
      set {
        SetLocauxAnnexes(value);
        _bolGrenier = value;
      }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public bool bolJardin
    {
      get { return _bolJardin; }
      set {
        SetLocauxAnnexes(value);
        _bolJardin = value;
      }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public bool? nbolLocauxAnnexes
    {
      // Set directly, without looking at the seven annex flags. A caller can set it to false or
      // null while an annex such as the balcony is still true.
      get { return _nbolLocauxAnnexes; }
      set { _nbolLocauxAnnexes = value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public bool bolLoggia
    {
      get { return _bolLoggia; }
      set {
        SetLocauxAnnexes(value);
        _bolLoggia = value;
      }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public bool? nbolMetre
    {
      get { return _nbolMetre; }
      set { _nbolMetre = value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public bool bolPiscine
    {
      get { return _bolPiscine; }
      set {
        SetLocauxAnnexes(value);
        _bolPiscine = value;
      }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public bool? nbolPrimoAccedant
    {
      get { return _nbolPrimoAccedant; }
      set { _nbolPrimoAccedant = value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public bool bolTerrasse
    {
      get { return _bolTerrasse; }
      set {
        SetLocauxAnnexes(value);
        _bolTerrasse = value;
      }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public eChauffage Chauffage
    {
      get { return _chauffage; }
      set { _chauffage = value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public decimal decEtage
    {
      get { return _etage; }
      set { _etage = value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public decimal? ndecFraisCopropriete
    {
      // Gives null when no fees object exists. Otherwise it unwraps decValue, so 0 fees and no
      // fees stay distinct.
      get { return _fraisCopropriete != null ? (decimal?)_fraisCopropriete.decValue : null; }
      set
      {
        // Clearing drops the object entirely, and the getter then reports null again.
        if(!value.HasValue)
        {
          _fraisCopropriete = null;
        }
        else if(_fraisCopropriete == null)
        {
          // First value entered: create the object. For example, setting 120 on a record with no
          // fees creates a cMonetaire_1_10 holding 120.
          _fraisCopropriete = new cMonetaire_1_10(value.Value);
        }
        else
        {
          // Later values update the existing object in place rather than replacing it. The copy
          // constructors copy this object for that reason.
          _fraisCopropriete.decValue = value.Value;
        }
      }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public eEtat Etat
    {
      get { return _etat; }
      set { _etat = value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public int i32NbCaves
    {
      get { return _i32NbCaves; }
      set { _i32NbCaves = value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public int i32NbChambres
    {
      get { return _i32NbChambres; }
      set
      {
        // A service room must count at least one room. For that type, 0 or -2 are stored as 1. For
        // any other type the value is stored unchanged, negatives included.
        if(_type == eTypeAppartement.CHAMBRE_DE_SERVICE && value <= 0)
        {
          _i32NbChambres = 1;
        }
        else
        {
          _i32NbChambres = value;
        }
      }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public int? i32NbParkings
    {
      get { return _i32NbParkings; }
      // Negative input is turned into null (unknown) rather than rejected. Setting -1 stores null,
      // which IsValid then reports as missing parking information.
      set { _i32NbParkings = value.HasValue && value < 0 ? default(int?) : value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public int i32NbPieces
    {
      get { return _i32NbPieces; }
      set
      {
        int newValue = value;
        // The current type overrides the input. With Type = STUDIO, setting 4 stores 1. With
        // CHAMBRE_DE_SERVICE, any value stores 0. Set Type before the room count, because a later
        // change to another type does not restore the earlier value.
        switch(_type)
        {
        case eTypeAppartement.STUDIO:
          newValue = 1;
          break;
        case eTypeAppartement.CHAMBRE_DE_SERVICE:
          newValue = 0;
          break;
        }
        _i32NbPieces = newValue;
      }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public int? ni32NbSDB
    {
      get { return _ni32NbSDB; }
      // Same rule as the parking count: a negative value becomes null (unknown), and 0 or more is
      // kept.
      set { _ni32NbSDB = value.HasValue && value < 0 ? default(int?) : value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public int i32NbWC
    {
      get { return _i32NbWC; }
      set { _i32NbWC = value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public decimal decSurfaceHabitable
    {
      get { return _decSurfaceHabitable; }
      set { _decSurfaceHabitable = value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public eOrientation Orientation
    {
      get { return _orientation; }
      set { _orientation = value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public eTypeAppartement Type
    {
      get { return _type; }
      set
      {
        // Changing the type writes the backing fields directly, bypassing the room-count setters.
        // STUDIO forces 1 main room. CHAMBRE_DE_SERVICE forces 0 main rooms and at least 1 service
        // room. Other types leave both counts as they are, so going from STUDIO to DUPLEX keeps 1
        // room.
        switch(value)
        {
        case eTypeAppartement.STUDIO:
          _i32NbPieces = 1;
          break;
        case eTypeAppartement.CHAMBRE_DE_SERVICE:
          _i32NbPieces = 0;
          if(_i32NbChambres <= 0)
          {
            _i32NbChambres = 1;
          }
          break;
        }
        // Stored after the switch. The switch reads only the new value, so the order does not
        // change the result.
        _type = value;
      }
    }
    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public override eTypeFiche TypeFiche
    {
      // Fixed kind, used by callers to tell apartment records from other description types.
      get { return eTypeFiche.APPARTEMENT; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public eUsageAppartementMaison Usage
    {
      get { return _usage; }
      set { _usage = value; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public eVue Vue
    {
      get { return _vue; }
      set { _vue = value; }
    }

    /// <summary>
    /// <see cref="cImmeubleDescription"/>
    /// </summary>
    /// <returns></returns>
    public override cImmeubleDescription Clone()
    {
      // Makes a deep copy through the copy constructor and keeps the same parent building.
      return new cFicheAppartement(Parent, this);
    }

    /// <summary>
    /// <see cref="cImmeubleDescriptionAvecInfosConstruction"/>
    /// </summary>
    public override int i32AnneeConstructionMinimale
    {
      // Lowest construction year the base class accepts for an apartment.
      get { return 1700; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    /// <returns></returns>
    public override string strGetDesignation()
    {
      // Builds a French one- or two-sentence description from the current values. Each clause is
      // added only when its value is known or positive, so a record full of defaults gives little
      // more than "Un appartement" followed by ". L'appartement .".
      StringBuilder buider = new StringBuilder();
      bool isFeminin;
      // Chooses the opening noun and records its grammatical gender. The gender decides whether
      // "situé" and "construit" get a trailing "e" further down.
      switch (Type)
      {
      case eTypeAppartement.APPARTEMENT_STANDARD:
        buider.Append("Un appartement standard");
        isFeminin = false;
        break;
      case eTypeAppartement.ATELIER_ARTISTE:
        buider.Append("Un atelier d'artiste");
        isFeminin = false;
        break;
      case eTypeAppartement.CHAMBRE_DE_SERVICE:
        buider.Append("Une chambre de service");
        isFeminin = true;
        break;
      case eTypeAppartement.DUPLEX:
        buider.Append("Un duplex");
        isFeminin = false;
        break;
      case eTypeAppartement.GRENIER_A_AMENAGER:
        buider.Append("Un grenier à aménager");
        isFeminin = false;
        break;
      case eTypeAppartement.LOFT:
        buider.Append("Un loft");
        isFeminin = false;
        break;
      case eTypeAppartement.LOGEMENT_DE_GARDIEN:
        buider.Append("Une loge de gardien");
        isFeminin = true;
        break;
      case eTypeAppartement.STUDETTE:
        buider.Append("Une studette");
        isFeminin = true;
        break;
      case eTypeAppartement.STUDIO:
        buider.Append("Un studio");
        isFeminin = false;
        break;
      case eTypeAppartement.TRIPLEX:
        buider.Append("Un triplex");
        isFeminin = false;
        break;
      default:
        buider.Append("Un appartement");
        isFeminin = false;
        break;
      }
      // An unknown usage adds nothing, and the sentence goes straight on to the floor clause.
      switch (Usage)
      {
      case eUsageAppartementMaison.PROFESSIONNEL:
        buider.Append(" à usage professionnel");
        break;
      case eUsageAppartementMaison.HABITATION:
        buider.Append(" à usage d'habitation");
        break;
      case eUsageAppartementMaison.MIXTE_HABITATION_PROFESSIONNEL:
        buider.Append(" à usage professionnel et d'habitation");
        break;
      }
      // Adds the floor clause from the cEtage's own ToString, so the wording of the floor comes
      // from that type and not from here.
      if (_etage != null)
      {
        buider.Append(", situé");
        if (isFeminin)
        {
          buider.Append("e");
        }
        buider.Append(" au ");
        buider.Append(_etage.ToString());
      }
      // An exact year takes precedence over the era. The era label is used only when no year above
      // 0 is set. For example, year 0 with a known era gives ", construit" followed by the
      // lower-cased era label.
      if ( i32AnneeConstruction > 0 )
      {
        buider.Append(", construit");
        if (isFeminin)
        {
          buider.Append("e");
        }
        buider.Append(" en ");
        buider.Append(i32AnneeConstruction);
      }
      else if(EpoqueConstruction != eEpoqueConstruction.INCONNUE)
      {
        buider.Append(", construit");
        if (isFeminin)
        {
          buider.Append("e");
        }
        buider.Append(" ");
        buider.Append(cLibellesEnums.EpoqueConstruction.ToString(EpoqueConstruction).ToLower());
      }

      // A zero or negative surface is left out of the text.
      if (decSurfaceHabitable > 0)
      {
        buider.Append(", d'une surface «loi Carrez» de ");
        buider.Append(decSurfaceHabitable);
        buider.Append(" m²");
      }
      // "s" is added to both "pièce" and "principale" through the same {1} slot. For example, 3
      // gives "3 pièces principales" and 1 gives "1 pièce principale".
      if(i32NbPieces > 0)
      {
        buider.Append(string.Format(", comprenant {0} pièce{1} principale{1}", i32NbPieces, i32NbPieces>1?"s":""));
      }
      // The separator is ", comprenant " for the first counted item and ", " for every later one.
      // For example, 2 bedrooms and 1 WC give ", comprenant 2 chambres, 1 WC".
      string em = ", comprenant ";
      if (i32NbChambres > 0)
      {
        buider.Append(em);
        em = ", ";
        buider.Append(string.Format("{0} chambre{1}", i32NbChambres, i32NbChambres > 1 ? "s" : ""));
      }
      // A lifted comparison: a null bathroom count compares false, so the clause is skipped.
      if (ni32NbSDB > 0)
      {
        buider.Append(em);
        em = ", ";
        buider.Append(string.Format("{0} salle{1} de bain", ni32NbSDB, ni32NbSDB > 1 ? "s" : ""));
      }
      if (i32NbWC > 0)
      {
        buider.Append(em);
        em = ", ";
        buider.Append(i32NbWC);
        buider.Append(" WC");
      }
      if (i32NbCaves > 0)
      {
        buider.Append(em);
        em = ", ";
        buider.Append(string.Format("{0} cave{1}", i32NbCaves, i32NbCaves>1?"s":""));
      }
      // The parking count is nullable too: null is skipped like 0.
      if (i32NbParkings > 0)
      {
        buider.Append(em);
        em = ", ";
        buider.Append(string.Format("{0} place{1} de parking", i32NbParkings, i32NbParkings > 1 ? "s" : ""));
      }
      // The lift clause has its own leading comma and does not use or change the separator. An
      // item listed after it still starts with ", comprenant " if nothing before it used the
      // separator.
      if (_ascenseur == eOuiNonInconnu.OUI)
      {
        buider.Append(", avec ascenseur");
      }
      else if (_ascenseur == eOuiNonInconnu.NON)
      {
        buider.Append(", sans ascenseur");
      }
      // Only an explicit true is written. False and null (unknown) both leave it out.
      if(nbolLocauxAnnexes.HasValue && nbolLocauxAnnexes.Value)
      {
        buider.Append(em);
        em = ", ";
       buider.Append("des locaux annexes");
      }
      if (bolBalcon)
      {
        buider.Append(em);
        em = ", ";
        buider.Append("un balcon");
      }
      if (bolCellier)
      {
        buider.Append(em);
        em = ", ";
        buider.Append("un cellier");
      }
      if(bolGrenier)
      {
        buider.Append(em);
        em = ", ";
        buider.Append("un grenier");
      }
      if (bolJardin)
      {
        buider.Append(em);
        em = ", ";
        buider.Append("un jardin");
      }
      if (bolLoggia)
      {
        buider.Append(em);
        em = ", ";
        buider.Append("une loggia");
      }
      if (bolPiscine)
      {
        buider.Append(em);
        em = ", ";
        buider.Append("une piscine");
      }
      if (bolTerrasse)
      {
        buider.Append(em);
        em = ", ";
        buider.Append("une terrasse");
      }

      // Starts the second sentence. Every clause after this point is appended to "L'appartement".
      buider.Append(". L'appartement ");

      // Unknown condition adds no words, and none of the other enum values listed here adds any
      // text either.
      switch(Etat)
      {
      case eEtat.A_RENOVER:
        buider.Append("est à rénover");
        break;
      case eEtat.BON:
       buider.Append("est en bon état");
        break;
      case eEtat.TRAVAUX_A_PREVOIR:
        buider.Append("doit faire l'objet de travaux");
        break;
      }
      // The join after the condition depends on what follows: " et " when neither orientation nor
      // view is known, ", " otherwise. For example, BON with no view or orientation gives "est en
      // bon état et " before the heating clause.
      if(Etat != eEtat.INCONNU)
      {
        if (Vue == eVue.INCONNUE && Orientation == eOrientation.INCONNUE)
        {
          buider.Append(" et ");
        }
        else
        {
          buider.Append(", ");
        }
      }
      // The heating clause has no connector of its own. It relies on the one written after the
      // condition.
      if (Chauffage == eChauffage.COLLECTIF)
      {
        buider.Append("bénéficie d'un chauffage collectif");
      }
      else if (Chauffage == eChauffage.INDIVIDUEL)
      {
        buider.Append("possède un chauffage individuel");
      }

      // A known orientation is joined by " et " if it is the last clause (view unknown), else by
      // ", ", leaving room for the view clause.
      if(Orientation != eOrientation.INCONNUE)
      {
        if(Vue == eVue.INCONNUE)
        {
          buider.Append(" et ");
        }
        else
        {
          buider.Append(", ");
        }
        buider.Append("est orienté ");
        switch(Orientation)
        {
        case eOrientation.EST:
          buider.Append("à l'est");
          break;
        case eOrientation.NORD:
          buider.Append("au nord");
          break;
        case eOrientation.NORD_EST:
          buider.Append("au nord-est");
          break;
        case eOrientation.NORD_OUEST:
          buider.Append("au nord-ouest");
          break;
        case eOrientation.OUEST:
          buider.Append("à l'ouest");
          break;
        case eOrientation.SUD:
          buider.Append("au sud");
          break;
        case eOrientation.SUD_EST:
          buider.Append("au sud-est");
          break;
        case eOrientation.SUD_OUEST:
          buider.Append("au sud-ouest");
          break;
        }
      }

      // The view clause, when present, is always the last one and is always joined by " et ".
      if(Vue != eVue.INCONNUE )
      {
        buider.Append(" et ");
        switch(Vue)
        {
        case eVue.DEVALORISANTE:
          buider.Append("possède une vue dévalorisante");
          break;
        case eVue.NEUTRE:
          buider.Append("possède une vue neutre");
          break;
        case eVue.VALORISANTE:
          buider.Append("possède une vue valorisante");
          break;
        }
      }
      // Closes the second sentence whatever clauses were written.
      buider.Append(".");
      return buider.ToString();
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    public override string strNature
    {
      // Fixed generic label, independent of the apartment type, unlike strGetDesignation.
      get { return "Un appartement"; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    /// <param name="pDataName"></param>
    /// <returns></returns>
    public override bool IsDataModifiable(eValidatedDataName pDataName)
    {
      // Starts from the base class answer. The cases below only make fields read-only, except for
      // the parking count.
      bool iRet = base.IsDataModifiable(pDataName);
      switch(pDataName)
      {
      case eValidatedDataName.APPARTEMENT_NB_PIECES:
        // The room count is forced by the Type and i32NbPieces setters for these two types, so
        // editing it would have no effect.
        if(Type == eTypeAppartement.STUDIO || Type == eTypeAppartement.CHAMBRE_DE_SERVICE)
        {
          iRet = false;
        }
        break;
      case eValidatedDataName.APPARTEMENT_NB_SDB:
        // An unknown bathroom count (null) keeps its input locked.
        if(!_ni32NbSDB.HasValue)
        {
          iRet = false;
        }
        break;
      case eValidatedDataName.APPARTEMENT_FRAIS_COPROPRIETE:
        // The fees of a record that is not in "future completion" state are locked but kept.
        if(!bolEtatFuturAchevement)
        {
          iRet = false;
        }
        break;
      case eValidatedDataName.APPARTEMENT_NB_PARKINGS:
        // Replaces the base result rather than narrowing it. The field is editable exactly when a
        // count is known, whatever the base class says.
        iRet = _i32NbParkings.HasValue;
        break;
      }
      return iRet;
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    /// <returns></returns>
    public override List<cValidationError> IsValid()
    {
      // Adds apartment checks to the base list. Each check appends a cValidationError tagged with
      // the field it concerns, and ERROR or WARNING sets its severity.
      List<cValidationError> list = base.IsValid();
      // Floor ranges: below -1 is a warning, exactly 0 (ground floor) is also a warning as a
      // reminder, and 1000 or more is an error. For example, -0.5 and 12.5 pass silently.
      if(decEtage < -1)
      {
        list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_ETAGE, "L'étage est inférieur à -1."));
      }
      else if(decEtage == 0)
      {
        list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_ETAGE, "La valeur 0 pour l'étage correspond à un appartement en rez de chaussé."));
      }
      else if(decEtage >= 1000)
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_ETAGE, "L'étage est supérieur à 999,5."));
      }

      // Only fees that were entered are checked: negative amounts are errors, and more than 3000
      // gives a warning.
      if(ndecFraisCopropriete.HasValue)
      {
        if(ndecFraisCopropriete.Value < 0)
        {
          list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_FRAIS_COPROPRIETE, "Les frais de réglement de copropriété ne peuvent être négatifs."));
        }
        else if(ndecFraisCopropriete.Value > 3000)
        {
          list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_FRAIS_COPROPRIETE, "Les frais de réglement de copropriété sont supérieurs à 3000 €."));
        }
      }

      if (i32NbCaves < 0)
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_NB_CAVES, "Le nombre de caves est négatif."));
      }
      else if (i32NbCaves > 10)
      {
        list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_NB_CAVES, "Le nombre de caves est supérieur à 10."));
      }

      // Service rooms: negative or more than 6 are errors, and a CHAMBRE_DE_SERVICE with 0 rooms
      // is an error. The setters already prevent the last case, but XML reading writes the field
      // directly.
      if(i32NbChambres < 0)
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_NB_CHAMBRES_SERVICE, "Le nombre de chambres de service est négatif."));
      }
      else if(i32NbChambres > 6)
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_NB_CHAMBRES_SERVICE, "Le nombre de chambres de service est supérieur à 6."));
      }
      else if(i32NbChambres == 0 && Type == eTypeAppartement.CHAMBRE_DE_SERVICE)
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_NB_CHAMBRES_SERVICE, "Une chambre de service doit comporter au moins une chambre."));
      }

      // Unknown parking is an error, so the user must enter 0 explicitly when there is no parking.
      // The negative branch can only fire on values that did not go through the setter.
      if(!_i32NbParkings.HasValue)
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_NB_PARKINGS, @"Le nombre de garage ou parking n'est pas indiqué. Cela veut dire que cette information vous est inconnue. Si il n'y a pas de garage ou partking, vous devez saisir la valeur 0."));
      }
      else if(_i32NbParkings.Value < 0)
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_NB_PARKINGS, "Le nombre de parkings est négatif."));
      }
      else if(_i32NbParkings.Value > 4)
      {
        list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_NB_PARKINGS, "Le nombre de parkings est supérieur à 4."));
      }
      // Room count against type: 0 rooms is expected only for a service room, and exactly 1 only
      // for a studio. Otherwise each gives a warning, and more than 10 gives a warning. The
      // else-if chain reports at most one of these.
      if(i32NbPieces < 0)
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_NB_PIECES, "Le nombre de pièces est négatif."));
      }
      else if(i32NbPieces == 0 && Type != eTypeAppartement.CHAMBRE_DE_SERVICE)
      {
        list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_NB_PIECES, "Seuls les appartements de type «Chambre de service» n'ont pas de pièce."));
      }
      else if(i32NbPieces ==1 && Type != eTypeAppartement.STUDIO)
      {
        list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_NB_PIECES, "Seuls les appartements de type «Studio» ne possèdent qu'une seule pièce."));
      }
        else if (i32NbPieces > 10)
        {
          list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_NB_PIECES, "Le nombre de pièces est supérieur à 10."));
        }

        if (ni32NbSDB.HasValue)
        {
          if (ni32NbSDB < 0)
          {
            list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_NB_SDB, "Le nombre de salles de bain est négatif."));
          }
          else if (ni32NbSDB > 5)
          {
            list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_NB_SDB, "Le nombre de salles de bain est supérieur à 5."));
          }
          // Compares bathrooms with main rooms. For example, 2 bathrooms for 1 main room gives a
          // warning. Zero bathrooms are never compared.
          if(ni32NbSDB.Value > 0 && ni32NbSDB.Value > i32NbPieces)
          {
            list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_NB_SDB, "Le nombre de salles de bain est supérieur au nombre de pièces."));
          }
        }

      if(i32NbWC < 0)
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_NB_WC, "Le nombre de toilettes est négatif."));
      }
      else if(i32NbWC > 5)
      {
        list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_NB_WC, "Le nombre de toilettes est supérieur à 5."));
      }
      // Same cross-check for toilets, done on its own and not as part of the range chain above.
      // For example, 3 WC for 2 rooms gives a warning.
      if(i32NbWC > 0 && i32NbWC > i32NbPieces)
      {
        list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_NB_WC, "Le nombre de toilettes est supérieur au nombre de pièces."));
      }


      // Surface checks take one path. Negative or zero surface stop here. Otherwise the path
      // depends on the type, and the ratios below are only computed once the divisor is known to
      // be above zero.
      if(decSurfaceHabitable < 0)
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_SURFACE_HABITABLE, "La surface habitable est négative."));
      }
      else if(decSurfaceHabitable == 0)
      {
        list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_SURFACE_HABITABLE, "La surface habitable n'est pas renseignée."));
      }
      else if(Type == eTypeAppartement.CHAMBRE_DE_SERVICE )
      {
        // For service rooms the surface is shared between the rooms. For example, 20 m² for 2
        // rooms gives 10 m² each, which is below 15 and gives a warning.
        if(i32NbChambres < 0)
        {
          list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_NB_CHAMBRES_SERVICE, "Le nombre de chambres de service est négatif."));
        }
        else if (i32NbChambres == 0)
        {
          list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_NB_CHAMBRES_SERVICE, "Le nombre de chambres de service n'est pas renseigné."));
        }
        else if (decSurfaceHabitable / i32NbChambres < 15)
        {
          list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_SURFACE_HABITABLE, "La surface habitable par chambre de service est inférieure à 15 m²."));
        }
      }
      else
      {
        // For every other type the ratio uses main rooms instead. The room count is checked again
        // here because this path needs it as the divisor.
        if (i32NbPieces < 0)
        {
          list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_NB_PIECES, "Le nombre de pièces est négatif."));
        }
        else if(i32NbPieces == 0)
        {
          list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_NB_PIECES, "Le nombre de pièces n'est pas renseigné."));
        }
        else if(decSurfaceHabitable > 9999)
        {
          list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_SURFACE_HABITABLE, "La surface habitable est supérieure à 9999 m²."));
        }
        else
        {
          // Average surface per main room. For example, 30 m² over 5 rooms gives 6, which is below
          // 8 and gives a warning. 50 m² over 4 gives 12.5, which passes. 250 m² over 3 gives
          // about 83, which is above 60 and gives a warning.
          decimal surfacePiece = decSurfaceHabitable / i32NbPieces;
          if(surfacePiece < 8)
          {
           list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_SURFACE_HABITABLE, "La surface habitable par pièce est inférieure à 8 m²."));
          }
          else if (surfacePiece > 60)
          {
            list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.APPARTEMENT_SURFACE_HABITABLE, "La surface habitable par pièce est supérieure à 60 m²."));
          }
        }
      }

      // Type, usage and construction era are required. Each unknown value is an error, separate
      // from the numeric checks above.
      if(Type == eTypeAppartement.INCONNU)
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_TYPE, "Le type d'appartement n'est pas renseigné."));
      }

      if(Usage == eUsageAppartementMaison.INCONNU )
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.APPARTEMENT_USAGE, "L'usage n'est pas renseigné."));
      }

      if(EpoqueConstruction == eEpoqueConstruction.INCONNUE)
      {
        list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.INFOS_CONSTRUCTION_EPOQUE_CONSTRUCTION, "L'époque de construction n'est pas renseigné."));
      }


      return list;
    }

    /// <summary>
    /// Helper used by every annex setter. It can only move the annex flag to true, and never clears
    /// it.
    /// </summary>
    void SetLocauxAnnexes(bool pBolLocaux)
    {
      if(pBolLocaux)
      {
        _nbolLocauxAnnexes = true;
      }
    }

    /// <summary>
    /// Compare current object to another and makes a comparison list containing all differences
    /// </summary>
    /// <param name="pImmeubleDescriptionAvecInfosConstruction"></param>
    /// <returns></returns>
    public override List<cComparedValue> GetModifications(cImmeubleDescriptionAvecInfosConstruction pImmeubleDescriptionAvecInfosConstruction, string pStrNumActe)
    {
      // Entry point from the base type. A description of another kind casts to null, and the typed
      // overload then returns an empty list.
      return GetModifications(pImmeubleDescriptionAvecInfosConstruction as cFicheAppartement, pStrNumActe);
    }

    /// <summary>
    /// Compare current object to another and makes a comparison list containing all differences
    /// </summary>
    /// <param name="pFicheAppartement"></param>
    /// <returns></returns>
    public List<cComparedValue> GetModifications(cFicheAppartement pFicheAppartement, string pStrNumActe)
    {
      // Returns a fresh list, empty when there is nothing to compare against.
      List<cComparedValue> list = new List<cComparedValue>();
      if(pFicheAppartement != null)
      {
        // Inherited construction fields are compared first, so their differences come before the
        // apartment ones in the list.
        list.AddRange(base.GetModifications(pFicheAppartement as cImmeubleDescriptionAvecInfosConstruction, pStrNumActe));
        // Each call compares the other record's value (first argument) with this record's value
        // and, when they differ, adds an entry under the French label through the ref list. The
        // order of the calls sets the order of the entries.
        cComparedValue.GetModifications<eTypeAppartement>("Type d'appartement", pFicheAppartement.Type, this.Type, ref list, pStrNumActe);
        cComparedValue.GetModifications<eUsageAppartementMaison>("Usage du bien", pFicheAppartement.Usage, this.Usage, ref list, pStrNumActe);
        // The nullable and plain boolean comparisons here and at the end of the method use an
        // overload that does not take the deed number.
        cComparedValue.GetModifications("Primo-accédant", pFicheAppartement.nbolPrimoAccedant, this.nbolPrimoAccedant, ref list);
        cComparedValue.GetModifications("Présence de locaux annexes", pFicheAppartement.nbolLocauxAnnexes, this.nbolLocauxAnnexes, ref list);
        // The comparison goes through the nullable decimal property, so records with and without
        // fees differ as null against a value.
        cComparedValue.GetModifications<decimal?>("Frais de réglement de copropriété", pFicheAppartement.ndecFraisCopropriete, this.ndecFraisCopropriete, ref list, pStrNumActe);
        cComparedValue.GetModifications<int?>("Nombre de salles de bains", pFicheAppartement.ni32NbSDB, this.ni32NbSDB, ref list, pStrNumActe);
        cComparedValue.GetModifications<int>("Nombre de caves", pFicheAppartement.i32NbCaves, this.i32NbCaves, ref list, pStrNumActe);
        cComparedValue.GetModifications<int>("Nombre de pièces principales", pFicheAppartement.i32NbPieces, this.i32NbPieces, ref list, pStrNumActe);
        cComparedValue.GetModifications<int>("Nombre de WC", pFicheAppartement.i32NbWC, this.i32NbWC, ref list, pStrNumActe);
        cComparedValue.GetModifications<int>("Nombre de chambres de service", pFicheAppartement.i32NbChambres, this.i32NbChambres, ref list, pStrNumActe);
        cComparedValue.GetModifications<int?>("Nombre de places de parking", pFicheAppartement.i32NbParkings, this.i32NbParkings, ref list, pStrNumActe);
        cComparedValue.GetModifications<decimal>("Etage", pFicheAppartement.decEtage, this.decEtage, ref list, pStrNumActe);
        cComparedValue.GetModifications<decimal>("Surface habitable", pFicheAppartement.decSurfaceHabitable, this.decSurfaceHabitable, ref list, pStrNumActe);
        cComparedValue.GetModifications<bool?>("Métrage réalisé par un professionnel", pFicheAppartement.nbolMetre, this.nbolMetre, ref list, pStrNumActe);
        cComparedValue.GetModifications<eEtat>("Etat", pFicheAppartement.Etat, this.Etat, ref list, pStrNumActe);
        cComparedValue.GetModifications<eVue>("Vue", pFicheAppartement.Vue, this.Vue, ref list, pStrNumActe);
        cComparedValue.GetModifications<eOrientation>("Orientation", pFicheAppartement.Orientation, this.Orientation, ref list, pStrNumActe);
        cComparedValue.GetModifications<eOuiNonInconnu>("Présence d'un ascenseur", pFicheAppartement.Ascenseur, this.Ascenseur, ref list, pStrNumActe);
        cComparedValue.GetModifications<eChauffage>("Type de chauffage", pFicheAppartement.Chauffage, this.Chauffage, ref list, pStrNumActe);
        cComparedValue.GetModifications("Présence d'un balcon", pFicheAppartement.bolBalcon, this.bolBalcon, ref list);
        cComparedValue.GetModifications("Présence d'un cellier", pFicheAppartement.bolCellier, this.bolCellier, ref list);
        cComparedValue.GetModifications("Présence d'un grenier", pFicheAppartement.bolGrenier, this.bolGrenier, ref list);
        cComparedValue.GetModifications("Présence d'un jardin", pFicheAppartement.bolJardin, this.bolJardin, ref list);
        cComparedValue.GetModifications("Présence d'une loggia", pFicheAppartement.bolLoggia, this.bolLoggia, ref list);
        cComparedValue.GetModifications("Présence d'une piscine", pFicheAppartement.bolPiscine, this.bolPiscine, ref list);
        cComparedValue.GetModifications("Présence d'une terrasse", pFicheAppartement.bolTerrasse, this.bolTerrasse, ref list);
      }
      return list;
    }

    #endregion

    #region Xml

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    /// <returns></returns>
    public override string TagName
    {
      // Element name used for this record when it is written to or read from XML.
      get { return TAGNAME; }
    }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    /// <param name="pDeserialisedNode"></param>
    protected override void OnDeserializing(XmlNode pDeserialisedNode)
    {
      // The base class reads its own attributes first. The apartment fields below are read from
      // the same node.
      base.OnDeserializing(pDeserialisedNode);
      // Enum attributes go through converters that fall back to the given default when the
      // attribute is missing or not recognised.
      _ascenseur          = cXmlAttributesValues.OuiNonInconnu.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strASCENSEUR, false), _DEFAULT_VALUES.ASCENSEUR);
      // Fields are written directly, so the setter rules (type-forced room counts, annex flag) are
      // not applied while reading. A file can bring back a STUDIO with 3 rooms.
      _bolBalcon          = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strBALCON, false);
      _bolCellier         = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strCELLIER, false);
      _bolGrenier         = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strGRENIER, false);
      _bolJardin          = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strJARDIN, false);
      _nbolLocauxAnnexes  = nbolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strLOCAUX_ANNEXES, false);
      _bolLoggia          = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strLOGGIA, false);
      _nbolMetre          = nbolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strMETRE, false);
      _bolPiscine         = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strPISCINE, false);
      _nbolPrimoAccedant  = nbolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strPRIMO_ACCEDANT, false);
      _bolTerrasse        = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTERRASSE, false);
      _chauffage          = cXmlAttributesValues.Chauffage.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strCHAUFFAGE, false), _DEFAULT_VALUES.CHAUFFAGE);
      // The floor is read with one decimal digit, the same precision used when writing it.
      _etage              = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strETAGE, _DEFAULT_VALUES.decETAGE, 1);
      // Uses the property setter, not the field, so that a null result clears the fees object and
      // a value creates or updates it.
      ndecFraisCopropriete = ndecGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strFRAIS_COPROPRIETE, _DEFAULT_VALUES.FRAIS_COPROPRIETE != null ? (decimal?)_DEFAULT_VALUES.FRAIS_COPROPRIETE.decValue : null, 2);
      _etat               = cXmlAttributesValues.Etat.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strETAT, false), _DEFAULT_VALUES.ETAT);
      // A boolean "cave" attribute, when true, takes precedence and counts as exactly one cellar.
      // Otherwise nbcaves is read.
      if (bolGetAttributeValue(pDeserialisedNode, "cave", false))
      {
        _i32NbCaves = 1;
      }
      else
      {
        _i32NbCaves = i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_CAVES, _DEFAULT_VALUES.i32NB_CAVES);
      }
     _i32NbChambres        = i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_CHAMBRES, _DEFAULT_VALUES.i32NB_CHAMBRES);
      _i32NbParkings       = ni32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_PARKINGS, _DEFAULT_VALUES.i32NB_PARKINGS);
      _i32NbPieces          = i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_PIECES, _DEFAULT_VALUES.i32NB_PIECES);
      _ni32NbSDB           = ni32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_SDB, _DEFAULT_VALUES.ni32NB_SDB);
      _i32NbWC              = i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_WC, _DEFAULT_VALUES.i32NB_WC);
      // A non-zero "surface-carrez" attribute stops srf-hab from being read, and
      // _decSurfaceHabitable keeps the value it already had. OnSerializing writes neither "cave"
      // nor "surface-carrez".
      decimal surfaceCarrez = decGetAttributeValue(pDeserialisedNode, "surface-carrez", 0M);
      if(surfaceCarrez == 0)
      {
        _decSurfaceHabitable  = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSURFACE_HABITABLE, _DEFAULT_VALUES.decSURFACE_HABITABLE);
      }
      _orientation        = cXmlAttributesValues.Orientation.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strORIENTATION, false), _DEFAULT_VALUES.ORIENTATION);
      // The type is read after the room counts and into the field, so it does not reset the counts
      // read above.
      _type               = cXmlAttributesValues.TypeAppartement.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTYPE, false), _DEFAULT_VALUES.TYPE);
      _usage              = cXmlAttributesValues.UsageAppartementMaison.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strUSAGE, false), _DEFAULT_VALUES.USAGE);
      _vue                = cXmlAttributesValues.Vue.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strVUE, false), _DEFAULT_VALUES.VUE);
     }

    /// <summary>
    /// <see cref="cFicheAppartement"/>
    /// </summary>
    /// <param name="pSerialisedNode"></param>
    protected override void OnSerializing(XmlNode pSerialisedNode)
    {
      // Writes the base attributes first and then one attribute per apartment field. Every name
      // used here is also read back by OnDeserializing.
      base.OnSerializing(pSerialisedNode);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strASCENSEUR, cXmlAttributesValues.OuiNonInconnu.ToString(Ascenseur));
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strBALCON, bolBalcon);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strCELLIER, bolCellier);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strCHAUFFAGE, cXmlAttributesValues.Chauffage.ToString(Chauffage));
      // Floor with one decimal digit, matching the reader.
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strETAGE, decEtage, 1);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strETAT, cXmlAttributesValues.Etat.ToString(Etat));
      // Fees are written with two decimals. The default (none here) is passed so that it can be
      // compared with the value.
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strFRAIS_COPROPRIETE, ndecFraisCopropriete, false, _DEFAULT_VALUES.FRAIS_COPROPRIETE != null ? (decimal?)_DEFAULT_VALUES.FRAIS_COPROPRIETE.decValue : null, 2);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strGRENIER, bolGrenier);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strJARDIN, bolJardin);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strLOCAUX_ANNEXES, nbolLocauxAnnexes);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strLOGGIA, bolLoggia);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strMETRE, nbolMetre);
      // Always written as nbcaves. A file read with cave="true" is saved back as nbcaves="1".
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_CAVES, i32NbCaves);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_CHAMBRES, i32NbChambres);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_PARKINGS, i32NbParkings);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_PIECES, i32NbPieces);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_SDB, ni32NbSDB);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_WC, i32NbWC);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strORIENTATION, cXmlAttributesValues.Orientation.ToString(Orientation));
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strPISCINE, bolPiscine);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strPRIMO_ACCEDANT, nbolPrimoAccedant);
      // Surface with two decimals, always under srf-hab.
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSURFACE_HABITABLE, decSurfaceHabitable, 2);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTERRASSE, bolTerrasse);
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTYPE, cXmlAttributesValues.TypeAppartement.ToString(Type));
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strUSAGE, cXmlAttributesValues.UsageAppartementMaison.ToString(Usage));
      AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strVUE, cXmlAttributesValues.Vue.ToString(Vue));
    }
    #endregion

    #region Default values

    /// <summary>
    /// Default values
    /// </summary>
    public struct _DEFAULT_VALUES
    {
      /// <summary>
      /// <see cref="eOuiNonInconnu.INCONNU"/>
      /// </summary>
      public const eOuiNonInconnu ASCENSEUR = eOuiNonInconnu.INCONNU;
      /// <summary>
      /// <see cref="bool.FalseString"/>
      /// </summary>
      public const bool bolBALCON = false;
      /// <summary>
      /// <see cref="bool.FalseString"/>
      /// </summary>
      public const bool bolCELLIER = false;
      /// <summary>
      /// <see cref="bool.FalseString"/>
      /// </summary>
      public const bool bolGRENIER = false;
      /// <summary>
      /// <see cref="bool.FalseString"/>
      /// </summary>
      public const bool bolJARDIN = false;
      /// <summary>
      /// Nullable defaults cannot be const in C#, hence static readonly. Null means the annex flag
      /// is unknown.
      /// </summary>
      public static readonly bool? nbolLOCAUX_ANNEXES = null;
      /// <summary>
      /// <see cref="bool.FalseString"/>
      /// </summary>
      public const bool bolLOGGIA = false;
      /// <summary>
      /// Unknown by default, but the constructors without a source apartment replace it with true
      /// right after using it.
      /// </summary>
      public static readonly bool? nbolMETRE = null;
      /// <summary>
      /// <see cref="bool.FalseString"/>
      /// </summary>
      public const bool bolPISCINE = false;
      /// <summary>
      /// Unknown by default, and only set later through the property or XML.
      /// </summary>
      public static readonly bool? nbolPRIMO_ACCEDANT = null;
      /// <summary>
      /// <see cref="bool.FalseString"/>
      /// </summary>
      public const bool bolTERRASSE = false;
      /// <summary>
      /// <see cref="eChauffage.INCONNU"/>
      /// </summary>
      public const eChauffage CHAUFFAGE = eChauffage.INCONNU;
      /// <summary>
      /// <see cref="decimal.Zero"/>
      /// </summary>
      public const decimal decETAGE = 0;
      /// <summary>
      /// null
      /// </summary>
      public const cMonetaire_1_10 FRAIS_COPROPRIETE = null;
      /// <summary>
      /// <see cref="eEtat.INCONNU"/>
      /// </summary>
      public const eEtat ETAT = eEtat.INCONNU;
      /// <summary>
      /// 0
      /// </summary>
      public const int i32NB_CAVES = 0;
      /// <summary>
      /// 0
      /// </summary>
      public const int i32NB_CHAMBRES = 0;
      /// <summary>
      /// null
      /// </summary>
     public static readonly int? i32NB_PARKINGS = null;
      /// <summary>
      /// 0
      /// </summary>
      public const int i32NB_PIECES = 0;
      /// <summary>
      /// null
      /// </summary>
      public static readonly int? ni32NB_SDB = null;
      /// <summary>
      /// 0
      /// </summary>
      public const int i32NB_WC = 0;
      /// <summary>
      /// <see cref="decimal.Zero"/>
      /// </summary>
      public const decimal decSURFACE_HABITABLE = 0;
      /// <summary>
      /// <see cref="eOrientation.INCONNUE"/>
      /// </summary>
      public const eOrientation ORIENTATION = eOrientation.INCONNUE;
      /// <summary>
      /// <see cref="eTypeAppartement.INCONNU"/>
      /// </summary>
      public const eTypeAppartement TYPE = eTypeAppartement.INCONNU;
      /// <summary>
      /// <see cref="eUsageAppartementMaison.INCONNU"/>
      /// </summary>
      public const eUsageAppartementMaison USAGE = eUsageAppartementMaison.INCONNU;
      /// <summary>
      /// <see cref="eVue.INCONNUE"/>
      /// </summary>
      public const eVue VUE = eVue.INCONNUE;
      /// <summary>
      /// <see cref="bool.TrueString"/>
      /// </summary>
      public const bool bolMetre = true;
    }

    #endregion

    #region Xml attributes

    /// <summary>
    /// Attribute names shared by OnSerializing and OnDeserializing. Changing any value breaks the
    /// reading of files written with the old name.
    /// </summary>
    struct _ATTRIBUTES
    {
      /// <summary>
      /// Le bien a t-il un ascenseur ?
      /// </summary>
      public const string strASCENSEUR                      = "ascenceur";
      /// <summary>
      /// valeur représentative de l'existence d'un balcon
      /// </summary>
      public const string strBALCON                         = "balcon";
      /// <summary>
      /// valeur représentative de l'existence d'un cellier
      /// </summary>
      public const string strCELLIER                        = "cellier";
      /// <summary>
      /// type de chauffage équipant le bien
      /// </summary>
      public const string strCHAUFFAGE                      = "chauffage";
      /// <summary>
      /// étage d'accès du bien (0 étant le rez de chaussée)
      /// </summary>
      public const string strETAGE                          = "etage";
      /// <summary>
      /// état général du bien
      /// </summary>
      public const string strETAT                           = "etat";
      /// <summary>
      /// frais de copropriété (charges locatives) du bien
      /// </summary>
      public const string strFRAIS_COPROPRIETE              = "frais-cop";
      /// <summary>
      /// valeur représentative de l'existence d'un grenier
      /// </summary>
      public const string strGRENIER                        = "grenier";
      /// <summary>
      /// valeur représentative de l'existence d'un jardin
      /// </summary>
      public const string strJARDIN                         = "jardin";
      /// <summary>
      /// valeur représentative de l'existence de locaux annexes
      /// </summary>
      public const string strLOCAUX_ANNEXES                 = "annexes";
      /// <summary>
      /// valeur représentative de l'existence d'une loggia
      /// </summary>
      public const string strLOGGIA                         = "loggia";
      /// <summary>
      /// le métrage a-t-il été realisé par un professionnel ?
      /// </summary>
      public const string strMETRE                          = "metre";
      /// <summary>
      /// nombre de caves
      /// </summary>
      public const string strNB_CAVES                       = "nbcaves";
      /// <summary>
      /// nombre de chambres de services adossées
      /// </summary>
      public const string strNB_CHAMBRES                    = "nbchambres";
      /// <summary>
      /// le nombre de garages (places de parking) pouvant équiper le bien
      /// </summary>
      public const string strNB_PARKINGS                    = "nbgarages";
      /// <summary>
      /// nombre de pièces (hors salle de bain, toilettes et chambre(s) de service)
      /// </summary>
      public const string strNB_PIECES                      = "nbpieces";
      /// <summary>
      /// nombre de salles de bain
      /// </summary>
      public const string strNB_SDB                         = "nbsdb";
      /// <summary>
      /// nombre de toilettes
      /// </summary>
      public const string strNB_WC                          = "nbwc";
      /// <summary>
      /// score représentant l'orientation principale du bien
      /// </summary>
      public const string strORIENTATION                    = "orientation";
      /// <summary>
      /// valeur représentative de l'existence d'une piscine
      /// </summary>
      public const string strPISCINE                        = "piscine";
      /// <summary>
      /// le bien est-il concerné par l'achat de primo-accédant ?
      /// </summary>
      public const string strPRIMO_ACCEDANT                 = "primo-acc";
      /// <summary>
      /// superficie habitable de l'appartement
      /// </summary>
      public const string strSURFACE_HABITABLE              = "srf-hab";
      /// <summary>
      /// valeur représentative de l'existence d'une terrasse
      /// </summary>
      public const string strTERRASSE                       = "terrasse";
      /// <summary>
      /// type d'appartement
      /// </summary>
      public const string strTYPE                           = "type";
      /// <summary>
      /// usage d'habitation successif du bien
      /// </summary>
      public const string strUSAGE                          = "usage";
      /// <summary>
      /// score représentant la qualité de la vue offerte par le bien
      /// </summary>
      public const string strVUE                            = "vue";
    }

    #endregion
  }
}
