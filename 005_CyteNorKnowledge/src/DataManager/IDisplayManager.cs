/*
 * Declares the display-side operations. These are checking whether a name exists, adding and
 * removing bookmarks for a frame, asking the user for an occurrence count, processing pending
 * events, adding comparutions to a frame and duplicating a list of actions.
 */
using System.Collections.Generic;
using CyteNor.Knowledge.Frame;

namespace CyteNor.Knowledge.DataManager
{
    public interface IDisplayManager
    {
        bool BolExists(string pStrName);
        void AddBookMarks(IDataManager pDatamanager, IBookmarks pBookMarks, IFrame pFrame);
        void RemoveBookMarks(IBookmarks pBookMarks);
        int GetUserOccurrence(string pStrQuestion, int pi32OccurenceResult);
        void DoEvents();
        void wdAddComparutions(IFrame pFrame, string pStrQuality, string pStrOccurence, string pStrBookMarkName, string pStrBookMarkFilePath, string pStrOriginalName);
        void DuplicateCourrier(List<IAction> newActions, bool erase);
    }
}
