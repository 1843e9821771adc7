/*
 * A serializable list of named variables: CloneVars copies them into another set under a clone id,
 * and GetVariableByName looks one up by name.
 */
using System.Collections.Generic;
using System.Collections.Generic;
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.Frame
{
	public interface IVariables 
		: ISerializeBase
	{
		void CloneVars(IVariables pTheClone, string pStrIdClone);

		IVariable CreateVariable();

		IVariable GetVariableByName(string pStrName);

		List<IVariable> Variables { get; set; }
	}
}
