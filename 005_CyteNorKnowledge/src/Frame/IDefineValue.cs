/*
 * A variable set that defines values for an action and can be cloned onto another action under a
 * clone id.
 */
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.Frame
{
	public interface IDefineValue 
		: IVariables
	{
		IDefineValue Clone(IAction pAction, string pStrIdClone);
	}
}
