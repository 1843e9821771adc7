/*
 * Reads and writes quotite assignments kept as vars in the customer folder's common var list,
 * where a var is found by its key, an occurrence string and the current frame model. The
 * occurrence string identifies a deceased person, a bien and a rights holder, each as
 * "context.occurrence", with "|" between the three. GetAttributions walks the first and second
 * deceased set in ProportionsParams and pairs each bien with the conjoint, heirs and legatees.
 * Each pairing reads its QUOTITECODE var and maps it to a cQuotite from the XML parameters.
 * SetAttributions clears all QUOTITE and QUOTITECODE vars, then writes one label and code pair per
 * attribution. The cAttribution classes hold that tree and report which entries carry a quotite.
 */
using System;
using System.Collections.Generic;
using CyteNor.Knowledge.DataManager;
using CyteNor.Knowledge;
using CyteNor.Common.IO;
using CyteNor.DataManager.Engine.DAL;

namespace CyteNor.DataManager.Engine.BAL
{
  public static class cQuotiteManager
  {
    public static IParagrapheProportionsParams ProportionsParams
    {
      get
      {
        // Lazily loaded on first access from the parameters folder of the current application. If
        // the constructor throws, _params stays null, so the next access tries the load again.
        if (null == _params)
        {
         _params = new cParagrapheProportionsParams(((CyteNor.Knowledge.IBibleApplication)CyteNor.Knowledge.cActeApplicationBoFolder.Current).strGetServerBibleInotParamsFolderPath());
        }
        return _params;
      }
    }

    /// <summary>
    /// Reads occurence and infer defunt, property and ayantDroit from it
    /// </summary>
    /// <param name="pStrOccurence"></param>
    /// <param name="pBoFolder"></param>
    /// <param name="pDefunt"></param>
    /// <param name="pImm"></param>
    /// <param name="pAyantDroit"></param>
    public static void ParseOccurence(string pStrOccurence, IBoFolderInova pBoFolder, ref IPerson pDefunt, ref IBien pImm, ref IPerson pAyantDroit)
    {
      string strQualite = string.Empty;
      string strOccurence = string.Empty;

      // Parts are positional: first the deceased, second the bien, third the rights holder. Empty
      // entries are dropped, so for "||HER.1" the only part left, "HER.1", is taken as the
      // deceased.
      string[] splitOccur = pStrOccurence.Split(new string[] { ENTITYSPLITTER }, StringSplitOptions.RemoveEmptyEntries);

      // A ref argument is left untouched when its part is missing. When the part exists but no
      // entity matches, the argument is set to null.
      if (splitOccur.Length > 0)
      {
        ParseData(splitOccur[0], out strQualite, out strOccurence);
        pDefunt = GetPerson(pBoFolder, strQualite, strOccurence);
      }
      if (splitOccur.Length > 1)
      {
        ParseData(splitOccur[1], out strQualite, out strOccurence);
        pImm = GetBien(pBoFolder, strQualite, strOccurence);
      }
      if (splitOccur.Length > 2)
      {
        ParseData(splitOccur[2], out strQualite, out strOccurence);
        pAyantDroit = GetPerson(pBoFolder, strQualite, strOccurence);
      }
    }

    /// <summary>
    /// Gets the code for proportion with those 3 entities
    /// </summary>
    /// <param name="pBoFolder"></param>
    /// <param name="pDefunt"></param>
    /// <param name="pImm"></param>
    /// <param name="pAyantDroit"></param>
    /// <returns></returns>
    public static string GetCodeQuotite(IBoFolderInova pBoFolder, IPerson pDefunt, IBien pImm, IPerson pAyantDroit)
    {
      string CodeQuotite = string.Empty;
      // BuildOccurence returns an empty string when any entity is null, so the lookup below then
      // searches for a var whose occurrence is empty.
      string strVarOccur = BuildOccurence(pDefunt, pImm, pAyantDroit);

      // The code var must match on key, occurrence and the folder's current frame model, each
      // compared case-insensitively.
      IVar varQuoCode = GetVar(pBoFolder, "QUOTITECODE", strVarOccur, GetFrameModel(pBoFolder));

      CodeQuotite = (null != varQuoCode) ? varQuoCode.strValue : string.Empty;

      return CodeQuotite;
    }
        
