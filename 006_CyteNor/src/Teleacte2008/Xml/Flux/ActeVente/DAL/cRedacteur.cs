/*
 * Models the deed's drafter as two length-bounded string attributes held in cStringMin_Max
 * objects. The properties write through strValue but serialize strXmlValue, so what goes out is
 * whatever cStringMin_Max derives from the stored value. IsValid checks both fields against the
 * labels below and reports into a cRedacteur_Exception stamped with the code the parent assigned.
 */
using System.Xml.Serialization;

namespace CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL
{
    public class cRedacteur_Exception : CyteNor.Common.Exceptions.cExceptionBase
    {
        public enum RedacteurChildrenException { NonDefinie = 0, Nom = 1, LieuResidence = 2 }

        public cRedacteur_Exception(int pIType)
            : base(pIType)
        {
        }
    }

    [System.Serializable, System.Xml.Serialization.XmlType(Namespace = "http://teleactes.real.not/v2008l")]
    public class cRedacteur
    {
        private CyteNor.Common.ComposantGenerique.cStringMin_Max _Nom = new CyteNor.Common.ComposantGenerique.cStringMin_Max(1, 30, 1, true); //Min 1, max 30
        [XmlAttribute(AttributeName = "nom")]
        public string strNom
        {
            get
            {
                return _Nom.strXmlValue;
            }
            set
            {
                _Nom.strValue = value;
            }
        }

        private CyteNor.Common.ComposantGenerique.cStringMin_Max _LieuResidence = new CyteNor.Common.ComposantGenerique.cStringMin_Max(1, 32, 2, true); //Min 1, max 32
        [XmlAttribute(AttributeName = "lieu-residence")]
        public string strLieuResidence
        {
            get
            {
                return _LieuResidence.strXmlValue;
            }
            set
            {
                _LieuResidence.strValue = value;
            }
        }

        /// <summary>
        /// Code that the owning element assigns before validation; it becomes the type of the error
        /// container built in IsValid.
        /// </summary>
        private int _i32ExceptionType;

        [System.Xml.Serialization.XmlIgnore()]
        internal int i32ExceptionType
        {
            get
            {
                return _i32ExceptionType;
            }
            set
            {
                _i32ExceptionType = value;
            }
        }

        public bool IsValid(ref CyteNor.Common.Exceptions.cExceptionBase pErrors)
        {
            bool bolAllIsValid = true;

            CyteNor.Common.Exceptions.cExceptionBase RedacteurExceptions = new cRedacteur_Exception(i32ExceptionType);

                // The & operator evaluates both checks, so a bad name and a bad residence are both
                // recorded in one pass instead of stopping at the first failure.
                bolAllIsValid = bolAllIsValid & _Nom.IsValid(ref RedacteurExceptions, RedacteurLabel.NOM);
                bolAllIsValid = bolAllIsValid & _LieuResidence.IsValid(ref RedacteurExceptions, RedacteurLabel.LIEURESIDENCE);

            // The container is attached to the caller only when a check failed, so a valid drafter
            // leaves pErrors untouched.
            if (!bolAllIsValid) pErrors.LstChildrenException.Add(RedacteurExceptions);

            return bolAllIsValid;
        }

        private struct RedacteurLabel
        {
            public const string NOM = "Nom rédacteur";
            public const string LIEURESIDENCE = "Lieu résidence";
        }
    }
}
