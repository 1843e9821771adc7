using System;
using System.Collections.Generic;
using CyteNor.Knowledge.DataManager;
using CyteNor.Knowledge;
using CyteNor.Common.IO;

namespace CyteNor.DataManager.Engine.BAL
{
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
      // Keeps only the deceased persons that have at least one property with a share defined.
      get
      {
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
        // Built again on every read; a deceased person with no properties has no attributions.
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
        // An attribution counts as defined only when its share was resolved from a known code.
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
        // Order is heirs, then legatees, then the spouse last.
        List<cAttribution> attributions = new List<cAttribution>();
        attributions.AddRange(DefinedAttributionsHeritiers);
        attributions.AddRange(DefinedAttributionsLegataires);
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
        // A spouse attribution with a null share counts as undefined.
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
      // The file is always named ParagrapheProportionsParams.xml and is read from the given
      // folder.
      _params = ProportionsXmlParams.Load(cFilePath.strCombine(pStrParamBibleFolder, "ParagrapheProportionsParams.xml"));
      // Construction fails when loading returns null, so every property afterward can rely on
      // _params not being null.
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
        // Built once from the file on first read; later changes to the loaded parameters are not
        // reflected.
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
      // Codes are compared ignoring case; the first match wins when codes repeat, and null is
      // returned when none match.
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