    /// <summary>
    /// builds Var occurence with three entities
    /// </summary>
    /// <param name="pDefunt"></param>
    /// <param name="pImm"></param>
    /// <param name="pAyantDroit"></param>
    /// <returns></returns>
    public static string BuildOccurence(IPerson pDefunt, IBien pImm, IPerson pAyantDroit)
    {
      string occur = string.Empty;

      IVar v = null;
      string defOccur = string.Empty;
      string defType = string.Empty;
      string immOccur = string.Empty;
      string immType = string.Empty;
      string bdOccur = string.Empty;
      string bdType = string.Empty;

      // All three entities are required; with any of them null the result stays empty.
      if (null != pDefunt && null != pImm && null != pAyantDroit)
      {
        v = pDefunt.Vars.GetVarByKey("CONTEXT");
        // A missing CONTEXT or OCCURENCE var adds empty text rather than failing, so the
        // separators still appear, for example ".|IMM.2|HER.1".
        defType = (null != v) ? v.strValue : string.Empty;

        v = pDefunt.Vars.GetVarByKey("OCCURENCE");
        defOccur = (null != v) ? v.strValue : string.Empty;

        v = pImm.Vars.GetVarByKey("CONTEXT");
        immType = (null != v) ? v.strValue : string.Empty;

        v = pImm.Vars.GetVarByKey("OCCURENCE");
        immOccur = (null != v) ? v.strValue : string.Empty;

        v = pAyantDroit.Vars.GetVarByKey("CONTEXT");
        bdType = (null != v) ? v.strValue : string.Empty;

        v = pAyantDroit.Vars.GetVarByKey("OCCURENCE");
        bdOccur = (null != v) ? v.strValue : string.Empty;

        // Indices 2 and 3 give the deceased's context and occurrence joined by ".", and index 0
        // puts "|" between entities. Example: DEF/1, IMM/2 and HER/1 give "DEF.1|IMM.2|HER.1", the
        // form ParseOccurence and ParseData split back apart.
        occur = string.Format("{2}{1}{3}{0}{4}{1}{5}{0}{6}{1}{7}", ENTITYSPLITTER, ENTITYDATASPLITTER, defType , defOccur, immType, immOccur , bdType , bdOccur);

      }

      return occur;
    }

    /// <summary>
    /// set the quotite value and its code
    /// </summary>
    /// <param name="pQuotite"></param>
    /// <param name="pBoFolder"></param>
    /// <param name="pDefunt"></param>
    /// <param name="pImm"></param>
    /// <param name="pAyantDroit"></param>
    public static void SetQuotite(cQuotite pQuotite, IBoFolderInova pBoFolder, IPerson pDefunt, IBien pImm, IPerson pAyantDroit)
    {
      // A null quotite writes nothing. After SetAttributions has cleared the vars, such an
      // attribution ends up with no vars at all.
      if (null != pQuotite)
      {
        // The label and the code share the same occurrence and frame model, so GetCodeQuotite
        // later finds the code written here.
        string strVarOccur = BuildOccurence(pDefunt, pImm, pAyantDroit);
        SetVar(pBoFolder, "QUOTITE", strVarOccur, GetFrameModel(pBoFolder), pQuotite.Label);
        SetVar(pBoFolder, "QUOTITECODE", strVarOccur, GetFrameModel(pBoFolder), pQuotite.Code);
      }
    }


    #region Retrieve Data from Sheet

    public static cAttributions GetAttributions(IBoFolderInova pBoFolder)
    {
      cAttributions result = new cAttributions();

      // Index 0 of Attribs is always the first deceased and index 1 the second, each found by the
      // qualities from the XML parameters.
      result.Attribs.Add(GetAttribsDefunt(pBoFolder, ProportionsParams.premierdefunt.Qualite, ProportionsParams.premierdefunt.QualiteConjoint, ProportionsParams.premierdefunt.QualiteHeritiers, ProportionsParams.premierdefunt.QualiteLegataires));
      result.Attribs.Add(GetAttribsDefunt(pBoFolder, ProportionsParams.seconddefunt.Qualite, ProportionsParams.seconddefunt.QualiteConjoint, ProportionsParams.seconddefunt.QualiteHeritiers, ProportionsParams.seconddefunt.QualiteLegataires));

      return result;
    }

