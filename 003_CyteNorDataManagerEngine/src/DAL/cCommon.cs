namespace CyteNor.DataManager.Engine.DAL
{
    using System;
    using System.Xml;
    using System.Collections;
    using CyteNor.Immeuble;
    using CyteNor.Common.Xml;
    using CyteNor.Knowledge.DataManager;
    
    // ############################################################
    // #### CLASS DEFINITION -----
    // ############################################################    
    /// <summary>
    /// CLASS cCommon : Common datas (persistent)
    /// </summary>
    ///  <creationDate>29/07/2008</creationDate>
    public class cCommon : cSerializeBase, ICommon
    {

#region GlobalDefinitions

        /// <summary>
        /// Tag name to get this type in the xml schemas
        /// </summary>
        public const string TAGNAME = "Common";

        /// <summary>
        /// Global variables that may be used/set in the whole integration
        /// </summary>
        IVarCollection _Vars = new cVarCollection();

        /// <summary>
        /// The setter replaces the whole collection; variables added earlier through the old
        /// reference are no longer serialized by this instance.
        /// </summary>
        public IVarCollection Vars
        {
            get { return _Vars;}
            set {_Vars = value;}
        }

#endregion

#region Adders

        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pStrName">Variable name</param>
        /// <param name="pStrKey">Variable key</param>
        /// <param name="pStrNewValue">New value</param>
        /// <returns>The created variable</returns>
        public IVar AddCommonVar(string pStrName, string pStrKey, string pStrNewValue)
        {
            // Delegates with no update attempt, so repeated calls with the same key add
            // duplicates.
            return AddCommonVar(pStrName, pStrKey, pStrNewValue, false);
        }


        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pStrName">Variable name</param>
        /// <param name="pStrKey">Variable key</param>
        /// <param name="pStrNewValue">New value</param>
        /// <param name="pBolTryToUpdate">Try to Copy data in it</param>
        /// <returns>The created variable</returns>
        public IVar AddCommonVar(string pStrName, string pStrKey, string pStrNewValue, bool pBolTryToUpdate)
        {
            // Same defaults as the four-argument AddCommonVar but with an explicit update flag;
            // the occurrence is empty, so lookups match only variables stored with an empty
            // occurrence.
            return AddCommonVarVis(pStrName, pStrKey, string.Empty, pStrNewValue, "A", VAR_UPDATE_MODE.No, string.Empty, pBolTryToUpdate);
            
        }

        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pStrName">Variable name</param>
        /// <param name="pStrKey">Variable key</param>
        /// <param name="pStrNewValue">New value</param>
        /// <returns>The created variable</returns>
        public IVar AddCommonVar(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue)
        {
            // Visibility defaults to "A" and no update is attempted, so this always appends.
            return AddCommonVarVis(pStrName, pStrKey, pStrOccurence, pStrNewValue, "A");
        }


        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pStrName">Variable name</param>
        /// <param name="pStrKey">Variable key</param>
        /// <param name="pStrNewValue">New value</param>
        /// <param name="pBolTryToUpdate">Try to Copy data in it</param>
        /// <returns>The created variable</returns>
        public IVar AddCommonVar(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue, bool pBolTryToUpdate)
        {
            // Keeps the caller's occurrence so that an update matches the exact key and occurrence
            // pair.
            return AddCommonVarVis(pStrName, pStrKey, pStrOccurence, pStrNewValue, "A", VAR_UPDATE_MODE.No, string.Empty, pBolTryToUpdate);
        }

        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pStrName">Variable name</param>
        /// <param name="pStrKey">Variable key</param>
        /// <param name="pStrNewValue">New value</param>
        /// <param name="strVisibility">Visibility</param>
        /// <returns>The created variable</returns>
        public IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrNewValue, string strVisibility)
        {
            // Occurrence is left empty; the call then goes on with update mode No and no update
            // attempt.
            return AddCommonVarVis(pStrName, pStrKey, string.Empty, pStrNewValue, strVisibility);
        }

        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pStrName">Variable name</param>
        /// <param name="pStrKey">Variable key</param>
        /// <param name="pStrNewValue">New value</param>
        /// <param name="strVisibility">Visibility</param>
        /// <param name="pBolTryToUpdate">Try to Copy data in it</param>
        /// <returns>The created variable</returns>
        public IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrNewValue, string strVisibility, bool pBolTryToUpdate)
        {
            return AddCommonVarVis(pStrName, pStrKey, string.Empty, pStrNewValue, strVisibility, pBolTryToUpdate);
        }

        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pStrName">Variable name</param>
        /// <param name="pStrKey">Variable key</param>
        /// <param name="pStrNewValue">New value</param>
        /// <param name="pStrVisibility">Visibility</param>
        /// <param name="pBolTryToUpdate">Try to Copy data in it</param>
        /// <returns>The created variable</returns>
        public IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue, string pStrVisibility, bool pBolTryToUpdate)
        {
            // Update mode defaults to No before the frame model default is filled in.
            return AddCommonVarVis(pStrName, pStrKey, pStrOccurence, pStrNewValue, pStrVisibility, VAR_UPDATE_MODE.No, pBolTryToUpdate);
        }

        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pStrName">Variable name</param>
        /// <param name="pStrKey">Variable key</param>
        /// <param name="pStrNewValue">New value</param>
        /// <param name="pStrVisibility">Visibility</param>
        /// <returns>The created variable</returns>
        public IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue, string pStrVisibility)
        {
            // No update flag is given here, so the chain ends with pBolTryToUpdate false.
            return AddCommonVarVis(pStrName, pStrKey, pStrOccurence, pStrNewValue, pStrVisibility, VAR_UPDATE_MODE.No);
        }

        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pStrName">Variable name</param>
        /// <param name="pStrKey">Variable key</param>
        /// <param name="pStrNewValue">New value</param>
        /// <param name="pStrVisibility">Visibility</param>
        /// <param name="pUpdateMode">Update mode</param>
        /// <param name="pBolTryToUpdate">Try to Copy data in it</param>
        /// <returns>The created variable</returns>
        public IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue, string pStrVisibility, VAR_UPDATE_MODE pUpdateMode, bool pBolTryToUpdate)
        {
            // The frame model is empty because this overload has no frame parameter.
            return AddCommonVarVis(pStrName, pStrKey, pStrOccurence, pStrNewValue, pStrVisibility, pUpdateMode, string.Empty, pBolTryToUpdate);
        }

        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pStrName">Variable name</param>
        /// <param name="pStrKey">Variable key</param>
        /// <param name="pStrNewValue">New value</param>
        /// <param name="pStrVisibility">Visibility</param>
        /// <param name="pUpdateMode">Update mode</param>
        /// <returns>The created variable</returns>
        public IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue, string pStrVisibility, VAR_UPDATE_MODE pUpdateMode)
        {
            return AddCommonVarVis(pStrName, pStrKey, pStrOccurence, pStrNewValue, pStrVisibility, pUpdateMode, string.Empty);
        }

        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pStrName">Variable name</param>
        /// <param name="pStrKey">Variable key</param>
        /// <param name="pStrNewValue">New value</param>
        /// <param name="pStrVisibility">Visibility</param>
        /// <param name="pUpdateMode">Update mode</param>
        /// <param name="pStrFrameModel">the frame model to be use when source is from Frame##</param>
        /// <returns>The created variable</returns>
        public IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue, string pStrVisibility, VAR_UPDATE_MODE pUpdateMode, string pStrFrameModel)
        {
            // Passing false means a duplicate key and occurrence is appended rather than merged.
            return AddCommonVarVis(pStrName, pStrKey, pStrOccurence, pStrNewValue, pStrVisibility, pUpdateMode, pStrFrameModel, false);
        }

        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pStrName">Variable name</param>
        /// <param name="pStrKey">Variable key</param>
        /// <param name="pStrNewValue">New value</param>
        /// <param name="pStrVisibility">Visibility</param>
        /// <param name="pUpdateMode">Update mode</param>
        /// <param name="pBolTryToUpdate">Try to Copy data in it</param>
        /// <returns>The created variable</returns>
        public IVar AddCommonVarVis(string pStrName, string pStrKey, string pStrOccurence, string pStrNewValue, string pStrVisibility, VAR_UPDATE_MODE pUpdateMode, string pStrFrameModel, bool pBolTryToUpdate)
        {
            // Final overload that every AddCommonVar and AddCommonVarVis variant reaches; the
            // others only fill defaults: empty occurrence, visibility "A", update mode No, empty
            // frame model, and no update attempt.
            cVar ret = new cVar();
            ret.strName = pStrName;
            // A fresh variable never has a previous value, so the old value starts as null rather
            // than empty.
            ret.strOldValue = null;
            ret.strValue = pStrNewValue;
            ret.strKey = pStrKey;
            ret.strOccurence = pStrOccurence;
            ret.strVisibility = pStrVisibility;
            ret.UpdateMode = pUpdateMode;
            // The frame model is stored in strFrameHandle; the other overloads pass an empty
            // string here.
            ret.strFrameHandle = pStrFrameModel;

            // The cast selects the IVar overload below instead of recursing into a string
            // overload.
            AddCommonVar((IVar)ret, pBolTryToUpdate);

            // Returns the new object even when it was copied into an existing variable and not
            // added itself.
            return ret;
        }


        /// <summary>
        /// Add a common variable 
        /// </summary>
        /// <param name="pVar">Variable</param>
        /// <param name="pBolTryToUpdate">Try to Copy data in it</param>
        public void AddCommonVar(IVar pVar, bool pBolTryToUpdate)
        {
            bool l_bolAdd = true;
            if (pBolTryToUpdate)
            {
                // Looks up an existing variable by key and occurrence only; the name does not take
                // part in the match, so a variable with a different name but the same key and
                // occurrence is overwritten.
                IVar l_varFound = _Vars.GetVarByKey(pVar.strKey, pVar.strOccurence);
                if (l_varFound != null)
                {
                    // The found variable is updated in place from pVar and pVar itself is not
                    // stored, so callers holding the returned variable from AddCommonVarVis hold
                    // an object that is not in the collection when an update happened.
                    l_varFound.Copy(pVar);
                    l_bolAdd = false;
                }
            }

            // Without pBolTryToUpdate the variable is always appended, so the collection may hold
            // several variables with the same key and occurrence.
            if (l_bolAdd)
            {
                ((System.Collections.Generic.ICollection<IVar>)_Vars).Add(pVar);
            }
        }
