/*
 * Concrete EDD entry of an immeuble. It adds only the XML tag name to the state, serialization and
 * comparison of cEDDRCP, and its two constructors forward to the base: one creates a default
 * entry, the other copies an entry under a new parent.
 */
namespace CyteNor.Immeuble.DAL
{
    using System;
    using CyteNor.Common.Compare;
    using CyteNor.Common.Xml;

    public class cEDD : cEDDRCP, IComparable<cEDD>, IEquatable<cEDD>
    {
        #region Constantes
        public const string TAGNAME = @"EDD";
        #endregion Constantes

        #region Constructeurs
        public cEDD(cImmeuble pParent)
        : base(pParent)
        {
        }


        public cEDD(cEDD pEDD, cImmeuble pParent)
        : base(pEDD, pParent)
        {
        }
        #endregion Constructeurs

        #region Implémentation de cSerializeBase
        public override string TagName { get { return TAGNAME; } }
        #endregion Implémentation de cSerializeBase

        #region IComparable<cEDD> Members

        /// <summary>
        /// Typed overload that hides the base method and defers to it. Equals below does the same,
        /// so both follow the field order of cEDDRCP.CompareTo.
        /// </summary>
        public new int CompareTo(cEDD other)
        {
            return base.CompareTo(other);
        }

        #endregion

        #region IEquatable<cEDD> Members

        public new bool Equals(cEDD other)
        {
            return base.Equals(other);
        }

        #endregion

    }
}
