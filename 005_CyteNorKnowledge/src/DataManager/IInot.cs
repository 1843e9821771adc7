/*
 * Serialisable root holding a customer, with restoring of old values.
 */
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
     public interface IInot : ISerializeBase
    {
        ICustomer Customer
        {
            get;
            set;
        }
        void RestoreOldValues();
    }
}