    #endregion

    #region Set data to sheet

    public static void SetAttributions(IBoFolderInova pBoFolder, IParagrapheProportionsParams pParams, cAttributions pAttribs)
    {
      if (null != pAttribs)
      {
        // Every QUOTITE and QUOTITECODE var is removed, whatever its occurrence or frame model.
        // Any attribution not present in pAttribs is therefore gone after this call.
        cleanAttribData(pBoFolder);

        cAttribution attribution;

        foreach (cAttributionDefunt defunt in pAttribs.Attribs)
        {
          foreach (cAttributionImmeuble bien in defunt.Attribs)
          {
            // AttributionConjoint is null when GetAttribsDefunt found no conjoint person, hence
            // the check; heir and legatee lists are never null from the constructor.
            attribution = bien.AttributionConjoint;
            if (null != attribution)
            {
              setAttribution(pBoFolder, pParams, attribution);
            }

            foreach (cAttribution hAttribution in bien.AttributionsHeritiers)
            {
              setAttribution(pBoFolder, pParams, hAttribution);
            }
            foreach (cAttribution lAttribution in bien.AttributionsLegataires)
            {
              setAttribution(pBoFolder, pParams, lAttribution);
            }
          }
        }
      }
    }


    /// <summary>
    /// Writes the label and code pair keyed on the attribution's own deceased, bien and rights
    /// holder.
    /// </summary>
    private static void setAttribution(IBoFolderInova pBoFolder, IParagrapheProportionsParams pParams, cAttribution attribution)
    {
      SetQuotite(attribution.Quotite, pBoFolder, attribution.Defunt, attribution.Immeuble, attribution.AyantDroit);
    }

    #endregion


    #region Private methods

    private static void ParseData(string pStrData, out string strQualite, out string strOccurence)
    {
      strQualite = string.Empty;
      strOccurence = string.Empty;

      // Exactly two non-empty parts are required. "DEF.1" gives ("DEF", "1"), while "DEF" or
      // "A.B.C" leave both outputs empty, so the later lookups compare against empty strings.
      string[] splitData = pStrData.Split(new string[] { ENTITYDATASPLITTER }, StringSplitOptions.RemoveEmptyEntries);

      if (splitData.Length == 2)
      {
        strQualite = splitData[0];
        strOccurence = splitData[1];
      }
    }


    static private void SetVar(IBoFolderInova pBoFolder, string pStrVarKey, string pStrVarOccurence, string pStrVarFrameModel, string pStrVarValue)
    {
      IVar var = GetVar(pBoFolder, pStrVarKey, pStrVarOccurence, pStrVarFrameModel);

      // When no var matches, a new one is created and added to the common vars. It takes the key
      // as its name and uses the given occurrence and frame handle, so the next GetVar call finds
      // it.
      if (null == var)
      {
        var = new cVar();

        var.strKey = pStrVarKey;
        var.strName = pStrVarKey;
        var.strOccurence = pStrVarOccurence;
        var.strFrameHandle = pStrVarFrameModel;
        var.UpdateMode = VAR_UPDATE_MODE.No;
        var.strVisibility = "A";

        pBoFolder.iNot.Customer.Folder.CustomerFolderCommon.Vars.Add(var);
      }

      // For an existing var, the previous value is copied to strOldValue before it is overwritten.
      var.strOldValue = var.strValue;
      var.strValue = pStrVarValue;
    }

    static private IVar GetVar(IBoFolderInova pBoFolder, string pStrVarKey, string pStrVarOccurence, string pStrVarFrameModel)
    {
      // Find returns the first var matching on all three fields, compared case-insensitively, or
      // null.
      return pBoFolder.iNot.Customer.Folder.CustomerFolderCommon.Vars.Find(v => string.Compare(v.strKey, pStrVarKey , true) == 0 && string.Compare(v.strOccurence, pStrVarOccurence, true) == 0 && string.Compare(v.strFrameHandle, pStrVarFrameModel, true) == 0);
    }

