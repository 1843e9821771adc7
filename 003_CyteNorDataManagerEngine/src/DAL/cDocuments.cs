/*
 * Holds an ordered list of IDoc entries and reads and writes them as child elements of a
 * "Documents" XML node through the cSerializeBase hooks. A document can be appended as is, or
 * merged by exact name so that a match has its fields overwritten in place instead of being
 * duplicated. Lookups scan the list in order and return the first match or null. Enumeration goes
 * through cDocEnumerator, which walks the collection by index using the IDocuments indexer and
 * Count.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Core;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cDocuments : cSerializeBase, IEnumerable<IDoc>, IDocuments
    {
        #region Methods

        public int Count
        {
            get { return _Items.Count; }
        }

        /// <summary>
        /// This overload passes false for the update flag, so it always appends and never merges by
        /// name.
        /// </summary>
        public IDoc AddDocument(string pStrName, string pStrType, string pStrModel, string pStrMaster, string pStrLabel, string pStrSystemObjectId)
        {
            return AddDocument(pStrName, pStrType, pStrModel, pStrMaster, pStrLabel, false, pStrSystemObjectId);
        }

        public IDoc AddDocument(IDoc pDocToAdd, bool pBolUpdateIfNameExist)
        {
            if (null == pDocToAdd)
            {
                throw new ArgumentNullException("Document cannot be null");
            }

            IDoc docCurrent = null;

            // Merging uses GetDocByName, which compares names exactly and case-sensitively.
            // RemoveDocumentByName ignores case, so "Doc" and "doc" can both be added here and
            // then both be removed by one call.
            if (pBolUpdateIfNameExist)
            { docCurrent = GetDocByName(pDocToAdd.strName); }

            if (null == docCurrent)
            {
                docCurrent = pDocToAdd;
                // The instance passed in is stored itself, not a copy, so the caller's later
                // changes to it show in the collection.
                _Items.Add(docCurrent);
            }
            else
            {
                // fields update
                docCurrent.strName = pDocToAdd.strName;
                docCurrent.strType = pDocToAdd.strType;
                docCurrent.strModel = pDocToAdd.strModel;
                docCurrent.strMaster = pDocToAdd.strMaster;
                docCurrent.strLabel = pDocToAdd.strLabel;
                docCurrent.strSystemObjectId = pDocToAdd.strSystemObjectId;
            }

            // Returns the stored instance: the argument when it was appended, or the existing
            // entry after its fields were overwritten. Callers should keep this return value
            // rather than their argument.
            return docCurrent;
        }

        public IDoc AddDocument(string pStrName, string pStrType, string pStrModel, string pStrMaster, string pStrLabel, bool pBolUpdateIfNameExist, string pStrSystemObjectId)
        {
            IDoc docToAdd = new cDoc(pStrName, pStrType, pStrModel, pStrMaster, pStrLabel, pStrSystemObjectId);

            return AddDocument(docToAdd, pBolUpdateIfNameExist);
        }

        public IDoc GetDocByName(string pStrName)
        {
            foreach (IDoc doc in _Items)
            {
                if (doc.strName == pStrName)
                { return doc; }
            }

            return null;
        }

        public IDoc GetDocByModel(string pStrModel)
        {
            foreach (IDoc doc in _Items)
            {
                // Matches by case-sensitive substring. For example, "Lettre" finds a document
                // whose model is "LettreType", and the first such document in list order wins.
                if (doc.strModel.IndexOf(pStrModel) > -1)
                { return doc; }
            }

            return null;
        }

        public IDoc this[int pI32Index]
        {
            get
            {
                // An index at or beyond Count returns null instead of throwing. A negative index
                // still reaches List and throws ArgumentOutOfRangeException.
                if (_Items != null && (pI32Index < _Items.Count))
                { return _Items[pI32Index]; }
                else
                { return null; }
            }
        }

        public void AddRange(IDocuments pDocuments)
        {
            if (null != pDocuments)
            {
                // Each incoming document is merged by name, so documents already present are
                // updated rather than duplicated. For names not yet present, the incoming
                // instances themselves are stored.
                foreach (IDoc doc in pDocuments)
                { AddDocument(doc, true); }                
            }
        }

        public void RemoveDocumentByName(string pStrDocumentName)
        {
            // Removes every entry whose name equals the argument, ignoring case, not just the
            // first one.
            _Items.RemoveAll(doc => string.Compare(doc.strName, pStrDocumentName, true) == 0);
        }

        public void clear() { _Items.Clear(); }

        #endregion

        #region ISerializeBase Membres

        public new const string TAGNAME = "Documents";
        public override string TagName
        {
            get { return TAGNAME; }
        }


        #endregion

        #region Serialization & Deserialization
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            foreach (IDoc item in _Items)
            {
                item.Serialize(pSerialisedNode);
            }
        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            IDoc docCurrent;
            List<IDoc> lstCurrents = new List<IDoc>();
            // Only direct child elements named with cDoc's tag are read; any other children are
            // ignored.
            foreach (XmlNode XmlNodeCurrentChildren in pDeserialisedNode.SelectNodes(cDoc.TAGNAME))
            {
                docCurrent = new cDoc(); docCurrent.Deserialize(XmlNodeCurrentChildren); 
                lstCurrents.Add(docCurrent);
            }
            // The list is replaced as a whole only after every child has been read. Earlier
            // entries are discarded, and if a child's Deserialize throws, the old list stays in
            // place.
            _Items = lstCurrents;
        }
        #endregion

        #region IEnumerable<IDoc> Membres

        IEnumerator<IDoc> IEnumerable<IDoc>.GetEnumerator()
        {
            return new cDocEnumerator(this);
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>A System.Collections.Generic.IEnumerator{IDoc} that can be used to iterate through the collection.</returns>
        public IEnumerator<IDoc> GetEnumerator()
        {
            return new cDocEnumerator(this);
        }
        #endregion

        #region Properties

        public List<IDoc> Items
        {
            get { return _Items; }
        }

        #endregion

        #region IEnumerable Membres

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
        private List<IDoc> _Items = new List<IDoc>();
    }

    #region cDocEnumerator

    public class cDocEnumerator : IEnumerator<IDoc>
    {
        /// <summary>
        /// Count and the indexer are read through the interface on every step, so changes made to
        /// the collection during a loop are seen rather than detected.
        /// </summary>
        private IDocuments _Documents;
        private int _i32Index;
        public cDocEnumerator(IDocuments pDocuments)
        {
            _Documents = pDocuments;
            _i32Index = -1;
        }

        public IDoc Current
        {
            get
            {
                // Before the first MoveNext, or after Reset, the index is -1 and this throws.
                // After MoveNext returns false, the index equals Count and the cDocuments indexer
                // returns null.
                if (_i32Index == -1)
                {
                    throw new System.ArgumentException("no items to return, list is empty");
                }
                return _Documents[_i32Index];
            }
        }

        public void Dispose()
        {
        }

        object System.Collections.IEnumerator.Current
        {
            get { return this.Current; }
        }

        public bool MoveNext()
        {
            _i32Index = _i32Index + 1;
            return _i32Index < _Documents.Count;
        }

        public void Reset()
        {
            _i32Index = -1;
        }
    }

    #endregion
}