#endregion

#region ISerialize


        /// <summary>
        /// Get the TagName of this class
        /// </summary>
        public override string TagName
        {
            // Must stay equal to TAGNAME so that saved XML is recognised when read back.
            get { return TAGNAME; }
        }

        ///<summary>
        /// Serialize a node
        /// </summary>
        ///<param name="pSerialisedNode">Node to serialize</param>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // The variables are written as children of the node produced for TAGNAME, so reading
            // back expects the same layout.
            _Vars.SerializeIn(pSerialisedNode);
        }

        ///<summary>
        /// Deserialize a node
        /// </summary>
        ///<param name="pDeserialisedNode">Node to deserialize</param>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
           // Loads into the current collection rather than a new one; whether existing entries are
           // kept depends on DeserializeFrom.
           _Vars.DeserializeFrom(pDeserialisedNode);
        }
#endregion

        
    }


    /// <summary>
    /// Attribut to define a code constant
    /// </summary>
    public class cCodeAttribute : Attribute
    {
        /// <summary>
        /// Holds the code constant given at declaration; it cannot change after construction
        /// because there is no setter.
        /// </summary>
        private String _value;
        public cCodeAttribute(String value)
        {
            _value = value;
        }

        public String Value
        {
            get { return _value; }
        }

    }

}
