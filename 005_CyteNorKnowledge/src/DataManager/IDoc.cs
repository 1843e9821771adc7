/*
 * Declares a serialisable document entry, described by label, master, model, name, type and system
 * object id strings, that holds named links. One AddLink overload takes a flag deciding whether an
 * existing name is updated.
 */
using System;
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    public interface IDoc : ISerializeBase
    {
        ILnkDoc AddLink(string pStrName);
        ILnkDoc AddLink(string pStrName, Boolean pBolUpdateIfNameExist);
        ILnkDoc GetLinkByName(String pStrName);
        String strLabel
        {
            get;
            set;
        }
        String strMaster
        {
            get;
            set;
        }
        String strModel
        {
            get;
            set;
        }
        String strName
        {
            get;
            set;
        }
        String strType
        {
            get;
            set;
        }
        String strSystemObjectId
        {
            get;
            set;
        }
        String ToString();
    }
}
