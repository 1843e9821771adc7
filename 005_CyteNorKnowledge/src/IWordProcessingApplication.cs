namespace CyteNor.Knowledge
{
	/// <summary>
	/// Interface for the word processing application
	/// </summary>
	public interface IWordProcessingApplication
	{
        #region Properties' Definition
        /// <summary>
        /// Handle to the word application
        /// </summary>
        object Application { get; set; }
        #endregion
	}
}