    static private IPerson GetPerson(IBoFolderInova pBoFolder, string strQualite)
    {
      // Uses occurrence "1", so only the first person of a quality is taken; the deceased and the
      // conjoint are looked up this way.
      return GetPerson(pBoFolder, strQualite, "1");
    }


    static private IPerson GetPerson(IBoFolderInova pBoFolder, string strQualite, string strOccurence)
    {
      // A person must have both CONTEXT and OCCURENCE vars to match. The first match is returned,
      // or null when none matches.
      return pBoFolder.iNot.Customer.Folder.Persons.Find(p =>
      {
        IVar var = p.Vars.GetVarByKey("CONTEXT");
        IVar var2 = p.Vars.GetVarByKey("OCCURENCE");
        if (null != var && null != var2)
        {
          return string.Compare(var.strValue, strQualite, true) == 0 && string.Compare(var2.strValue, strOccurence, true) == 0;
        }
        return false;
      });
    }


    static private List<IPerson> GetPersons(IBoFolderInova pBoFolder, string strQualite)
    {
      // Matches on CONTEXT only, so every person with that quality is returned, whatever their
      // occurrence.
      return pBoFolder.iNot.Customer.Folder.Persons.FindAll(p =>
      {
        IVar var = p.Vars.GetVarByKey("CONTEXT");
        return null != var && string.Compare(var.strValue, strQualite, true) == 0;        
      });
    }

    static private IBien GetBien(IBoFolderInova pBoFolder, string strQualite, string strOccurence)
    {
      return pBoFolder.iNot.Customer.Folder.Biens.Find(b =>
      {
        IVar var = b.Vars.GetVarByKey("CONTEXT");
        IVar var2 = b.Vars.GetVarByKey("OCCURENCE");
        if (null != var && null != var2)
        {
          return string.Compare(var.strValue, strQualite, true) == 0 && string.Compare(var2.strValue, strOccurence, true) == 0;
        }
        return false;
      });
    }


    static private string GetFrameModel(IBoFolderInova pBoFolder)
    {
      // FRAMEMODEL is stored with an empty occurrence and frame handle. When it is absent, the
      // empty string returned here becomes the frame handle of the quotite vars.
      IVar var = GetVar(pBoFolder, "FRAMEMODEL", string.Empty, string.Empty);
      if (null != var)
      {
        return var.strValue;
      }
      return string.Empty;
    }



    static private cAttributionDefunt GetAttribsDefunt(IBoFolderInova pBoFolder, string strQualiteDefunt, string strQualiteConjoint, string strQualiteHeritiers, string strQualiteLegataires)
    {
      cAttributionDefunt defuntAttrib = new cAttributionDefunt();

      // pDefunt may be null. Each occurrence built for it is then empty, and the quotite lookups
      // below search for empty occurrences.
      IPerson pDefunt = GetPerson(pBoFolder, strQualiteDefunt);
      defuntAttrib.Defunt = pDefunt;


      cAttributionImmeuble Immattrib;
      IPerson pConjoint;
      List<IPerson> lHeritiers;
      List<IPerson> lLegataires;

      // One cAttributionImmeuble is made for each bien in the folder. The conjoint, heirs and
      // legatees are looked up again for every bien.
      foreach (IBien pBien in pBoFolder.iNot.Customer.Folder.Biens)
      {
        Immattrib = new cAttributionImmeuble();
        Immattrib.Bien = pBien;

        pConjoint = GetPerson(pBoFolder, strQualiteConjoint);
        if (null != pConjoint)
        {
          Immattrib.AttributionConjoint = GetQuotiteAttribuee(pBoFolder, pDefunt, pBien, pConjoint);
        }

        lHeritiers = GetPersons(pBoFolder, strQualiteHeritiers);
        foreach (IPerson pHeriter in lHeritiers)
        {
          // Each heir gets an entry even when no code is found. Its Quotite is then null, and the
          // Defined and HasAttributions properties leave it out.
          Immattrib.AttributionsHeritiers.Add(GetQuotiteAttribuee(pBoFolder, pDefunt, pBien, pHeriter));
        }

        lLegataires = GetPersons(pBoFolder, strQualiteLegataires);
        foreach (IPerson pLegataire in lLegataires)
        {
          Immattrib.AttributionsLegataires.Add(GetQuotiteAttribuee(pBoFolder, pDefunt, pBien, pLegataire));
        }


        defuntAttrib.Attribs.Add(Immattrib);
      }

      return defuntAttrib;
    }

