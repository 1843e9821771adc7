/*
 * Recognises reserved occurrence names and resolves them through an IDataManager. Names starting
 * with "RO" and ending in two digits from 01 to 20 are standard ones, and their value is the count
 * of occurrences the data manager lists for that two-digit quality. A fixed set of "RO@..." names
 * are building ones, whose value the data manager computes itself. Writing goes to the data
 * manager only for names that are not standard reserved ones.
 */
using System;
using System.Xml.Serialization;

using CyteNor.Common.IO;
using CyteNor.Common.Exceptions;

namespace CyteNor.Knowledge.DataManager
{
    public static class cOccurenceManager
    {
        #region My Static Functions
        public static int i32GetComputeOccurence(string pStrOccurenceName, string pStrOccurenceOccurence, string pStrOccurenceContext, IDataManager pDataManager, string pStrVisibility)
        {
            string strQuality;
            // Stays -1 when the name is neither a standard nor a building reserved occurrence.
            int i32ComputedOccurence = -1;
            if (BolIsStandardComputeOccurence(pStrOccurenceName))
            {
                strQuality = strGetQualityOfComputOccurence(pStrOccurenceName);
                // Example: "RO03" gives quality "03", so the result is the number of entries
                // GetOccurencesByContext("03") returns, 0 if it returns an empty list.
                i32ComputedOccurence = pDataManager.GetOccurencesByContext(strQuality).Count;
            }
            else if (BolIsBuildingComputeOccurence(pStrOccurenceName))
            {
                // Name, occurrence and context are handed over unchanged; the data manager alone
                // decides the number.
                i32ComputedOccurence = pDataManager.i32ComputeBuildingReservedOccurence(pStrOccurenceName, pStrOccurenceOccurence, pStrOccurenceContext);
            }
            return i32ComputedOccurence;
        }
        public static ERROR_CODE SetOccurence(string pStrOccurenceName, string pStrOccurenceOccurence, string pStrValue, IDataManager pDataManager, string pStrVisibility)
        {
            // Standard reserved names are computed counts, so they are refused and UNDEFINE_ERROR
            // is returned.
            ERROR_CODE eErrorCode = ERROR_CODE.UNDEFINE_ERROR;
            if (!BolIsStandardComputeOccurence(pStrOccurenceName))
            {
                // Every other name, building reserved names included, is stored as a plain value
                // with empty context, occurrence, format and format suite.
                eErrorCode = pDataManager.SetValue(pStrOccurenceName, pStrOccurenceOccurence, String.Empty, String.Empty, pStrValue, String.Empty, pStrVisibility, string.Empty);
            }
            return eErrorCode;
        }


        /// <summary>
        /// Function to check if Occurence is value Ocuurence
        /// </summary>
        /// <param name="pStrOccurence"></param>
        /// <returns>return true if else not</returns>
        public static bool BolIsComputeOccurence(string pStrOccurence)
        {
            return cOccurenceManager.BolIsStandardComputeOccurence(pStrOccurence) || cOccurenceManager.BolIsBuildingComputeOccurence(pStrOccurence);
        }
        public static bool BolIsStandardComputeOccurence(string pStrOccurence)
        {
            bool bolIsStandardComputeOccurence = false;
            // Needs more than two characters, so null, "" and "RO" are false; "RO5" passes the
            // length test but its last two characters "O5" match no case.
            if (pStrOccurence != null && pStrOccurence.Length > 2)
            {
                // La variable contient l'initiale 'RO' (Reserved Occurence)
                if (pStrOccurence.Substring(0, 2).Equals("RO"))
                {
                    // Only the last two characters are checked, so anything between the prefix and
                    // them is accepted: "ROX12" is true, while "RO@NBIM" ends in "IM" and is
                    // false.
                    switch (pStrOccurence.Substring(pStrOccurence.Length - 2))
                    {
                        case "01":
                        case "02":
                        case "03":
                        case "04":
                        case "05":
                        case "06":
                        case "07":
                        case "08":
                        case "09":
                        case "10":
                        case "11":
                        case "12":
                        case "13":
                        case "14":
                        case "15":
                        case "16":
                        case "17":
                        case "18":
                        case "19":
                        case "20":
                            bolIsStandardComputeOccurence = true;
                            break;
                        default:
                            bolIsStandardComputeOccurence = false;
                            break;
                    }

                }
            }
            return bolIsStandardComputeOccurence;
        }
        private static bool BolIsBuildingComputeOccurence(string pStrOccurence)
        {
            bool bolIsBuildingComputeOccurence = false;
            // Matched exactly and case-sensitively; a null name matches no case and returns false.
            switch (pStrOccurence)
            {
                case "RO@NBIM":
                case "RO@NBFT":
                case "RO@NBLO":
                case "RO@EFEC":
                case "RO@AREFEC":
                case "RO@EFPU":
                case "RO@ARECEFPU":
                case "RO@ARPUEFPU":
                case "RO@EFAV":
                    bolIsBuildingComputeOccurence = true;
                    break;
            }
            return bolIsBuildingComputeOccurence;
        }
        /// <summary>
        /// Function to calculate Occurence depending on quality
        /// </summary>
        /// <param name="pStrOccurence">the given occurence</param>
        /// <returns>new occurence calculated</returns>
        private static string strGetQualityOfComputOccurence(string pStrOccurence)
        {
            // Needs at least two characters; the only caller shown reaches it after
            // BolIsStandardComputeOccurence has ensured more than two.
            return pStrOccurence.Substring(pStrOccurence.Length - 2, 2);
        }
        /// <summary>
        /// Function to check if Occurence is Value
        /// </summary>
        /// <param name="pStrOccurence"></param>
        /// <returns>return true if Occurence is Value</returns>
        private static bool isValueOccurence(string pStrOccurence)
        {
            // True for any name, null included, that is neither a standard nor a building reserved
            // occurrence.
            return !cOccurenceManager.BolIsComputeOccurence(pStrOccurence);
        }
        #endregion
    }
}
