/*
 * Builds BoFolder files for an acte through the IActeApplicationBoFolder given to the constructor,
 * and edits a loaded BoFolder tree in place. The edits cover renumbering biens and persons,
 * renaming documents, setting the folder number, label and deed number, and copying lot selections
 * from one deed number to another. Most edit methods return false when a required argument is null
 * or empty. Once those checks pass they return true whether or not anything matched, so true does
 * not mean a change was made.
 */
using System.IO;
using System.Collections.Generic;

using CyteNor.Common;
using CyteNor.Knowledge;
using CyteNor.Knowledge.Frame;
using CyteNor.Knowledge.DataManager;
using CyteNor.DataManager.Engine.DAL;
using CyteNor.Immeuble.DAL;
using CyteNor.Immeuble.BAL.Providers;

using CyteNor.DataManager.Engine.BAL.ImmeubleProviders;

namespace CyteNor.DataManager.Engine
{
	public class cApplicationBoFolderManager 
	{
		# region Fields
		/// <summary>
		/// The collaborator that every build call and DuplicateLotsSelection go through. It is not
		/// checked for null.
		/// </summary>
		private IActeApplicationBoFolder _AppBoFolder = null;
		#endregion

		public cApplicationBoFolderManager( IActeApplicationBoFolder pApplicationBoFolder )
		{
			_AppBoFolder = pApplicationBoFolder;
		}

		/// <summary>
		/// Keeps an existing file as it is and writes to the non-temporary path.
		/// </summary>
		public bool BuildBoFolder( string pStrServerVolume, string pStrNumActe, string pStrFrameModel, out string pStrPathAndFileNameOfBoFolder )
		{
			return BuildBoFolder( pStrServerVolume, pStrNumActe, pStrFrameModel, out pStrPathAndFileNameOfBoFolder, false, false );
		}

		/// <summary>
		/// Pour les regenereration de boFolder.
		/// </summary>
		public bool BuildBoFolder( string pStrServerVolume, string pStrNumActe, string pStrFrameModel, out string pStrPathAndFileNameOfBoFolder, bool pBolReplaceIfExist, bool pbolTemporary )
		{
			// Recalcul du chemin du BoFolder avec le bon répertoire.
			pStrPathAndFileNameOfBoFolder = _AppBoFolder.strBuildBoFolderFilePath( _AppBoFolder.strGetServerDocumentFolderFolderPath( pStrNumActe ), pStrNumActe, pbolTemporary );

			// A mode de regeneration pour eviter de  recreer le bofolder (si il pré-existe deja ) quand le projet est à créer ( pré-engag dpi )
			if ( pBolReplaceIfExist || !File.Exists( pStrPathAndFileNameOfBoFolder ) )
			{
				// Reads the acte's files first, then builds the BoFolder and saves it to the path
				// computed above.
				_AppBoFolder.ReadFiles( pStrNumActe );
				_AppBoFolder.SaveBoFolder( _AppBoFolder.BuildBOFolder( true, pStrFrameModel ), pStrPathAndFileNameOfBoFolder );
			}

			// Checks the file again after building, so true is also returned when an existing file
			// was kept without a rebuild.
			return File.Exists( pStrPathAndFileNameOfBoFolder );
		}

		/// <summary>
		/// Forces a rebuild and passes the temporary flag into the path computation.
		/// </summary>
		public bool BuildBoFolderTemp( string pStrServerVolume, string pStrNumActe, string pStrFrameModel, out string pStrPathAndFileNameOfBoFolder )
		{
			return BuildBoFolder( pStrServerVolume, pStrNumActe, pStrFrameModel, out pStrPathAndFileNameOfBoFolder, true, true );
		}

