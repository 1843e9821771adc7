/*
 * Exception for errors on one volume; it can keep the cVolume_Teleactes_Type that failed, which
 * cVolume_Teleactes_Type.IsValid supplies when it builds one.
 */
using CyteNor.Common.Exceptions;
using System.Xml.Serialization;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    public class cVolume_Teleactes_TypeException : cExceptionBase
    {
        private cVolume_Teleactes_Type _VolumeLinked;

        #region Constructeurs
        /// <summary>
        /// Only this constructor sets VolumeLinked; the constructor taking required-value text
        /// leaves it null.
        /// </summary>
        public cVolume_Teleactes_TypeException(int pIType, cVolume_Teleactes_Type pLotLinked)
            : base(pIType)
        {
            _VolumeLinked = pLotLinked;
        }

        public cVolume_Teleactes_TypeException(int pIType, string pStrValuesRequired)
            : base(pIType, pStrValuesRequired)
        { }
        #endregion

        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum VolumeTeleactesChildrenException
        {
            NonDefinie,
            List_Of_ReferenceCadastraleTeleacte,
            Numero
        }
        #endregion

        /// <summary>
        /// XmlIgnore keeps the linked volume out of XML serialization of the exception.
        /// </summary>
        [XmlIgnore]
        public cVolume_Teleactes_Type VolumeLinked
        {
            get { return _VolumeLinked; }
        }
    }
}
