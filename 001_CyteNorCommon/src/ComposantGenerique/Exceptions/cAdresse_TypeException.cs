/*
 * Exception carrying a numeric type code. The nested enum numbers the address sub-fields from 1 to
 * 11, with 0 meaning undefined.
 */
namespace CyteNor.Common.ComposantGenerique.Exceptions
{
    public class cAdresse_TypeException : CyteNor.Common.Exceptions.cExceptionBase
    {
        public enum AdresseChildrenException : int
        {
            NonDefinie = 0,
            Ligne2 = 1,
            Ligne3 = 2,
            VoieNumero = 3,
            VoieExtension = 4,
            VoieType = 5,
            Voie = 6,
            Lieudit = 7,
            Codepostal = 8,
            Localite = 9,
            Libellepays = 10, 
            Codeisopays = 11,
        }        
        
        /// <summary>
        /// Stores the type directly on I32Type and leaves the base on its parameterless
        /// constructor.
        /// </summary>
        public cAdresse_TypeException(int I32Type)
        {
            this.I32Type = I32Type;
        }

        /// <summary>
        /// Passes the type and the text of the required value to the base constructor.
        /// </summary>
        public cAdresse_TypeException(int pIType, string pStrValueRequired)
            : base(pIType, pStrValueRequired)
        {
        }
    }
}
