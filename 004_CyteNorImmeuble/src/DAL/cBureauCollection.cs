using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

using CyteNor.Common.Compare;
using CyteNor.Common.Core;
using CyteNor.Common.Xml;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Collection des bureaux de renseignements d'hypotheques
    /// </summary>
    public class cBureauCollection : cSerializeBase, IComparable<cBureauCollection>, IEquatable<cBureauCollection>, IModificationsLister<cBureauCollection>
    {
        /// <summary>
        /// Nom de l'élément racine
        /// </summary>
        public const string TAGNAME = "bureaux-hypotheques";

        /// <summary>
        /// Always set; the Items setter turns null into an empty list.
        /// </summary>
        private List<cBureau> _lstItems;

        /// <summary>
        /// Constructeur
        /// </summary>
        public cBureauCollection()
        {
            _lstItems = new List<cBureau>();
        }

        /// <summary>
        /// Copy constructeur
        /// </summary>
        /// <param name="pBureauCollection">La collection à copier</param>
        public cBureauCollection(cBureauCollection pBureauCollection)
        {
            _lstItems = new List<cBureau>();
            // construction des objets bureaux
            foreach (cBureau i in pBureauCollection._lstItems)
            {
                // Each bureau is copied; the source must not be null or this throws.
                _lstItems.Add(new cBureau(i));
            }
        }


        /// <summary>
        /// Nombre d'éléments dans la collection
        /// </summary>
        public int Count
        {
            get { return _lstItems.Count; }
        }

        /// <summary>
        /// Retourne la collection
        /// </summary>
        public List<cBureau> Items
        {
            // Returns the live list, so changes made through it change this collection.
            get { return _lstItems; }
            set
            {
                if (value == null)
                {
                    _lstItems = new List<cBureau>(); // doit être toujours positionné
                }
                else
                {                    _lstItems = value;                }
            }
        }

        /// <summary>
        /// L'accesseur de l'élément à l'index spécifié
        /// </summary>
        /// <param name="index">Index de l'élément</param>
        /// <returns>L'élément</returns>
        public cBureau this[int index]
        {
            get
            {
                Debug.Assert(0 <= index);
                // This check allows index equal to Count, which the list itself rejects by
                // throwing.
                Debug.Assert(index <= _lstItems.Count);
                return _lstItems[index];
            }
            set
            {
                Debug.Assert(0 <= index);
                Debug.Assert(index <= _lstItems.Count);
                _lstItems[index] = value;
            }
        }

        /// <summary>
        /// Ajouter un élément à la fin de la collection
        /// </summary>
        /// <param name="pBureau">L'élément à ajouter</param>
        public void Add(cBureau pBureau)
        {
            Debug.Assert(pBureau != null);
            _lstItems.Add(pBureau);
        }

        #region IComparable<cBureauCollection> Members

        /// <summary>
        /// Comparer
        /// </summary>
        /// <param name="other">Object à comparer</param>
        /// <returns>
        /// -1 : other est null ou un élément de cBureauCollection n'a pas de correspondance dans other
        ///  1 : nombre d'éléments différents ou éléments non identiques
        ///  0 : Égaux
        /// </returns>
        public int CompareTo(cBureauCollection other)
        {
            if (other == null)
            {
                return -1;
            }
            // Counts the items of this collection that have an exact match in other.
            int nbElementsPareils = 0;
            int nbElementsPareilsLocaux;
            int nbElementsPareilsOther;

            foreach (cBureau thisBureau in _lstItems)
            {
                nbElementsPareilsLocaux = 0;
                foreach (cBureau otherBureau in other._lstItems)
                {
                    int iCompareResult = thisBureau.CompareTo(otherBureau);
                    if (iCompareResult < 0)
                    {
                        // Counts only items of other that sort after this one; a positive result
                        // counts toward neither total.
                        nbElementsPareilsLocaux++;
                        continue;
                    }
                    if (iCompareResult == 0)
                    {
                        nbElementsPareils++;
                        break;
                    }
                }
                // Gives -1 only when every item of other sorted after this one; a mismatch with
                // any positive result falls through and ends as 1.
                if (nbElementsPareilsLocaux == other._lstItems.Count) // aucune correspondance trouvée
                {
                    return -1;
                }
            }
            // Equal needs the same count and an exact match for every item; duplicates can be
            // matched by the same item of other.
            if (_lstItems.Count == other._lstItems.Count && _lstItems.Count == nbElementsPareils)
            {
                return 0;
            }
            return 1;
        }

        #endregion

        #region IEquatable<cBureauCollection> Members

        /// <summary>
        /// Determines si 2 cBureauCollections sont identiques
        /// </summary>
        /// <param name="other"></param>
        /// <returns>true si identiques, false sinon</returns>
        public bool Equals(cBureauCollection other)
        {
            return (this.CompareTo(other) == 0);
        }

        #endregion

        private static string _GetModificationLabel(uint puiIndex, cBureau pBureau)
        {
            // Index 1 gives "1ère publication", for example 3 gives "3ème publication".
            if (puiIndex == 1)
            {
                return "1ère publication";
            }
            else
            {
                return string.Format("{0}ème publication", puiIndex);
            }
        }

        /// <summary>
        /// Compare un cBureauCollection avec un cBureauCollection spécifié
        /// les différences étant stockées dans un cComparedValue
        /// </summary>
        /// <param name="pPublications">le cBureauCollection à contrôler</param>
        /// <param name="pStrNumActe">Numéro d'acte pour identifier les modifications dans le futur report</param>
        /// <returns>un cComparedValueCollection qui contient les différences du cBureauCollection</returns>
        public List<cComparedValue> GetModifications(cBureauCollection pPublications, string pStrNumActe)
        {
            List<cComparedValue> lstModifications = new List<cComparedValue>();
            if (pPublications != null)
            {
                // The earlier version's items are passed first and this one's second; the final
                // true is passed unchanged to the shared comparer.
                cComparedValue.GetModifications(_GetModificationLabel,
                                                pPublications.Items, Items,
                                                ref lstModifications,
                                                pStrNumActe, true);
            }
            return lstModifications;
        }


        /// <summary>
        /// Retire l'élément à la position indiquée
        /// </summary>
        /// <param name="index">Position de l'élément à retirer</param>
        /// <returns>L'élément retiré</returns>
        public cBureau RemoveAt(int index)
        {
            cBureau retVal;

            Debug.Assert(0 <= index);
            Debug.Assert(index <= _lstItems.Count);
            retVal = _lstItems[index];
            _lstItems.RemoveAt(index);
            return retVal;
        }

        #region cSerializeBase Members

        /// <summary>
        /// Nom de l'élément racine.
        /// </summary>
        public override string TagName
        {
            get { return TAGNAME; }
        }

        /// <summary>
        /// Sérialisation XML :
        /// Appelé par la classe de base
        /// </summary>
        /// <param name="pSerialisedNode">Elément racine</param>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // recopier les bureaux
            foreach (cBureau bureau in this.Items)
            {
                bureau.Serialize(pSerialisedNode);
            }

        }

        /// <summary>
        /// Décodage XML
        /// Appelé par la classe de base
        /// </summary>
        /// <param name="pDeserialisedNode">Element Racine</param>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            cBureau bureau;

            // Loading replaces the whole list, dropping any bureaux already held.
            _lstItems = new List<cBureau>();
            // refaire la list
            foreach (XmlNode n in pDeserialisedNode.SelectNodes("bureau"))
            {
                bureau = new cBureau();
                bureau.Deserialize(n);
                _lstItems.Add(bureau);
            }
        }

        #endregion
    }
}
