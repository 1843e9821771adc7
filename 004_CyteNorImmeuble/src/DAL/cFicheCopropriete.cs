/*
 * Describes a building complex whose nature is a copropriété. It adds no data of its own, so
 * validation, change listing and XML reading and writing all pass straight to the base class. Its
 * own overrides supply only the nature label, the fiche type, the tag name and the cloning. The
 * typed GetModifications overload is reached through the override that takes any complex
 * description, which casts its argument to this type.
 */
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Immeuble.DAL
{
    public class cFicheCopropriete : cImmeubleComplexeDescription,
                                     IModificationsLister<cFicheCopropriete>
    {
        #region Constructeurs

        public cFicheCopropriete(cImmeuble pParent)
            : base(pParent)
        { }

        public cFicheCopropriete(cImmeuble pParent, cImmeubleDescription pImmeubleDescription)
            : base(pParent, pImmeubleDescription)
        { }

        public cFicheCopropriete(cImmeuble pParent, cFicheCopropriete pFicheCopropriete)
            : base(pParent, pFicheCopropriete)
        { }
        #endregion

        #region Propriétés

        public override string strNature
        {
            get
            {
                return "Une copropriété";
            }
        }

        public override eTypeFiche TypeFiche
        {
            get
            {
                return eTypeFiche.COPROPRIETE;
            }
        }
        #endregion

        #region Fonctions publiques

        public override cImmeubleDescription Clone()
        {
            // Builds the copy through the copy constructor and keeps the same parent building as
            // the original.
            return new cFicheCopropriete(this.Parent, this);
        }

        public override List< cValidationError > IsValid()
        {
            return base.IsValid();
        }

        public override List<cComparedValue> GetModifications(cImmeubleComplexeDescription pImmeubleComplexeDescription, string pStrNumActe)
        {
            // The cast throws InvalidCastException for a description of another fiche type. A null
            // argument passes the cast unchanged.
            return this.GetModifications((cFicheCopropriete)pImmeubleComplexeDescription, pStrNumActe);
        }

        public List<cComparedValue> GetModifications(cFicheCopropriete pFicheCopropriete, string pStrNumActe)
        {
            return base.GetModifications(pFicheCopropriete, pStrNumActe);
        }
        #endregion

        #region XMLSerialisation

        public override string TagName
        {
            get
            {
                return TAGNAME;
            }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            base.OnSerializing(pSerialisedNode);
        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            base.OnDeserializing(pDeserialisedNode);
        }
        #endregion
    }
}
