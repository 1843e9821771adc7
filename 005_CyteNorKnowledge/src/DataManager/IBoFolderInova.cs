namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Interface of the deed data folder
    /// </summary>
    public interface IBoFolderInova
    {
        int I32SubFolderID { get; set; }
        string strVersion { get; set; }
        IInot iNot { get; set; }
        /// <summary>
        /// Pairs with RestoreOldValues, which ICustomer and IBien also declare.
        /// </summary>
        void ResetOldValuesVarsDatas();
        string TagName { get; }
        void RestoreOldValues();
    }
}
