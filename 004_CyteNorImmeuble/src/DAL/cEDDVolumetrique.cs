/*
 * Adds a rich-text designation of volumes to the EDD-RCP record and folds it into emptiness,
 * ordering, equality, change listing and XML serialisation. Each of these calls the base
 * implementation first and then handles the designation, so the inherited data always takes
 * precedence. The record is written to XML only when the base data or the designation has content.
 * Inside that element, the designation is written only when it is non-empty. Reading replaces the
 * designation with the one found under the "Designation" tag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common;
using CyteNor.Common.Compare;
using CyteNor.Immeuble.DAL;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Immeuble.DAL
{
    public class cEDDVolumetrique : cEDDRCP,
                                    IComparable<cEDDVolumetrique>,
                                    IEquatable<cEDDVolumetrique>,
                                    IModificationsLister<cEDDVolumetrique>
    {
        #region Propriétés privées

        public const string TAGNAME = "EDD-Volumetrique";

        private const string _DESIGNATION_VOLUMES_TAGNAME = "Designation";

        /// <summary>
        /// Created in every constructor. The setter writes text into this instance rather than
        /// replacing it, so the tag name set at construction is kept.
        /// </summary>
        private cRichText _rtfDesignationVolumes;
        #endregion

        #region Constructeurs
        public cEDDVolumetrique(cImmeuble pParent)
            : base(pParent)
        {
            _rtfDesignationVolumes = new cRichText(_DESIGNATION_VOLUMES_TAGNAME, string.Empty);
        }

        public cEDDVolumetrique(cEDDRCP pEddRcp, cImmeuble pParent)
            : base(pEddRcp, pParent)
        {
            _rtfDesignationVolumes = new cRichText(_DESIGNATION_VOLUMES_TAGNAME, string.Empty);
        }

        public cEDDVolumetrique(cEDDVolumetrique pEDDVolumetrique, cImmeuble pParent)
            : base(pEDDVolumetrique, pParent)
        {
            // Built from the source record's designation, whereas the other constructors start
            // with an empty one.
            _rtfDesignationVolumes = new cRichText(pEDDVolumetrique._rtfDesignationVolumes);
        }
        #endregion

        #region Propriétés

        public override bool bolIsEmpty
        {
            get 
            {
                // The record counts as empty only when both the inherited data and the designation
                // are empty.
                return base.bolIsEmpty && _rtfDesignationVolumes.bolIsEmpty;
            }
        }

        public cRichText rtfDesignationVolumes
        {
            get
            {
                return _rtfDesignationVolumes;
            }
            set 
            {
                if (value == null)
                {
                    // Assigning null clears the text in place instead of storing null, so later
                    // calls such as bolIsEmpty still have an instance to use.
                    _rtfDesignationVolumes.strRTF = string.Empty;
                    return;
                }

                _rtfDesignationVolumes.strRTF = value.strRTF;
            }
        }
        #endregion

        #region IComparable membres

        public int CompareTo(cEDDVolumetrique other)
        {
            // The inherited fields decide the order, and the designation is compared only to break
            // a tie.
            int iResult = base.CompareTo(other);
            if (iResult != 0)
            {
                return iResult;
            }

            return _rtfDesignationVolumes.CompareTo(other._rtfDesignationVolumes);
        }
        #endregion

        #region IEquatable membres

        public bool Equals(cEDDVolumetrique other)
        {
            // Short-circuits, so the designation is compared only when the inherited fields are
            // equal.
            return base.Equals(other)
                    && _rtfDesignationVolumes.Equals(other._rtfDesignationVolumes);
        }
        #endregion

        #region Fonctions publiques

        public override List<cComparedValue> GetModifications(cEDDRCP pEddRcp, string pStrNumActe)
        {
            // The cast throws InvalidCastException for any other EDD-RCP subtype. A null argument
            // passes the cast and yields an empty list.
            return GetModifications((cEDDVolumetrique)pEddRcp, pStrNumActe);
        }

        public List<cComparedValue> GetModifications(cEDDVolumetrique pEddVolumetrique, string pStrNumActe)
        {
            List<cComparedValue> lstModifications = new List<cComparedValue>();

            // With nothing to compare against, no changes are reported, and the base comparison is
            // not run either.
            if (pEddVolumetrique == null)
            {
                return lstModifications;
            }

            lstModifications.AddRange(base.GetModifications(pEddVolumetrique, pStrNumActe));

            // The compared record's designation is passed before this one's, and any difference is
            // appended under the label "Désignation volumes".
            cRichText.GetModifications("Désignation volumes", pEddVolumetrique.rtfDesignationVolumes, rtfDesignationVolumes, ref lstModifications);

            return lstModifications;
        }
        #endregion

        #region XMLSerialisation

        protected override bool bolSerialize
        {
            get
            {
                // Keeps empty records out of the XML entirely.
                return !bolIsEmpty;
            }
        }

        public override string TagName
        {
            get { return TAGNAME; }
        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            base.OnDeserializing(pDeserialisedNode);

            // Replaces the instance built by the constructor, so the designation read from the
            // node takes over from the default empty one.
            _rtfDesignationVolumes = cRichText.Deserialize(pDeserialisedNode, _DESIGNATION_VOLUMES_TAGNAME, false);
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            base.OnSerializing(pSerialisedNode);

            // Skipping an empty designation avoids writing an empty "Designation" element.
            if (!rtfDesignationVolumes.bolIsEmpty)
            {
                rtfDesignationVolumes.Serialize(pSerialisedNode);
            }
        }
        #endregion
    }
}
