/*
 * Base for complex building descriptions. It routes modification listing through a typed overload
 * that subclasses can override, and gives such buildings an empty designation.
 */
using System.Collections.Generic;
using CyteNor.Common.Compare;

namespace CyteNor.Immeuble.DAL
{
    public abstract class cImmeubleComplexeDescription : cImmeubleDescription, IModificationsLister<cImmeubleComplexeDescription>
    {
        #region constructeurs
        protected cImmeubleComplexeDescription(cImmeuble pParent) : base(pParent) { }
        protected cImmeubleComplexeDescription(cImmeuble pParent, cImmeubleDescription pImmeubleDescription) : base(pParent, pImmeubleDescription) { }
        protected cImmeubleComplexeDescription(cImmeuble pParent, cImmeubleComplexeDescription pImmeubleComplexeDescription) : base(pParent, pImmeubleComplexeDescription) { }
        #endregion constructeurs

        public override List<cComparedValue> GetModifications(cImmeubleDescription pImmeubleDescription, string pStrNumActe)
        {
            // Casts to the complex type and calls the virtual typed overload. Null passes through
            // the cast, but a description of another type makes it throw InvalidCastException.
            return GetModifications((cImmeubleComplexeDescription)pImmeubleDescription, pStrNumActe);
        }

        public virtual List<cComparedValue> GetModifications(cImmeubleComplexeDescription pImmeubleComplexeDescription, string pStrNumActe)
        {
            // Calls the base class implementation directly, so it does not loop back into the
            // override above.
            return base.GetModifications(pImmeubleComplexeDescription, pStrNumActe);
        }

        /// <summary>
        /// A complex building has no designation of its own.
        /// </summary>
        public override string strGetDesignation()
        {
            return string.Empty;
        }
    } // cImmeubleComplexeDescription
}
