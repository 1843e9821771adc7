using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Common.Xml;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Manage the lots for a given act
    /// </summary>
    public class cLotsSelectionnesParActe : cSerializeBase, IModificationsLister<cLotsSelectionnesParActe>
    {
        #region private struct _ELEMENTS

        /// <summary>
        /// SérialisationXML.- Eléments pour les lots sélectionnés par acte
        /// </summary>
        private struct _ELEMENTS
        {
            /// <summary>
            /// Nom du node "acte-lots"
            /// </summary>
            public const string TAGNAME = "acte-lots";
            /// <summary>
            /// Numéro d'acte
            /// </summary>
            public const string ATTRIBUT_NUM_ACTE = "num-acte";
            /// <summary>
            /// ID des lots
            /// </summary>
            public const string ATTRIBUT_LOTS = "lots";
        }
        #endregion

        /// <summary>
        /// Nom de l'element XML à utiliser pour la serialisation du document <see cref="cImmeuble"/>
        /// </summary>
        public const string TAGNAME = "actes-lots";

        /// <summary>
        /// Separator between lot ids inside the "lots" attribute, for example "12§7§30".
        /// </summary>
        private const char _LOT_ID_SEPARATOR = '§';

        /// <summary>
        /// Container comprenant un "filtre" (le numero d'acte) associé à la liste des Id des lots le composant
        /// </summary>
        private Dictionary<string, List<int>> _dicActesLotsIds;

        /// <summary>
        /// Lot ids are turned back into lots and lot numbers through this collection, so ids with
        /// no matching lot are skipped or shown as "?".
        /// </summary>
        private cLotCollection _LotsCollectionParent;

        /// <summary>
        /// Create a new instance of <see cref="T:cLotsSelectionnesParActe"/>
        /// </summary>
        /// <param name="pLotCollectionParent"><see cref="T:cLotCollection"/> containing the lots referred by this <see cref="T:cLotsSelectionnesParActe"/></param>
        public cLotsSelectionnesParActe(cLotCollection pLotCollectionParent)
        {
            if (pLotCollectionParent == null)
            {
                throw new Exception("LotCollectionParent ne peut pas être null !");
            }
            _dicActesLotsIds = new Dictionary<string, List<int>>();
            _LotsCollectionParent = pLotCollectionParent;
        }
        /// <summary>
        /// Create a new instance of <see cref="T:cLotsSelectionnesParActe"/> by cloning
        /// an existent one
        /// </summary>
        /// <param name="pLotsSelectionnesParActe"><see cref="T:cLotsSelectionnesParActe"/> to clone</param>
        /// <param name="pLotCollectionParent"><see cref="T:cLotCollection"/> containing the lots referred by this <see cref="T:cLotsSelectionnesParActe"/></param>
        public cLotsSelectionnesParActe(cLotsSelectionnesParActe pLotsSelectionnesParActe, cLotCollection pLotCollectionParent)
        {
            if (pLotCollectionParent == null)
            {
                throw new Exception("LotCollectionParent ne peut pas être null !");
            }
            _dicActesLotsIds = new Dictionary<string, List<int>>();
            foreach (string strNumActe in pLotsSelectionnesParActe._dicActesLotsIds.Keys)
            {
                // Each id list is copied, so changing the clone never changes the source.
                _dicActesLotsIds.Add(strNumActe, new List<int>(pLotsSelectionnesParActe._dicActesLotsIds[strNumActe]));
            }
            _LotsCollectionParent = pLotCollectionParent;
        }
        /// <summary>
        /// Clears all values from <see cref="T:cLotsSelectionnesParActe"/> 
        /// </summary>
        public void Clear()
        {
            _dicActesLotsIds.Clear();
        }

        /// <summary>
        /// Gets a <see cref="System.Collections.Generic.List&lt;System.Int32&gt;"/> containing the lot ids
        /// for the specified act number
        /// </summary>
        /// <param name="pStrNumActe"></param>
        /// <returns></returns>
        public List<int> GetLotIds(string pStrNumActe)
        {
            // A known act returns the stored list itself, so changes made by the caller affect
            // this object; an unknown act returns a new empty list that is not stored.
            if (_dicActesLotsIds.ContainsKey(pStrNumActe))
            {
                return _dicActesLotsIds[pStrNumActe];
            }
            return new List<int>();
        }

        /// <summary>
        /// The index is not used; the label names only the act.
        /// </summary>
        private static string _GetModificationLabel(uint puiIndex, string pStrNumActe)
        {
            return string.Format("Acte n° {0}", pStrNumActe);
        }

        /// <summary>
        /// Lists the differences between two <see cref="T:cLotsSelectionnesParActe"/>
        /// in a given act number
        /// </summary>
        /// <param name="pLotsSelectionnesParActe">The reference <see cref="T:cLotsSelectionnesParActe"/></param>
        /// <param name="pStrNumActe">The number of the act in which the selected lot are compared</param>
        /// <returns>An <see cref="System.Collections.Generic.List&lt;cComparedValue&gt;"/> containing the differences</returns>
        public List<cComparedValue> GetModifications(cLotsSelectionnesParActe pLotsSelectionnesParActe, string pStrNumActe)
        {
            List<cComparedValue> lstComparedValues = new List<cComparedValue>();
            if (pLotsSelectionnesParActe != null)
            {
                // Act number mapped to its lot numbers shown as text, for example "{ 3, 12 }" for
                // the earlier version and dicActesLotsIds2 for this one.
                Dictionary<string, string> dicActesLotsIds = new Dictionary<string, string>();
                Dictionary<string, string> dicActesLotsIds2 = new Dictionary<string, string>();
                // No act number given means every act on both sides is compared.
                if (string.IsNullOrEmpty(pStrNumActe))
                {
                    foreach (string strNumActe in pLotsSelectionnesParActe._dicActesLotsIds.Keys)
                    {
                        StringBuilder sb = new StringBuilder("{");
                        string strSep = " ";
                        foreach (int i32LotID in pLotsSelectionnesParActe._dicActesLotsIds[strNumActe])
                        {
                            sb.Append(strSep);
                            // Ids are resolved against each side's own lot collection, so a lot
                            // renumbered between versions shows up as a change.
                            sb.Append(_GetNumLot(i32LotID, pLotsSelectionnesParActe));
                            strSep = ", ";
                        }
                        sb.Append(" }");
                        dicActesLotsIds.Add(strNumActe, sb.ToString());
                    }
                    foreach (string strNumActe in _dicActesLotsIds.Keys)
                    {
                        StringBuilder sb = new StringBuilder("{");
                        string strSep = " ";
                        foreach (int i32LotID in _dicActesLotsIds[strNumActe])
                        {
                            sb.Append(strSep);
                            sb.Append(_GetNumLot(i32LotID, this));
                            strSep = ", ";
                        }
                        sb.Append(" }");
                        dicActesLotsIds2.Add(strNumActe, sb.ToString());
                    }
                }
                else
                {
                    if (pLotsSelectionnesParActe._dicActesLotsIds.ContainsKey(pStrNumActe))
                    {
                        StringBuilder sb = new StringBuilder("{");
                        string strSep = " ";
                        foreach (int i32LotID in pLotsSelectionnesParActe._dicActesLotsIds[pStrNumActe])
                        {
                            sb.Append(strSep);
                            sb.Append(_GetNumLot(i32LotID, pLotsSelectionnesParActe));
                            strSep = ", ";
                        }
                        sb.Append(" }");
                        dicActesLotsIds.Add(pStrNumActe, sb.ToString());
                    }
                    if (_dicActesLotsIds.ContainsKey(pStrNumActe))
                    {
                        StringBuilder sb = new StringBuilder("{");
                        string strSep = " ";
                        foreach (int i32LotID in _dicActesLotsIds[pStrNumActe])
                        {
                            sb.Append(strSep);
                            sb.Append(_GetNumLot(i32LotID, this));
                            strSep = ", ";
                        }
                        sb.Append(" }");
                        dicActesLotsIds2.Add(pStrNumActe, sb.ToString());
                    }
                }
                // The earlier version is passed first and this one second, matching old and new in
                // the report.
                cComparedValue.GetModifications(_GetModificationLabel, dicActesLotsIds, dicActesLotsIds2, ref lstComparedValues, false);
            }
            return lstComparedValues;
        }

        private static string _GetNumLot(int pi32LotId, cLotsSelectionnesParActe pLotsSelectionnesParActe)
        {
            foreach (cLot lot in pLotsSelectionnesParActe._LotsCollectionParent)
            {
                if (lot.i32Id == pi32LotId)
                {
                    return lot.strNumLot;
                }
            }
            // An id with no matching lot in the parent collection is shown as "?".
            return "?";
        }

        /// <summary>
        /// Remove an entry for the given act number
        /// </summary>
        /// <param name="pStrNumActe"></param>
        public void Remove(string pStrNumActe)
        {
            if (string.IsNullOrEmpty(pStrNumActe))
            {
                throw new ArgumentNullException("pStrNumActe");
            }
            if (_dicActesLotsIds.ContainsKey(pStrNumActe))
            {
                _dicActesLotsIds.Remove(pStrNumActe);
            }
        }

        /// <summary>
        /// Remove a lot for all acts
        /// </summary>
        /// <param name="pLot">The lot to remove</param>
        public void Remove(cLot pLot)
        {
            if (pLot == null)
            {
                throw new ArgumentNullException("pLot");
            }
            // Acts left empty are removed after the loop, because removing keys while enumerating
            // the dictionary would throw.
            List<string> lstNumActesVides = new List<string>();

            foreach (string strNumActe in _dicActesLotsIds.Keys)
            {
                List<int> lstLotsSelectionnes = _dicActesLotsIds[strNumActe];
                if (lstLotsSelectionnes.Contains(pLot.i32Id))
                {
                    // Only the first occurrence is removed; loading already drops duplicate ids.
                    lstLotsSelectionnes.Remove(pLot.i32Id);
                    if (lstLotsSelectionnes.Count == 0)
                    {
                        lstNumActesVides.Add(strNumActe);
                    }
                }
            }
            foreach (string strNumActe in lstNumActesVides)
            {
                _dicActesLotsIds.Remove(strNumActe);
            }
        }

        /// <summary>
        /// Liste des lots sélectionnés, acte par acte
        /// </summary>
        /// <returns>Une <see cref="System.String"/> de <see cref="T:cLotsSelectionnesParActe"/></returns>
        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            foreach (string strNumActe in _dicActesLotsIds.Keys)
            {
                if (retVal.Length > 0)
                {
                    retVal.AppendLine();
                }
                retVal.Append(string.Format("Acte n° {0,8} : ", strNumActe));
                retVal.Append("{");
                string strSeparateur = "";
                foreach (int i32LotID in _dicActesLotsIds[strNumActe])
                {
                    // Ids with no matching lot are left out silently; a lot with no number is
                    // shown as "?".
                    List<cLot> lstLots = _LotsCollectionParent.Select(pLot => pLot.i32Id == i32LotID);
                    if (lstLots.Count > 0)
                    {
                        retVal.Append(strSeparateur);
                        if (string.IsNullOrEmpty(lstLots[0].strNumLot))
                        {
                            retVal.Append("?");
                        }
                        else
                        {
                            retVal.Append(lstLots[0].strNumLot);
                        }

                        strSeparateur = ", ";
                    }
                }
                retVal.Append("}");
            }
            return retVal.ToString();
        }

        /// <summary>
        /// Number of entries in the <see cref="T:cLotsSelectionnesParActe"/>
        /// </summary>
        public int Count
        {
            get
            {
                return _dicActesLotsIds.Count;
            }
        }

        /// <summary>
        /// Gets a <see cref="System.Collections.Generic.IEnumerable&lt;System.String&gt;"/> for the numbers of all act
        /// in which there are selected lots referred in this cLotsSelectionnesActes
        /// </summary>
        public IEnumerable<string> strNumActesArray
        {
            get
            {
                return _dicActesLotsIds.Keys;
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="System.Collections.Generic.List&lt;T&gt;"/> containing the
        /// selected <see cref="T:cLot"/> for the given Act number
        /// </summary>
        /// <param name="pStrNumActe">Act Number (key) for the List of <see cref="T:cLot"/></param>
        /// <returns>
        /// - A <see cref="System.Collections.Generic.List&lt;T&gt;"/> containing the <see cref="T:cLot"/>
        /// - An empty <see cref="System.Collections.Generic.List&lt;T&gt;"/> if the given Act number is unknown by this <see cref="T:cLotsSelectionnesParActe"/>
        /// </returns>
        public List<cLot> this[string pStrNumActe]
        {
            get
            {
                if (string.IsNullOrEmpty(pStrNumActe))
                {
                    throw new ArgumentNullException("pStrNumActe", "Le n° d'acte doit être spécifié !");
                }
                if (_dicActesLotsIds.ContainsKey(pStrNumActe))
                {
                    List<cLot> retVal = new List<cLot>();
                    foreach (int i32LotID in _dicActesLotsIds[pStrNumActe])
                    {
                        // Lots are rebuilt from ids on every read, so the returned list is a new
                        // one and changing it does not change the selection.
                        List<cLot> lstLots = _LotsCollectionParent.Select(pLot => pLot.i32Id == i32LotID);
                        if (lstLots.Count > 0)
                        {
                            retVal.Add(lstLots[0]);
                        }
                    }
                    return retVal;
                }
                return new List<cLot>();
            }
            set
            {
                if (string.IsNullOrEmpty(pStrNumActe))
                {
                    throw new ArgumentNullException("pStrNumActe", "Le n° d'acte doit être spécifié !");
                }
                // Assigning null or an empty list removes the act, so an act never has an empty
                // entry.
                if (value == null || value.Count == 0)
                {
                    if (_dicActesLotsIds.ContainsKey(pStrNumActe))
                    {
                        _dicActesLotsIds.Remove(pStrNumActe);
                    }
                }
                else
                {
                    // Only the ids are kept; lots that are not in the parent collection are kept
                    // by id but are not returned by the getter.
                    List<int> lstLotIds = value.ConvertAll(pLot => pLot.i32Id);
                    if (_dicActesLotsIds.ContainsKey(pStrNumActe))
                    {
                        _dicActesLotsIds[pStrNumActe] = lstLotIds;
                    }
                    else
                    {
                        _dicActesLotsIds.Add(pStrNumActe, lstLotIds);
                    }
                }
            }
        }

        #region cSerializeBase Members

        /// <summary>
        /// Sérialisation XML : Nom de l'élément racine
        /// </summary>
        public override string TagName
        {
            get { return cLotsSelectionnesParActe.TAGNAME; }
        }

        /// <summary>
        /// Décodage XML
        /// </summary>
        /// <param name="pDeserialisedNode">Elément Racine</param>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            _dicActesLotsIds = new Dictionary<string, List<int>>();

            XmlNodeList actesLotsList = pDeserialisedNode.SelectNodes(_ELEMENTS.TAGNAME);
            // Neither a null result nor an empty one leaves any entry, since the dictionary was
            // emptied above.
            if (actesLotsList == null) return;

            foreach (XmlNode actesLotsNode in actesLotsList)
            {
                string strNumActe = strGetAttributeValue(actesLotsNode, _ELEMENTS.ATTRIBUT_NUM_ACTE);
                string strLotsIdsArray = strGetAttributeValue(actesLotsNode, _ELEMENTS.ATTRIBUT_LOTS);
                List<int> lstLotsIds = new List<int>();

                // Parts that are not integers are skipped, and a repeated id is kept only once.
                foreach (string strLotId in strLotsIdsArray.Split(_LOT_ID_SEPARATOR))
                {
                    int i32LotId = 0;

                    if (int.TryParse(strLotId, out i32LotId))
                    {
                        if (!lstLotsIds.Contains(i32LotId))
                        {
                            lstLotsIds.Add(i32LotId);
                        }
                    }
                }
                if (lstLotsIds.Count > 0)
                {
                    // Acts with no valid id are not kept; if an act number appears twice, Add
                    // throws.
                    _dicActesLotsIds.Add(strNumActe, lstLotsIds);
                }
            }
        }

        /// <summary>
        /// Sérialisation XML 
        /// </summary>
        /// <param name="pSerialisedNode">Element racine</param>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            foreach (string strNumActe in _dicActesLotsIds.Keys)
            {
                int i32NumActe = 0;
                
                // Act numbers that are not integers are not written, so they are lost after saving
                // and loading.
                if (!int.TryParse(strNumActe, out i32NumActe))
                {
                    continue;
                }
                List<int> lstLotsIds = _dicActesLotsIds[strNumActe];

                if (lstLotsIds.Count == 0)
                {
                    continue;
                }

                XmlNode actesLotsNode = pSerialisedNode.OwnerDocument.CreateElement(_ELEMENTS.TAGNAME);
                AddAttributeToNode(actesLotsNode, _ELEMENTS.ATTRIBUT_NUM_ACTE, strNumActe);

                StringBuilder sb = new StringBuilder();

                foreach (int i32LotId in lstLotsIds)
                {
                    // The separator goes between ids only, never in front of the first one.
                    if (sb.Length > 0) sb.Append(_LOT_ID_SEPARATOR);
                    sb.Append(i32LotId);
                }
                AddAttributeToNode(actesLotsNode, _ELEMENTS.ATTRIBUT_LOTS, sb.ToString());
                pSerialisedNode.AppendChild(actesLotsNode);
            }
        }

        #endregion

    }


}
