/*
 * Represents a building description sheet of the simple-volume kind, which adds a free description
 * and a volume number to the shared base description. New instances start with empty values, or
 * take them from another sheet through the copy constructors, which `Clone` uses.
 * `GetModifications` first collects the base class's differences and then compares these two
 * fields with another sheet's values. XML reading and writing let the base class handle its part
 * first, then read or write the two fields as attributes.
 */
using System.Collections.Generic;

using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;


namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Fiche Volume simple
    /// </summary>
    public class cFicheVolumeSeul : cImmeubleDescription, IModificationsLister<cFicheVolumeSeul>
    {
        #region ATTRIBUTS XML
        /// <summary>
        /// XML attribute names shared by `OnSerializing` and `OnDeserializing`, so renaming one
        /// changes the format on both sides.
        /// </summary>
        private struct _ATTRIBUTES
        {
            public const string strDescription = "Description";
            public const string strNumVolume = "NumVolume";
        }
        #endregion

        #region MEMBRES PRIVES
        private string _strDescription;
        private string _strNumVolume;
        #endregion

        #region CONSTRUCTEURS
        public cFicheVolumeSeul(cImmeuble pParent)
            : base(pParent)
        {
            _strDescription = string.Empty;
            _strNumVolume = string.Empty;

        }
        /// <summary>
        /// Accepts any description. The base constructor copies the shared part, and the two fields
        /// are copied only when the source is also a `cFicheVolumeSeul`; otherwise they stay empty.
        /// </summary>
        public cFicheVolumeSeul(cImmeuble pParent, cImmeubleDescription pImmeubleDescription):base(pParent,pImmeubleDescription)
        {
            cFicheVolumeSeul oClone = pImmeubleDescription as cFicheVolumeSeul;
            if(oClone == null)
            {
                _strDescription = string.Empty;
                _strNumVolume = string.Empty;
            }
            else
            {
                _strDescription = oClone._strDescription;
                _strNumVolume = oClone._strNumVolume;
            }
        }
        public cFicheVolumeSeul(cImmeuble pParent,cFicheVolumeSeul pFicheVolumeSeul)
            : base(pParent,pFicheVolumeSeul)
        {
            // A null source gives a sheet with empty description and volume number.
            if(pFicheVolumeSeul==null)
            {
                _strDescription = string.Empty;
                _strNumVolume = string.Empty;
            }
            else
            {
                _strDescription = pFicheVolumeSeul._strDescription;
                _strNumVolume = pFicheVolumeSeul._strNumVolume;
            }
        }

        #endregion


        #region Overrides de cImmeubleDescription
        override public eTypeFiche  TypeFiche
        {
            get
            {
                return eTypeFiche.VOLUME_SEUL;
            }
        }

        public string strDescription
        {
            get { return _strDescription; }
            set { _strDescription = value; }
        }
        
        public string strNumVolume
        {
            get { return _strNumVolume; }
            set { _strNumVolume = value; }
        }
        override public cImmeubleDescription Clone()
        {
            // The copy keeps the same `Parent` as this sheet.
            return new cFicheVolumeSeul(Parent, this);
        }
        override public string strGetDesignation()
        {
            return _strDescription.ToString();
        }
        
	    override public string strNature
	    {
		    get 
		    {
                return "Un Volume simple";
		    }
	    }

        override public List<cComparedValue> GetModifications(cImmeubleDescription pImmeubleDescription, string pStrNumActe)
        {
            // The cast passes null through, which then yields an empty list, but any other
            // description type makes the cast throw.
            return GetModifications((cFicheVolumeSeul)pImmeubleDescription, pStrNumActe);
        }

        public List<cComparedValue> GetModifications(cFicheVolumeSeul pFicheVolumeSeul, string pStrNumActe)
        {

            List<cComparedValue> oArray = new List<cComparedValue>();
            if (pFicheVolumeSeul == null)
                return oArray;

            // Base-class differences come first in the list, followed by this type's two fields.
            oArray.AddRange(base.GetModifications((cImmeubleDescription)pFicheVolumeSeul, pStrNumActe));

            // The first string argument is the other sheet's value and the second is this sheet's.
            // The labels are display text, separate from the XML attribute names.
            cComparedValue.GetModifications("Description", pFicheVolumeSeul.strDescription, strDescription, ref oArray);
            cComparedValue.GetModifications("N° de volume", pFicheVolumeSeul.strNumVolume, strNumVolume, ref oArray);
            return oArray;
        }
	    #endregion

	    #region ISerializable Membres
        override public string TagName
        {
            get { return TAGNAME; }
        }

        override protected void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // Base attributes are read before this type's own, matching the order used when
            // writing.
            base.OnDeserializing(pDeserialisedNode);
            _strDescription = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strDescription, false);
            _strNumVolume = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNumVolume, false);
        }

        override protected void OnSerializing(XmlNode pSerialisedNode)
        {
            base.OnSerializing(pSerialisedNode);
            // Writes the same attribute names that `OnDeserializing` reads back.
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strDescription, strDescription);
            AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNumVolume, strNumVolume);
        }
	    #endregion


    }
}
