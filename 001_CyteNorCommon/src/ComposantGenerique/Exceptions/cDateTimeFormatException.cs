using CyteNor.Common.Exceptions;

namespace CyteNor.Common.ComposantGenerique.Exceptions
{
    /// <summary>
    /// Validation error reported when a date is missing, malformed or in the future.
    /// The type is passed to the base class, which uses it to build the exception message.
    /// </summary>
    public class cDateTimeFormatException : cExceptionBase
    {
        public cDateTimeFormatException(int pIType)
            : base(pIType)
        {
        }
    }
}
