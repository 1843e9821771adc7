/*
 * Serialisable string value that can copy from another IVarValue.
 */
using System;
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
        public interface IVarValue : ISerializeBase
        {
            
            void Copy(IVarValue pVarValue);
            String strValue
            {
                get;
                set;
            }
        }
    
}
