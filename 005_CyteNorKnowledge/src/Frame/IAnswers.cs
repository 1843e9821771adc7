/*
 * A list of actions that can be cloned under a clone id and that can report its parent action.
 */
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.Frame
{
	public interface IAnswers
		: IActions
	{
		IAnswers Clone(IAction pAction, string pStrIdClone);

		IAction GetActionParent();
	}
}
