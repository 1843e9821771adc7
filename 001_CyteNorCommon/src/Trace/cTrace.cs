/*
 * Holds one trace record: a user, a timestamp, an action performed on a document, and a tag of any
 * type for whatever extra data the caller wants to attach. It is a plain set of read-write
 * properties with no validation and no behaviour.
 */
using System;

namespace CyteNor.Common.Trace
{
    public class cTrace
    {
        string _strUser;
        public string StrUser
        {
            set { _strUser = value; }
            get { return _strUser; }
        }

        DateTime _dtDateTimeTrace;
        public DateTime DtDateTimeTrace
        {
            set { _dtDateTimeTrace = value; }
            get { return _dtDateTimeTrace; }
        }

        string _strActionOnDocument;
        public string StrActionOnDocument
        {
            set { _strActionOnDocument = value; }
            get { return _strActionOnDocument; }

        }

        object _objTag;
        public object ObjTag
        {
            get { return _objTag; }
            set { _objTag = value; }
        }
    }
}