		public bool ChangeBienIdIntoBOFolder( string pStrOldBienId, string pStrNewBienId, IBoFolderInova pBOFolder )
		{
			if ( string.IsNullOrEmpty( pStrOldBienId ) )
				return false;
			else if ( string.IsNullOrEmpty( pStrNewBienId ) )
				return false;
			else if ( pBOFolder == null )
				return false;

			// A folder can have several NUMERO_BIEN vars, and each one whose value equals the old
			// id is rewritten. string.Compare here is case-sensitive.
			foreach ( IVar var in pBOFolder.iNot.Customer.Folder.CustomerFolderCommon.Vars.GetValuesByKey( "NUMERO_BIEN" ) )
			{
				if ( string.Compare( var.strValue, pStrOldBienId ) == 0 )
					var.strValue = pStrNewBienId;
			}

			foreach ( IBien bien in pBOFolder.iNot.Customer.Folder.Biens )
			{
				// For example, old "12", new "15" and a lot numbered "3": the bien's NUMERO and
				// Immeuble.strID become "15", and that lot's Immeuble.strID becomes "15.3".
				IVar VarId = bien.Vars.GetVarByKey( "NUMERO" );
				if ( VarId != null )
				{
					if ( string.Compare( VarId.strValue, pStrOldBienId ) == 0 )
					{
						VarId.strValue = pStrNewBienId;

						if ( bien.Immeuble != null )
						{
							bien.Immeuble.strID = pStrNewBienId;

							if ( bien.Immeuble is cImmeubleComplexe )
							{
								foreach ( cLot lot in ((cImmeubleComplexe) bien.Immeuble).Lots )
								{
									// A lot with no Immeuble gets its lot number cleared rather
									// than renumbered.
									if ( lot.Immeuble == null )
										lot.strNumLot = string.Empty;
									else
										lot.Immeuble.strID = pStrNewBienId + "." + lot.strNumLot;
								}
							}
						}
					}
				}
			}

			// Still returns true when no var or bien matched the old id.
			return true;
		}

		public bool UpdateDocumentIntoBOFolder( string pStrOldDocumentName, string pStrNewDocumentName, string pStrNewMasterDocId, string pStrNewSystemObjectId, Knowledge.DataManager.IBoFolderInova pBOFolder )
		{
			if ( string.IsNullOrEmpty( pStrOldDocumentName ) )
				return false;
			else if ( string.IsNullOrEmpty( pStrNewDocumentName ) )
				return false;
			else if ( pBOFolder == null )
				return false;


			// List.Find returns only the first document whose name matches, or null. A second
			// document with the same name is left unchanged.
			IDoc dr = pBOFolder.iNot.Customer.Folder.CustomerFolderDocuments.Items.Find( delegate( IDoc d )
			{
				return ( string.Compare( d.strName, pStrOldDocumentName ) == 0 );
			} );
				
			if ( dr != null )
			{
				dr.strName = pStrNewDocumentName;
				// The new system object id and master id are assigned as given, including null or
				// empty values.
				dr.strSystemObjectId = pStrNewSystemObjectId;
				dr.strMaster = pStrNewMasterDocId;
			}


			return true;
		}

		/// <summary>
		/// Copies the lot selection from the old deed number to the new one twice for each numbered
		/// bien that has an Immeuble: once in memory and once in the stored immeuble file.
		/// </summary>
		public bool DuplicateLotsSelection( string pStrOldDeedNumber, string pStrNewDeedNumber, IBoFolderInova pBoFolder )
		{
			foreach ( IBien bien in pBoFolder.iNot.Customer.Folder.Biens )
			{
				IVar VarId = bien.Vars.GetVarByKey( "NUMERO" );
				if ( ( VarId != null ) && !string.IsNullOrEmpty( VarId.strValue ) )
				{
					if ( bien.Immeuble != null )
					{
						cImmeubleComplexe immeubleComplexFromMemory = bien.Immeuble as cImmeubleComplexe;
						if ( immeubleComplexFromMemory != null )
						{
							// The in-memory copy is made only when the old deed has at least one
							// selected lot.
							List< cLot > lotsSelectedFromMemory = immeubleComplexFromMemory.Lots.LotsSelectionnesParActe[ pStrOldDeedNumber ];
							if ( lotsSelectedFromMemory.Count > 0 )
								immeubleComplexFromMemory.Lots.LotsSelectionnesParActe[ pStrNewDeedNumber ] = lotsSelectedFromMemory;
						}

						// The file is loaded even when the in-memory Immeuble is not complex. A
						// non-complex result becomes null through the as cast and is skipped.
						string strServerImmeubleFolder = _AppBoFolder.strGetServerFolderImmeublePath();
						cImmeubleComplexe immeubleComplexFromFile = cFileImmeubleProvider.LoadMainBuildingAndSelectedLots( VarId.strValue, pStrOldDeedNumber, strServerImmeubleFolder ) as cImmeubleComplexe;
						if ( immeubleComplexFromFile != null )
						{
							List< cLot > lotsSelectedFromFile = immeubleComplexFromFile.Lots.LotsSelectionnesParActe[ pStrOldDeedNumber ];
							if ( lotsSelectedFromFile.Count > 0 )
							{
								immeubleComplexFromFile.Lots.LotsSelectionnesParActe[ pStrNewDeedNumber ] = lotsSelectedFromFile;

								// The updated immeuble is saved only when the server immeuble
								// folder path is non-empty.
								if ( !string.IsNullOrEmpty( strServerImmeubleFolder ) )
									cBienAndFileImmeubleProvider.Save( immeubleComplexFromFile, bien, strServerImmeubleFolder );
							}
						}
					}
				}
			}

			// Always returns true, even when no bien was numbered.
			return true;
		}

