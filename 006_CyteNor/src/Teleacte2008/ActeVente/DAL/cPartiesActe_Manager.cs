/*
 * Declares cPartiesActe_Manager, which has only an empty public constructor, holds no state and
 * has no methods.
 */
using CyteNor.Common.Core;
using CyteNor.Common;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;


namespace CyteNor.Teleacte2008.ActeVente.DAL
{
	public class cPartiesActe_Manager
	{
		public cPartiesActe_Manager()
		{
		}
	}//END: class declaration
}//END: namespace declaration
