/*
 * Custom attribute that carries one string, fixed by the constructor and exposed read-only through
 * Value.
 */
using System;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cBookmarkNameAttribute : Attribute
    {
        public cBookmarkNameAttribute(string value)
        {
            _value = value;
        }

        private string _value;

        public string Value
        {
            get { return _value; }
        }
    }
}
