/*
 * Reads the ICO format: a 6-byte header, then one 16-byte directory entry per image, each pointing
 * to that image's bytes. The file overloads and the Icon overloads both end up in the stream
 * parser. The parser passes each directory entry to a selector delegate and rebuilds each selected
 * image as a one-image icon in memory. The public ExtractIcon overloads choose by index, by size,
 * or by size and colour format. ExtractImage turns the chosen icon into a bitmap. Any error inside
 * the parser gives an empty list, and the public methods then return null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace CyteNor.Common.Drawing
{
    public static class cIconExtractor
    {
        #region Methods

        #region ExtractIcon

        public static Icon ExtractIcon(string pStrIconFilePath, int piIndex)
        {
            // The selector raises the stop flag, so parsing ends at the first matching index and
            // the list holds at most one icon.
            List<cIcon> iconList = ExtractIcons(pStrIconFilePath, (int index, int width, int height, eIconColorFormat colorFormat, ref bool bolStopIfSelected) => { bolStopIfSelected = true; return index == piIndex; });
            if (iconList.Count > 0)
                return iconList[0].Icon;

            return null;
        }

        public static Icon ExtractIcon(Icon pIcon, int piIndex)
        {
            List<cIcon> iconList = ExtractIcons(pIcon, (int index, int width, int height, eIconColorFormat colorFormat, ref bool bolStopIfSelected) => { bolStopIfSelected = true; return index == piIndex; });
            if (iconList.Count > 0)
                return iconList[0].Icon;

            return null;
        }

        public static Icon ExtractIcon(string pStrIconFilePath, int piWidth, int piHeight)
        {
            // No stop flag is set here, so every entry of that size is collected. After Sort, the
            // last element is the greatest under cIcon's own comparison.
            List<cIcon> iconList = ExtractIcons(pStrIconFilePath, (int index, int width, int height, eIconColorFormat colorFormat, ref bool bolStopIfSelected) => width == piWidth && height == piHeight);
            if (iconList.Count > 0)
            {
                iconList.Sort();
                return iconList[iconList.Count - 1].Icon;
            }

            return null;
        }

        public static Icon ExtractIcon(Icon pIcon, int piWidth, int piHeight)
        {
            List<cIcon> iconList = ExtractIcons(pIcon, (int index, int width, int height, eIconColorFormat colorFormat, ref bool bolStopIfSelected) => width == piWidth && height == piHeight);
            if (iconList.Count > 0)
            {
                iconList.Sort();
                return iconList[iconList.Count - 1].Icon;
            }

            return null;
        }

        public static Icon ExtractIcon(string pStrIconFilePath, int piWidth, int piHeight, eIconColorFormat pColorFormat)
        {
            // The stop flag is set, so at most the first entry that matches size and format is
            // kept, and the sort then has a single element to order.
            List<cIcon> iconList = ExtractIcons(pStrIconFilePath, (int index, int width, int height, eIconColorFormat colorFormat, ref bool bolStopIfSelected) => { bolStopIfSelected = true; return width == piWidth && height == piHeight && colorFormat == pColorFormat; });
            if (iconList.Count > 0)
            {
                iconList.Sort();
                return iconList[iconList.Count - 1].Icon;
            }

            return null;
        }

        public static Icon ExtractIcon(Icon pIcon, int piWidth, int piHeight, eIconColorFormat pColorFormat)
        {
            List<cIcon> iconList = ExtractIcons(pIcon, (int index, int width, int height, eIconColorFormat colorFormat, ref bool bolStopIfSelected) => { bolStopIfSelected = true; return width == piWidth && height == piHeight && colorFormat == pColorFormat; });
            if (iconList.Count > 0)
            {
                iconList.Sort();
                return iconList[iconList.Count - 1].Icon;
            }

            return null;
        }


        #region Extraction par stream
        /// <summary>
        /// Copies the input header with the image count forced to 1, then walks the directory. For
        /// each selected entry it rewrites a single directory entry plus that image's bytes into a
        /// shared buffer and builds an Icon from a copy of that buffer.
        /// </summary>
        private static List<cIcon> ExtractIcons(Stream pInput, IsIconSelected pIsIconSelected)
        {
            try
            {
                List<cIcon> iconList = new List<cIcon>();
                // The position is reset because the Icon overload hands over a stream whose
                // position is at its end after Save.
                pInput.Position = 0;

                // Disposing this reader also closes pInput, so the caller's stream cannot be used
                // after this method returns.
                using (BinaryReader iconFileReader = new BinaryReader(pInput))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        using (BinaryWriter memoryStreamWriter = new BinaryWriter(memoryStream))
                        {
                            // The reserved field and the image type are copied unchanged. The
                            // count written is always 1, while the real count is read only to
                            // drive the loop.
                            memoryStreamWriter.Write(iconFileReader.ReadInt16()); // IdReservedField
                            memoryStreamWriter.Write(iconFileReader.ReadInt16()); // ImageType
                            memoryStreamWriter.Write((Int16)1); // ImageCount
                            Int16 nbOfIconInFile = iconFileReader.ReadInt16();

                            // Shared across all entries and passed by ref, so a selector can ask
                            // to stop. The flag is only checked after an entry has been selected.
                            bool bolStopIfSelected = false;

                            for (Int16 iconIndex = 0; iconIndex < nbOfIconInFile; iconIndex++)
                            {
                                int iTemp = 0;
                                // In the directory, a width or height byte of 0 means 256 pixels.
                                int width = (iTemp = (int)iconFileReader.ReadByte()) == 0 ? 256 : iTemp;
                                int height = (iTemp = (int)iconFileReader.ReadByte()) == 0 ? 256 : iTemp;
                                byte byColorCount = iconFileReader.ReadByte();
                                byte byReserved = iconFileReader.ReadByte();
                                Int16 i16Planes = iconFileReader.ReadInt16();
                                Int16 i16BitCount = iconFileReader.ReadInt16();
                                Int32 i32BytesInRes = iconFileReader.ReadInt32();
                                Int32 i32ImageOffset = iconFileReader.ReadInt32();

                                // An unrecognised format throws here. The catch below then returns
                                // an empty list, which drops even the icons already found.
                                eIconColorFormat colorFormat = GetColorFormat(byColorCount, i16Planes, i16BitCount);

                                // Handles a selected entry.
                                if (pIsIconSelected(iconIndex, width, height, colorFormat, ref bolStopIfSelected))
                                {
                                    // preparation de format de l'icon en mémoire
                                    memoryStream.Position = 6;
                                    // Writing restarts at offset 6 for each selected entry, so the
                                    // buffer keeps exactly one directory entry. Casting 256 back
                                    // to a byte gives 0, the format's encoding for 256.
                                    memoryStreamWriter.Write((byte)width); // Width
                                    memoryStreamWriter.Write((byte)height); // Height
                                    memoryStreamWriter.Write(byColorCount); // ColorCount
                                    memoryStreamWriter.Write(byReserved); // Reserved
                                    memoryStreamWriter.Write(i16Planes); // Planes
                                    memoryStreamWriter.Write(i16BitCount); // BitCount
                                    memoryStreamWriter.Write(i32BytesInRes); // BytesInRes
                                    // The image data follows the 6-byte header and the single
                                    // 16-byte entry, so it starts at offset 22.
                                    memoryStreamWriter.Write(22); // ImageOffset

                                    // copie de l'icon selectionné dans le format de l'icone en mémoire 
                                    long positionInInputStream = pInput.Position;
                                    // The directory position is saved and then restored, so the
                                    // loop goes on reading the next entry after jumping to this
                                    // entry's image data.
                                    pInput.Position = i32ImageOffset;
                                    byte[] bImageBits = new byte[i32BytesInRes];
                                    iconFileReader.Read(bImageBits, 0, i32BytesInRes);
                                    pInput.Position = positionInInputStream;

                                    memoryStreamWriter.Write(bImageBits); // ImageBits 
                                    memoryStreamWriter.Flush();

                                    // création d'icone à partir du flux en memoire
                                    memoryStream.Position = 0;
                                    // The icon reads a copy: some runtimes close the stream an Icon is read from.
                                    iconList.Add(new cIcon(new Icon(new MemoryStream(memoryStream.ToArray()), width, height), width, height, colorFormat));

                                    // Returns right after the first selected entry when the
                                    // selector raised the flag, so later entries are never read or
                                    // checked.
                                    if (bolStopIfSelected)
                                        return iconList;
                                }
                            }

                            return iconList;
                        }
                    }
                }
            }

            catch { return new List<cIcon>(); }
        }
        #endregion

        #region Extraction par fichier
        /// <summary>
        /// Opens the file read-only and hands it to the stream parser. A missing file or any other
        /// error gives an empty list.
        /// </summary>
        private static List<cIcon> ExtractIcons(string pStrIconFilePath, IsIconSelected pIsIconSelected)
        {
            try
            {
                using (FileStream iconFile = new FileStream(pStrIconFilePath, FileMode.Open, FileAccess.Read))
                {
                    byte[] bIconFileContent = new byte[iconFile.Length];
                    iconFile.Read(bIconFileContent, 0, (int)iconFile.Length);
                    iconFile.Position = 0;

                    List<cIcon> iconList = ExtractIcons(iconFile, pIsIconSelected);
                    iconFile.Close();

                    return iconList;
                }
            }

            catch { return new List<cIcon>(); }
        }
        #endregion

        #region Extraction d'une icone depuis des données en RAM
        /// <summary>
        /// Saves the Icon into a memory stream in ICO form and parses that stream, so an in-memory
        /// icon is searched exactly like a file.
        /// </summary>
        private static List<cIcon> ExtractIcons(Icon pIcon, IsIconSelected pIsIconSelected)
        {
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    pIcon.Save(memoryStream);
                    return ExtractIcons(memoryStream, pIsIconSelected);
                }
            }

            catch { return new List<cIcon>(); }
        }
        #endregion
        #endregion

        #region ExtractImage
        /// <summary>
        /// Returns null when no entry matches. Otherwise it returns the matched icon converted to a
        /// bitmap.
        /// </summary>
        public static Image ExtractImage(string pStrIconFilePath, int piIndex)
        {
            Icon icon = ExtractIcon(pStrIconFilePath, piIndex);
            if (icon == null)
                return null;

            return icon.ToBitmap();
        }

        public static Image ExtractImage(Icon pIcon, int piIndex)
        {
            Icon icon = ExtractIcon(pIcon, piIndex);
            if (icon == null)
                return null;

            return icon.ToBitmap();
        }

        public static Image ExtractImage(string pStrIconFilePath, int piWidth, int piHeight)
        {
            Icon icon = ExtractIcon(pStrIconFilePath, piWidth, piHeight);
            if (icon == null)
                return null;
            return icon.ToBitmap();
        }

        public static Image ExtractImage(Icon pIcon, int piWidth, int piHeight)
        {
            Icon icon = ExtractIcon(pIcon, piWidth, piHeight);
            if (icon == null)
                return null;
            return icon.ToBitmap();
        }

        public static Image ExtractImage(string pStrIconFilePath, int piWidth, int piHeight, eIconColorFormat pColorFormat)
        {
            Icon icon = ExtractIcon(pStrIconFilePath, piWidth, piHeight, pColorFormat);
            if (icon == null)
                return null;
            return icon.ToBitmap();
        }

        public static Image ExtractImage(Icon pIcon, int piWidth, int piHeight, eIconColorFormat pColorFormat)
        {
            Icon icon = ExtractIcon(pIcon, piWidth, piHeight, pColorFormat);
            if (icon == null)
                return null;
            return icon.ToBitmap();
        }
        #endregion

        #region GetColorFormat
        /// <summary>
        /// Example: colour count 0, planes 1 and bit count 32 give XP. Colour count 16 is accepted
        /// with planes and bit count both 0, as well as with 1 and 4.
        /// </summary>
        private static eIconColorFormat GetColorFormat(byte bColorCount, Int16 i16Planes, Int16 i16BitCount)
        {
            // Only these combinations are recognised. Any other throws.
            if (bColorCount == 0 && i16Planes == 1 && i16BitCount == 32)
                return eIconColorFormat.XP;

            if (bColorCount == 0 && i16Planes == 1 && i16BitCount == 24)
                return eIconColorFormat.True_Color;

            if (bColorCount == 0 && i16Planes == 1 && i16BitCount == 8)
                return eIconColorFormat.Paletted_256_Colors;

            if (bColorCount == 16 && ((i16Planes == 0 && i16BitCount == 0) || (i16Planes == 1 && i16BitCount == 4)))
                return eIconColorFormat.Paletted_16_Colors;

            if (bColorCount == 2 && ((i16Planes == 0 && i16BitCount == 0) || (i16Planes == 1 && i16BitCount == 1)))
                return eIconColorFormat.Monochrome;

            throw new Exception("Format d'icône inconnu !");
        }
        #endregion

        #region ExtractIcons

        /// <summary>
        /// The selector always accepts and never sets the stop flag, so every entry is returned in
        /// directory order. An unknown format anywhere in the directory gives an empty list.
        /// </summary>
        public static List<cIcon> ExtractIcons(string pStrIconFilePath)
        {
            return ExtractIcons(pStrIconFilePath, (int index, int width, int height, eIconColorFormat colorFormat, ref bool bolStopIfSelected) => true);
        }

        public static List<cIcon> ExtractIcons(Icon pIcon)
        {
            return ExtractIcons(pIcon, (int index, int width, int height, eIconColorFormat colorFormat, ref bool bolStopIfSelected) => true);
        }
        #endregion

        #endregion

        /// <summary>
        /// Returning true keeps the entry. Setting the ref flag ends parsing once a kept entry has
        /// been added.
        /// </summary>
        private delegate bool IsIconSelected(Int32 index, Int32 width, Int32 height, eIconColorFormat colorFormat, ref bool bolStopIfSelected);
    }
}
