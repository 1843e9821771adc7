/*
 * Combines two immeuble stores, one reached through a BO folder object and one held in a file
 * folder, behind the cImmeubleProvider overrides. Each instance override forwards to a static
 * method of the same name, passing the folder object and folder path held by the instance. Reads
 * prefer the BO folder: Exists is true when either store reports the id, and Load turns to the
 * file folder only when the BO folder returns null. Remove and Save act on both stores in turn, BO
 * folder first.
 */
using System.Collections.Generic;
using CyteNor.Knowledge.DataManager;
using CyteNor.Immeuble.DAL;
using CyteNor.Knowledge;
using CyteNor.Immeuble.BAL.Providers;





namespace CyteNor.DataManager.Engine.BAL.ImmeubleProviders
{
  public class cBOFolderAndFileImmeubleProvider : cImmeubleProvider
  {
    #region Constructor



    /// <summary>
    /// Both arguments are stored as given; they can be swapped later through the properties, and
    /// each override reads the current values at call time.
    /// </summary>
    public cBOFolderAndFileImmeubleProvider( IBoFolderInova pBOFolder , string pStrImmeubleFolder )
    {
      _boFolder = pBOFolder;
      _strImmeubleFolder = pStrImmeubleFolder;
    }


    #endregion
    #region Properties

    public IBoFolderInova BOFolder
    {
      get
      {
        return _boFolder;
      }
      set
      {
        _boFolder = value;
      }
    }




    public string strImmeubleFolder
    {
      get
      {
        return _strImmeubleFolder;
      }
      set
      {
        _strImmeubleFolder = value;
      }
    }

    #endregion

    #region ImmeubleProvider Members

    public override bool Exists(string pStrImmeubleId)
    {
      return Exists(pStrImmeubleId, _boFolder, _strImmeubleFolder);
    }

    public override cImmeuble Load(string pStrImmeubleId, cLot pLotParent)
    {
      return Load(pStrImmeubleId, pLotParent, _boFolder, _strImmeubleFolder);
    }

    public override void Remove(string pStrImmeubleId)
    {
      Remove(pStrImmeubleId, _boFolder, _strImmeubleFolder);
    }
    public override void Save(cImmeuble pImmeuble)
    {
      Save(pImmeuble, _boFolder, _strImmeubleFolder);
    }

    #endregion

    #region Statics

    public static bool Exists(string pStrImmeubleId, IBoFolderInova pBOFolder, string pStrImmeubleFolder)
    {
      // The || short-circuits, so the file folder is not checked once the BO folder reports the
      // id.
      return (cBOFolderImmeubleProvider.Exists(pStrImmeubleId, pBOFolder) || cFileImmeubleProvider.Exists(pStrImmeubleId, pStrImmeubleFolder));
    }

    public static cImmeuble Load(string pStrImmeubleId, cLot pLotParent, IBoFolderInova pBOFolder, string pStrImmeubleFolder)
    {
      cImmeuble immeuble = cBOFolderImmeubleProvider.Load(pStrImmeubleId, pLotParent, pBOFolder);

      // A null from the BO folder triggers the file folder lookup; if that also returns null, the
      // caller gets null.
      if (null == immeuble)
      {
        immeuble = cFileImmeubleProvider.Load(pStrImmeubleId, pLotParent, pStrImmeubleFolder);
      }
      return immeuble;
    }

    public static void Remove(string pStrImmeubleId, IBoFolderInova pBOFolder, string pStrImmeubleFolder)
    {
      // Both stores are asked to remove the id, in this order, whichever one actually holds it.
      cBOFolderImmeubleProvider.Remove(pStrImmeubleId, pBOFolder);
      cFileImmeubleProvider.Remove(pStrImmeubleId, pStrImmeubleFolder);
    }
    public static void Save(cImmeuble pImmeuble, IBoFolderInova pBOFolder, string pStrImmeubleFolder)
    {
      cBOFolderImmeubleProvider.Save(pImmeuble, pBOFolder);
      // The immeuble is written to both stores; the file save also gets true as a third argument,
      // which the BO folder save does not take.
      cFileImmeubleProvider.Save(pImmeuble, pStrImmeubleFolder, true);
    }

    #endregion

    #region Fields


    private IBoFolderInova _boFolder = null;


    private string _strImmeubleFolder = null;
    #endregion
  }
}
