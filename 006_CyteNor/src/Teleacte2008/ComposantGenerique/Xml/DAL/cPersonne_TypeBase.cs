/*
 * Abstract base for the person types exchanged in the XML. It carries an id and an exception type
 * value, and derived classes supply labels and a validation method. XmlInclude lets the serializer
 * handle both registered derived types wherever this base is declared. Equality compares
 * strLibelle values only.
 */
using System;
using CyteNor.Common.ComposantGenerique;
using System.Xml.Serialization;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.DataManager.Engine;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [System.Xml.Serialization.XmlInclude(typeof(cPersonne_Morale_Type))]
    [System.Xml.Serialization.XmlInclude(typeof(cPersonne_Physique_Type))]
    [Serializable]
    public abstract class cPersonne_TypeBase : IEquatable<cPersonne_TypeBase>
    {
        private int _i32ExceptionType;

        #region Properties

        [XmlIgnore]
        public abstract string strLibelle { get; }

        public abstract string strCerfaDateLieu { get; }
        public abstract string strCerfaNom { get; }
        public abstract string strCerfaSiegeOuPrenom { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Chains to the public constructor with an empty id.
        /// </summary>
        private cPersonne_TypeBase() : this(string.Empty) { }
        private string _strId = string.Empty;
        public cPersonne_TypeBase(string pStrId)
        {
            // A null id is stored as the empty string, so StrId never returns null.
            _strId = pStrId ?? string.Empty;
        }

        #endregion

        #region Methods

        [XmlIgnore()]
        public string StrId
        {
            get
            {
                return _strId;
            }
            // Null or empty values are ignored, so an id once set cannot be cleared through this
            // property.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _strId = value;
                }
            }
        }

        [XmlIgnore]
        public int i32Exception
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

        public abstract bool  IsValid(ref cExceptionBase pPersonError);

        public virtual void CleanBeforeSign() { }


        #region Implementation de IEquatable<cPersonne_TypeBase>

        /// <summary>
        /// Two persons are equal when string.Compare, which is culture-sensitive and
        /// case-sensitive, finds their strLibelle values equal. The id is not compared, and a null
        /// argument gives false.
        /// </summary>
        public virtual bool Equals(cPersonne_TypeBase pPersonne)
        {
            if (pPersonne == null)
            {
                return false;
            }            
            return string.Compare(strLibelle, pPersonne.strLibelle) == 0;
        }

        #endregion
        #endregion
    }
}
