namespace CyteNor.Common.ComposantGenerique.Exceptions
{
    /// <summary>
    /// Validation error reported when a date is missing, malformed or in the future.
    /// </summary>
    public class cDateTimeFormatException : CyteNor.Common.Exceptions.cExceptionBase
    {
        public cDateTimeFormatException(int I32Type)
        {
            this.I32Type = I32Type;
        }
    }
}
