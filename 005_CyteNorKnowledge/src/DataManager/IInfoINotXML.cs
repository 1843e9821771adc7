/*
 * Declares the settings for opening a frame document. These are the document, master, work and
 * background file names, identifiers, act number, status, frame type and mode, Word file format,
 * and a macro to run. Flags cover visa handling, by-product updates, read-only and reopen modes,
 * and frame control display.
 */
using CyteNor.Knowledge.Frame;

namespace CyteNor.Knowledge.DataManager
{
    public interface IInfoINotXML
    {

        bool bolManageVisa { get; set; }
        bool bolUpdateByProducts { get; set; }
        FrameWordFileFormat FrWdFileFormat { get; set; }
        string strAppUserId { get; set; }
        string strDocumentFileName { get; set; }
        string strID { get; set; }
        string strObjectId { get; set; }
        string strLabel { get; set; }
        string strMacroToRun { get; set; }
        string strMasterDocumentFileName { get; set; }
        string strModeFrame { get; set; }
        string strNumActe { get; set; }
        string strSpecificBackgroundFile { get; set; }
        string strStatus { get; set; }
        string strTypeFrame { get; set; }
        string strWorkFileName { get; set; }
        string TagName { get; }
        bool bolReadOnlyMode { get; set; }
        bool bolReOpenMode { get; set; }
        bool bolDisplayFrameControl { get; set; }


    }

}