    static private cAttribution GetQuotiteAttribuee(IBoFolderInova pBoFolder, IPerson defunt, IBien b, IPerson p)
    {
      return new cAttribution() { AyantDroit = p, Defunt = defunt, Immeuble = b, Quotite = GetQuotite(pBoFolder, defunt, b, p) };
    }

    static private cQuotite GetQuotite(IBoFolderInova pBoFolder, IPerson pDefunt, IBien pImmeuble, IPerson pAyantDroit)
    {
      string strCode = GetCodeQuotite(pBoFolder, pDefunt, pImmeuble, pAyantDroit);
      return GetQuotite(strCode);
    }

    static private cQuotite GetQuotite(string pStrCodeQuotite)
    {
      // The code match ignores case. An empty or unknown code yields null.
      return ProportionsParams.GetQuotiteByCode(pStrCodeQuotite);
    }

    #endregion

    static private void cleanAttribData(IBoFolderInova pBoFolder)
    {
      // remove specific values in values frame part of acte sheet
      pBoFolder.iNot.Customer.Folder.CustomerFolderCommon.Vars.RemoveAll(v => string.Compare(v.strKey, "QUOTITE", true) == 0);
      pBoFolder.iNot.Customer.Folder.CustomerFolderCommon.Vars.RemoveAll(v => string.Compare(v.strKey, "QUOTITECODE", true) == 0);
    }



    #region Fields

    /// <summary>
    /// These separators are used both to build and to parse occurrence strings; existing vars are
    /// only readable while the two stay the same.
    /// </summary>
    private static readonly string ENTITYSPLITTER = "|";
    private static readonly string ENTITYDATASPLITTER = ".";

    /// <summary>
    /// Cache for ProportionsParams, shared by all callers for the life of the process.
    /// </summary>
    static IParagrapheProportionsParams _params = null;
    #endregion
  }


  /// <summary>
  /// represent federated attributions
  /// </summary>
  public class cAttributions
  {
    /// <summary>
    /// constructor
    /// </summary>
    public cAttributions()
    {
      Attribs = new List<cAttributionDefunt>();
    }

    /// <summary>
    /// list of directives
    /// </summary>
    public List<cAttributionDefunt> Attribs {get; set; }


    /// <summary>
    /// Returns list of directives that are defined
    /// </summary>
    public List<cAttributionDefunt> DefinedAttribs
    {
      get
      {
        // Keeps the deceased entries where at least one bien has a defined quotite.
        return Attribs.FindAll(a => a.HasAttributions);
      }
    }

  }

  /// <summary>
  /// Represents a defunt and its attributions
  /// </summary>
  public class cAttributionDefunt
  {
    /// <summary>
    /// constructor
    /// </summary>
    public cAttributionDefunt()
    {
      Attribs = new List<cAttributionImmeuble>();
    }

    /// <summary>
    /// Defunt
    /// </summary>
    public IPerson Defunt {get; set; }
    /// <summary>
    /// Attributions for the defunt depending on the property
    /// </summary>
    public List<cAttributionImmeuble> Attribs {get; set; }

    /// <summary>
    /// Directives defined
    /// </summary>
    public bool HasAttributions
    {
      get
      {
        // DefinedAttribs builds a new filtered list on each call, so this check walks every bien.
        return DefinedAttribs.Count > 0;
      }
    }

    /// <summary>
    /// Returns list of directives that are defined for this defunt
    /// </summary>
    public List<cAttributionImmeuble> DefinedAttribs
    {
      get
      {
        return Attribs.FindAll(a => a.HasAttributions);
      }
    }

  }

  /// <summary>
  /// represent the attributions of properties depending on a defunt
  /// </summary>
  public class cAttributionImmeuble
  {

    /// <summary>
    /// constructor
    /// </summary>
    public cAttributionImmeuble()
    {
      AttributionsHeritiers = new List<cAttribution>();
      AttributionsLegataires = new List<cAttribution>();
    }

