namespace CyteNor.Common.Drawing
{
    using System;

    using System.Drawing;

	/// <summary>
	/// Icône avec ses dimensions et son format de couleur
	/// </summary>
	public class cIcon : IComparable<cIcon>
	{
        #region fields

        private int _iWidth;
        private int _iHeight;
        private eIconColorFormat _colorFormat;
        private Icon _icon;
        #endregion

		#region constructor
		//------------------------------------------------------------------ constructor

		/// <summary>
		/// Standard constructor
		/// </summary>
		/// <param name="pIcon"></param>
		/// <param name="piWidth"></param>
		/// <param name="piHeight"></param>
		/// <param name="pColorFormat"></param>
		internal cIcon(Icon pIcon, int piWidth, int piHeight, eIconColorFormat pColorFormat)
		{
            _icon = pIcon;
            _iWidth = piWidth;
            _iHeight = piHeight;
            _colorFormat = pColorFormat;
		}

		#endregion

        #region Methods

        /// <summary>
        /// Compare deux icônes par leur surface puis par leur format de couleur
        /// </summary>
        /// <param name="pOther"></param>
        /// <returns></returns>
        public int CompareTo(cIcon pOther)
        {
            // A null other compares as larger, so real icons sort before null.
            if (pOther == null)
                return -1;

            // 32x16 and 16x32 have the same area (512), so the colour format decides between them.
            int iwidthAXheigthA = _iWidth * _iHeight;
            int Result = iwidthAXheigthA.CompareTo(pOther._iWidth * pOther._iHeight);

            if (Result == 0)
            {
                return (_colorFormat.CompareTo(pOther._colorFormat));
            }
            else
            {
                return (Result);
            }

           
        }

        /// <summary>
        /// Retourne une chaine de caractère propore à l'icône
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The third part is bits per pixel: Monochrome 32x32 gives "32x32x2", 256 colours
            // gives "32x32x8". Any other format counts as 32.
            int Count;
            switch (_colorFormat)
            {
                case eIconColorFormat.Monochrome: Count = 2;
                    break;
                case eIconColorFormat.Paletted_16_Colors: Count = 4;
                    break;
                case eIconColorFormat.Paletted_256_Colors: Count = 8;
                    break;
                case eIconColorFormat.True_Color: Count = 24;
                    break;
                default: Count = 32;
                    break;
            }
            return string.Format("{0}x{1}x{2}", _iWidth, _iHeight, Count);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Formar de couleur de l'icone
        /// </summary>
        public eIconColorFormat ColorFormat
        {
            get { return _colorFormat; }
        }

        /// <summary>
        /// Hauteur de l'icone
        /// </summary>
        public int Height
        {
            get { return _iHeight; }
        }

        /// <summary>
        /// Icône
        /// </summary>
        public Icon Icon
        {
            get { return _icon; }
        }

        /// <summary>
        /// Largeur de l'icone
        /// </summary>
        public int Width
        {
            get { return _iWidth; }
        }
        #endregion

    }
}
