/*
 * Static helpers to read and write registry values. Errors are logged through cLogFile and
 * swallowed, so a read failure returns null and a failed write is silent.
 */
using System;
using Microsoft.Win32;

namespace CyteNor.Common.Interop
{
    /// <summary>
    /// Lecture et écriture de valeurs dans la base de registre
    /// </summary>
    public sealed class cRegistryEditor
    {
        #region Public methods

        /// <summary>
        /// The path is relative to HKEY_CURRENT_USER; null comes back when either argument is
        /// empty, the key does not exist or the value is absent.
        /// </summary>
        public static object getCurrentUserKeyValue(string pStrKeyPath, string pStrKey)
        {
            try
            {
                cLogFile.Current.Trace("Try to load Registy key : {0}\\{1}", pStrKeyPath, pStrKey);
                if (!string.IsNullOrEmpty(pStrKeyPath) && !string.IsNullOrEmpty(pStrKey))
                {
                    RegistryKey pRegistryKey = Registry.CurrentUser.OpenSubKey(pStrKeyPath);
                    if (pRegistryKey != null)
                    {
                        return pRegistryKey.GetValue(pStrKey);
                    }
                }
            }
            catch (Exception ex)
            {
                cLogFile.Current.Trace(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Registry.SetValue takes a full key name starting with a root such as HKEY_CURRENT_USER,
        /// so this path is not the relative form the read method uses; missing keys are created.
        /// </summary>
        public static void setCurrentUserKeyValue(string pStrKeyPath, string pStrKey, object pObjValue)
        {
            try
            {
                cLogFile.Current.Trace("Try to save Registy key : {0}\\{1} = {2}", pStrKeyPath, pStrKey, pObjValue.ToString());
                if (!string.IsNullOrEmpty(pStrKeyPath) && !string.IsNullOrEmpty(pStrKey))
                {
                    Registry.SetValue(pStrKeyPath, pStrKey, pObjValue);
                }
            }
            catch (Exception ex)
            {
                cLogFile.Current.Trace(ex.Message);
            }
        }

        #endregion Public methods
    }
}
