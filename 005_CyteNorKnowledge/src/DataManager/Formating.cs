using System.Xml.Serialization;

using CyteNor.Common.Money;
using CyteNor.Common.Countries;
using CyteNor.Common.Exceptions;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Class of data manager 
    /// </summary>
    public static class Formating
    {
        #region Formats
        /// <summary>
        /// Format of date 
        /// </summary>
        public struct DATE_FORMAT
        {
            /// <summary>
            /// date format standard
            /// </summary>
            public const string STANDART = "D1";
            /// <summary>
            /// date format redaction
            /// </summary>
            public const string REDACTION = "D2";
            /// <summary>
            /// date format All in letter
            /// </summary>
            public const string TOUT_EN_LETTRE = "D3";
            /// <summary>
            /// date format  year in num
            /// </summary>
            public const string ANNEE_EN_CHIFFRE = "D4";
            /// <summary>
            /// date format day and month
            /// </summary>
            public const string JOUR_ET_MOIS = "D5";
            /// <summary>
            /// date format year in letters
            /// </summary>
            public const string ANNEE_EN_LETTRE = "D6";
            /// <summary>
            /// date format year in letter and old
            /// </summary>
            public const string ANNEE_EN_LETTRE_ANCIENNE = "D7";
        }
        /// <summary>
        /// Enumeration of various phases for date filling in redaction mode
        /// </summary>
        public enum DATE_VALUE_FORMAT
        {
            /// <summary>
            /// Year
            /// </summary>
            YEAR,
            /// <summary>
            /// Year and month
            /// </summary>
            YEAR_AND_MONTH,
            /// <summary>
            /// Year, month and day
            /// </summary>
            YEAR_MONTH_AND_DAY,
            /// <summary>
            /// Undefined
            /// </summary>
            UNDEFINED
        }
        /// <summary>
        /// Format of amouny
        /// </summary>
        public struct MONTANT_MODE
        {
            /// <summary>
            /// montant format billions
            /// </summary>
            public const string MILLIARDS = "Milliards";
            /// <summary>
            /// montant format million
            /// </summary>
            public const string MILLIONS = "Millions";
            /// <summary>
            /// montant format thousand
            /// </summary>
            public const string MILLIERS = "Milliers";
            /// <summary>
            /// montant format hundred
            /// </summary>
            public const string CENTAINES = "Centaines";
            /// <summary>
            /// montant format decimates
            /// </summary>
            public const string DECIMALES = "Decimales";
        }

        /// <summary>
        /// Format des Montants
        /// </summary>
        public struct MONTANT_FORMAT
        {
            /// <summary>
            /// montant defaut format
            /// </summary>
            public const string M0 = "M0";
            /// <summary>
            /// montant global format (standard 1)
            /// </summary>
            public const string M1 = "M1";
            /// <summary>
            /// montant  format global (standard 2)
            /// </summary>
            public const string M2 = "M2";
            /// <summary>
            /// montant format en lettres Francaises
            /// </summary>
            public const string M3 = "M3";
            /// <summary>
            /// montant format chiffre Allemands
            /// </summary>
            public const string M4 = "M4";
            /// <summary>
            /// montant format en lettre Allemands
            /// </summary>
            public const string M5 = "M5";
            /// <summary>
            /// montant format etendu
            /// </summary>
            public const string M6 = "M6";
            /// <summary>
            /// montant format sans unite
            /// </summary>
            public const string M7 = "M7";
            /// <summary>
            /// montant format en lettre
            /// </summary>
            public const string M8 = "M8";
        }
        /// <summary>
        /// Format des contenances
        /// </summary>
        public struct CONTENANCE
        {
            /// <summary>
            /// contenance en hectares
            /// </summary>
            public const string HECTARES = "ha";
            /// <summary>
            /// contenance en centiares
            /// </summary>
            public const string CENTIARES = "ca";
            /// <summary>
            /// contenance en ares
            /// </summary>
            public const string ARES = "a";
        }
        /// <summary>
        /// Format de Contenance
        /// </summary>
        public struct CONTENANCE_FORMAT
        {
            /// <summary>
            /// format contenance standard
            /// </summary>
            public const string C1 = "C1";
            /// <summary>
            /// format conteance hectare decimal
            /// </summary>
            public const string C2 = "C2";
            /// <summary>
            /// format conteance floor
            /// </summary>
            public const string C3 = "C3";
            /// <summary>
            /// format contenace standard + unité
            /// </summary>
            public const string C4 = "C4";
        }
        /// <summary>
        /// Format Millième
        /// </summary>
        public struct MILLIEME_FORMAT
        {
            /// <summary>
            /// Millième standard
            /// </summary>
            public const string E1 = "E1";
            /// <summary>
            /// Millième avec virgule après "/"
            /// </summary>
            public const string E2 = "E2";
        }
        /// <summary>
        /// Quantième_Format
        /// </summary>
        public struct QUANTIEME_FORMAT
        {
            /// <summary>
            /// quantieme format standard
            /// </summary>
            public const string P1 = "P1";
            /// <summary>
            /// quantieme format standard 2
            /// </summary>
            public const string P2 = "P2";
        }

        /// <summary>
        /// Ville_Format
        /// </summary>
        public struct VILLE_FORMAT
        {
            /// <summary>
            /// ville format globale de la ville
            /// </summary>
            public const string V0 = "V0";
            /// <summary>
            /// ville format suppresion "(" et ")"
            /// </summary>
            public const string V1 = "V1";
            /// <summary>
            /// ville format suppression du mot "cedex"
            /// </summary>
            public const string V2 = "V2";
            /// <summary>
            /// ville format suppression du code postale
            /// </summary>
            public const string V3 = "V3";
            /// <summary>
            /// ville format uniquement cedex
            /// </summary>
            public const string V4 = "V4";
            /// <summary>
            /// ville format code postale
            /// </summary>
            public const string V5 = "V5";
            /// <summary>
            /// ville format longueur 10
            /// </summary>
            public const string V6 = "V6";
            /// <summary>
            /// ville format longueur 12
            /// </summary>
            public const string V7 = "V7";
        }
        /// <summary>
        /// String_Format
        /// </summary>
        public struct STRING_FORMAT
        {
            /// <summary>
            /// string format uppercase
            /// </summary>
            public const string UPPERCASE = "STOUPPER";
            /// <summary>
            /// string format lowercase
            /// </summary>
            public const string LOWERCASE = "STOLOWER";
            /// <summary>
            /// string format capitalize
            /// </summary>
            public const string CAPITALIZE = "STOCAPITAL";
        }
        /// <summary>
        /// Format_Global
        /// </summary>
        public struct FORMAT
        {
            /// <summary>
            /// Format DATE pour la une variable
            /// </summary>
            public const string DATE = "D";
            /// <summary>
            /// Format MONTANT pour la une variable
            /// </summary>
            public const string MONTANT = "M";
            /// <summary>
            /// Format CONTENANCE pour la une variable
            /// </summary>
            public const string CONTENANCE = "C";
            /// <summary>
            /// Format MILLIEME pour la une variable
            /// </summary>
            public const string MILLIEME = "E";
            /// <summary>
            /// Format QUANTIEME pour la une variable
            /// </summary>
            public const string QUANTIEME = "P";
            /// <summary>
            /// Format VILLE pour la une variable
            /// </summary>
            public const string VILLE = "V";
            /// <summary>
            /// Format PAYS pour la une variable
            /// </summary>
            public const string PAYS = "Y";
            /// <summary>
            /// Format STRING pour la une variable
            /// </summary>
            public const string STRING = "S";
            /// <summary>
            /// Format LETTRE pour la une variable
            /// </summary>
            public const string LETTER = "L";
            /// <summary>
            /// Format NOM pour la une variable
            /// </summary>
            public const string NOM = "N";
            /// <summary>
            /// Format Repetitif for la variables en chaine
            /// </summary>
            public const string REPETITIVE_PREFIX = "µ";
        }
        #endregion
    }

}
