/*
 * Exception type for building input errors. Its enumeration names the child fields that can fail,
 * and one constructor also keeps the cImmeuble_Type that failed, so callers can reach it through
 * ImmeubleLinked. Enum values follow declaration order from NonDefinie at zero, so inserting a
 * member shifts every later integer code.
 */
using CyteNor.Common.Exceptions;
using System.Xml.Serialization;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    public class cImmeuble_TypeException : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum ImmeubleChildrenException
        {
            NonDefinie,
            Adresse,
            Identifiant,
            Description,
            List_Of_Lots,
            List_Of_Volumes,
            NatureImmeuble,
            List_Of_EffetsRelatifs,
            List_Of_AutresFormalitesPubliees,
            Code_Sages,
            Doublon_In_ReferenceCadastrale,
            Volume_Number
        }
        #endregion

        #region Constructeurs

        public cImmeuble_TypeException(int pIType, string pStrValuesRequired)
            : base(pIType, pStrValuesRequired)
        { }

        public cImmeuble_TypeException(int pIType)
            : base(pIType)
        { }

        /// <summary>
        /// Only this constructor records the linked building; the other two leave ImmeubleLinked
        /// null.
        /// </summary>
        public cImmeuble_TypeException(int pIType, string pStrValuesRequired, cImmeuble_Type pImmeubleLinked)
            : base(pIType, pStrValuesRequired)
        {
            _ImmeubleLinked = pImmeubleLinked;
        }
        #endregion

        #region Attributes

        private cImmeuble_Type _ImmeubleLinked;
        /// <summary>
        /// XmlIgnore keeps the linked building out of XML serialization of the exception.
        /// </summary>
        [XmlIgnore]
        public cImmeuble_Type ImmeubleLinked
        {
            get { return _ImmeubleLinked; }
        }

        #endregion
    }
}
