/*
 * Groups a customer's folder identity (creator name, creation year and folder number) as three
 * part objects serialized under one Customer element. The constructor gives each part a fresh
 * empty object. Deserializing replaces all three with new objects loaded from the child nodes Nom,
 * Annee and Folder.
 */
using System.Xml;
using CyteNor.Common.Security;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.Frame;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cCustomer : cSerializeBase, ICustomer
    {
        #region Constante
        public const string TAGNAME = "Customer";
        #endregion

        #region Constructeurs

        public cCustomer()
        {
            _custumerName = new cFolderName();
            _custumerYear = new cFolderYear();
            _custumerFolder = new cFolder();
        }
        #endregion

        #region Propriétés

        #region CustumerNom
        //Nom créateur du dossier
        private IFolderName _custumerName;
        public IFolderName CustumerNom
        {
            get { return _custumerName; }
            set { _custumerName = value; }
        }
        #endregion

        #region CustumerYear
        //Année de création du dossier
        private IFolderYear _custumerYear;
        public IFolderYear CustumerYear
        {
            get { return _custumerYear; }
            set { _custumerYear = value; }
        }
        #endregion

        #region Folder
        //numéro dossier créateur
        private IFolder _custumerFolder;
        public IFolder Folder
        {
            get { return _custumerFolder; }
            set { _custumerFolder = value; }
        }
        #endregion
        #endregion

        #region methodes

        /// <summary>
        /// Resets this object's state to Undefine and rolls back only the folder part; the name and
        /// year objects are left as they are.
        /// </summary>
        public void RestoreOldValues()
        {
            this.DataState = cDataState.Undefine;
            this.Folder.RestoreOldValues();
        }
        #endregion

        #region Membres de cSerializeBase

        public override string TagName
        {
            get { return TAGNAME; }
        }

        /// <summary>
        /// Each part serializes itself against the same Customer node, in the order name, year,
        /// folder.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            ((ISerializeBase)_custumerName).Serialize(pSerialisedNode);
            ((ISerializeBase)_custumerYear).Serialize(pSerialisedNode);
            ((ISerializeBase)_custumerFolder).Serialize(pSerialisedNode);
        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // New objects are created before loading, so nothing from the earlier parts carries
            // over. The lookup name Annee matches the tag that cFolderYear declares.
            _custumerName = new cFolderName();
            ((ISerializeBase)_custumerName).Deserialize(pDeserialisedNode.SelectSingleNode("Nom"));

            _custumerYear = new cFolderYear();
            ((ISerializeBase)_custumerYear).Deserialize(pDeserialisedNode.SelectSingleNode("Annee"));

            _custumerFolder = new cFolder();
            ((ISerializeBase)_custumerFolder).Deserialize(pDeserialisedNode.SelectSingleNode("Folder"));
        }
        #endregion
    }
}
