/*
 * One named, serializable variable holding a string value, a visibility and a clone id; cloning
 * takes the destination variable set.
 */
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.Frame
{
	public interface IVariable : ISerializeBase
	{
		IVariable Clone(IVariables pVariables, string pStrIdClone);

		string strIdClone { get; set; }

		string strName { get; set; }

		string strValue { get; set; }

		string strVisibility { get; set; }
	}
}
