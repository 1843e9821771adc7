/*
 * Holds one bien (its var collection, an optional attached building and a few flags) and converts
 * it to and from XML. Writing emits the vars, the sync flag and then each building of the tree
 * against the same bien node, root first. Reading takes that node's immeuble children in order,
 * treats the first as the root and hooks each later one onto the root lot whose fiche number
 * equals its id. Sub-lot buildings are found by scanning all nodes again. Reading a volumetric
 * ensemble ends by replacing the root with its copropriete conversion.
 */
using System;
using System.Collections.Generic;
using CyteNor.Knowledge.DataManager;
using System.Xml;
using CyteNor.Immeuble.DAL;
using CyteNor.Common.Xml;


namespace CyteNor.DataManager.Engine.DAL
{
    public class cBien : cSerializeBase, IBien
    {
        #region Constants Definition

        public const string TAGNAME = "Bien";

        public struct ATTRIBUTES
        {
            public const string BUILDING_HAS_BEEN_MODIFIED = "buildingWasModified";
            public const string SERVER_BUILDING_LAST_SAVE = "serverBuildingLastSave";
            public const string SYNCHRONIZE_BUILDING_WITH_SERVER = "synchronizeBuildingWithServer";
            /// <summary>
            /// Attribute name that carries BolBuildingIsSynchronizedWithServer through
            /// OnSerializing and OnDeserializing.
            /// </summary>
            public const string BUILDING_IS_SYNC_WITH_SERVER = "BUILDING_IS_SYNC_WITH_SERVER";
        }
        #endregion
        #region Members Definition
        private IVarCollection _Vars;
        private bool _bolSelected = false;
        private bool _bolPromptForDataSelectionOnNeed = true;
        private cImmeuble _Immeuble;
        /// <summary>
        /// Starts as true, so a new bien counts as in sync until it is set otherwise or
        /// deserialization reads the attribute.
        /// </summary>
        private bool _BolBuildingIsSynchronizedWithServer = true;
        #endregion

        #region Constructor
        public cBien()
        {
            this._Vars = new cVarCollection();
            this._Immeuble = null;
        }
        #endregion

        #region IBien Interface Implementation

        public cImmeuble Immeuble
        {
            get { return this._Immeuble; }
            set { this._Immeuble = value; }
        }

        public IVarCollection Vars
        {
            get { return _Vars; }
            set { _Vars = value; }
        }

        public bool BolSelected
        {
            get { return this._bolSelected; }
            set { this._bolSelected = value; }
        }


        public bool BolPromptForDataSelectionOnNeed
        {
            get { return this._bolPromptForDataSelectionOnNeed; }
            set { this._bolPromptForDataSelectionOnNeed = value; }
        }

        public bool BolBuildingIsSynchronizedWithServer
        {
            get
            {
                return this._BolBuildingIsSynchronizedWithServer;
            }
            set
            {
                this._BolBuildingIsSynchronizedWithServer = value;
            }
        }

        /// <summary>
        /// Built as "Article {occurrence}, {nature} n° {id} {: name}". The OCCURENCE var is
        /// formatted with "L" by cFormating and is expected to be present; the building parts fall
        /// back to empty strings. Example: nature name N, id 12 and name Tour give "Article X, N n°
        /// 12 : Tour". With no building, only the fixed words remain: "Article X,  n°  ".
        /// </summary>
        public string Designation
        {
            get
            {
                string strArticle = DataManager.Engine.BAL.cFormating.strFormatValue(this.Vars.GetVarByKey("OCCURENCE").strValue, "L");
                string strNatureImmeuble = this.Immeuble != null ? CyteNor.Immeuble.BAL.cNatureImmeuble.GetName(this.Immeuble.Nature) : string.Empty;
                string strImmeubleID = this.Immeuble != null ? this.Immeuble.strID : string.Empty;
                // The name gets the ": " prefix only when it is non-empty, so an unnamed building
                // adds nothing after the id.
                string strImmeubleNom = this.Immeuble != null ? !string.IsNullOrEmpty(this.Immeuble.strNom) ? string.Format(": {0}", this.Immeuble.strNom) : string.Empty : string.Empty;

                string strDesignation = string.Format("Article {0}, {1} n° {2} {3}", strArticle, strNatureImmeuble, strImmeubleID, strImmeubleNom);
                return strDesignation;
            }
        }

        /// <summary>
        /// Creates a cVar from the given name, key and value, appends it to Vars and returns it so
        /// the caller can keep working on it. It does not look for an existing var with the same
        /// key first.
        /// </summary>
        public IVar AddCommonVar(string pStrName, string pStrKey, string pStrNewValue)
        {
            cVar objNewVar = new cVar();
            objNewVar.strName = pStrName;
            objNewVar.strValue = pStrNewValue;
            objNewVar.strKey = pStrKey;

            this._Vars.Add(objNewVar);

            return objNewVar;
        }

