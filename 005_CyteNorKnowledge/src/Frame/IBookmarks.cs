/*
 * A serializable set of bookmarks owned by an action. It offers lookups by name, model and
 * occurrence, filtering by model, cloning under a clone id, and a Save and Restore pair alongside
 * a BookMarksSave property.
 */
using CyteNor.Common.Xml;
using System.Collections.Generic;

namespace CyteNor.Knowledge.Frame
{
    public interface IBookmarks : ISerializeBase
    {
        bool bolContainsBookMark(string pStrName, string pStrModel);

        /// <summary>
        /// Same test as the overload above, with occurrence added as a third key.
        /// </summary>
        bool bolContainsBookMark(string pStrName, string pStrModel, string pStrOcc);

        bool bolHasOccurence { get; }

        bool bolIsEvaluated { get; set; }

        bool bolIsTypeImmeuble { get; set; }

        IBookmarks BookMarksSave { get; set; }

        IBookmarks Clone(IAction pAction, string pStrIdClone);

        IBookmark CreateBookMark();

        /// <summary>
        /// Takes the same three keys as the three-argument bolContainsBookMark, but returns the
        /// bookmark instead of a yes/no answer.
        /// </summary>
        IBookmark FindBookMark(string pStrName, string pStrModel, string pStrOcc);

        IAction GetActionParent();

        /// <summary>
        /// The model name is the only filter this signature takes.
        /// </summary>
        List<IBookmark> GetBookmarks(string pStrModelFilter);

        /// <summary>
        /// Remonté des "parents" jusqu'à trouver la première action visible avec occurence autre que 1
        /// </summary>
        /// <returns></returns>
        IAction GetFirstVisibleActionParent();

        List<IBookmark> Items { get; set; }

        void Restore();

        void Save();

        string strAccordImmeuble { get; set; }

        string strAgreement { get; set; }

        string strGetFrameOccurence();

        string strGetFrameQuality();

        string strOccurence { get; set; }

        string strQuality { get; set; }
    }
}
