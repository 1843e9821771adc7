/*
 * Supplies cPays with France's settings: departments and mortgage offices present and five-digit
 * postal codes. The writable static fields are read at each construction.
 */
namespace CyteNor.Common.Countries
{
    public class FRANCE : cPays
    {
        //[--- definition of content of cPays for country France
        public static string NAME = "France";
        public static string CODE = "FR";
        public static bool BOLHASDEPARTMENT = true;
        public static bool BOLHASMORTGAGEOFFICE = true;
        public static int INTZIPCODELENGTH = 5;

        public FRANCE() : base(NAME, CODE, BOLHASDEPARTMENT, BOLHASMORTGAGEOFFICE, INTZIPCODELENGTH) { }
    }
}
