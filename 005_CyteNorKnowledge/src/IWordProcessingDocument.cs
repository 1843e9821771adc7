namespace CyteNor.Knowledge
{
	/// <summary>
	/// Interface for the word processing document
	/// </summary>
	public interface IWordProcessingDocument
	{
        /// <summary>
        /// Read-only here; Save and Reload are the only actions offered on the document.
        /// </summary>
        bool Saved { get; }
        bool Save();
        void Reload();
        string Name { get; }

        #region Properties' Definition
        /// <summary>
        /// Handle to the word document
        /// </summary>
        object Doc { get; }
        #endregion
	}
}