        /// <summary>
        /// False when either building is missing. Otherwise true as soon as GetModifications of the
        /// attached building against the reference reports at least one change for the given deed
        /// number.
        /// </summary>
        public bool BolHasBuildingBeenModified(string pStrDeedNumber, cImmeuble pReferenceBuilding)
        {
            if (this._Immeuble == null || pReferenceBuilding == null)
            {
                return false;
            }

            return (this._Immeuble.GetModifications(pReferenceBuilding, pStrDeedNumber).Count > 0);
        }


        /// <summary>
        /// False for an empty deed number or when the building is not a complex. Otherwise it
        /// checks the lots listed for that deed in LotsSelectionnesParActe.
        /// </summary>
        public bool hasSelectedLots(string pStrNumActe)
        {
            if (string.IsNullOrEmpty(pStrNumActe))
                return false;

            if (this._Immeuble == null || !(this._Immeuble is cImmeubleComplexe))
                return false;

            return ((cImmeubleComplexe)this._Immeuble).Lots.LotsSelectionnesParActe[pStrNumActe].Count > 0;
        }

        #endregion

        /// <summary>
        /// Restore all the bien's datastate to old. Useful for real estate registration.
        /// </summary>
        public void RestoreOldValues()
        {
            // Only the bien, its vars and the root building are reset; buildings held by lots keep
            // their DataState.
            this.DataState = cDataState.Undefine;
            this.Vars.RestoreOldValues();

            if (this.Immeuble != null)
            {
                this.Immeuble.DataState = cDataState.Undefine;
            }
        }

        #region cSerializeBase Members
        /// <summary>
        /// Get The TagName used to serialize Node to XML
        /// </summary>
        public override string TagName
        {
            get { return cBien.TAGNAME; }
        }

        /// <summary>
        /// Event fired during the bien serialization
        /// </summary>
        /// <param name="pSerialisedNode">The bien node</param>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // Serialization of the VarList
            this._Vars.SerializeIn(pSerialisedNode);
            base.AddAttributeToNode(pSerialisedNode, cBien.ATTRIBUTES.BUILDING_IS_SYNC_WITH_SERVER, this.BolBuildingIsSynchronizedWithServer);
            // The root building is written first because OnDeserializing takes the first immeuble
            // node as the root and attaches the rest to its lots.
            if (this._Immeuble != null && pSerialisedNode != null)
            {
                this._Immeuble.Serialize(pSerialisedNode);

                if (this._Immeuble is cImmeubleComplexe)
                {
                    foreach (cLot lot in ((cImmeubleComplexe)this._Immeuble).Lots)
                    {
                        // Lot buildings are written one level down, plus the plain buildings of
                        // the sub-lots of a lot's complex; a complex inside a sub-lot is not
                        // written. A lot that has a complex writes the complex and never its plain
                        // Immeuble.
                        if (lot.ImmeubleComplexe != null)
                        {
                            lot.ImmeubleComplexe.Serialize(pSerialisedNode);
                            foreach (cLot subLot in lot.ImmeubleComplexe.Lots)
                            {
                                if (subLot.Immeuble != null)
                                    subLot.Immeuble.Serialize(pSerialisedNode);
                            }
                        }
                        else if (lot.Immeuble != null)
                            lot.Immeuble.Serialize(pSerialisedNode);
                    }
                }
            }
        }

