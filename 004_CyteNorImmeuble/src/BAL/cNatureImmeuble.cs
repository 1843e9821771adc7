/*
 * Translates each eNatureImmeuble value to and from three string forms: a display name, a
 * one-letter JuriWin code and an XML value. The static constructor fills three dictionaries once,
 * before the class is first used. The To and Get methods index those dictionaries directly, and
 * the From methods scan them in reverse to find the matching key. IsComplexe is a fixed test that
 * uses none of the tables.
 */
#region " Imports "

using System;
using System.Collections.Generic;

#endregion

namespace CyteNor.Immeuble.BAL
{
    #region " cNatureImmeuble "

    public static class cNatureImmeuble
    {
        #region " Champs "

        /// <summary>
        /// Only ProprieteBatie, Copropriete, EnsembleVolumetrique, FicheVolumetrique, Lotissement
        /// and TerrainNu get a non-empty JuriWin code; Inconnue, Lot, LotVolume and VolumeSeul are
        /// stored with string.Empty.
        /// </summary>
        private static Dictionary<eNatureImmeuble, string> _dicJuriWinNatures;
        private static Dictionary<eNatureImmeuble, string> _dicNames;
        /// <summary>
        /// Every nature except Inconnue has a distinct non-empty XML value, so a reverse lookup of
        /// a non-empty value can match at most one key.
        /// </summary>
        private static Dictionary<eNatureImmeuble, string> _dicXMLValues;

        #endregion

        #region " Constructeurs "

        /// <summary>
        /// Each dictionary needs a key for every enum value callers may pass, because the lookup
        /// methods index without checking and throw KeyNotFoundException for a missing key.
        /// </summary>
        static cNatureImmeuble()
        {
            #region " Noms "

            _dicNames = new Dictionary<eNatureImmeuble, string>();
            _dicNames.Add(eNatureImmeuble.ProprieteBatie, "Propriété Bâtie");
            _dicNames.Add(eNatureImmeuble.Copropriete, "Copropriété");
            _dicNames.Add(eNatureImmeuble.EnsembleVolumetrique, "Ensemble Volumétrique");
            _dicNames.Add(eNatureImmeuble.FicheVolumetrique, "Fiche Volumétrique");
            _dicNames.Add(eNatureImmeuble.Inconnue, "???");
            _dicNames.Add(eNatureImmeuble.Lot, "Lot");
            _dicNames.Add(eNatureImmeuble.Lotissement, "Lotissement");
            _dicNames.Add(eNatureImmeuble.LotVolume, "Lot Volume");
            _dicNames.Add(eNatureImmeuble.VolumeSeul, "volume seul");
            _dicNames.Add(eNatureImmeuble.TerrainNu, "Terrain");

            #endregion

            #region " JuriWinNatures "

            _dicJuriWinNatures = new Dictionary<eNatureImmeuble, string>();
            _dicJuriWinNatures.Add(eNatureImmeuble.ProprieteBatie, "P");
            _dicJuriWinNatures.Add(eNatureImmeuble.Copropriete, "C");
            _dicJuriWinNatures.Add(eNatureImmeuble.EnsembleVolumetrique, "V");
            _dicJuriWinNatures.Add(eNatureImmeuble.FicheVolumetrique, "F");
            _dicJuriWinNatures.Add(eNatureImmeuble.Inconnue, string.Empty);
            _dicJuriWinNatures.Add(eNatureImmeuble.Lot, string.Empty);
            _dicJuriWinNatures.Add(eNatureImmeuble.Lotissement, "L");
            _dicJuriWinNatures.Add(eNatureImmeuble.LotVolume, string.Empty);
            _dicJuriWinNatures.Add(eNatureImmeuble.TerrainNu, "T");
            _dicJuriWinNatures.Add(eNatureImmeuble.VolumeSeul, string.Empty);

            #endregion

            #region " Valeurs XML "

            _dicXMLValues = new Dictionary<eNatureImmeuble, string>();
            _dicXMLValues.Add(eNatureImmeuble.ProprieteBatie, "bati");
            _dicXMLValues.Add(eNatureImmeuble.Copropriete, "copropriété");
            _dicXMLValues.Add(eNatureImmeuble.EnsembleVolumetrique, "ensemble-volumétrique");
            _dicXMLValues.Add(eNatureImmeuble.FicheVolumetrique, "fiche-volumétrique");
            _dicXMLValues.Add(eNatureImmeuble.Inconnue, string.Empty);
            _dicXMLValues.Add(eNatureImmeuble.Lot, "lot");
            _dicXMLValues.Add(eNatureImmeuble.Lotissement, "lotissement");
            _dicXMLValues.Add(eNatureImmeuble.LotVolume, "lot-volume");
            _dicXMLValues.Add(eNatureImmeuble.TerrainNu, "non-bati");
            _dicXMLValues.Add(eNatureImmeuble.VolumeSeul, "volume-seul");

            #endregion
        }

