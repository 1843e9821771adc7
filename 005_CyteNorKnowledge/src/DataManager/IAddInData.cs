using CyteNor.Common.Xml;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Interface of add-in data
    /// </summary>
    public interface IAddInData : ISerializeBase
    {
        /// <summary>
        /// Each add-in id carries a single string of data.
        /// </summary>
        string AddInId { get; set; }
        string Data { get; set; }
    }
}
