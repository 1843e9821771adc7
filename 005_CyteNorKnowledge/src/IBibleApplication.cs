namespace CyteNor.Knowledge
{
    /// <summary>
    /// Interface of bible application
    /// </summary>
    public interface IBibleApplication
    {
        /// <summary>
        /// cActeApplicationBoFolder builds both i-not paths from strGetServerBibleFolderPath.
        /// </summary>
        string strGetServerBibleInotParamsFolderPath();
        string strGetServerBibleInotFolderPath();
        string strGetServerBibleFolderPath();
    }
}