        #endregion

        #region " Méthodes publiques "

        /// <summary>
        /// Returns the first nature whose code equals the argument under string.Compare, which is
        /// culture-sensitive and case-sensitive, so "p" does not match "P". Null or empty input
        /// throws at once, so the four natures stored with an empty code can never be returned. Any
        /// code that matches nothing throws the same generic Exception.
        /// </summary>
        public static eNatureImmeuble FromJuriWinNature(string pStrJuriWinNature)
        {
            if (!string.IsNullOrEmpty(pStrJuriWinNature))
            {
                foreach (eNatureImmeuble pNature in _dicJuriWinNatures.Keys)
                {
                    if (string.Compare(_dicJuriWinNatures[pNature], pStrJuriWinNature) == 0)
                    {
                        return pNature;
                    }
                }
            }
            throw new Exception("Nature d'immeuble inconnue !");
        }
        /// <summary>
        /// Uses the same scan over the XML values: "non-bati" gives TerrainNu and "bati" gives
        /// ProprieteBatie. Inconnue, whose value is empty, is never produced, because empty input
        /// throws.
        /// </summary>
        public static eNatureImmeuble FromXmlValue(string pStrXmlValue)
        {
            if (!string.IsNullOrEmpty(pStrXmlValue))
            {
                foreach (eNatureImmeuble pNature in _dicXMLValues.Keys)
                {
                    if (string.Compare(_dicXMLValues[pNature], pStrXmlValue) == 0)
                    {
                        return pNature;
                    }
                }
            }
            throw new Exception("Nature d'immeuble inconnue !");
        }
        /// <summary>
        /// Returns the display label; throws KeyNotFoundException for a value with no entry.
        /// </summary>
        public static string GetName(eNatureImmeuble pNature)
        {
            return _dicNames[pNature];
        }
        /// <summary>
        /// True only for Copropriete, EnsembleVolumetrique, FicheVolumetrique and Lotissement;
        /// every other value, Inconnue included, gives false.
        /// </summary>
        public static bool IsComplexe(eNatureImmeuble pNature)
        {
            return pNature == eNatureImmeuble.Copropriete
                || pNature == eNatureImmeuble.EnsembleVolumetrique
                || pNature == eNatureImmeuble.FicheVolumetrique
                || pNature == eNatureImmeuble.Lotissement;
        }
        /// <summary>
        /// Returns string.Empty for Inconnue, Lot, LotVolume and VolumeSeul, which
        /// FromJuriWinNature then rejects, so those natures do not survive a round trip through
        /// this code.
        /// </summary>
        public static string ToJuriWinNature(eNatureImmeuble pNature)
        {
            return _dicJuriWinNatures[pNature];
        }
        /// <summary>
        /// Inverse of FromXmlValue for every nature except Inconnue, whose empty value does not
        /// read back.
        /// </summary>
        public static string ToXmlValue(eNatureImmeuble pNature)
        {
            return _dicXMLValues[pNature];
        }

        #endregion
    }

    #endregion
}
