/*
 * Keeps a tree of cFormatAttribut entries, each of which may hold a sub list in LstItem, and maps
 * them to "FormatAttribute" child elements. Most searches walk the tree depth first and return the
 * first match, by name, by name and value, or by value alone, all ignoring case. Callers set a
 * named value and tick the matching sub option, copy check states across, collect checked leaves,
 * and gather the upper-cased names of checked entries under the ExcludeOffice and ExcludeSystem
 * groups. The list is held by reference, so lists passed in or read out are shared with the
 * caller.
 */
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Xml;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cFormatAttributCollection : cSerializeBase, IEnumerable<cFormatAttribut>
    {
        /// <summary>
        /// Starts as an empty list. It becomes null only when null is passed to the list
        /// constructor or to LstFormatAttribut, and Count reports that case as -1.
        /// </summary>
        protected List<cFormatAttribut> _lstFormat = new List<cFormatAttribut>(0);
        public cFormatAttributCollection() { }
        /// <summary>
        /// Build the collection from an existing list of formats
        /// </summary>
        public cFormatAttributCollection(List<cFormatAttribut> pLstFormat)
        {
            // The given list is kept by reference, not copied, so Add, Remove and Clear also
            // change the caller's list until deserialization swaps in a new one.
            _lstFormat = pLstFormat;
        }

        /// <summary>
        /// Return number of formats, -1 if there is no list
        /// </summary>
        public int Count
        {
            get
            {
                if (_lstFormat != null) { return _lstFormat.Count; }
                else { return -1; }
            }
        }

        /// <summary>
        /// The list of format attributes
        /// </summary>
        public List<cFormatAttribut> LstFormatAttribut
        {
            get { return _lstFormat; }
            set { _lstFormat = value; }
        }        

        /// <summary>
        /// The ExcludeOffice attribute
        /// </summary>
        public cFormatAttribut ExcludeFileOffice
        {
            get
            {
                // Searches top-level entries only, unlike FindValue, which also descends into sub
                // lists.
                foreach (cFormatAttribut itemAttribut in _lstFormat)
                {
                    if (itemAttribut.Name.Equals("ExcludeOffice", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        return itemAttribut;
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// The ExcludeSystem attribute
        /// </summary>
        public cFormatAttribut ExcludeFileSystem
        {
            get
            {
                foreach (cFormatAttribut itemAttribut in _lstFormat)
                {
                    if (itemAttribut.Name.Equals("ExcludeSystem", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        return itemAttribut;
                    }
                }
                return null;
            }
            // The setter copies the given attribute's check state, value, sub list and label onto
            // every top-level ExcludeSystem entry. When there is none it does nothing, so it never
            // creates the group.
            set
            {
                foreach (cFormatAttribut itemAttribut in _lstFormat)
                {
                    if (itemAttribut.Name.Equals("ExcludeSystem", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        blnSetList(itemAttribut, value);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new list on every read, so changes to the result do not affect the collection.
        /// </summary>
        public List<string> GetAllExcludeFileNameOnly
        {
            get { return _GetAllExcludeFileNameOnly(); }
        }

        /// <summary>
        /// Recomputed from the whole tree on every read.
        /// </summary>
        public List<cFormatAttribut> GetOnlyTrueAttribut
        {
            get { return _GetOnlyTrueAttribut(_lstFormat); }
        }

        /// <summary>
        /// Add format in collection
        /// </summary>
        /// <param name="pCurrentFormat"></param>
        public void Add(cFormatAttribut pCurrentFormat)
        {
            _lstFormat.Add(pCurrentFormat);
        }

        /// <summary>
        /// Remove format in collection
        /// </summary>
        /// <param name="pCurrentFormat"></param>
        public void Remove(cFormatAttribut pCurrentFormat)
        {
            _lstFormat.Remove(pCurrentFormat);
        }

        public cFormatAttribut this[int pI32Index]
        {
            get
            {
                // An index at or beyond Count, or a null list, returns null. A negative index
                // reaches List and throws.
                if (_lstFormat != null && (pI32Index < _lstFormat.Count))
                { return _lstFormat[pI32Index]; }
                else { return null; }
            }
        }        
        /// <summary>
        /// Return the attribute of specified name in attribut collection
        /// </summary>
        /// <param name="pstrKeyName"></param>
        /// <returns></returns>
        public cFormatAttribut FindValue(string pstrKeyName)
        {
            return _FindAttrib(_lstFormat, pstrKeyName);
        }

        /// <summary>
        /// Modify value of specified format in attribut collection
        /// </summary>
        /// <param name="pstrKeyName"></param>
        /// <param name="pStrValue"></param>
        /// <returns></returns>
        public bool FindAndAffectValue(string pstrKeyName, string pStrValue)
        {
            // Returns false only when no attribute of that name exists anywhere in the tree. It
            // does not report whether a matching sub option was found and checked.
            return _FindAndAffectValueByName(_lstFormat, pstrKeyName, pStrValue);
        }

        public bool FindAndCheckByValue(string pStrValue)
        {
            // True when any entry at any depth has this value ignoring case. Names are not
            // compared.
            return _FindAndCheckByValue(_lstFormat, pStrValue);
        }

        /// <summary>
        /// Set the check state of the matching format in attribut collection
        /// </summary>
        /// <param name="pCurrentFormat"></param>
        public void Checked(cFormatAttribut pCurrentFormat)
        {
            // Finds the first entry in the tree with both the format's name and its value,
            // ignoring case, and copies the format's check state onto it. When nothing matches,
            // the helper's false result is dropped and nothing changes.
            _FindAndChecked(_lstFormat,pCurrentFormat);
        }

        /// <summary>
        /// Clear the collection
        /// </summary>
        public void Clear()
        {
            _lstFormat.Clear();
        }

        /// <summary>
        /// Return the checked attributes, descending into checked sub lists
        /// </summary>
        /// <param name="pCurrentAttrib"></param>
        /// <returns></returns>
        private List<cFormatAttribut> _GetOnlyTrueAttribut(List<cFormatAttribut> pCurrentAttrib)
        {
            // A checked entry with a non-empty sub list is never returned itself; it is replaced
            // by its own checked descendants. A checked entry with a null or empty sub list counts
            // as a leaf and is kept. An unchecked entry hides its whole subtree. Example: Office
            // (checked) with children Doc (checked) and Xls (unchecked), plus Pdf (checked, no
            // children), yields Doc and Pdf.
            List<cFormatAttribut> lstCheckedAttrib = new List<cFormatAttribut>(0);
            cFormatAttribut CurrentChecked = new cFormatAttribut();

            foreach (cFormatAttribut itemAttribut in pCurrentAttrib)
            {
                CurrentChecked = null;
                if (itemAttribut.Check)
                {
                    if (itemAttribut.LstItem != null)
                    {
                        if (itemAttribut.LstItem.Count > 0)
                        {
                            lstCheckedAttrib.AddRange(_GetOnlyTrueAttribut(itemAttribut.LstItem));
                        }
                        else
                        {
                            CurrentChecked = itemAttribut;
                        }
                    }
                    else
                    {
                        CurrentChecked = itemAttribut;
                    }
                }
                if (CurrentChecked != null) { lstCheckedAttrib.Add(CurrentChecked); }
            }
            return lstCheckedAttrib;
        }
        private List<string> _GetAllExcludeFileNameOnly()
        {
            List<string> lstResult = new List<string>(0);
            // Both loops run only when ExcludeOffice exists, and the second loop also needs
            // ExcludeFileSystem to exist. Only direct children are read, not deeper levels.
            if (ExcludeFileOffice != null)
            {
                foreach (cFormatAttribut itemAttribut in ExcludeFileOffice.LstItem)
                {
                    if (itemAttribut.Check)
                    {
                        // Names are stored upper-cased, so for example "Thumbs.db" is returned as
                        // "THUMBS.DB".
                        lstResult.Add(itemAttribut.Name.ToUpper());
                    }
                }
                if (ExcludeFileSystem != null)
                {
                    foreach (cFormatAttribut itemAttribut in ExcludeFileSystem.LstItem)
                    {
                        if (itemAttribut.Check)
                        {
                            lstResult.Add(itemAttribut.Name.ToUpper());
                        }
                    }
                }
            }
            return lstResult;
        }
        /// <summary>
        /// Copy the check state, value, sub items and label of an attribute onto another
        /// </summary>
        /// <param name="pCurrentList"></param>
        /// <param name="pCurrentListToReplace"></param>
        private void blnSetList(cFormatAttribut pCurrentList, cFormatAttribut pCurrentListToReplace)
        {
            // Name is not copied, so the target keeps its own name. LstItem is assigned by
            // reference, so target and source then share one sub list.
            pCurrentList.Check = pCurrentListToReplace.Check;
            pCurrentList.Value = pCurrentListToReplace.Value;
            pCurrentList.LstItem = pCurrentListToReplace.LstItem;
            pCurrentList.Label = pCurrentListToReplace.Label;
        }
        /// <summary>
        /// Set the value of the named attribute and check the matching sub attribute
        /// </summary>
        /// <param name="pCurrentList"></param>
        /// <param name="pstrKeyName"></param>
        /// <param name="pStrValue"></param>
        /// <returns></returns>
        private bool _FindAndAffectValueByName(List<cFormatAttribut> pCurrentList, string pstrKeyName, string pStrValue)
        {
            // Example: key "Template" with value "M1". The Template entry found anywhere in the
            // tree gets Value "M1" and is unchecked. Then, among its direct sub entries, the first
            // one named "TemplateName" with value "M1", or whose label text in parentheses is
            // "M1", is checked. For any other key, the sub entry's name and value must both equal
            // the value.
            cFormatAttribut itemFoundAttribut = _FindAttrib(pCurrentList, pstrKeyName);
            if (itemFoundAttribut != null)
            {
                // Only the named entry is unchecked. Sub entries keep their check state, so an
                // option ticked earlier stays ticked next to the new one.
                itemFoundAttribut.Value = pStrValue; itemFoundAttribut.Check = false;
                if (itemFoundAttribut.LstItem != null)
                {
                    if (itemFoundAttribut.LstItem.Count > 0)
                    {
                        string strNameChecked = pStrValue;
                        string strValueChecked = pStrValue;
                        if (pstrKeyName.Equals("Template", System.StringComparison.CurrentCultureIgnoreCase)) {strNameChecked = "TemplateName";}
                        cFormatAttribut CurrentSubAttribChecked =  _FindSubAttrib(itemFoundAttribut.LstItem, strNameChecked, strValueChecked);
                        if (CurrentSubAttribChecked != null)
                        {
                            CurrentSubAttribChecked.Check = true;
                        }
                    }
                }
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// Copy the check state of a format onto the matching attribute
        /// </summary>
        /// <param name="pCurrentList"></param>
        /// <param name="pCurrentFormat"></param>
        /// <returns></returns>
        private bool _FindAndChecked(List<cFormatAttribut> pCurrentList, cFormatAttribut pCurrentFormat)
        {
            // Calls the three-argument overload, which returns the matching attribute, not the
            // two-argument overload that only reports true or false.
            cFormatAttribut itemFoundAttribut = _FindAndCheckByValue(pCurrentList, pCurrentFormat.Name, pCurrentFormat.Value);
            if (itemFoundAttribut != null)
            {
                itemFoundAttribut.Check = pCurrentFormat.Check;
                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// Searches one level only. An entry matches when its name and value both equal the
        /// arguments ignoring case, or when its label contains '(' and the piece after the first
        /// '(', minus its last character, equals pstrValue. Example: the label "Word (DOC)" splits
        /// into "Word " and "DOC)", which is trimmed to "DOC", so a pstrValue of "doc" matches.
        /// </summary>
        public cFormatAttribut _FindSubAttrib(List<cFormatAttribut> pCurrentList, string pstrKeyName, string pstrValue)
        {
            string[] strLabel;
            foreach (cFormatAttribut itemAttribut in pCurrentList)
            {
                if (itemAttribut.Name.Equals(pstrKeyName, System.StringComparison.InvariantCultureIgnoreCase) && itemAttribut.Value.Equals(pstrValue, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return itemAttribut;
                }
                strLabel = itemAttribut.Label.Split('(');
                if (strLabel != null)
                {
                    if (strLabel.Length > 1)
                    {
                        if (pstrValue.Equals(strLabel[1].Substring(0, strLabel[1].Length - 1), System.StringComparison.CurrentCultureIgnoreCase))
                        {
                            return itemAttribut;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Pre-order depth-first walk: each entry is tested before its sub list is searched, and
        /// the whole sub list is searched before the next sibling. So in a list of A{B} and C, a
        /// name shared by B and C returns B.
        /// </summary>
        public cFormatAttribut _FindAttrib(List<cFormatAttribut> pCurrentList, string pstrKeyName)
        {
            foreach (cFormatAttribut itemAttribut in pCurrentList)
            {
                if (itemAttribut.Name.Equals(pstrKeyName, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return itemAttribut;
                }
                else
                {
                    if (itemAttribut.LstItem != null)
                    {
                        if (itemAttribut.LstItem.Count > 0)
                        {
                            cFormatAttribut formatAttribut = _FindAttrib(itemAttribut.LstItem, pstrKeyName);
                            if (formatAttribut != null)
                            {
                                return formatAttribut;
                            }
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Uses the same pre-order walk as _FindAttrib, but an entry must match both name and
        /// value, each ignoring case.
        /// </summary>
        private cFormatAttribut _FindAndCheckByValue(List<cFormatAttribut> pCurrentList, string pstrKeyName, string pStrValue)
        {
            foreach (cFormatAttribut itemAttribut in pCurrentList)
            {
                if (itemAttribut.Name.Equals(pstrKeyName, System.StringComparison.InvariantCultureIgnoreCase) && itemAttribut.Value.Equals(pStrValue, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return itemAttribut;
                }
                else
                {
                    if (itemAttribut.LstItem != null)
                    {
                        if (itemAttribut.LstItem.Count > 0)
                        {
                            cFormatAttribut formatAttribut = _FindAndCheckByValue(itemAttribut.LstItem, pstrKeyName, pStrValue);
                            if (formatAttribut != null)
                            {
                                return formatAttribut;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Walks the tree in the same order and stops at the first entry whose value matches.
        /// </summary>
        private bool _FindAndCheckByValue(List<cFormatAttribut> pCurrentList, string pStrValue)
        {
            foreach (cFormatAttribut itemAttribut in pCurrentList)
            {
                if (itemAttribut.Value.Equals(pStrValue, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
                else
                {
                    if (itemAttribut.LstItem != null)
                    {
                        if (itemAttribut.LstItem.Count > 0)
                        {
                            if (_FindAndCheckByValue(itemAttribut.LstItem, pStrValue)) { return true; }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The tag name of the serialization element.
        /// </summary>
        public new const string TAGNAME = "FormatAttribute";
        public override string TagName
        {
            get { return TAGNAME; }
        }
        /// <summary>
        /// A fresh list replaces the current one before reading, so a list given to the constructor
        /// is no longer the one being filled. Only direct child elements carrying this class's own
        /// tag are read.
        /// </summary>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            _lstFormat = new List<cFormatAttribut>(0);
            cFormatAttribut formatAttributCurrent;
            foreach (XmlNode XmlNodeCurrent in pDeserialisedNode.SelectNodes(TAGNAME))
            {
                formatAttributCurrent = new cFormatAttribut(); 
                formatAttributCurrent.Deserialize(XmlNodeCurrent);
                this.Add(formatAttributCurrent);
            }
        }
        protected override void OnSerializing(System.Xml.XmlNode pSerialisedNode)
        {            
            // Goes through CFormatAttributEnumerator, and each top-level entry writes itself as a
            // child of the given node.
            foreach (cFormatAttribut formatAttributCurrent in this)
            {
                formatAttributCurrent.Serialize(pSerialisedNode);
            }
        }  

        #region IEnumerable<cFormatAttribut> Membres

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>A System.Collections.Generic.IEnumerator{cFormatAttribut} that can be used to iterate through the collection.</returns>
        public IEnumerator<cFormatAttribut> GetEnumerator()
        {
            return new CFormatAttributEnumerator(this);
        }

        #endregion
        #region IEnumerable Membres
        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An System.Collections.IEnumerator object that can be used to iterate through the collection.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion        
    }
}
