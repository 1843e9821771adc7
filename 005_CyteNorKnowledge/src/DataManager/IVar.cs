/*
 * Declares a serialisable variable identified by key, name and occurrence, with current and
 * previous values. It also carries visibility, frame handle, update mode and a prompt-for-update
 * flag.
 */
using System;
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    public interface IVar : ISerializeBase
    {
        /// <summary>
        /// Value and OldValue are get-only objects, while strValue and strOldValue are settable
        /// strings.
        /// </summary>
        IVarValue Value { get; }
        IVarValue OldValue { get; }
        Boolean bolIsChanged { get; }

        void Copy(IVar pVar);
        void ResetOldValue();
        void RestoreOldValue();
        string strFrameHandle { get; set; }
        string strKey { get; set; }
        string strName { get; set; }
        string strOccurence { get; set; }
        string strOldValue { get; set; }
        string strValue { get; set; }
        string strVisibility { get; set; }
        String ToString();
        VAR_UPDATE_MODE UpdateMode { get; set; }

        Boolean BolPromptForUpdate { get; set; }

        /// <summary>
        /// Permet de tester le matching de 2 occurences
        /// </summary>
        /// <param name="pStrValueOccurence">l'occurence attendue</param>
        /// <returns>si l'occurence correspond</returns>
        Boolean bolMatchesOccurence(string pStrValueOccurence);

    }
}
