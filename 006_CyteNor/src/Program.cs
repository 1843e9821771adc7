using System;
using CyteNor.Common.Core;
using CyteNor.Teleacte2008.ActeVente.BAL;
using CyteNor.Teleacte2008.Xml.ActeVente;
using CyteNor.Teleacte2008.Xml.Managers;

namespace CyteNor
{
    /// <summary>
    /// Démarrage : CyteNor.exe fichier.xml [/lecture]
    /// Ouvre l'aperçu des données structurées d'un acte de vente (le fichier qu'écrit
    /// ActeVenteManager.Serialize), en lecture seule avec /lecture.
    /// </summary>
    public static class Program
    {
        #region Constants
        public const string SWITCH_READONLY = "/lecture";
        public const string MSG_USAGE = "Usage : CyteNor.exe fichier.xml [/lecture]";
        public const string MSG_FILE_NOT_READ = "Le fichier des données structurées '{0}' est introuvable ou illisible.";
        public const string TITLE = "CyteNor";
        #endregion Constants

        #region Methods
        [STAThread]
        public static int Main(string[] args)
        {
            cCyteNorApplication.Install(new cCyteNorApplication());
            return Open(args) ? 0 : 1;
        }

        /// <summary>
        /// Vérifie les arguments et le fichier, puis ouvre l'aperçu. Un fichier absent ou illisible
        /// (Deserialize rend null) donne un message à l'utilisateur et false : l'aperçu, qui relit
        /// le fichier, lèverait sinon une exception sur son propre thread.
        /// </summary>
        public static bool Open(string[] args)
        {
            string strFilePath = args.Length > 0 ? args[0] : null;
            bool bolReadOnly = args.Length > 1 && string.Equals(args[1], SWITCH_READONLY, StringComparison.OrdinalIgnoreCase);

            if (string.IsNullOrEmpty(strFilePath) || args.Length > 2 || (args.Length == 2 && !bolReadOnly))
            {
                cApplicationBoFolderBase.Current.MessageManager.SendMessageToUser(MSG_USAGE, TITLE);
                return false;
            }

            cActeVenteStructuredData acte = ActeVenteManager.Deserialize(strFilePath);
            if (acte == null || acte.ActeVente == null)
            {
                cApplicationBoFolderBase.Current.MessageManager.SendMessageToUser(string.Format(MSG_FILE_NOT_READ, strFilePath), TITLE);
                return false;
            }

            cActeVenteManager.ShowStructuredDataDeed(strFilePath, bolReadOnly);
            return true;
        }
        #endregion Methods
    }
}
