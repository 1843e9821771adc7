/*
 * Single-letter visibility codes: A for acte and D for dossier.
 */
namespace CyteNor.Knowledge.Frame
{
	public  struct VarVisibility
	{
		public const string ACTE = "A";
		public const string DOSSIER = "D";
	}
}
