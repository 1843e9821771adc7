/*
 * Describes a building as a volumetric set. It is a complex building description that only fixes
 * its nature label and its sheet type, while validation, serialization and modification listing
 * all run the base class logic unchanged.
 */
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Xml;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Immeuble.DAL
{
    public class cFicheEnsembleVolumetrique : cImmeubleComplexeDescription
    {
        #region constructeurs
        public cFicheEnsembleVolumetrique(cImmeuble pParent) : base(pParent) { }

        public cFicheEnsembleVolumetrique(cImmeuble pParent, cImmeubleDescription pImmeubleDescription) : base(pParent, pImmeubleDescription) { }

        public cFicheEnsembleVolumetrique(cImmeuble pParent, cFicheEnsembleVolumetrique pFicheEnsembleVolumetrique) : base(pParent, pFicheEnsembleVolumetrique) { }
        #endregion constructeurs

        #region accésseurs
        public override string strNature { get { return "Un ensemble volumétrique"; } }

        public override eTypeFiche TypeFiche { get { return eTypeFiche.ENSEMBLE_VOLUMETRIQUE; } }
        #endregion accésseurs

        /// <summary>
        /// The copy keeps the same Parent and goes through the copy constructor chain of the base
        /// classes.
        /// </summary>
        public override cImmeubleDescription Clone()
        {
            return new cFicheEnsembleVolumetrique(Parent, this);
        }

        /// <summary>
        /// Obtient la valeur indiquant si l'immueble est valide.
        /// </summary>
        public override List<cValidationError> IsValid()
        {
            // Adds no rule of its own; the list is exactly what the base validation returns.
            List<cValidationError> llstTemp = base.IsValid();
            return llstTemp;
        }

        public override string TagName
        {
            // Returns the TAGNAME constant reached through the base classes, as no TAGNAME is
            // declared here.
            get { return TAGNAME; }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            base.OnSerializing(pSerialisedNode);
        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            base.OnDeserializing(pDeserialisedNode);
        }
    } // cFicheEnsembleVolumetrique
}
