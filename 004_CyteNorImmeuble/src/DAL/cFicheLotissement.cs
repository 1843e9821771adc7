/*
 * Represents a subdivision record as a cImmeubleComplexeDescription whose nature text and record
 * type are fixed to the subdivision values. Construction, validation and change listing all defer
 * to the base class, so its behaviour otherwise matches the base.
 */
using System;
using System.Collections.Generic;
using CyteNor.Common.Compare;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Représente une fiche de lotissement
    /// </summary>
    /// <see cref="cImmeuble"/>
    public class cFicheLotissement : cImmeubleComplexeDescription, IModificationsLister<cFicheLotissement>
    {
        #region Constructeurs
        public cFicheLotissement(cImmeuble pParent)
            : base(pParent)
        {
        }
        public cFicheLotissement(cImmeuble pParent, cImmeubleDescription pImmeubleDescription)
            : base(pParent, pImmeubleDescription)
        {
        }
        public cFicheLotissement(cImmeuble pParent, cFicheLotissement pFicheLotissement)
            : base(pParent, pFicheLotissement)
        {
        }
        #endregion
        #region cImmeubleComplexeDescription Membres
        public override string strNature
        {
            get { return "Un lotissement"; }
        }
        public override BAL.eTypeFiche TypeFiche
        {
            get { return BAL.eTypeFiche.LOTISSEMENT; }
        }

        /// <summary>
        /// The clone keeps the same parent building and copies this record through the copy
        /// constructor.
        /// </summary>
        public override cImmeubleDescription Clone()
        {
            return new cFicheLotissement(this.Parent, this);
        }

        #endregion
        #region TAGs XML
        #endregion
        #region cValidableObject Membres
        public override List<BAL.cValidationError> IsValid()
        {
            // Adds no checks of its own and returns the base validation errors unchanged.
            List<BAL.cValidationError> lst = base.IsValid();

            return lst;
        }
        #endregion
        #region IModificationsLister<cFicheLotissement> Membres
        public override List<cComparedValue> GetModifications(cImmeubleComplexeDescription pImmeubleComplexeDescription, String pStrNumActe)
        {
            // The cast throws InvalidCastException when another kind of complex description is
            // passed, while null passes through the cast.
            return this.GetModifications((cFicheLotissement) pImmeubleComplexeDescription, pStrNumActe);
        }

        public List<cComparedValue> GetModifications(cFicheLotissement pFicheLotissement, String pStrNumActe)
        {
            // Casting back to the base type selects the base class overload taking
            // cImmeubleComplexeDescription.
            return base.GetModifications((cImmeubleComplexeDescription) pFicheLotissement, pStrNumActe);
        }
        #endregion
        #region IXmlProduceable Membres
        public override string TagName {
            get { return TAGNAME; }
        }
        #endregion
    }
}