		public bool ChangeMasterDocumentNameIntoFrame( string pStrOldDocumentName, string pStrNewDocumentName, IFrame pFrame )
		{
			if ( string.IsNullOrEmpty( pStrOldDocumentName ) )
				return false;
			else if ( string.IsNullOrEmpty( pStrNewDocumentName ) )
				return false;
			else if ( pFrame == null )
				return false;

			// The frame's master document is changed only when it currently equals the old name
			// exactly.
			if ( string.Compare( pFrame.strBaseDocMasterDocument, pStrOldDocumentName ) == 0 )
				pFrame.strBaseDocMasterDocument = pStrNewDocumentName;

			return true;
		}

		public bool ChangeFolderLabelIntoBOFolder( string pStrNewFolderLabel, IBoFolderInova pBOFolder )
		{
			if ( pBOFolder == null )
				return false;

			// The new label is not checked, so a null label is written as it is. If the var is
			// missing, nothing changes and the method still returns true.
			IVar Var = pBOFolder.iNot.Customer.Folder.CustomerFolderCommon.Vars.GetVarByKey( "#REFDO" );
			if ( Var != null )
				Var.strValue = pStrNewFolderLabel;

			return true;
		}

        public bool ChangeDeedNumberIntoBoFolder(string pStrNewDeedNumber, IBoFolderInova pBoFolder)
		{
			if ( pBoFolder == null )
				return false;

            // Requires the deed number var to exist. If it is missing, nothing is recorded or
            // changed.
            IVar Var = pBoFolder.iNot.Customer.Folder.CustomerFolderCommon.Vars.GetVarByKey("#NUMACT");
			if ( Var != null )
            {
                // The current deed number is stored under #NUMACTORIGIN before being overwritten.
                // Swapping these two lines would record the new number instead of the previous
                // one.
                pBoFolder.iNot.Customer.Folder.CustomerFolderCommon.AddCommonVar("#NUMACTORIGIN", "#NUMACTORIGIN", Var.strValue);
                Var.strValue = pStrNewDeedNumber;
            }

			return true;
		}

		public bool ChangeFolderNumberIntoBOFolder( string pStrNewFolderNumber, IBoFolderInova pBOFolder )
		{
			if ( pBOFolder == null )
				return false;

            // Same pattern as the folder label: nothing changes if #NUMDO is missing, and the
            // method returns true in either case.
            IVar Var = pBOFolder.iNot.Customer.Folder.CustomerFolderCommon.Vars.GetVarByKey("#NUMDO");
			if ( Var != null )
				Var.strValue = pStrNewFolderNumber;

			return true;
		}

		public bool ChangePersonIdIntoBOFolder( string pStrOldPersonId, string pStrNewPersonId, IBoFolderInova pBOFolder )
		{
			if ( string.IsNullOrEmpty( pStrOldPersonId ) )
				return false;
			else if ( string.IsNullOrEmpty( pStrNewPersonId ) )
				return false;
			else if ( pBOFolder == null )
				return false;

			foreach ( IPerson person in pBOFolder.iNot.Customer.Folder.Persons )
			{
				IVar id = person.Vars.GetVarByKey( "NUMERO" );
				if ( id != null )
				{
					// Unlike the bien renumbering, this comparison ignores case.
					if ( string.Compare( id.strValue, pStrOldPersonId, true ) == 0 )
						id.strValue = pStrNewPersonId;
				}

				// Spouse references in CONJ are renumbered with the same rule, so links between
				// persons follow the new id.
				IVar idConjoint = person.Vars.GetVarByKey( "CONJ" );
				if ( idConjoint != null )
				{
					if ( string.Compare( idConjoint.strValue, pStrOldPersonId, true ) == 0 )
						idConjoint.strValue = pStrNewPersonId;
				}
			}

			return true;
		}

		public bool RemoveDocumentFromBOFolder( string pStrDocumentName, IBoFolderInova pBOFolder )
		{
			if ( string.IsNullOrEmpty( pStrDocumentName ) )
				return false;
			else if ( pBOFolder == null )
				return false;

			// The outcome of the removal is not checked, so true is returned even when no document
			// had that name.
			pBOFolder.iNot.Customer.Folder.CustomerFolderDocuments.RemoveDocumentByName( pStrDocumentName );

			return true;
		}
	}
}
