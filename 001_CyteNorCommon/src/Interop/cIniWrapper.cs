using System.Collections.Generic;
using System.Collections.Specialized;
using CyteNor.Common.IO;

namespace CyteNor.Common.Interop
{
    /// <summary>
    /// Lecture et écriture de sections et de valeurs d'un fichier INI au moyen de cIniFile : chaque
    /// appel relit le fichier, et chaque écriture le réécrit.
    /// </summary>
    public static class cIniWrapper
    {
        #region Public methods

        /// <summary>
        /// Vide la section : ses clés disparaissent du fichier.
        /// </summary>
        public static void RemoveSection(string pStrFilePath, string pStrSection)
        {
            cIniFile lIniFile = cIniFile.Load(pStrFilePath);
            lIniFile.KeysAndValues(pStrSection).Clear();
            lIniFile.Save();
        }

        /// <summary>
        /// Remplace le contenu de la section par les lignes "clé=valeur" données.
        /// </summary>
        public static void WriteINISection(string pStrFilePath, string pStrSection, StringCollection pLstLines)
        {
            cIniFile lIniFile = cIniFile.Load(pStrFilePath);
            lIniFile.KeysAndValues(pStrSection).Clear();
            foreach (string lStrLine in pLstLines)
            {
                int i32Separator = lStrLine.IndexOf('=');
                if (i32Separator > 0)
                    lIniFile[pStrSection, lStrLine.Substring(0, i32Separator).Trim()] = lStrLine.Substring(i32Separator + 1).Trim();
            }
            lIniFile.Save();
        }

        public static void WriteINIValue(string pStrFilePath, string pStrSection, string pStrKey, string pStrValue)
        {
            cIniFile lIniFile = cIniFile.Load(pStrFilePath);
            lIniFile[pStrSection, pStrKey] = pStrValue;
            lIniFile.Save();
        }

        /// <summary>
        /// Retourne pStrDefault quand la clé est absente du fichier.
        /// </summary>
        public static string GetINIValue(string pStrFilePath, string pStrSection, string pStrKey, string pStrDefault)
        {
            Dictionary<string, string> dicKeysAndValues = cIniFile.Load(pStrFilePath).KeysAndValues(pStrSection);
            return dicKeysAndValues.ContainsKey(pStrKey) ? dicKeysAndValues[pStrKey] : pStrDefault;
        }

        /// <summary>
        /// Lignes "clé=valeur" de la section ; vide pour une section absente.
        /// </summary>
        public static StringCollection GetINISection(string pStrFilePath, string pStrSection)
        {
            StringCollection lLstLines = new StringCollection();
            foreach (KeyValuePair<string, string> lKeyValue in cIniFile.Load(pStrFilePath).KeysAndValues(pStrSection))
                lLstLines.Add(lKeyValue.Key + "=" + lKeyValue.Value);
            return lLstLines;
        }

        #endregion
    }
}