    /// <summary>
    /// Property of attribution
    /// </summary>
    public IBien Bien {get; set; }

    /// <summary>
    /// Attribution for conjoint
    /// </summary>
    public cAttribution AttributionConjoint {get; set; }

    /// <summary>
    /// List of attribution for heritiers
    /// </summary>
    public List<cAttribution> AttributionsHeritiers {get; set; }

    /// <summary>
    /// List of attribution for the legatee
    /// </summary>
    public List<cAttribution> AttributionsLegataires {get; set; }

    /// <summary>
    /// List of attribution for heritiers defined
    /// </summary>
    public List<cAttribution> DefinedAttributionsHeritiers
    {
      get
      {
        return AttributionsHeritiers.FindAll(a => (null != a.Quotite));
      }
    }


    /// <summary>
    /// List of attribution for the legatee defined
    /// </summary>
    public List<cAttribution> DefinedAttributionsLegataires
    {
      get
      {
        return AttributionsLegataires.FindAll(a => (null != a.Quotite));
      }
    }

    /// <summary>
    /// List of attribution defined
    /// </summary>
    public List<cAttribution> DefinedAttributions
    {
      get
      {
        List<cAttribution> attributions = new List<cAttribution>();
        attributions.AddRange(DefinedAttributionsHeritiers);
        attributions.AddRange(DefinedAttributionsLegataires);
        // The conjoint entry, when it has a quotite, is added after the heirs and legatees.
        if (HasAttributionsConjoint) { attributions.Add(AttributionConjoint); }
        return attributions;
      }
    }

    /// <summary>
    /// Directives defined
    /// </summary>
    public bool HasAttributions
    {
      get
      {
        return (HasAttributionsConjoint || HasAttributionsHeritiers || HasAttributionsLegataires);
      }
    }

    /// <summary>
    /// Attribution for conjoint defined
    /// </summary>
    public bool HasAttributionsConjoint
    {
      get
      {
        bool result = false;
        // True only when a conjoint attribution exists and carries a quotite.
        if (null != AttributionConjoint) { result |= (null != AttributionConjoint.Quotite); }
        return result;
      }
    }

    /// <summary>
    /// Attributions for heritiers defined
    /// </summary>
    public bool HasAttributionsHeritiers
    {
      get
      {
        bool result = false;
        // One heir with a non-null quotite is enough.
        cAttribution att = AttributionsHeritiers.Find(a => (null != a.Quotite));
        result |= (null != att);

        return result;
      }
    }


    /// <summary>
    /// Attributions for legatee defined
    /// </summary>
    public bool HasAttributionsLegataires
    {
      get
      {
        bool result = false;

        cAttribution att = AttributionsLegataires.Find(a => (null != a.Quotite));
        result |= (null != att);

        return result;
      }
    }


  }

  /// <summary>
  /// represent attribution for a given client
  /// </summary>
  public class cAttribution
  {
    /// <summary>
    /// Defunt which attributes
    /// </summary>
    public IPerson Defunt {get; set; }
    /// <summary>
    /// Property on which attributes
    /// </summary>
    public IBien Immeuble {get; set; }
    /// <summary>
    /// Client who receives attributions
    /// </summary>
    public IPerson AyantDroit {get; set; }
    /// <summary>
    /// Quotite attributed for the client on the given property
    /// </summary>
    public cQuotite Quotite {get; set; }
  }



