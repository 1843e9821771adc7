/*
 * Holds one customer folder (common variables, documents, persons, Biens and add-in data), lets
 * callers read and write variables by name, occurrence and person context, and round-trips the
 * whole folder through XML. Reads and writes are routed by the context argument: a non-empty
 * context selects a person through its CONTEXT and OCCURENCE variables, otherwise the common
 * variable set is used. Writes to existing variables go through bolChangeVariableValue, which
 * keeps the first pre-change value in strOldValue. RestoreOldValues drops persons and Biens marked
 * Added and asks each remaining one to restore itself. OnSerializing and OnDeserializing write and
 * rebuild the collections in the same order, and person twins are linked only after all persons
 * are loaded.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;
using CyteNor.Knowledge;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cFolder : cSerializeBase, IFolder 
    {

        /// <summary>
        /// Written to XML as an integer in the "type-modification" attribute and read back with 0
        /// when the attribute is missing.
        /// </summary>
        private ModificationType _ModificationType;

        /// <summary>
        /// type de structure XML
        /// </summary>
        public ModificationType ModificationType
        {
            get { return _ModificationType; }
            set { _ModificationType = value; }
        }

        /// <summary>
        /// Created up front so reads and writes work on a new folder before any deserialization;
        /// OnDeserializing replaces it. The null checks in the common getters matter only if a
        /// caller assigns null through the setter.
        /// </summary>
        private ICommon _common = new cCommon();

        public ICommon CustomerFolderCommon
        {
            get { return _common; }
            set { _common = value; }
        }

        private IDocuments _documents = new cDocuments();

        public IDocuments CustomerFolderDocuments
        {
            get { return _documents; }
            set { _documents = value; }
        }

        /// <summary>
        /// The list order matters: every lookup below returns the first matching person, so
        /// duplicates later in the list are never reached.
        /// </summary>
        private List<IPerson> _persons=new List<IPerson>();

        public List<IPerson> Persons
        {
            get { return _persons; }
            set { _persons = value; }
        }

        private List<IBien> _biens = new List<IBien>();

        public List<IBien> Biens
        {
            get { return _biens; }
            set { _biens = value; }
        }

        private List<IAddInData> _addInsData = new List<IAddInData>();

        public List<IAddInData> AddInsData
        {
            get { return _addInsData; }
            set { _addInsData = value; }
        }

        public struct ATTRIBUTES
        {
            public const string UPDATED = "updated";
            public const string MODIFICATION_TYPE = "type-modification";
            public const string PUSH_DATA_ON_SERVER = "push";
        }

        /// <summary>
        /// Element name for the folder, returned by TagName.
        /// </summary>
        public const string TAGNAME="Folder";

        /// <summary>
        /// obtient la variable
        /// </summary>
        public IVar GetVariable(string pStrValueName, string pStrValueOccurence,
            string pStrPersonContext, string pStrOcurrence)
        {
            // Returns null when a context is given but no person matches. For persons,
            // pStrValueOccurence is not used and the variable is looked up by key alone.
            IVar var = null;
            if (!string.IsNullOrEmpty(pStrPersonContext))
            {
                IPerson person = GetPerson(pStrPersonContext,pStrOcurrence);
                if (person != null)
                {
                    var = getPersonneVariable(person,pStrValueName);
                }
            }
            else
            {
                // The common route passes an empty frame model, so the lookup goes through
                // GetVarByKeyAndFrame with string.Empty as the frame.
                var = getCommonVariable(_common, pStrValueName, pStrValueOccurence);
            }
            return var;
        }

        /// <summary>
        /// met a jour la valeur d'une variable
        /// </summary>
        /// <param name="pStrValueName">nom de la variable</param>
        /// <param name="pStrValueOccurence">occurence</param>
        /// <param name="pStrContext">personne concernée</param>
        /// <param name="pStrOcurrence">occurence de la personne</param>
        /// <param name="pStrNewValue">new value</param>
        /// <param name="pStrVisibility">visibilité</param>
        /// <returns>true if updated</returns>
        public bool SetValue(string pStrValueName, string pStrValueOccurence,
            string pStrContext, string pStrOcurrence, string pStrNewValue, string pStrVisibility)
        {
            // Same as the full overload with an empty frame model.
            return SetValue(pStrValueName, pStrValueOccurence, pStrContext, pStrOcurrence, pStrNewValue, pStrVisibility,string.Empty);
        }

        /// <summary>
        /// met a jour la valeur d'une variable
        /// </summary>
        /// <param name="pStrValueName">nom de la variable</param>
        /// <param name="pStrValueOccurence">occurence</param>
        /// <param name="pStrContext">personne concernée</param>
        /// <param name="pStrOcurrence">occurence de la personne</param>
        /// <param name="pStrNewValue">new value</param>
        /// <param name="pStrVisibility">visibilité</param>
        /// <returns>true if updated</returns>
        public bool SetValue(string pStrValueName, string pStrValueOccurence,
            string pStrContext, string pStrOcurrence, string pStrNewValue, string pStrVisibility, string pStrFrameModel)
        {
            bool bolOk = false;
            if (!string.IsNullOrEmpty(pStrContext))
            {
                // For person writes, the value occurrence, visibility and frame model are not
                // passed on.
                bolOk = setPersonValue(pStrValueName, pStrContext, pStrOcurrence, pStrNewValue);
            }
            else
            {
                bolOk = setCommonValue(pStrValueName, pStrValueOccurence, pStrNewValue, pStrVisibility, pStrFrameModel);
            }
            return bolOk;
        }

        /// <summary>
        /// obtient la personne par Son Numero
        /// </summary>
        public IPerson GetPerson(string pStrNumero)
        {
            // Matches the NUMERO variable case-insensitively. Persons without a NUMERO variable
            // are skipped, and null is returned when nothing matches.
            return _persons.Find(p =>
                {
                    IVar v = p.Vars.GetVarByKey("NUMERO");
                    return v != null && string.Compare(v.strValue, pStrNumero, true) == 0;
                }
                );
        }


        /// <summary>
        /// obtient une personne dans la collection des personnes par son context et son occurence
        /// </summary>
        /// <param name="pStrContext">context</param>
        /// <param name="pStrOcurrence">ocurrence de la personne</param>
        /// <returns>la person concernée</returns>
        public IPerson GetPerson(string pStrContext, string pStrOcurrence)
        {
            // An empty or null occurrence means the first person of the context. For example,
            // GetPerson("X", null) looks for CONTEXT "X" and OCCURENCE "1". Both comparisons are
            // case-insensitive but textual, so "01" does not match "1".
            if (string.IsNullOrEmpty(pStrOcurrence))
            {
                pStrOcurrence = "1";
            }
            return _persons.Find(p =>
                {
                    bool bolOk=false;
                    IVar v = p.Vars.GetVarByKey("CONTEXT");
                    if (v != null && string.Compare(v.strValue, pStrContext, true) == 0)
                    {
                        IVar veOccurence = p.Vars.GetVarByKey("OCCURENCE");
                        if (veOccurence != null && string.Compare(veOccurence.strValue,pStrOcurrence,true)==0)
                        {
                            bolOk=true;
                        }
                    }
                    return bolOk;
                }
                );
        }

        /// <summary>
        /// obtient la valeur d'une variable sur une personne donnée
        /// </summary>
        /// <param name="pStrValueName">nom de la valeur</param>
        /// <param name="pStrContext">context</param>
        /// <param name="pStrOcurrence">occurence</param>
        /// <returns>value</returns>
        public string GetPersonValue(string pStrValueName, string pStrContext, string pStrOcurrence)
        {
            // Returns an empty string both when no person matches and when the person lacks the
            // variable.
            return getPersonValue(GetPerson(pStrContext, pStrOcurrence), pStrValueName);
        }

        /// <summary>
        /// obtient un bien immobilier par son numero
        /// </summary>
        /// <param name="pStrNumero">numero du bien dans le dossier client</param>
        /// <returns>le bien</returns>
        public IBien GetBien(string pStrNumero)
        {
            // Unlike GetPerson, NUMERO is compared with case-sensitive Equals, and each list item
            // is cast to cBien.
            cBien bienFound = null;
            foreach (cBien bien in _biens)
            {
                IVar v = bien.Vars.GetVarByKey("NUMERO");
                if (v != null && v.strValue.Equals(pStrNumero))
                {
                    bienFound = bien;
                    break;
                }
            }
            return bienFound;
        }

        /// <summary>
        /// obtient un bien immobilier par son context et son occurence
        /// </summary>
        /// <param name="pStrContext">"01" default</param>
        /// <param name="pStrOcurrence">"1" default</param>
        /// <returns>le bien</returns>
        public IBien GetBien(string pStrContext,string pStrOcurrence)
        {
            // Defaults are context "01" and occurrence "1", so GetBien(null, null) finds the Bien
            // with CONTEXT "01" and OCCURENCE "1". Both comparisons are exact and case-sensitive.
            if (string.IsNullOrEmpty(pStrContext))
            {
                pStrContext="01";
            }
            if (string.IsNullOrEmpty(pStrOcurrence))
            {
                pStrOcurrence="1";
            }
            cBien bienFound = null;
            foreach(cBien bien in _biens)
            {
                IVar v = bien.Vars.GetVarByKey("OCCURENCE");
                if (v != null && v.strValue.Equals(pStrOcurrence))
                {
                    IVar veContext = bien.Vars.GetVarByKey("CONTEXT");
                    if(veContext != null && veContext.strValue.Equals(pStrContext))
                    {
                       bienFound=bien;
                       break;
                    }
                }
            }
            return bienFound;
        }

        /// <summary>
        /// Obtiens les données d'un AddIn
        /// </summary>
        /// <param name="addInId">Id de l'AddIn</param>
        /// <returns>les données</returns>
        public string GetAddInData(string addInId)
        {
            // Returns null when the list is empty or no entry has this id. Ids are compared with
            // the ordinal == operator.
            if(_addInsData != null && _addInsData.Count > 0)
            {
                IAddInData addIn = _addInsData.Find(addInData => addInData.AddInId == addInId);
                if (addIn != null)
                    return addIn.Data;
            }

            return null;
        }

        /// <summary>
        /// Stocke les données d'un AddIn qui seront enregistrées dans le dossier
        /// </summary>
        /// <param name="addInId">Id de l'AddIn</param>
        /// <param name="addInData">les données</param>
        public void SetAddInData(string addInId, string addInData)
        {
            // Works as an upsert: an existing entry with this id gets its Data replaced in place,
            // otherwise a new cAddInData is appended. Calls through this method therefore never
            // add a second entry for an id already present.
            if (_addInsData != null && _addInsData.Count > 0)
            {
                IAddInData addIn = _addInsData.Find(addInD => addInD.AddInId == addInId);

                if (addIn != null)
                {
                    addIn.Data = addInData;
                    return;
                }
            }

            cAddInData cAddInData = new cAddInData();
            cAddInData.AddInId = addInId;
            cAddInData.Data = addInData;

            _addInsData.Add(cAddInData);
        }

        /// <summary>
        /// obtient les personnes par context
        /// </summary>
        /// <param name="pStrContext">context</param>
        /// <returns>List of persons</returns>
        public List<IPerson> GetPersonsByContext(string pStrContext)
        {
            // Context is matched with case-sensitive Equals, unlike the case-insensitive
            // GetPerson. Returns a new list, which is empty when nothing matches.
            List<IPerson> persons=new List<IPerson>();
            foreach (IPerson person in Persons)
            {
                if (person.Vars.GetVarByKey("CONTEXT").strValue.Equals(pStrContext))
                {
                    persons.Add(person);
                }
            }
            return persons;
        }

        /// <summary>
        /// enleve les personnes et les bien ajoutés
        /// restore les valeurs
        /// met le cDataState a Default
        /// </summary>
        public void RestoreOldValues()
        {
            // Added persons are removed before the restore loop, so only persons that existed
            // before are asked to restore their values; Biens follow the same order. The common
            // variables are not restored here.
            DataState = cDataState.Undefine;
            Persons.RemoveAll(pAdded => pAdded.DataState == cDataState.Added);
            foreach (IPerson person in Persons)
            {
                person.RestoreOldValues();
            }
            Biens.RemoveAll(bAdded => bAdded.DataState == cDataState.Added);
            foreach (IBien bien in Biens)
            {
                bien.RestoreOldValues();
            }
        }

        #region Common
        /// <summary>
        /// obtient la valeur d'une variable common
        /// </summary>
        public string getCommonValue(string pStrValueName, string pStrValueOccurence)
        {
            if (_common != null)
            {
                // Filters by key case-insensitively, then takes the first variable with a matching
                // occurrence. The frame handle is ignored, so when the same key and occurrence
                // exist in two frames, the one earlier in Vars wins. A missing variable gives an
                // empty string, the same result as an empty value.
                IVar v = _common.Vars.FindAll(v1 => string.Compare(v1.strKey, pStrValueName, true) == 0)
                    .Find(v2 => string.Compare(v2.strOccurence, pStrValueOccurence, true) == 0);
                if (v != null)
                {
                    return v.strValue;
                }
            }
            return string.Empty;
        }



        /// <summary>
        /// obtient la valeur d'une variable common
        /// </summary>
        public string getCommonValue(string pStrValueName, string pStrValueOccurence, string pStrFrameModel)
        {
            if (_common != null)
            {
                // Same as above, but the frame handle must also match case-insensitively.
                IVar v = _common.Vars.FindAll(v1 => string.Compare(v1.strKey, pStrValueName, true) == 0)
                    .Find(v2 => string.Compare(v2.strOccurence, pStrValueOccurence, true) == 0 &&
                        string.Compare(v2.strFrameHandle, pStrFrameModel, true) == 0); ;
                if (v != null)
                {
                    return v.strValue;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// obtient la valeur d'une variable common
        /// </summary>
        public string getCommonValue(string pStrValueName, string pStrValueOccurence, string pStrFrameModel, string pStrFrameIntegratedModel)
        {
            if (_common != null)
            {
                // Accepts either frame handle and returns the first match in Vars order, without
                // preferring pStrFrameModel. If the integrated-model entry comes first, its value
                // is returned even when a pStrFrameModel entry exists.
                IVar v = _common.Vars.FindAll(delegate(IVar v1)
                {
                    return string.Compare(v1.strKey, pStrValueName, true) == 0;
                }).Find(delegate(IVar v2)
                {
                    return string.Compare(v2.strOccurence, pStrValueOccurence, true) == 0 &&
                        (string.Compare(v2.strFrameHandle, pStrFrameModel, true) == 0
                        || string.Compare(v2.strFrameHandle, pStrFrameIntegratedModel, true) == 0);
                });
                if (v != null)
                {
                    return v.strValue;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// obtient les valeurs d'une variable common
        /// </summary>
        public List<string> getCommonValues(string pStrValueName)
        {
            // Collects only the values, in the order GetValuesByName yields them, each cast to
            // cVar. The result is an empty list when _common is null or nothing matches.
            List<string> values = new List<string>();
            if (_common != null)
            {
                foreach (cVar var in _common.Vars.GetValuesByName(pStrValueName))
                {
                    values.Add(var.strValue);
                }
            }
            return values;
        }

        /// <summary>
        /// obtient les valeurs d'une variable common
        /// </summary>
        public List<string> getCommonValues(string pStrValueName, string pStrValueOccurence)
        {
            List<string> values = new List<string>();
            if (_common != null)
            {
                // Values come from GetValuesByNameAndSameStartOccurence in the order it returns
                // them, and each is cast to cVar.
                foreach (cVar var in _common.Vars.GetValuesByNameAndSameStartOccurence(pStrValueName, pStrValueOccurence))
                {
                    values.Add(var.strValue);
                }
            }
            return values;
        }

        /// <summary>
        /// obtient les variables common
        /// </summary>
        public List<IVar> getCommonVars(string pStrValueName)
        {
            List<IVar> values = new List<IVar>();
            if (_common != null)
            {
                // Returns the variable objects themselves, so a caller that changes them changes
                // the folder's data.
                foreach (IVar var in _common.Vars.GetValuesByName(pStrValueName))
                {
                    values.Add(var);
                }
            }
            return values;
        }

        /// <summary>
        /// change la valeur d'une variable
        /// </summary>
        /// <param name="var">variable</param>
        /// <param name="pStrNewValue">new value</param>
        /// <returns>true if old value filled</returns>
        public bool bolChangeVariableValue(IVar var, string pStrNewValue)
        {
            // Old value is recorded only while strOldValue is empty, so the first value before
            // editing stays the baseline. Example: value "A" set to "B" stores old "A"; setting
            // "C" afterwards keeps old "A".
            if (string.IsNullOrEmpty(var.strOldValue))
            {
                var.strOldValue = var.strValue;
            }
            var.strValue = pStrNewValue;

            // Returns false when the original value was empty, even though the value changed.
            // Example: value "" set to "X" stores old "", so the result is false.
            return !string.IsNullOrEmpty(var.strOldValue);
        }
        #endregion

        #region method as static
        /// <summary>
        /// Gives an empty string for a null person or a missing variable.
        /// </summary>
        public static string getPersonValue(IPerson pPerson, string pStrValueName)
        {
            string strValue = string.Empty;
            if (pPerson != null)
            {
                IVar var = getPersonneVariable(pPerson, pStrValueName);
                if (var != null)
                {
                    strValue = var.strValue;
                }
            }
            return strValue;
        }

        private bool setPersonValue(string pStrValueName, string pStrContext,
            string pStrOcurrence, string pStrNewValue)
        {
            bool bolUpdate = false;
            IPerson person = GetPerson(pStrContext, pStrOcurrence);
            if (person != null)
            {
                IVar var = getPersonneVariable(person, pStrValueName);
                if (var != null)
                {
                    // When the application setting forbids special characters, carriage returns
                    // and tabs become spaces, and line feeds are kept. Example: "a\r\nb" is stored
                    // as "a \nb".
                    if (cApplicationBoFolder.Current.bolAllowSpecialCharactersIntoPersonsDataValues == false)
                    {
                        if (!string.IsNullOrEmpty(pStrNewValue))
                        {
                            pStrNewValue = pStrNewValue.Replace("\r", " ").Replace("\t", " ");
                        }
                    }
                    // Its result is ignored; the caller only learns that the person was found.
                    bolChangeVariableValue(var, pStrNewValue);
                }
                else
                {
                    // A missing variable is added to the person with the update mode No, using
                    // the name as both key and label.
                    VAR_UPDATE_MODE defaultUpdateMode = VAR_UPDATE_MODE.No;
                    var = person.AddCommonVar(pStrValueName, pStrValueName,
                                                        pStrNewValue, defaultUpdateMode);
                    // The value is assigned again on the object returned by AddCommonVar.
                    var.strValue = pStrNewValue;
                }
                // True whenever the person exists, whether the variable was updated or added.
                // False only when no person matches the context and occurrence.
                bolUpdate = true;
            }
            return bolUpdate;
        }

        /// <summary>
        /// Lookup by key only, with no occurrence or frame. Callers pass a person they already
        /// checked for null.
        /// </summary>
        public static IVar getPersonneVariable(IPerson pPerson, string pStrValueName)
        {
            return pPerson.Vars.GetVarByKey(pStrValueName);
        }




        /// <summary>
        /// Uses an empty frame model.
        /// </summary>
        public static IVar getCommonVariable(ICommon pCommon, string pStrValueName, string pStrValueOccurence)
        {
            return getCommonVariable(pCommon, pStrValueName, pStrValueOccurence, string.Empty);
        }

        public static IVar getCommonVariable(ICommon pCommon, string pStrValueName, string pStrValueOccurence, string pStrFrameModel)
        {
            return pCommon.Vars.GetVarByKeyAndFrame(pStrValueName, pStrValueOccurence, pStrFrameModel);
        }

        #endregion

        private bool setCommonValue(string pStrValueName, string pStrValueOccurence,
           string pStrNewValue, string pStrVisibility, string pStrFrameModel)
        {
            bool bolUpdate = false;
            if (_common != null)
            {
                // Lookup uses key, occurrence and frame model, so the same name in another frame
                // is a different variable and leads to a new one being added.
                IVar var = getCommonVariable(_common, pStrValueName, pStrValueOccurence, pStrFrameModel);
                if (var != null)
                {
                    bolChangeVariableValue(var, pStrNewValue);
                    // Visibility is overwritten on every write, even when the new value equals the
                    // old one.
                    var.strVisibility = pStrVisibility;
                }
                else
                {
                    // A missing variable is created with the name as both key and label, update
                    // mode No and the given frame; its occurrence is assigned again on the
                    // returned object.
                    var = _common.AddCommonVarVis(pStrValueName, pStrValueName, pStrValueOccurence,
                        pStrNewValue, pStrVisibility, VAR_UPDATE_MODE.No, pStrFrameModel);
                    var.strOccurence = pStrValueOccurence;
                }
                // True whenever _common exists, because a missing variable is always added.
                bolUpdate = true;
            }
            return bolUpdate;
        }



        /// <summary>
        /// Defaults to true and is saved in the "push" attribute.
        /// </summary>
        private bool _bolAllowApplicationDataUpdate = true;

        public bool BolAllowApplicationDataUpdate
        {
            get { return _bolAllowApplicationDataUpdate; }
            set { _bolAllowApplicationDataUpdate = value; }
        }

        public override string TagName
        {
            get
            {
                return TAGNAME;
            }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {

            // Stored as the enum's integer value, which OnDeserializing casts back.
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.MODIFICATION_TYPE, (int)ModificationType,false);
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.PUSH_DATA_ON_SERVER
                , BolAllowApplicationDataUpdate, false, true);

            // Child order in the XML is common, documents, persons, Biens, then add-in data. Each
            // list item is cast to its concrete class before it is serialized.
            _common.Serialize(pSerialisedNode);
            _documents.Serialize(pSerialisedNode);

            foreach (cPerson p in _persons)
            {
                p.Serialize(pSerialisedNode);
            }

            foreach (cBien b in _biens)
            {
                b.Serialize(pSerialisedNode);
            }

            foreach (cAddInData a in _addInsData)
            {
                a.Serialize(pSerialisedNode);
            }
        }

        /// <summary>
        /// Loads the folder from its XML node. Common, Documents and the person, Bien and
        /// AddInData lists are created anew each time.
        /// </summary>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // A missing attribute gives ModificationType 0.
            ModificationType = (ModificationType)i32GetAttributeValue(pDeserialisedNode, ATTRIBUTES.MODIFICATION_TYPE
                , 0);

            // A missing "push" attribute means updates are allowed.
            BolAllowApplicationDataUpdate = bolGetAttributeValue(pDeserialisedNode, ATTRIBUTES.PUSH_DATA_ON_SERVER, true);

            // Every collection is replaced with a new instance, so data loaded earlier or set
            // through the setters is discarded.
            _common = new cCommon();
            _common.Deserialize(pDeserialisedNode.SelectSingleNode("Common"));

            _documents = new cDocuments();
            _documents.Deserialize(pDeserialisedNode.SelectSingleNode("Documents"), false);

            _persons = new List<IPerson>();
            // Persons, Biens and add-in data are read from direct child elements in document
            // order, which becomes the list order used by the first-match lookups.
            foreach (XmlNode xnPerson in pDeserialisedNode.SelectNodes("Person"))
            {
                cPerson p = new cPerson();
                p.Deserialize(xnPerson);
                _persons.Add(p);
            }
            // LoadTwins runs in a second pass, so when each person receives this folder, the
            // person list is already complete.
            foreach (IPerson p in _persons)
            {
                p.LoadTwins(this);
            }
            _biens = new List<IBien>();
            foreach (XmlNode xnBien in pDeserialisedNode.SelectNodes("Bien"))
            {
                cBien b = new cBien();
                b.Deserialize(xnBien);
                _biens.Add(b);
            }
            _addInsData = new List<IAddInData>();
            foreach (XmlNode xnAddInData in pDeserialisedNode.SelectNodes("AddInData"))
            {
                cAddInData a = new cAddInData();
                a.Deserialize(xnAddInData);
                _addInsData.Add(a);
            }
        }

     
    }
    
}
