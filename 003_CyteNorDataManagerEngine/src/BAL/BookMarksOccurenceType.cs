/*
 * String codes for the bookmark-occurrence scope: all occurrences or the current index.
 */
namespace CyteNor.DataManager.Engine.BAL
{
    public struct BookMarksOccurenceType
    { 
        public const string ALL = "ALL";
        public const string CURRENT_INDEX = "INDEX";
        public const string NOT_DEFINE = "";
    }
}
