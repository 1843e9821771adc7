/*
 * Integer markers for occurrences: minus one means undefined and one is the default occurrence.
 */
namespace CyteNor.Knowledge.Frame
{
	public enum OccurencesValues
		: int
	{
		Undefine = -1,

		Default = 1
	}
}