        /// <summary>
        /// Event fired during the bien deserialization
        /// </summary>
        /// <param name="pDeserialisedNode">The bien node</param>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            this._Vars.DeserializeFrom(pDeserialisedNode);
            this.BolBuildingIsSynchronizedWithServer = bolGetAttributeValue(pDeserialisedNode, cBien.ATTRIBUTES.BUILDING_IS_SYNC_WITH_SERVER, true);
            // A null node, or one without immeuble children, leaves the bien with no building.
            if (pDeserialisedNode == null)
            {
                this._Immeuble = null;
            }
            else
            {
                XmlNodeList immeubleNodes = pDeserialisedNode.SelectNodes("immeuble");
                if (immeubleNodes.Count < 1)
                {
                    this._Immeuble = null;
                }
                else
                {
                    // Id and nature are stored XML-name-encoded and are decoded before use. The
                    // nature selects the concrete cImmeuble type through cImmeubleProvider.Create,
                    // which is called here with no parent lot.
                    string strImmeubleId = XmlConvert.DecodeName(immeubleNodes[0].SelectSingleNode("@id").Value);
                    string strImmeubleNature = XmlConvert.DecodeName(immeubleNodes[0].SelectSingleNode("@nature").Value);
                    this._Immeuble = CyteNor.Immeuble.BAL.Providers.cImmeubleProvider.Create(
                        strImmeubleId, null, CyteNor.Immeuble.BAL.cNatureImmeuble.FromXmlValue(strImmeubleNature));
                    
                    // Deserializes the building
                    this._Immeuble.Deserialize(immeubleNodes[0]);

                    // If the current immeuble is an ensemble, then we deserialize all of it's lots if any
                    if (this._Immeuble is cImmeubleComplexe)
                    {
                        cImmeubleComplexe parentImmeuble = (cImmeubleComplexe)this._Immeuble;
                        // Nodes after the first are matched to the root's lots by strNumFiche. A
                        // node whose id matches no top-level lot is skipped here and can only be
                        // picked up by the sub-lot scan below.
                        for (int i = 1; i < immeubleNodes.Count; i++)
                        {
                            // Get the current immeuble id
                            strImmeubleId = XmlConvert.DecodeName(immeubleNodes[i].SelectSingleNode("@id").Value);
                            strImmeubleNature = XmlConvert.DecodeName(immeubleNodes[i].SelectSingleNode("@nature").Value);
                            // Gets the lot having this id from the ensemble
                            List<cLot> listLots = parentImmeuble.Lots.Select(delegate(cLot pLot)
                                { return string.Compare(pLot.strNumFiche, strImmeubleId) == 0; });
                            if (listLots.Count > 0)
                            {
                                // note : 
                                // The use of immeuble provider is mandatory because a lot can contain a complex.
                                cImmeuble immeubleChild = CyteNor.Immeuble.BAL.Providers.cImmeubleProvider.Create
                                    (strImmeubleId, listLots[0], CyteNor.Immeuble.BAL.cNatureImmeuble.FromXmlValue(strImmeubleNature));
                                // The created type decides the slot: a complex goes to the lot's
                                // ImmeubleComplexe and anything else to its Immeuble, matching how
                                // OnSerializing wrote them.
                                if (immeubleChild is cImmeubleComplexe)
                                {
                                    // Set the lot complex immeuble
                                    listLots[0].ImmeubleComplexe = immeubleChild as cImmeubleComplexe;
                                    // note : 
                                    // In this case, we know that immeubleNode for i+ is lot/complex type.
                                    listLots[0].ImmeubleComplexe.Deserialize(immeubleNodes[i]);

                                    // Only one complex can be contained in a complex, so there won't ever
                                    // be another childs to Deserialize. 
                                    // We search for the remaining childs in the childs hierarchy
                                    
                                    for (int j = 0; j < immeubleNodes.Count; j++)
                                    {
                                        // Get the current immeuble id
                                        strImmeubleId = XmlConvert.DecodeName(immeubleNodes[j].SelectSingleNode("@id").Value);
                                        strImmeubleNature = XmlConvert.DecodeName(immeubleNodes[j].SelectSingleNode("@nature").Value);

                                        // Gets the lot having this id from the ensemble
                                        List<cLot> listLotsFromComplexe = listLots[0].ImmeubleComplexe.Lots.Select(delegate(cLot pLot)
                                            { return string.Compare(pLot.strNumFiche, strImmeubleId) == 0; });
                                        // Every node, the root and node i included, is tested
                                        // against this complex's sub-lots by fiche number. Each
                                        // match gets a building created with the sub-lot as
                                        // parent, stored in Immeuble. With several complex lots,
                                        // this full scan runs once per complex.
                                        if (listLotsFromComplexe.Count > 0)
                                        {
                                            listLotsFromComplexe[0].Immeuble = CyteNor.Immeuble.BAL.Providers.cImmeubleProvider.Create
                                                (strImmeubleId, listLotsFromComplexe[0], CyteNor.Immeuble.BAL.cNatureImmeuble.FromXmlValue(strImmeubleNature));
                                            listLotsFromComplexe[0].Immeuble.Deserialize(immeubleNodes[j]);
                                        }
                                    }

                                }
                                else
                                {
                                    // note : 
                                    // In this case, we know that immeubleNode for i+ is lot/complex type.
                                    listLots[0].Immeuble = immeubleChild;
                                    listLots[0].Immeuble.Deserialize(immeubleNodes[i]);
                                }

                            }
                        }

                        // Runs after all lots are attached, so the conversion sees the whole tree.
                        // The converted building replaces the root, and this check is reached only
                        // when the root is a complex.
                        if (this._Immeuble.Nature == CyteNor.Immeuble.BAL.eNatureImmeuble.EnsembleVolumetrique)
                        {
                            this._Immeuble = CyteNor.Immeuble.BAL.Providers.cImmeubleProvider.EnsembleVolumetriqueVersCopropriete(this._Immeuble as cImmeubleComplexe);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
