/*
 * Holds one application folder object for the whole process; CreateInsance registers this factory
 * with the base class, then Add stores the object and Get returns it.
 */
namespace CyteNor.Common.Core
{
    public class cSingleUserAppBoFolderFactory : cAppBoFolderFactoryBase
    {
        #region fields
        /// <summary>
        /// L'objet d'application en cours
        /// </summary>
        private static IApplicationBoFolderBase _Application;

        #endregion

        #region methods

        public override void Add(IApplicationBoFolderBase AppBoFolder)
		
		{
            // The field is static, so each Add replaces the previous object for every instance.
            _Application = AppBoFolder;

		}


        public override IApplicationBoFolderBase Get()
		{
            return _Application;
		}

		#endregion

		#region Static Methods


		public static void CreateInsance()
		{
			cAppBoFolderFactoryBase.setInstance(new cSingleUserAppBoFolderFactory());
		}

		#endregion

	}
}
