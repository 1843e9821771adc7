namespace CyteNor.Knowledge.Frame
{
    ///<summary>
    /// Objet imprimable
    ///</summary>
    public interface IPrintableAction
    {
        /// <summary>
        /// Image associé a l'action
        /// </summary>
        string StrPictureName { get; set; }

        /// <summary>
        /// Print style of the action: font, size, color and bold.
        /// </summary>
        string StrFontName { get; set; }

        int IntFontSize { get; set; }

        string StrColor { get; set; }

        bool BolBold { get; set; }

        ///<summary>
        /// Indique si l'action doit apparaitre dans le cadre d'une impression
        ///</summary>
        bool BolDisplay { get; set; }

        /// <summary>
        /// Selection state shown when printing.
        /// </summary>
        bool BolSelected { get; set; }

        /// <summary>
        /// Read-only here, while IPrintableFrame allows setting it.
        /// </summary>
        bool BolIsPrinterFriendly { get; }
    }

    /// <summary>
    /// Print settings for a whole frame.
    /// </summary>
    public interface IPrintableFrame
    {
        /// <summary>
        /// Image associé a l'action
        /// </summary>
        string StrPictureName { get; set; }

        bool BolIsPrinterFriendly { get; set; }

    }
}
