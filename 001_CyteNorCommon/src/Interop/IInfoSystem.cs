/*
 * Exposes the operating system and framework version details, each as an IInfoItem.
 */
using CyteNor.Common.Core;

namespace CyteNor.Common.Interop
{
  public interface IInfoSystem
  {
    IInfoItem strOperatingSystemVersion
    {
      get;
    }

    IInfoItem strFrameWorkVersion
    {
      get;
    }
  }
}
