namespace CyteNor.Common.ComposantGenerique
{
    using CyteNor.Common.ComposantGenerique.Exceptions;

    /// <summary>
    /// Classe de chaine de caratctère avec un minimum et un maximum
    /// </summary>
    public class cStringMin_Max : cStringBase
    {
        #region static variables

        /// <summary>
        /// At most one leading space, then at least one non-space character, then spaces are
        /// allowed. An empty or all-space string fails.
        /// </summary>
        static public string sPatternValues = @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;<>=\?\[\\\]^_\{\}\|£§¨°²µéèëêâàäáåãÁöôõüûùïîÿýçšÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇŸ]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µéèëêâàäáåãÁöôõüûùïîÿýçšÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇŸ]*$";
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="pMinLength"></param>
        /// <param name="pMaxLength"></param>
        /// <param name="pIType"></param>
        public cStringMin_Max(int pMinLength, int pMaxLength, int pIType): this(pMinLength, pMaxLength, pIType, false) { }

        /// <summary>
        /// Contructeur
        /// </summary>
        /// <param name="pMinLength"></param>
        /// <param name="pMaxLength"></param>
        /// <param name="pIType"></param>
        /// <param name="pBolIsValueRequired"></param>
        public cStringMin_Max(int pMinLength, int pMaxLength, int pIType, bool pBolIsValueRequired) :
            base(pMinLength, pMaxLength, pIType, pBolIsValueRequired, sPatternValues) { }

        /// <summary>
        /// pBolControlStrict is passed to the base class unchanged.
        /// </summary>
        public cStringMin_Max(int pMinLength, int pMaxLength, int pIType, bool pBolIsValueRequired, bool pBolControlStrict) :
            base(pMinLength, pMaxLength, pIType, pBolIsValueRequired, sPatternValues , pBolControlStrict) { }

        #endregion
	}
}
