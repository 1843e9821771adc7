namespace CyteNor.Knowledge.Frame
{
    /// <summary>
    /// Class of identify frame playing mode
    /// </summary>
    public class FramePlayingMode
    {
        /// <summary>
        /// Stati automatique playing mode
        /// </summary>
        public const string AUTOMATIQUE = "auto";
        /// <summary>
        /// Stati manu playing mode
        /// </summary>
        public const string MANUEL = "manu";
    }
}
