/*
 * Supplies cPays with Belgium's settings: no department, no mortgage office and four-digit postal
 * codes. The static fields are writable, so changing them affects instances built afterwards.
 */
namespace CyteNor.Common.Countries
{
    public class BELGIQUE : cPays
    {
        //[--- definition of content of cPays for country Belgique
        public static string NAME = "Belgique";
        public static string CODE = "BE";
        public static bool BOLHASDEPARTMENT = false;
        public static bool BOLHASMORTGAGEOFFICE = false;
        public static int INTZIPCODELENGTH = 4;

        public BELGIQUE() : base(NAME, CODE, BOLHASDEPARTMENT, BOLHASMORTGAGEOFFICE, INTZIPCODELENGTH) { }
    }
}
