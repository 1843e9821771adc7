/*
 * Supplies the bookmark names, the quality labels for each deceased and the quotites for a
 * proportions paragraph. GetQuotiteByCode looks up one quotite by its code.
 */
using System.Collections.Generic;

namespace CyteNor.Knowledge.DataManager
{
    public interface IParagrapheProportionsParams
    {
        string GlobalBookmarkName { get; }
        IProportionsDefuntParams premierdefunt { get; }
        IProportionsDefuntParams seconddefunt { get; }
        IPropotionsBookmarksParams bookmarks { get; }
        List<cQuotite> Quotites { get; }
        cQuotite GetQuotiteByCode(string pStrCodeQuotite);
    }
}
