/*
 * Transaction contract inherited by each data-source interface: begin, then commit or roll back.
 */
using System.Data.OracleClient;
using System.Data.OleDb;

namespace CyteNor.Common.Data
{
  public interface IGenericDataSourceBase
  {
    void BeginTransaction();
    void CommitTransaction();
    void RollbackTransaction();
  }
}
