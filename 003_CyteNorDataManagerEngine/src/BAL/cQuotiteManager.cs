using System;
using System.Collections.Generic;
using CyteNor.Knowledge.DataManager;
using CyteNor.Knowledge;
using CyteNor.DataManager.Engine.DAL;

namespace CyteNor.DataManager.Engine.BAL
{
  /// <summary>
  /// Keeps each share as two case-folder variables, QUOTITE holding the label and QUOTITECODE
  /// holding the code, keyed by an occurrence string built from deceased, property and beneficiary.
  /// </summary>
  public static class cQuotiteManager
  {
    /// <summary>
    /// Loaded once on first use from the server parameter folder and then cached for the whole
    /// process; the constructor throws when the parameter file does not load.
    /// </summary>
    public static IParagrapheProportionsParams ProportionsParams
    {
      get
      {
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

      // Empty segments are dropped, so "A.1||C.3" gives two parts and the third entity is read
      // into the property slot; the ref arguments keep their incoming values for any part that is
      // absent.
      string[] splitOccur = pStrOccurence.Split(new string[] { ENTITYSPLITTER }, StringSplitOptions.RemoveEmptyEntries);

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
      // An empty occurrence (any entity null) still runs the lookup and matches only a variable
      // stored with an empty occurrence.
      string strVarOccur = BuildOccurence(pDefunt, pImm, pAyantDroit);

      // The current frame model is part of the key, so a code stored under a different frame model
      // is not found.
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

      // Returns an empty string unless all three entities are given; a missing CONTEXT or
      // OCCURENCE variable becomes an empty field rather than an error.
      if (null != pDefunt && null != pImm && null != pAyantDroit)
      {
        v = pDefunt.Vars.GetVarByKey("CONTEXT");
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

        // Produces CONTEXT.OCCURENCE per entity joined by "|", e.g. deceased DEF/1, property
        // IMM/2, heir HER/3 gives "DEF.1|IMM.2|HER.3", which ParseOccurence splits back apart.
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
      // A null share writes nothing, so an earlier value for this occurrence stays in place.
      if (null != pQuotite)
      {
        string strVarOccur = BuildOccurence(pDefunt, pImm, pAyantDroit);
        // Label and code are written under the same key so that GetCodeQuotite can later map the
        // stored code back to its share.
        SetVar(pBoFolder, "QUOTITE", strVarOccur, GetFrameModel(pBoFolder), pQuotite.Label);
        SetVar(pBoFolder, "QUOTITECODE", strVarOccur, GetFrameModel(pBoFolder), pQuotite.Code);
      }
    }


    #region Retrieve Data from Sheet

    /// <summary>
    /// Always yields two entries, first deceased then second deceased, whether or not a person with
    /// that role exists in the folder.
    /// </summary>
    public static cAttributions GetAttributions(IBoFolderInova pBoFolder)
    {
      cAttributions result = new cAttributions();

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
        // Every QUOTITE and QUOTITECODE variable is removed first, so any combination absent from
        // pAttribs is cleared rather than kept from an earlier save.
        cleanAttribData(pBoFolder);

        cAttribution attribution;

        foreach (cAttributionDefunt defunt in pAttribs.Attribs)
        {
          foreach (cAttributionImmeuble bien in defunt.Attribs)
          {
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


    private static void setAttribution(IBoFolderInova pBoFolder, IParagrapheProportionsParams pParams, cAttribution attribution)
    {
      SetQuotite(attribution.Quotite, pBoFolder, attribution.Defunt, attribution.Immeuble, attribution.AyantDroit);
    }

    #endregion


    #region Private methods

    /// <summary>
    /// Only an exact two-part "role.occurrence" is accepted; anything else gives two empty strings,
    /// which match no person or property.
    /// </summary>
    private static void ParseData(string pStrData, out string strQualite, out string strOccurence)
    {
      strQualite = string.Empty;
      strOccurence = string.Empty;

      // The occurrence must not contain "." or it splits into more than two parts and gets
      // rejected.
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

      // When no variable exists for this key, occurrence and frame model, one is created and added
      // to the folder's common variables.
      if (null == var)
      {
        var = new cVar();

        var.strKey = pStrVarKey;
        var.strName = pStrVarKey;
        var.strOccurence = pStrVarOccurence;
        var.strFrameHandle = pStrVarFrameModel;
        var.UpdateMode = VAR_UPDATE_MODE.VUP_NONE;
        var.strVisibility = "A";

        pBoFolder.iNot.Customer.Folder.CustomerFolderCommon.Vars.Add(var);
      }

      // The previous value is kept in strOldValue before it is overwritten; for a new variable
      // this is its initial value.
      var.strOldValue = var.strValue;
      var.strValue = pStrVarValue;
    }

    static private IVar GetVar(IBoFolderInova pBoFolder, string pStrVarKey, string pStrVarOccurence, string pStrVarFrameModel)
    {
      // Key, occurrence and frame model are compared ignoring case; the first match wins if
      // duplicates exist.
      return pBoFolder.iNot.Customer.Folder.CustomerFolderCommon.Vars.Find(v => string.Compare(v.strKey, pStrVarKey , true) == 0 && string.Compare(v.strOccurence, pStrVarOccurence, true) == 0 && string.Compare(v.strFrameHandle, pStrVarFrameModel, true) == 0);
    }

    /// <summary>
    /// Single-role persons are always looked up at occurrence "1".
    /// </summary>
    static private IPerson GetPerson(IBoFolderInova pBoFolder, string strQualite)
    {
      return GetPerson(pBoFolder, strQualite, "1");
    }


    static private IPerson GetPerson(IBoFolderInova pBoFolder, string strQualite, string strOccurence)
    {
      // People without both CONTEXT and OCCURENCE variables are never matched.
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


    /// <summary>
    /// Reads the frame model from a variable stored with empty occurrence and frame handle; returns
    /// empty when it is missing.
    /// </summary>
    static private string GetFrameModel(IBoFolderInova pBoFolder)
    {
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

      IPerson pDefunt = GetPerson(pBoFolder, strQualiteDefunt);
      defuntAttrib.Defunt = pDefunt;


      cAttributionImmeuble Immattrib;
      IPerson pConjoint;
      List<IPerson> lHeritiers;
      List<IPerson> lLegataires;

      foreach (IBien pBien in pBoFolder.iNot.Customer.Folder.Biens)
      {
        Immattrib = new cAttributionImmeuble();
        Immattrib.Bien = pBien;

        // The spouse and the heir and legatee lists do not depend on the property, so they come
        // out the same on every pass of this loop.
        pConjoint = GetPerson(pBoFolder, strQualiteConjoint);
        if (null != pConjoint)
        {
          // With no matching spouse, AttributionConjoint stays null, which the consumers treat as
          // undefined.
          Immattrib.AttributionConjoint = GetQuotiteAttribuee(pBoFolder, pDefunt, pBien, pConjoint);
        }

        lHeritiers = GetPersons(pBoFolder, strQualiteHeritiers);
        foreach (IPerson pHeriter in lHeritiers)
        {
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

    /// <summary>
    /// Returns null for a code that is not in the parameter file, including an empty code, and that
    /// null marks the attribution as undefined.
    /// </summary>
    static private cQuotite GetQuotite(string pStrCodeQuotite)
    {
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

    private static readonly string ENTITYSPLITTER = "|";
    private static readonly string ENTITYDATASPLITTER = ".";

    static IParagrapheProportionsParams _params = null;
    #endregion
  }


}
