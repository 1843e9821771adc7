/*
 * Opens the structured-data preview of a sale deed on a dedicated STA thread and blocks until the
 * preview ends. ShowStructuredDataDeed packs the path and the read-only flag into an object array.
 * DisplayCAD unpacks them in the same order, deserializes the XML file and hands the result to
 * cActeVenteCADManager for display. Forced garbage collections run once the thread has ended, and
 * any exception they raise is swallowed. cActeVenteManager_Exception passes an integer type code,
 * optionally with a values string, to the base exception.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CyteNor.Common;
using CyteNor.Common.Core;
using CyteNor.Common.Exceptions;
using CyteNor.Teleacte2008.Xml.ActeVente;
using CyteNor.Teleacte2008.Xml.Managers;

namespace CyteNor.Teleacte2008.ActeVente.BAL {
	public class cActeVenteManager {
		#region Methodes Static

		public static void ShowStructuredDataDeed(string pStrFilePath, bool pBolReadOnly) {
			object[] lObjArgs = new object[]{pStrFilePath,pBolReadOnly};
			Thread lThread = new Thread(DisplayCAD);
			// Windows Forms UI needs an STA thread, and the apartment state must be set before
			// Start is called.
			lThread.SetApartmentState( ApartmentState.STA );
			lThread.Start(lObjArgs);
			// Join blocks the caller until DisplayCAD returns, so the whole call is synchronous.
			lThread.Join();
			lThread = null;
			try {
				// Collect, wait for finalizers, then collect again so that objects released by
				// finalizers are also reclaimed.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.WaitForFullGCComplete();
				GC.Collect();
			}
			catch { }
		}
		
		private static void DisplayCAD(object pArgs) {
			// Index 0 is the path and index 1 the read-only flag, matching the array built in
			// ShowStructuredDataDeed.
			object[] lObjArgs = (object[])pArgs;
			string lStrFilePath = Convert.ToString(lObjArgs[0]);
			bool lBolReadOnly = Convert.ToBoolean(lObjArgs[1]);
			string strTempStampPictureFilePath = string.Empty;
			string strTempStampPictureSignatureFilePath = string.Empty;
			// Deserialize returns null when reading fails, after logging the error, and that value
			// is passed to the manager as it is.
			cActeVenteStructuredData acteXml = ActeVenteManager.Deserialize(lStrFilePath);
			cActeVenteCADManager lCADMgr = new cActeVenteCADManager(acteXml,lStrFilePath,lBolReadOnly, null, strTempStampPictureFilePath, strTempStampPictureSignatureFilePath);
			lCADMgr.ShowDeedDataPreview();
			lCADMgr = null;
			// Removes the temporary stamp and signature pictures.
			try{
				// The two paths here are only ever empty strings, so both deletions
				// are skipped; a deletion failure is reported to the user and logged, never
				// rethrown.
				if(!string.IsNullOrEmpty(strTempStampPictureFilePath) && File.Exists(strTempStampPictureFilePath))
					File.Delete(strTempStampPictureFilePath);
				if(!string.IsNullOrEmpty(strTempStampPictureSignatureFilePath) && File.Exists(strTempStampPictureSignatureFilePath))
					File.Delete(strTempStampPictureSignatureFilePath);
			}
			catch(Exception ex) {
				cApplicationBoFolderBase.Current.MessageManager.SendMessageToUser(string.Format("Erreur lors de la suppression de fichier temporaire: {0}",ex.Message));
				// log fichier txt
				cLogFile.Current.Trace(string.Format("ShowStructuredDataDeed : erreur lors de la suppression du fichier temporaire {0}",ex.Message));
			}
		}
		
		#endregion
	}//END: class declaration

    public class cActeVenteManager_Exception : cExceptionBase { 

	    public cActeVenteManager_Exception(int pIType) : base(pIType) {
	        
	    }//END: constructor
    	
	    public cActeVenteManager_Exception(int pIType, string pStrValuesRequired)
	        : base(pIType, pStrValuesRequired) {
	        
	    }//END: constructor parameterized
        
        public enum ActeVenteManagerChildrenException {
			/// <summary>
			/// Acte is the only child exception kind.
			/// </summary>
			Acte		
        }
    }//END: class declaration
}//END: namespace declaration
