/*
 * Named link within a document, with a read-only tag name.
 */
using System;

namespace CyteNor.Knowledge.DataManager
{   
    public interface ILnkDoc
    {
        string TagName { get; }
        String strName
        {
            get;
            set;
        }
        
       
    }
}
