/*
 * Declares a serialisable variable mapping matched by key and mapping context. It reaches its
 * children by index or key, reports their count and gives keys for address parts plus a
 * description, link and simple value.
 */
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    public interface IVarMapper : ISerializeBase
    {
       
        bool bolIsVarComposed();
        bool bolKeyAndMappingContextEqual(string pStrKey, string pStrMappingContext);
        bool bolKeyEquals(string pStrKey);

        IVarMapperChild GetItem(int index);
        
        IVarMapperChild GetItemsByKey(string pstrKey);
        int i32GetNumbersOfItems();
        string strGetDescription();
        string strGetKeyCity();
        string strGetKeyCountry();
        string strGetKeyDepartment();
        string strGetKeyZipCode();
        string strGetKeyZipCodeAndCity();
        string strGetLink();
        
        string strGetSimpleValue();
    }
}
