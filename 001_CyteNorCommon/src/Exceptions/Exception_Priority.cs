/*
 * Priority levels for exceptions: Error is 1, so Information is 2.
 */
namespace CyteNor.Common.Exceptions
{
  public enum Exception_Priority { Error = 1, Information }
}
