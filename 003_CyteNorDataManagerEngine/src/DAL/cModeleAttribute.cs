using System;

namespace CyteNor.DataManager.Engine.DAL
{
    /// <summary>
    /// Custom attribute that carries one string, set by the constructor and read back through
    /// Value.
    /// </summary>
    public class cModeleAttribute : Attribute
    {
        public cModeleAttribute(string value)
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
