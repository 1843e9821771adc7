/*
 * A serializable bookmark tied to a parent action. It exposes its name in several forms (plain,
 * translated, Word and previous Word name), its model, occurrence and clone ids, and frame-level
 * quality and occurrence lookups.
 */
using System.Collections.Generic;
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.Frame
{
    public interface IBookmark : ISerializeBase
    {
        bool bolIsImmeuble();

        bool bolIsMustBeSelected();

        /// <summary>
        /// The first overload clones the bookmark on its own. The second also takes the owning
        /// bookmark set and a clone id.
        /// </summary>
        IBookmark Clone();

        IBookmark Clone(IBookmarks pBookMarks, string pStrIdClone);

        IAction GetActionParent();

        IAction GetFirstVisibleActionParent();

        string GetLastOccurenceFromClone();

        /// <summary>
        /// Takes a model name and returns a list of bookmarks; the model is the only filter the
        /// signature offers.
        /// </summary>
        List<IBookmark> lstGetModelBrotherBookmarks(string pStrModel);

        string strExtention { get; set; }

        string strGetFrameModeleActe();

        string strGetFrameOccurence();

        string strGetFrameQuality();

        string strGetImmeubleQuality();

        string strGetModeleActeBookMarkName(string pStrNameToFind, string pStrModele, string pStrOccurence);

        string strIdClone { get; set; }

        string strIdOccurence { get; set; }

        string strModele { get; set; }

        string strName { get; set; }

        string StrTranslatedName { get; set; }

        string strWordName { get; set; }

        string strPreviousWordName { get; set; }
    }
}
