using System;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using CyteNor.Common.Xml;
using CyteNor.Common;

namespace CyteNor.Immeuble.DAL
{
    /// <summary>
    /// Représente une image dans le progiciel immeuble avec des noms de variables historiques conservés par défaut</summary>
    public class cPhoto : cSerializeBase
    {
        #region Constantes
        /// <summary>
        /// Largeur maximum autorisée d'une image
        /// </summary>
        public const Int32 iMAX_WIDTH     = 228;

        /// <summary>
        /// Hauteur maximum autorisée d'une image
        /// </summary>
        public const Int32 iMAX_HEIGHT    = 228;

        #endregion Constantes
        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public cPhoto()
        {
            this._Bitmap = null;
            this._strData = String.Empty;
            this._strPath = String.Empty;
        }

        /// <summary>
        /// Créer un objet photo à partir d'un fichier chemint comportant un nom de fichier valide
        /// </summary>
        /// <param name="pStrPath">Le chemin du fichier photo</param>
        public cPhoto(string pStrPath) : this(pStrPath, true)
        {
        }

        /// <summary>
        /// Créer un objet photo à partir d'un fichier chemint comportant un nom de fichier valide
        /// </summary>
        /// <param name="pStrPath">Le chemin du fichier photo</param>
        public cPhoto(string pStrPath, bool AutoResize) {

            // Auto-appel de la variable initialisées par défaut //
            _strData = String.Empty;

            //Si lee fichier n'existe pas =>_Bitmap = null
            if (String.IsNullOrEmpty(pStrPath) || !File.Exists(pStrPath))
            {
                // A missing or empty path gives an empty photo without an exception.
                this._Bitmap = null;
                _strPath = String.Empty;
            }
            else
            {
                if (AutoResize)
                {
                    //Si lee fichier existe, la photo est redimentionnée, si besoins
                    try {
                        this._Bitmap = new Bitmap(pStrPath);
                        // The resolution is forced to 72 dpi before any resize.
                        this._Bitmap.SetResolution(72, 72);
                        // The image is shrunk only when both sides go past 228, so a 1000×100
                        // image is kept at full size.
                        if (this._Bitmap.Width > iMAX_WIDTH && this._Bitmap.Height > iMAX_HEIGHT) {
                            double dblW = (double)this._Bitmap.Width;
                            double dblH = (double)this._Bitmap.Height;

                            double dblOrig = dblW / dblH;

                            //Sens (0: vers la Droite, 1 : vers la bas)
                            double dblTri = 1;

                            int W = 0;
                            int H = 0;

                            // The longer side is set to 228 and the ratio is kept, e.g. 912×456
                            // gives 228×114.
                            if (dblOrig > dblTri) {
                                W = iMAX_WIDTH;
                                H = this._Bitmap.Height * iMAX_WIDTH / this._Bitmap.Width;
                            } else {
                                W = this._Bitmap.Width * iMAX_HEIGHT / this._Bitmap.Height;
                                H = iMAX_HEIGHT;
                            }

                            this._Bitmap = (Bitmap)this._Bitmap.GetThumbnailImage(W, H, () => { return false; }, IntPtr.Zero);

                        }//fin if (this._Bitmap.Width > 228 && this._Bitmap.Height > 228)

                        // The path is kept only when loading succeeds; any failure leaves an empty
                        // photo.
                        this._strPath = pStrPath;

                    } catch {
                        this._Bitmap = null;
                        this._strPath = String.Empty;
                    }
                }
                else
                {
                    this._Bitmap = new Bitmap(pStrPath);
                    this._strPath = pStrPath;
                }
                
            }
        }

        /// <summary>
        /// Le constructeur de copie d'un objet
        /// </summary>
        /// <param name="pPhoto">Le cPhoto à copier</param>
        public cPhoto(cPhoto pPhoto) {
            if (pPhoto == null)
                throw new ArgumentNullException("pPhoto");

            // The bitmap is duplicated so that the two photos never share the same image object.
            this._Bitmap = (pPhoto._Bitmap == null ? null : new Bitmap(pPhoto._Bitmap));
            this._strData = pPhoto._strData;
            this._strPath = pPhoto._strPath;
        }

        #endregion Constructeurs
        #region Méthodes
        private ImageCodecInfo _GetImageCodecInfo(string pStrMimeType) {
            ImageCodecInfo ici;
            ImageCodecInfo[] icis = ImageCodecInfo.GetImageEncoders();

            foreach (ImageCodecInfo curIci in icis) {
                ici = curIci;
                // The MIME type is matched exactly and case-sensitively; null is returned when no
                // encoder matches.
                if (String.Compare(ici.MimeType, pStrMimeType) == 0) {
                    return ici;
                }
            }

            return null;
        }

        #endregion
        #region Propriétés
        /// <summary>
        /// Retourne vrai si la photo ne contient aucune donnée, data ou image, faux autrement
        /// </summary>
        public bool bolIsEmpty
        {
            get
            {
                // A photo counts as filled when either a loaded bitmap or encoded data is present.
                return (_Bitmap == null && String.IsNullOrEmpty(_strData));
            }
        }
  
        /// <summary>
        /// L'image associé à la photo
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                //Obtention du bitmap à partir de strData si l'image n'est pas encore chargée.
                //Puisque l'image est obtenue partout ailleurs via la propriété, voire via serialization.
                if ((_Bitmap == null) && (!String.IsNullOrEmpty(_strData))) {
                    try {
                        MemoryStream ms = new MemoryStream(Convert.FromBase64String(_strData));
                        _Bitmap = new Bitmap(ms);
                    } catch {
                        _strData = String.Empty;
                    }
                }

                return _Bitmap;
            }
        }

        /// <summary>
        /// Le chemin de l'image associé à la photo
        /// </summary>
        public string strPath
        {
            get
            {
                return this._strPath;
            }
        }
        #endregion
        #region cSerializeBase Membres

        public const string TAGNAME = "PHOTO";

        public override string TagName
        {
            get
            {
                return cPhoto.TAGNAME;
            }
        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            this._strPath = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.PATH, String.Empty);
            // Only the encoded text is kept on load; the bitmap is decoded later, on first access.
            this._Bitmap = null;

            this._strData = base.strGetTextValue(pDeserialisedNode);
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            base.AddAttributeToNode(pSerialisedNode, ATTRIBUTES.PATH, this._strPath, false);
            // Existing data is written back unchanged; the bitmap is encoded as JPEG (quality 80)
            // only when no data is held yet, and that encoding is cached in _strData.
            if (String.IsNullOrEmpty(this._strData))
            {
                if (this._Bitmap != null)
                {
                    MemoryStream memStream = new MemoryStream();
                    EncoderParameters parameters = new EncoderParameters(1);
                    parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 80L);
                    this._Bitmap.Save(memStream, this._GetImageCodecInfo("image/jpeg"), parameters);
                    this._strData = Convert.ToBase64String(memStream.ToArray());
                }
            }
            if (!String.IsNullOrEmpty(this._strData))
            {
                base.SetTextValue(pSerialisedNode, this._strData);
            }
        }

        #endregion
        #region Variables

        private Bitmap _Bitmap;
        private string _strData;
        private string _strPath;
        #endregion

        public struct ATTRIBUTES
        {
            public const string PATH = "Path";
        }
    }
}
