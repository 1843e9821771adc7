using System.Xml;
using System.Text;
using System.Collections.Generic;

using CyteNor.Common;
using CyteNor.Common.Core;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.DAL
{
    /// <summary>
    /// Represents a physical or a legal person. A person is identified by their number and their occurrence.
    /// </summary>
    public class cPerson : cSerializeBase, IPerson
    {
        #region Private deserializable fields

        /// <summary>
        /// Private memebers variable dedicated to hold all var (infos about the person) linked to this person.
        /// </summary>
        private IVarCollection _Vars = new cVarCollection();
        /// <summary>
        /// Memebers variable dedicated to hold the marital status content. 
        /// They are updated when we need to know the marriage type to return a folder.
        /// </summary>
        private IMaritalHistory _MaritalHistory = new cMaritalHistory();


        #endregion

        #region Private fields

        /// <summary>
        /// A spouse is not copied or serialized by this class's own code.
        /// </summary>
        private IPerson _spouse;
        private List<IPerson> _twins;
        
        #endregion

        string _strId = string.Empty;
        /// <summary>
        /// Returns the person id.
        /// </summary>
        public string strId
        {
            // The id is cached on the first non-empty read, so changing NUMERO afterwards is not
            // reflected.
            get
            {
                if (string.IsNullOrEmpty(_strId))
                {
                    IVar varIdPerson = Vars.GetVarByKey("NUMERO");
                    if (varIdPerson != null)
                    {
                        _strId = varIdPerson.strValue;
                    }
                }

                return _strId;
            }
        }

        #region IPerson implementation
        public const string TAGNAME = "Person";

        #region Public methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        public cPerson()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="pPersonToCopy">he person to be copied</param>
        public cPerson(cPerson pPersonToCopy)
        {
            // The copy is performed by the base class Copy, using the serialization hooks below.
            Copy(pPersonToCopy);
        }

        /// <summary>
        /// Returns a copy of the current person.
        /// </summary>
        public IPerson GetCopy()
        {
            return new cPerson(this);
        }

        /// <summary>
        /// Returns the var infos.
        /// </summary>
        public IVarCollection Vars
        {
            get
            {
                return _Vars;
            }
            set { _Vars = value; }
        }

        /// <summary>
        /// Return the history of marital infos.
        /// </summary>
        public IMaritalHistory MaritalHistory
        {
            get { return _MaritalHistory; }
            set { _MaritalHistory = value; }
        }

        /// <summary>
        /// Returns the spouse for a couple.
        /// </summary>
        public IPerson Spouse
        {
            get { return _spouse; }
            set { _spouse = value; }
        }

        /// <summary>
        /// Returns the person children.
        /// </summary>
        public List<IPerson> Twins
        {
            get
            {
                if (_twins == null)
                {
                    _twins = new List<IPerson>();
                }
                return _twins;
            }
        }

        /// <summary>
        /// Add a new Var dedicated to store info to the collection.
        /// </summary>
        /// <param name="pStrName">Var name</param>
        /// <param name="pStrKey">Var Key</param>
        /// <param name="pStrNewValue">Var Value</param>
        /// <returns>The wanted Var</returns>
        public IVar AddCommonVar(string pStrName, string pStrKey, string pStrNewValue)
        {
            return AddCommonVar(pStrName, pStrKey, pStrNewValue, VAR_UPDATE_MODE.No);
        }

        /// <summary>
        /// Add a new Var to the collection.
        /// </summary>
        /// <param name="pStrName">Var name</param>
        /// <param name="pStrKey">Var Key</param>
        /// <param name="pStrNewValue">Var Value</param>
        /// /// <param name="pUpdateMode">Kind of update for this var</param>
        /// <returns>The wanted Var</returns>
        public IVar AddCommonVar(string pStrName, string pStrKey, string pStrNewValue, VAR_UPDATE_MODE pUpdateMode)
        {
            return AddCommonVar(pStrName, pStrKey, pStrNewValue, string.Empty, pUpdateMode);
        }

        /// <summary>
        /// Add a new Var dedicated to store info to the collection.
        /// </summary>
        /// <param name="pStrName">Var name</param>
        /// <param name="pStrKey">Var Key</param>
        /// <param name="pStrNewValue">Var Value</param>
        /// <param name="pStrOccurence">Var occurence</param>
        /// <returns>The wanted Var</returns>
        public IVar AddCommonVar(string pStrName, string pStrKey, string pStrNewValue, string pStrOccurence)
        {
            return AddCommonVar(pStrName, pStrKey, pStrNewValue, pStrOccurence, VAR_UPDATE_MODE.No);
        }

        /// <summary>
        /// Add a new Var to the collection.
        /// </summary>
        /// <param name="pStrName">Var name</param>
        /// <param name="pStrKey">Var Key</param>
        /// <param name="pStrNewValue">Var Value</param>
        /// <param name="pStrOccurence">Var occurence</param>
        /// /// <param name="pUpdateMode">Kind of update for this var</param>
        /// <returns>The wanted Var</returns>
        public IVar AddCommonVar(string pStrName, string pStrKey, string pStrNewValue, string pStrOccurence, VAR_UPDATE_MODE pUpdateMode)
        {
            cVar infoVarSituFam = new cVar();
            infoVarSituFam.strName = pStrName;
            infoVarSituFam.strValue = pStrNewValue;
            infoVarSituFam.strKey = pStrKey;
            infoVarSituFam.UpdateMode = pUpdateMode;
            if (!string.IsNullOrEmpty(pStrOccurence))
            {
                infoVarSituFam.strOccurence = pStrOccurence;
            }

            Vars.Add(infoVarSituFam);
            return infoVarSituFam;
        }

        /// <summary>
        /// Sets all var like updated.
        /// </summary>
        public void ResetOldValues()
        {
            // Accepting the current values also resets the data state to Undefine.
            base.DataState = cDataState.Undefine;
            Vars.ResetOldValues();
            MaritalHistory.ResetOldValues();
        }

        /// <summary>
        /// Sets all var like old.
        /// </summary>
        public void RestoreOldValues()
        {
            base.DataState = cDataState.Undefine;
            Vars.RestoreOldValues();
            MaritalHistory.RestoreOldValues();
        }

        /// <summary>
        /// Sets all Person's variables update mode logic with the specified value.
        /// </summary>
        /// <param name="pUpdateMode">The update mode.</param>
        public void SetDataUpdate(VAR_UPDATE_MODE pUpdateMode)
        {
            // The loop casts each item to cVar, so an IVar of another type in the collection
            // throws an InvalidCastException.
            foreach (cVar varModify in _Vars)
            {
                BolSetDataUpdate(varModify, pUpdateMode);
            }
        }

        /// <summary>
        /// Sets the update mode logic with the specified value of the Person's specified variable.
        /// </summary>
        /// <param name="pStrVarKey">The variable key.</param>
        /// <param name="pUpdateMode">The update mode.</param>
        public bool BolSetDataUpdate(string pStrVarKey, VAR_UPDATE_MODE pUpdateMode)
        {
            return BolSetDataUpdate(_Vars.GetVarByKey(pStrVarKey), pUpdateMode);
        }

        /// <summary>
        /// Sets the update mode logic with the specified value of the Person's specified variable object.
        /// </summary>
        /// <param name="pVar">The variable object.</param>
        /// <param name="pUpdateMode">The update mode.</param>
        public bool BolSetDataUpdate(IVar pVar, VAR_UPDATE_MODE pUpdateMode)
        {
            if (pVar != null)
            {
                pVar.UpdateMode = pUpdateMode;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Override ToString method for link xpath and data selected
        /// </summary>
        public override string ToString()
        {
            StringBuilder myStringbuilder = new StringBuilder();
            if (_Vars != null)
            {
                IVar NumVar = _Vars.GetVarByKey("NUMERO");
                if (NumVar != null && !string.IsNullOrEmpty(NumVar.strValue))
                {
                    myStringbuilder.Append(NumVar.strValue);
                }
                myStringbuilder.Append("/");
                IVar VarContext = _Vars.GetVarByKey("CONTEXT");
                if (VarContext != null && !string.IsNullOrEmpty(VarContext.strValue))
                {
                    myStringbuilder.Append(VarContext.strValue);
                }
                myStringbuilder.Append("/");
                IVar VarOccurrence = _Vars.GetVarByKey("OCCURENCE");
                if (VarOccurrence != null && !string.IsNullOrEmpty(VarOccurrence.strValue))
                {
                    myStringbuilder.Append(VarOccurrence.strValue);
                }
                myStringbuilder.Append(": ");
                myStringbuilder.Append(this.strGetDenomination());
            }
            return myStringbuilder.ToString();
        }

        /// <summary>
        /// Load all twins for this person.
        /// </summary>
        /// <param name="pFolder">The folder which contains all the persons associated.</param>
        public void LoadTwins(IFolder pFolder)
        {
            // Twins share NUMERO and differ in OCCURENCE or CONTEXT, compared case-insensitively,
            // so the person itself is excluded. Every person must have all three vars, or this
            // throws a NullReferenceException.
            _twins = pFolder.Persons.FindAll(delegate(IPerson p) { return (string.Compare(p.Vars.GetVarByKey("NUMERO").strValue, Vars.GetVarByKey("NUMERO").strValue, true) == 0 && (string.Compare(p.Vars.GetVarByKey("OCCURENCE").strValue, Vars.GetVarByKey("OCCURENCE").strValue, true) != 0 || (string.Compare(p.Vars.GetVarByKey("CONTEXT").strValue, Vars.GetVarByKey("CONTEXT").strValue, true) != 0))); });

        }

        /// <summary>
        /// Retrieve the denomination from the vars. The result can be string.Empty.
        /// </summary>
        public string strGetDenomination()
        {
            string strContent = string.Empty;
            string strTitre = string.Empty;

            // A missing TYPE falls back to the default denomination. For "PP ", CODETITRE, PRENOM
            // and NOM are required, or this throws a NullReferenceException.
            IVar varType = Vars.GetVarByKey("TYPE");
            switch (varType != null ? varType.strValue : string.Empty)
            {
                case "PP ":
                    switch (Vars.GetVarByKey("CODETITRE").strValue)
                    {
                        case "M.   ":
                            strTitre = "M.";
                            break;
                        case "MME  ":
                            strTitre = "Mme";
                            break;
                        case "MELLE":
                            strTitre = "Melle";
                            break;
                        default:
                            break;
                    }

                    // An unknown title leaves a leading space, e.g. " Jean Dupont".
                    strContent = string.Format("{0} {1} {2}", strTitre, Vars.GetVarByKey("PRENOM").strValue, Vars.GetVarByKey("NOM").strValue);

                    break;
                default:
                    IVar varDenomination = Vars.GetVarByKey("DENOM");
                    if (varDenomination != null)
                    {
                        strContent = varDenomination.strValue;
                    }
                    break;
            }

            return strContent;
        }
        #endregion

        /// <summary>
        /// Contains a name of nodes for the XmlNode
        /// </summary>
        private struct PRIVATE_ATTRIBUTES
        {
            public const string INFO = "info";
        }

        #region ISerializeBase Members

        public override string TagName
        {
            get
            {
                return TAGNAME;
            }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // The info attribute holds ToString output, so it is readable text only. It is not
            // read back by OnDeserializing.
            AddAttributeToNode(pSerialisedNode, PRIVATE_ATTRIBUTES.INFO, this.ToString());
            _Vars.SerializeIn(pSerialisedNode);
            ((ISerializeBase)_MaritalHistory).Serialize(pSerialisedNode);
        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            _Vars.DeserializeFrom(pDeserialisedNode);
            // A fresh history replaces any existing one before loading, so no entries from before
            // are merged in.
            _MaritalHistory = new cMaritalHistory();
            ((ISerializeBase)_MaritalHistory).Deserialize(pDeserialisedNode.SelectSingleNode("HistoriqueMarital"));
        }

        #endregion

        #endregion
    }
}
