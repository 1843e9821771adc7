/*
 * Carries only a numeric type code; the description stays empty and the priority starts as Error.
 */
using System;
using CyteNor.Common.Exceptions;

namespace CyteNor.Common.ComposantGenerique.Exceptions
{
    public class cNumeriqueException : cExceptionBase
    {
        public cNumeriqueException(Int32 I32Type) : base(I32Type) {}
    }
}
