/*
 * An abstract base for formalité references. Its XmlInclude attributes make XmlSerializer aware of
 * both reference types.
 */
using System;
using System.Xml.Serialization;

using CyteNor.Common.Exceptions;


namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable,
    XmlInclude(typeof(cRef_Type2_Type)), XmlInclude(typeof(cRef_Type1_Type)),
    XmlType(Namespace = "http://teleactes.real.not/v2008l")]
    public abstract class cReference_Formalite_TypeBase
    {
        public abstract bool IsValid(ref cExceptionBase ReferenceFormaliteEx, int pIType);
    }
}
