/*
 * Serializable enumeration of five icon colour formats, from monochrome to XP.
 */
using System;

namespace CyteNor.Common.Drawing
{
  [Serializable]
  public enum eIconColorFormat { Monochrome, Paletted_16_Colors, Paletted_256_Colors, True_Color, XP }
}
