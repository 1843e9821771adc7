/*
 * Holds label prefixes that each end in a colon and a space, so a value can be appended directly.
 */
namespace CyteNor.Teleacte.Base.BAL.Enums {
    public struct CADFieldsTitles {
        public const string NOM = "Auteur : ";
        public const string LOCALITE = "Localité : ";
        public const string SIGNATAIRE = "Signataire : ";
        public const string DATESIGNATURE = "Date signature : ";
    }
}
