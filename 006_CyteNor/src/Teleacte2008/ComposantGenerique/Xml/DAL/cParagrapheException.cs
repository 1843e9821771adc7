/*
 * Exception type for paragraph input errors, built from an integer type code alone or with a
 * required-value text; both constructors hand their arguments unchanged to cExceptionBase. The
 * enumeration lists the paragraph's child fields in declaration order, from NonDefinie at zero
 * through the spacing settings.
 */
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    public class cParagrapheException : cExceptionBase
    {
        #region Constructeurs
        public cParagrapheException(int PIType)
            : base(PIType)
        { }

        public cParagrapheException(int pIType, string pStrValueRequired)
            : base(pIType, pStrValueRequired)
        { }
        #endregion

        #region ENumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum ParagrapheChildrenException
        {
            NonDefinie,
            ParagrapheStylesBases,
            Texts,
            bolNormalise,
            Page,
            Niveau,
            Police,
            Taille,
            Graisse,
            bolItalique,
            bolSouligne,
            Interligne,
            Alignement,
            Retrait1Ligne,
            InterligneAvant,
            InterligneApres
        }
        #endregion
    }
}
