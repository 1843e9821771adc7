/*
 * Four value kinds; default(TypeValue) is TypeNumber, the zero member, not TypeNone.
 */
using System.Data.OleDb;

namespace CyteNor.DataManager.Engine.DAL
{
    public enum TypeValue { TypeNumber, TypeBool, TypeFile, TypeNone };
}
