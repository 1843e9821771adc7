/*
 * Exception for positive-integer input errors, with an optional integer type code passed to
 * cExceptionBase and no child enumeration.
 */
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    public class cPositiveIntegerException : cExceptionBase 
    {
        #region Constructeurs
        public cPositiveIntegerException()
            : base()
        {}
        public cPositiveIntegerException(int pIType)
            : base(pIType)
        { }
        #endregion
    }
}
