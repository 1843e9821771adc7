namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Quality strings for one deceased and the parties around them. IParagrapheProportionsParams
    /// holds one for the first deceased and one for the second.
    /// </summary>
    public interface IProportionsDefuntParams
    {
        /// <summary>
        /// premier defunt
        /// </summary>
        string Qualite { get; }

        /// <summary>
        /// conjoint du premier defunt
        /// </summary>
        string QualiteConjoint { get; }

        /// <summary>
        /// heritiers du premier défunt
        /// </summary>
        string QualiteHeritiers { get; }

        /// <summary>
        /// legataires
        /// </summary>
        string QualiteLegataires { get; }
    }

    /// <summary>
    /// Bookmark-related strings for the proportions paragraph, read through
    /// IParagrapheProportionsParams.bookmarks.
    /// </summary>
    public interface IPropotionsBookmarksParams
    {

        string TitreDeces { get; }
        string TitreArticle { get; }
        
        string TitreConjoint { get; }
        string TitreHeritiers { get; }
        string TitreLegataire { get; }
        string Comparution { get; }
        string Quotite { get; }
        
    }



}
