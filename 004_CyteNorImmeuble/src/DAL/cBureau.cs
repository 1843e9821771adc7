/*
 * Models a mortgage office reference made of a date, a volume and a number, and keeps these values
 * normalized, ordered, compared and written to XML. The setters shape every incoming value: a null
 * volume becomes an empty string, and the number is kept only as a canonical integer string from 0
 * to 99999, otherwise empty. CompareTo orders by date, then volume, then number, and Equals reuses
 * it. GetModifications reports field-by-field differences through cComparedValue. OnDeserializing
 * reads the XML attributes back through the same setters, so loaded values are normalized as well.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Common.Xml;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Classe représentant un Bureau des Hypothèques
    /// </summary>
    public class cBureau : cSerializeBase, IComparable<cBureau>, IEquatable<cBureau>, IModificationsLister<cBureau>
    {
        /// <summary>
        /// Element name returned by TagName for the serialized node.
        /// </summary>
        public const string TAGNAME = "bureau";
        /// <summary>
        /// constantes
        /// </summary>
        public struct DEFAULT_VALUES
        {
            /// <summary>
            /// This is a property rather than a const because a DateTime cannot be const.
            /// DateTime.MinValue stands for no date, which bolDateNotEmpty tests.
            /// </summary>
            public static DateTime DATE { get { return DateTime.MinValue; } }
            public const string NUMERO = "";
            public const string VOLUME = "";
        }

        /// <summary>
        /// Attributs sérialisés des bureaux des hypothèques
        /// </summary>
        public struct ATTRIBUTES
        {
            /// <summary>
            /// Attribute names written by OnSerializing and read by OnDeserializing. Changing one
            /// stops XML written with the old name from being read back.
            /// </summary>
            public const string DATE = "date";
            public const string VOLUME = "volume";
            public const string NUMERO = "numero";
        }

        #region variables
        /// <summary>
        ///		Date 
		/// </summary>
        private DateTime _dteDate = DEFAULT_VALUES.DATE;
        /// <summary>
        ///		numero 
		/// </summary>
        private string _strNumero = DEFAULT_VALUES.NUMERO;
        /// <summary>
        ///		Numero de volume
        /// </summary>
        private string _strVolume = DEFAULT_VALUES.VOLUME;
        #endregion

        #region constructeurs
        /// <summary>
        /// constructeur vide
        /// </summary>
        public cBureau() { }
        /// <summary>
        /// contructeur de recopie
        /// </summary>
        /// <param name="pBureau"></param>
        public cBureau(cBureau pBureau)
        {
            // Fields are copied directly, skipping the setters. The source already holds
            // normalized values, since its fields are only set through initializers, setters or
            // this constructor.
            if (null == pBureau)
                throw new ArgumentNullException("pBureau");
            _dteDate = pBureau._dteDate;
            _strNumero = pBureau._strNumero;
            _strVolume = pBureau._strVolume;
        }
        #endregion constructeurs

        #region accésseurs
        /// <summary>
        ///		Date 
		/// </summary>
        public DateTime dteDate
        {
            get { return _dteDate; }
            set { _dteDate = value; }
        }

        /// <summary>
        /// True when a date has been set, that is when it differs from DateTime.MinValue.
        /// </summary>
        public bool bolDateNotEmpty
        {
            get { return dteDate != DEFAULT_VALUES.DATE; }
        }
        /// <summary>
        ///		Volume
		/// </summary>
        public string strVolume
        {
            get { return _strVolume; }
            set 
            {
                // Null becomes empty so _strVolume is never null, which CompareTo relies on when
                // it calls _strVolume.CompareTo.
                if (null == value)
                {
                    _strVolume = string.Empty;
                }
                else
                    _strVolume = value;
            }
        }
        
        /// <summary>
        ///		Numero de volume
        /// </summary>
        public string strNumero
        {
            get { return _strNumero; }
            set
            {
                // Cleared first so any rejected input leaves an empty number rather than the
                // previous one. "abc", "-3" and "100000" all give "", while " 042 " parses to 42
                // and is stored as "42".
                _strNumero = string.Empty;
                int numero;
                if (null != value)
                {
                    if (int.TryParse(value, out numero))
                    {
                        if (numero >= 0 && numero <= 99999)
                        {
                            // Re-formatting drops leading zeros and signs, so "0012" and "+12"
                            // both store "12" and then compare equal.
                            _strNumero = numero.ToString();
                        }
                    }
                }
            }
        }

        #endregion accésseurs

        #region methodes liées à l'interface IComparable
        /// <summary>
        /// Action de comparaison entre deux occurences
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(cBureau other)
        {
            int liRetour;
            // A null argument gives -1, so a non-null instance sorts before null and Equals(null)
            // is false.
            if (null == other)
            {
                return -1;
            }
            else
            {
                liRetour = _dteDate.CompareTo(other._dteDate);
                if (0 != liRetour)
                {
                    return liRetour;
                }
                // Volume and number are compared as strings, not as integers, so the number "10"
                // sorts before "9".
                liRetour = _strVolume.CompareTo(other._strVolume);
                if (0 != liRetour)
                {
                    return liRetour;
                }
                liRetour = _strNumero.CompareTo(other._strNumero);
                if (0 != liRetour)
                {
                    return liRetour;
                }
            }
            return 0;
        }

        #endregion

        #region methodes liées à l'interface IEquatable
        public bool Equals(cBureau other)
        {
            // True only when date, volume and number all compare equal.
            return CompareTo(other) == 0;
        }
        #endregion

        #region methodes liées à l'interface ICompare
        /// <summary>
        /// Gets the modifications.
        /// </summary>
        /// <param name="pPublication">The p publ.</param>
        /// <returns></returns>
        public List<cComparedValue> GetModifications(cBureau pPublication, string pStrNumActe)
        {
            // A null argument yields an empty list. Otherwise the argument's values are passed
            // before this instance's values, under the labels Date, Volume and N°.
            List<cComparedValue> llstModif = new List<cComparedValue>();
            if (pPublication != null)
            {
                cComparedValue.GetModifications("Date", 
                                                pPublication.dteDate, 
                                                dteDate, 
                                                ref llstModif);
                cComparedValue.GetModifications("Volume", 
                                                pPublication.strVolume, 
                                                strVolume, 
                                                ref llstModif);
                cComparedValue.GetModifications("N°", 
                                                pPublication.strNumero, 
                                                strNumero, 
                                                ref llstModif);
            }
            return llstModif;
        }
        #endregion

        #region methodes liées à l'interface ISerialize
        /// <summary>
        /// Noeud XML de sérialisation
        /// </summary>
        public override string TagName
        {
            get { return TAGNAME; }
        }
        /// <summary>
        /// Sérialisation
        /// </summary>
        /// <param name="pSerialisedNode">Le noeaud sérialisé</param>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.DATE, dteDate, false, false, (System.DateTime)DEFAULT_VALUES.DATE);
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.VOLUME, strVolume, false);
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NUMERO, strNumero, false);
        }
        /// <summary>
        /// Désérialisation
        /// </summary>
        /// <param name="pDeserialisedNode">Le noeud désérialisé</param>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // Assigning through the properties normalizes what is read, so numero="00042" loads as
            // "42" and an out-of-range number loads as empty.
            dteDate = dteGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DATE, (DateTime)DEFAULT_VALUES.DATE);
            strVolume = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.VOLUME, DEFAULT_VALUES.VOLUME);
            strNumero = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NUMERO, DEFAULT_VALUES.NUMERO);
        }
        #endregion
    }
}
