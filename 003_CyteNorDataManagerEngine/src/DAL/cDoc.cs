/*
 * Describes one document: name, type, model, master, label and object id, plus an ordered list of
 * cLnkDoc link items. It is written as a "Doc" element whose attributes hold the six values and
 * whose "LnkDoc" children hold the links. AddLink either appends a link or reuses one with the
 * same name, and GetLinkByName finds links by name. Deserializing replaces the whole link list.
 */
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;
using System;
using System.Collections.Generic;
using System.Xml;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cDoc : cSerializeBase, IDoc, ISerializeBase
    {
        public const string TAGNAME = "Doc";
        #region Attributs

        private string _strName;
        private string _strType;
        private string _strModel;
        private string _strMaster;
        private string _strLabel;
        private string _strSystemObjectId;
        /// <summary>
        /// Created with the object, so AddLink and serialization work on a new instance without a
        /// null check. Items keep insertion order.
        /// </summary>
        private List<cLnkDoc> _Items = new List<cLnkDoc>();

        #endregion

        #region Accesseurs

        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        public string strType
        {
            get { return _strType; }
            set { _strType = value; }
        }

        public string strModel
        {
            get { return _strModel; }
            set { _strModel = value; }
        }

        public string strMaster
        {
            get { return _strMaster; }
            set { _strMaster = value; }
        }

        public string strLabel
        {
            get { return _strLabel; }
            set { _strLabel = value; }
        }

        public string strSystemObjectId
        {
            get { return _strSystemObjectId; }
            set { _strSystemObjectId = value; }
        }

        #endregion

        #region Constructeurs

        public cDoc()
        {
        }

        /// <summary>
        /// Only assigns the six values. The link list starts empty.
        /// </summary>
        public cDoc(string pStrName, string pStrType, string pStrModel, string pStrMaster, string pStrLabel, string pStrSystemObjectId)
        {
            strName = pStrName;
            strType = pStrType;
            strModel = pStrModel;
            strMaster = pStrMaster;
            strLabel = pStrLabel;
            strSystemObjectId = pStrSystemObjectId;
        }

        #endregion
        #region Implémentation de l'interface IDoc

        /// <summary>
        /// Ajoute un item à la collection et le renvoi.
        /// </summary>
        /// <param name="pStrName"></param>
        /// <returns></returns>
        public ILnkDoc AddLink(string pStrName)
        {
            // Passing false means a new link is always appended, so several links can share one
            // name.
            return this.AddLink(pStrName, false);
        }

        /// <summary>
        /// Ajoute un item à la collection et le renvoi. Si pBolUpdateIfNameExist est a vrai
        /// et qu'un item du nom pStrName existe déjà, renvoi cet item.
        /// </summary>
        /// <param name="pStrName"></param>
        /// <returns></returns>
        public ILnkDoc AddLink(string pStrName, bool pBolUpdateIfNameExist)
        {
            ILnkDoc existing = null;

            // The lookup runs only on request and reuses the first link found with that name.
            if (pBolUpdateIfNameExist)
            {
                existing = GetLinkByName(pStrName);
            }

            if (existing == null)
            {
                cLnkDoc newLink = new cLnkDoc();
                this._Items.Add(newLink);
                existing = newLink;
            }

            // The name is set on both paths. This is what gives a newly created link its name.
            existing.strName = pStrName;

            return existing;
        }

        /// <summary>
        /// Renvoi un item par son nom
        /// </summary>
        /// <param name="pStrName"></param>
        /// <returns></returns>
        public ILnkDoc GetLinkByName(string pStrName)
        {
            // The scan runs in insertion order and returns the first match. String == is an
            // ordinal, case-sensitive comparison, and a null name matches a link whose name is
            // null.
            foreach (cLnkDoc item in this._Items)
            {
                if (item.strName == pStrName)
                {
                    return item;
                }
            }
            return null;
        }

        #endregion

        #region Méthodes et propriétés Système
        /// <summary>
        /// Renvoi les éléments d'informations sur le document sous forme de chaine de caractères.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string strTypeLabel = string.Empty;
            // The match is exact and case-sensitive, so "Acte" or null falls to "AUTRE".
            switch (strType)
            {
                case "acte":
                    strTypeLabel = "ACTE";
                    break;
                case "courrier":
                    strTypeLabel = "COURRIER";
                    break;
                case "sousproduit":
                    strTypeLabel = "SOUS-PRODUIT";
                    break;
                default:
                    strTypeLabel = "AUTRE";
                    break;
            }

            // For example, type "courrier", label "Relance" and name "rel01" give "COURRIER :
            // RELANCE (REL01)". A null label or name formats as an empty string.
            return string.Format("{0} : {1} ({2})", strTypeLabel, strLabel, strName).ToUpper();
        }
        #endregion
        #region Constantes

        /// <summary>
        /// These attribute names are used for writing. OnDeserializing repeats the same names as
        /// literals, so a change must be made in both places.
        /// </summary>
        public struct ATTRIBUTES
        {
            public const string NAME = "name";
            public const string TYPE = "type";
            public const string MODEL = "model";
            public const string MASTER = "master";
            public const string LABEL = "label";
            public const string OBJECTID = "objid";
        }

        #endregion

        #region Overrides

        public override string TagName
        {
            get { return cDoc.TAGNAME; }
        }

        #endregion
        #region Implémentation de ISerializeBase

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            this.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NAME, strName);
            this.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.TYPE, strType);
            this.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.MODEL, strModel);
            this.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.MASTER, strMaster);
            this.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.LABEL, strLabel);
            this.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.OBJECTID, strSystemObjectId);

            // Each link is written as a child of this node, after the attributes and in list
            // order.
            foreach (cLnkDoc item in this._Items)
            {
                item.Serialize(pSerialisedNode);
            }
        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            this.strName = base.strGetAttributeValue(pDeserialisedNode, "name");
            this.strType = base.strGetAttributeValue(pDeserialisedNode, "type");
            this.strModel = base.strGetAttributeValue(pDeserialisedNode, "model");
            this.strMaster = base.strGetAttributeValue(pDeserialisedNode, "master", false);
            this.strLabel = base.strGetAttributeValue(pDeserialisedNode, "label", false);
            this.strSystemObjectId = base.strGetAttributeValue(pDeserialisedNode, "objid", false);

            cLnkDoc item;
            // Links are built into a new list that replaces the old one only at the end. If one
            // link fails to deserialize, the previous list stays in place. The relative "LnkDoc"
            // path reads only direct children.
            var lClone = new List<cLnkDoc>();

            foreach (XmlNode itemNode in pDeserialisedNode.SelectNodes("LnkDoc"))
            {
                item = new cLnkDoc();
                item.Deserialize(itemNode);
                lClone.Add(item);
            }

            this._Items = lClone;
        }

        #endregion
    }
}
