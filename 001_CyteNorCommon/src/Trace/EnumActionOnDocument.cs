/*
 * Lists the actions that can be performed on a document, such as open, print, save, lock and
 * autosave. The members take implicit values from 0 upward in declared order.
 */
namespace CyteNor.Common.Trace
{
  public enum EnumActionOnDocument
  {
    OPEN,
    PRINT,
    CLOSEWITHOUTSAVE,
    SAVEANDCLOSE,
    SAVE,
    EMAIL,
    PAGEBACKGROUND,
    MATRIXINSERT,
    TABLEOFCONTENTINSERT,
    CHANGESTYLE,
    REDUCTLINESPACING,
    AJUSTPAGE,
    AJUSTTITLE,
    MARGETEXTINSERT,
    ADDCODEARRET,
    ANNEXEMANAGE,
    RECALCUL,
    RIGHTTABLE,
    LOCK,
    UNLOCK,
    RESTORE,
    OPENREADONLY,
    PRINTREADONLY,
    BACKUP,
    CLOSE,
    BALLOONSHOW,
    BALLOONCLICK,
    AUTOSAVE
  }
}
