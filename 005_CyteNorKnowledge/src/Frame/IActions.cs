/*
 * A serializable, ordered list of actions that can create a new action, give a root action's index
 * and expose its last item.
 */
using System.Collections.Generic;
using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.Frame
{
	public interface IActions
		: ISerializeBase
	{
		IAction CreateAction();

		int i32GetRootActionIndex(IAction pAction);
        List<IAction> Items { get; set; }

        IAction LastItem { get; }
    }
}
