namespace CyteNor.Knowledge.Frame
{
    /// <summary>
    /// Definition of templates actions ids.
    /// </summary>
    public class FrameActionsIds
    {
        /// <summary>
        /// Define last document event in frame
        /// </summary>
        public const string DOCUMENT_DONE = "-1";
    }
}
