/*
 * Declares a serialisable person built from variables, with a marital history, a spouse, twins
 * loaded from a folder and a denomination. Old values can be reset or restored, and update modes
 * set per variable or for all.
 */
using System;
using System.Collections.Generic;
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Interface definissant les methodes et les attributs d'une personne..
    /// </summary>
    public interface IPerson : ISerializeBase
    {
        /// <summary>
        /// The four AddCommonVar overloads add an optional occurrence and an optional
        /// VAR_UPDATE_MODE to the same name, key and value triple, each returning an IVar.
        /// </summary>
        IVar AddCommonVar(String pStrName, String pStrKey, String pStrNewValue, VAR_UPDATE_MODE pUpdateMode);
        
        IVar AddCommonVar(String pStrName, String pStrKey, String pStrNewValue);

        IVar AddCommonVar(String pStrName, String pStrKey, String pStrNewValue,String pStrOccurence);

        IVar AddCommonVar(String pStrName, String pStrKey, String pStrNewValue, String pStrOccurence,VAR_UPDATE_MODE pUpdateMode);

        Boolean BolSetDataUpdate(IVar pVar, VAR_UPDATE_MODE pUpdateMode);

        Boolean BolSetDataUpdate(String pStrVarKey, VAR_UPDATE_MODE pUpdateMode);
        
        IPerson GetCopy();

        IMaritalHistory MaritalHistory { get; set; }

        void ResetOldValues();
       
        void RestoreOldValues();

        void SetDataUpdate(VAR_UPDATE_MODE pUpdateMode);

        IPerson Spouse { get; set; }

        string ToString();

        IVarCollection Vars { get; set; }

        void LoadTwins(IFolder pFolder);

        string strGetDenomination();

        String strId { get; }

        List<IPerson> Twins { get; }
    }
}
