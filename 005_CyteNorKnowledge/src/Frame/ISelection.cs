/*
 * A variable set that records whether an action is selected, both as a boolean and as a
 * three-state value, and that can evaluate a condition.
 */
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.Knowledge.Frame
{
	public interface ISelection 
		: IVariables
	{
		bool bolIsEvaluateCondition();

		ISelection Clone(IAction pAction, string pStrIdClone);

		bool selected { get; set; }
        
        ACTION_SELECTION_STATE SelectedState { get; set; }
    }

    /// <summary>
    /// UNDEFINED allows a third state that the boolean selected flag cannot hold.
    /// </summary>
    public enum ACTION_SELECTION_STATE
    {
        TRUE,
        FALSE,
        UNDEFINED
    }
}
