/*
 * Combines two immeuble stores, one held by an IBien and one in a folder on disk, behind the
 * cImmeubleProvider contract. The instance overrides only forward to static methods, passing the
 * bien and folder kept in fields, so the same logic also works without an instance. Reads ask the
 * bien first and fall back to the folder, while saves and removals go to both stores, bien first.
 */
using System;
using CyteNor.Common;
using CyteNor.Common.Xml;
using CyteNor.Immeuble.BAL.Providers;
using CyteNor.Immeuble.DAL;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.BAL.ImmeubleProviders
{
    public class cBienAndFileImmeubleProvider : cImmeubleProvider
    {
        #region Fields
        private IBien _bien;
        private String _strImmeubleFolder;
        #endregion

        public cBienAndFileImmeubleProvider(IBien pBien, String pStrImmeubleFolder)
        {
            _bien = pBien;
            _strImmeubleFolder = pStrImmeubleFolder;
        }

        /// <summary>
        /// Both setters are public, so a change to either property redirects every later instance
        /// call.
        /// </summary>
        public IBien Bien { get { return _bien; } set { _bien = value; } }
        public String strImmeubleFolder { get { return _strImmeubleFolder; } set { _strImmeubleFolder = value; } }

        public override bool Exists(string pStrImmeubleId)
        {
            return Exists(pStrImmeubleId, _bien, _strImmeubleFolder);
        }

        public override cImmeuble Load(string pStrImmeubleId, cLot pLotParent)
        {
            return Load(pStrImmeubleId, pLotParent, _bien, _strImmeubleFolder);
        }

        public override void Remove(string pStrImmeubleId)
        {
            Remove(pStrImmeubleId, _bien, _strImmeubleFolder);
        }

        public override void Save(cImmeuble pImmeuble)
        {
            Save(pImmeuble, _bien, _strImmeubleFolder);
        }

        public static bool Exists(String pStrImmeubleId, IBien pBien, String pStrImmeubleFolder)
        {
            // A hit in the bien stops here, and the folder is checked only when the bien reports
            // no such id.
            if (cBienImmeubleProvider.Exists(pStrImmeubleId, pBien))
            {
                return true;
            }
            else
            {
                return cFileImmeubleProvider.Exists(pStrImmeubleId, pStrImmeubleFolder);
            }
        }

        public static cImmeuble Load(String pStrImmeubleId, cLot pLotParent, IBien pBien, String pStrImmeubleFolder)
        {
            cImmeuble l_imm = cBienImmeubleProvider.Load(pStrImmeubleId, pLotParent, pBien);
            // A null from the bien means not found there. The folder is then tried with the same
            // parent lot, and its result, which may also be null, is returned as is.
            if (l_imm == null)
            {
                l_imm = cFileImmeubleProvider.Load(pStrImmeubleId, pLotParent, pStrImmeubleFolder);
            }
            return l_imm;
        }

        public static void Remove(String pStrImmeubleId, IBien pBien, String pStrImmeubleFolder)
        {
            // If the bien call throws, the folder copy is left in place.
            cBienImmeubleProvider.Remove(pStrImmeubleId, pBien);
            cFileImmeubleProvider.Remove(pStrImmeubleId, pStrImmeubleFolder);
        }

        public static void Save(cImmeuble pImmeuble, IBien pBien, String pStrImmeubleFolder)
        {
            // Both stores get the immeuble so they stay in step, and an exception from the bien
            // save skips the file save.
            cBienImmeubleProvider.Save(pImmeuble, pBien);
            cFileImmeubleProvider.Save(pImmeuble, pStrImmeubleFolder, true);
        }
    }
}