  /// <summary>
  /// represents the param used for paragraph
  /// </summary>
  public class cParagrapheProportionsParams : IParagrapheProportionsParams
  {
    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="pStrParamBibleFolder"></param>
    public cParagrapheProportionsParams(string pStrParamBibleFolder)
    {
      // The file name is fixed inside the given folder. A null load throws a plain Exception with
      // no message, so no instance exists without parsed XML.
      _params = ProportionsXmlParams.Load(cFilePath.strCombine(pStrParamBibleFolder, "ParagrapheProportionsParams.xml"));
      if (null == _params)
      {
        throw new Exception();
      }
    }
    #endregion
    #region Properties
    #region IParagrapheProportionsParams Members
    /// <summary>
    /// global bookmark name
    /// </summary>
    public string GlobalBookmarkName
    {
      get
      {
        return _params.bookmark;
      }
    }
    /// <summary>
    /// Quotites gather with code and label
    /// </summary>
    public List<cQuotite> Quotites
    {
      get
      {
        // The list is built once from the XML items and then cached. GetQuotiteByCode searches
        // this same list, so changes made to it through the getter are seen there.
        if (null == _Quotites)
        {
          _Quotites = new List<cQuotite>();
          foreach (quotite q in _params.quotites.Items)
          {
            _Quotites.Add(new cQuotite(q.code,q.label));
          }
        }
        return _Quotites;
      }
      
    }
    /// <summary>
    /// Bookmark names for acte variables
    /// </summary>
    public IPropotionsBookmarksParams bookmarks
    {
      get
      {
        if (null == _bookmarks)
        {
          // The XML bookmark values are copied once into the cached object; TitreLegataire takes
          // its value from TitreLegataires.
          _bookmarks = new cPropotionsBookmarksParams();
          _bookmarks.Comparution = _params.bookmarksParams.Comparution;
          _bookmarks.Quotite = _params.bookmarksParams.Quotite;
          _bookmarks.TitreArticle = _params.bookmarksParams.TitreArticle;
          _bookmarks.TitreConjoint = _params.bookmarksParams.TitreConjoint;
          _bookmarks.TitreDeces = _params.bookmarksParams.TitreDeces;
          _bookmarks.TitreHeritiers = _params.bookmarksParams.TitreHeritiers;
          _bookmarks.TitreLegataire = _params.bookmarksParams.TitreLegataires;
        }
        return _bookmarks;
      }

    }
    /// <summary>
    /// Param for first defunt
    /// </summary>
    public IProportionsDefuntParams premierdefunt
    {
      get
      {
        if (null == _premierdefunt)
        {
          // Copied once from the XML; later calls return the same instance.
          _premierdefunt = new cProportionsDefuntParams();
          _premierdefunt.Qualite = _params.premierDefuntParams.Qualite;
          _premierdefunt.QualiteConjoint = _params.premierDefuntParams.QualiteConjoint;
          _premierdefunt.QualiteHeritiers = _params.premierDefuntParams.QualiteHeritiers;
          _premierdefunt.QualiteLegataires = _params.premierDefuntParams.QualiteLegataires;
        }
        return _premierdefunt;
      }
    }
    /// <summary>
    /// Param for second defunt
    /// </summary>
    public IProportionsDefuntParams seconddefunt
    {
      get
      {
        if (null == _seconddefunt)
        {
          _seconddefunt = new cProportionsDefuntParams();
          _seconddefunt.Qualite = _params.secondDefuntParams.Qualite;
          _seconddefunt.QualiteConjoint = _params.secondDefuntParams.QualiteConjoint;
          _seconddefunt.QualiteHeritiers = _params.secondDefuntParams.QualiteHeritiers;
          _seconddefunt.QualiteLegataires = _params.secondDefuntParams.QualiteLegataires;
        }
        return _seconddefunt;
      }
    }

    #endregion
    #endregion
    #region Methodes

    /// <summary>
    /// returns quotite from its code
    /// </summary>
    /// <param name="pStrCodeQuotite"></param>
    /// <returns></returns>
    public cQuotite GetQuotiteByCode(string pStrCodeQuotite)
    {
      // First quotite whose code matches, ignoring case; null when no quotite matches.
      return Quotites.Find(q => string.Compare(q.Code, pStrCodeQuotite, true) == 0);
    }

    #endregion


    /// <summary>
    /// Graph cooking on values params
    /// </summary>
    private cPropotionsBookmarksParams _bookmarks = null;

    /// <summary>
    /// Graph cooking on params of 1st client
    /// </summary>
    private cProportionsDefuntParams _premierdefunt = null;

    /// <summary>
    /// Graph cooking on params of 2nd client
    /// </summary>
    private cProportionsDefuntParams _seconddefunt = null;


    /// <summary>
    /// Graph cooking on params of quotite
    /// </summary>
    private List<cQuotite> _Quotites = null;

    /// <summary>
    /// Params loaded from the xml file
    /// </summary>
    private ProportionsXmlParams _params = null;

  }
}
