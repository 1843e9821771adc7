using CyteNor.Knowledge.DataManager;
using System;

namespace CyteNor.DataManager.Engine.DAL
{
    /// <summary>
    /// A var that groups embedded vars; its update mode is derived from theirs.
    /// </summary>
    public class cVarMapped : cVar, IVarMapped
    {
        #region Accesseurs et Constructeurs
        protected cVarCollection _Vars = new cVarCollection();

        /// <summary>
        /// Methode retournant le mode de mise à jour
        /// </summary>
        public override VAR_UPDATE_MODE UpdateMode
        {
            get
            {
                // Precedence: any embedded var that must prompt forces manual mode. Otherwise one
                // var in Yes mode switches the whole group to it. The getter stores
                // the result, so once set, these modes stay until the setter is called.
                if (null != _Vars.Find(delegate (IVar v) { return v.BolPromptForUpdate; }))
                    _UpdateMode = VAR_UPDATE_MODE.Prompt;
                else if (_UpdateMode != VAR_UPDATE_MODE.Yes)
                    if (null != _Vars.Find(delegate (IVar v) { return v.UpdateMode == VAR_UPDATE_MODE.Yes; }))
                        _UpdateMode = VAR_UPDATE_MODE.Yes;

                return _UpdateMode;
            }
            // Setting the mode pushes it down to every embedded var.
            set
            {
                _UpdateMode = value;
                foreach (cVar vl_var in _Vars)
                {
                    vl_var.UpdateMode = _UpdateMode;
                }
            }
        }
        /// <summary>
        /// Ajoute la variable passé en paramètre à la liste des var associées à la varMapped
        /// </summary>
        /// <param name="pEmbeddedVar"></param>
        public void AddVar(IVar pEmbeddedVar)
        {
            _Vars.Add(pEmbeddedVar);
        }

        /// <summary>
        /// Supprime toutes les variables embarquées de la varMapped
        /// </summary>
        public void ReleaseVars()
        {
            if (_Vars.Count > 0)
                _Vars.RemoveRange(0, _Vars.Count);
        }
        #endregion
    }
}
