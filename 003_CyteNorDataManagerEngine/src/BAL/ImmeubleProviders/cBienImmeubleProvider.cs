/*
 * Resolves building ids against a single bien, then reads, removes or stores the building
 * (cImmeuble) held by the bien itself or by one of the lots of its complex. Each operation, static
 * or instance, first calls _GetImmeubleParent. That call returns the bien, a matching cLot or
 * null, and the operation then acts on whichever holder came back. The instance overrides only
 * forward to the static versions with the bien held in _bien, so callers without a provider
 * instance get the same logic. Load and Save each pass through a private overload that carries a
 * flag; Load uses it to stop its lot reload after one level.
 */
using System;
using System.Collections.Generic;
using CyteNor.Immeuble.DAL;
using CyteNor.Knowledge.DataManager;
using CyteNor.Immeuble.BAL.Providers;
using CyteNor.DataManager.Engine.DAL;

namespace CyteNor.DataManager.Engine.BAL.ImmeubleProviders
{
    public class cBienImmeubleProvider : cImmeubleProvider
    {
        /// <summary>
        /// The bien that every instance method works on. It can be swapped through Bien between
        /// calls. When it is null, every lookup finds nothing, so Exists is false, Load is null,
        /// and Remove and Save do nothing.
        /// </summary>
        private IBien _bien;

        public cBienImmeubleProvider(IBien pBien)
        {
            this._bien = pBien;
        }

        public IBien Bien
        {
            get { return this._bien; }
            set { this._bien = value; }
        }

        #region cImmeubleProvider Members

        public override bool Exists(string pStrImmeubleId)
        {
            return cBienImmeubleProvider.Exists(pStrImmeubleId, this._bien);
        }

        public override cImmeuble Load(string pStrImmeubleId, cLot pLotParent)
        {
            return cBienImmeubleProvider.Load(pStrImmeubleId, pLotParent, this._bien);
        }

        public override void Remove(string pStrImmeubleId)
        {
            cBienImmeubleProvider.Remove(pStrImmeubleId, this._bien);
        }

        public override void Save(cImmeuble pImmeuble)
        {
            cBienImmeubleProvider.Save(pImmeuble, this._bien);
        }
        #endregion

        /// <summary>
        /// Returns the holder of the building named by the id: the bien itself (IBien), one of its
        /// complex's lots (cLot), or null. The id is split into a number and a lot part, and the
        /// number must equal the bien's NUMERO var as text. So a NUMERO of "12" matches number 12,
        /// but "012" does not, because 12.ToString() gives "12".
        /// </summary>
        private static object _GetImmeubleParent(string pStrImmeubleId, IBien pBien)
        {
            if (pBien != null && !string.IsNullOrEmpty(pStrImmeubleId))
            {
                int? intNum;
                string strLot;

                cImmeubleProvider.SplitImmeubleId(pStrImmeubleId, out intNum, out strLot);

                if (intNum.HasValue)
                {
                    // With a lot part, the lot is looked up by strNumLot in the bien's complex,
                    // and only when NUMERO matches as well.
                    if (!string.IsNullOrEmpty(strLot))
                    {
                        // On est certain que l'immeuble en cours est bien un ImmeubleComplexe,
                        // il ne reste donc la verification que du numero de l'immeuble
                        if (pBien.Immeuble != null && pBien.Immeuble is cImmeubleComplexe)
                        {
                            IVar varNumero = pBien.Vars.GetVarByKey("NUMERO");
                            if (varNumero != null && !string.IsNullOrEmpty(varNumero.strValue)
                                && string.Compare(intNum.ToString(), varNumero.strValue) == 0)
                            {
                                foreach (cLot lot in ((cImmeubleComplexe)pBien.Immeuble).Lots)
                                {
                                    // The comparison is case sensitive, and the first lot whose
                                    // strNumLot matches is returned.
                                    if (string.Compare(strLot, lot.strNumLot) == 0)
                                    {
                                        return lot;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // S'il n'y a pas de '.' dans l'id de l'immeuble (donc l'immeuble n'est pas une partie de l'ensemble)
                        if (pStrImmeubleId.IndexOf('.') < 0)
                        {
                            IVar varNumero = pBien.Vars.GetVarByKey("NUMERO");
                            if (varNumero != null && !string.IsNullOrEmpty(varNumero.strValue)
                                && string.Compare(intNum.ToString(), varNumero.strValue) == 0)
                            {
                                return pBien;
                            }
                            else if (pBien.Immeuble != null && pBien.Immeuble.TypeFiche == Immeuble.BAL.eTypeFiche.ENSEMBLE_VOLUMETRIQUE)
                            {
                                // When NUMERO does not match, a volumetric ensemble can still hold
                                // the building as a lot whose strNumFiche equals the whole id.
                                int intLotIndex = ((cImmeubleComplexe)pBien.Immeuble).Lots.FindIndex(delegate(cLot lot) 
                                    { return lot.strNumFiche == pStrImmeubleId; });
                                if(intLotIndex >= 0)
                                {
                                    return ((cImmeubleComplexe)pBien.Immeuble).Lots[intLotIndex];
                                }
                            }
                        }
                    }
                }
            }

            // Reached for a null bien, an empty id, an id without a number, an id that contains
            // '.' but has no lot part, or when no holder matches.
            return null;
        }

        /// <summary>
        /// A bien counts as holding the building only when its Immeuble is set. A lot counts when
        /// either its plain building or its complex is set.
        /// </summary>
        public static bool Exists(string pStrImmeubleId, IBien pBien)
        {
            object objImmeubleParent = _GetImmeubleParent(pStrImmeubleId, pBien);
            if (objImmeubleParent != null)
            {
                if (objImmeubleParent is IBien)
                {
                    return (((IBien)objImmeubleParent).Immeuble != null);
                }
                else if (objImmeubleParent is cLot)
                {
                    return (((cLot)objImmeubleParent).Immeuble != null || ((cLot)objImmeubleParent).ImmeubleComplexe != null);
                }
            }

            return false;
        }

        public static cImmeuble Load(string pStrImmeubleId, cLot pLotParent, IBien pBien)
        {
            return cBienImmeubleProvider.Load(pStrImmeubleId, pLotParent, pBien, true);
        }


        /// <summary>
        /// pBolLoadInnerImmeubles is true only on the outer call. The per-lot calls pass false, so
        /// the reload never goes deeper than one level of lots. pLotParent is handed through
        /// unchanged.
        /// </summary>
        private static cImmeuble Load(string pStrImmeubleId, cLot pLotParent, IBien pBien, bool pBolLoadInnerImmeubles)
        {
            object objImmeubleParent = _GetImmeubleParent(pStrImmeubleId, pBien);

            if (objImmeubleParent != null)
            {
                if (objImmeubleParent is IBien)
                {
                    if (((IBien)objImmeubleParent).Immeuble is cImmeubleComplexe && pBolLoadInnerImmeubles)
                    {
                        foreach (cLot lot in ((cImmeubleComplexe)((IBien)objImmeubleParent).Immeuble).Lots)
                        {
                            // Each lot is reloaded by its fiche number and a non-null result replaces
                            // the lot's building or complex.
                            cImmeuble lotImmeuble = cBienImmeubleProvider.Load(lot.strNumFiche, pLotParent, pBien, false);
                            // A null result leaves the lot's current building untouched.
                            if (lotImmeuble is cImmeubleComplexe)
                            {
                                lot.ImmeubleComplexe = lotImmeuble as cImmeubleComplexe;
                            }
                            else if (lotImmeuble != null)
                            {
                                lot.Immeuble = lotImmeuble;
                            }
                        }
                    }

                    // dans le cas d'un ememble volumétrique, il faut utiliser EnsembleVolumetriqueVersCopropriete
                    if (((IBien)objImmeubleParent).Immeuble != null && ((IBien)objImmeubleParent).Immeuble.Nature == Immeuble.BAL.eNatureImmeuble.EnsembleVolumetrique)
                    {
                        // For a volumetric ensemble, the caller gets the copropriete built by
                        // EnsembleVolumetriqueVersCopropriete instead of the bien's own Immeuble.
                        return cImmeubleProvider.EnsembleVolumetriqueVersCopropriete((cImmeubleComplexe)((IBien)objImmeubleParent).Immeuble);
                    }
                    return ((IBien)objImmeubleParent).Immeuble;
                }
                else if (objImmeubleParent is cLot)
                {
                    // A lot that holds a complex returns the complex, even if its plain Immeuble
                    // is also set.
                    if (((cLot)objImmeubleParent).ImmeubleComplexe != null)
                    {
                        return ((cLot)objImmeubleParent).ImmeubleComplexe;
                    }

                    return ((cLot)objImmeubleParent).Immeuble;
                }
            }

            return null;
        }


        /// <summary>
        /// Clearing the bien's building also makes every lot id unresolvable, since lot lookups go
        /// through that building. Clearing a lot empties both of its slots, so Exists reports false
        /// for that id, but the lot stays in Lots.
        /// </summary>
        public static void Remove(string pStrImmeubleId, IBien pBien)
        {
            object objImmeubleParent = _GetImmeubleParent(pStrImmeubleId, pBien);
            if (objImmeubleParent != null)
            {
                if (objImmeubleParent is IBien)
                {
                    ((IBien)objImmeubleParent).Immeuble = null;
                }
                else if (objImmeubleParent is cLot)
                {
                    ((cLot)objImmeubleParent).Immeuble = null;
                    ((cLot)objImmeubleParent).ImmeubleComplexe = null;
                }
            }
        }


        /// <summary>
        /// The holder is found from the building's own strID, so the building must already carry
        /// the id it is stored under. A null building, a null bien or an id without a holder is
        /// ignored silently.
        /// </summary>
        public static void Save(cImmeuble pImmeuble, IBien pBien)
        {
            cBienImmeubleProvider.Save(pImmeuble, pBien, true);
        }

        private static void Save(cImmeuble pImmeuble, IBien pBien, bool pBolSaveInnerImmeubles)
        {
            if (pImmeuble != null && pBien != null)
            {
                object objImmeubleParent = _GetImmeubleParent(pImmeuble.strID, pBien);
                if (objImmeubleParent != null)
                {
                    if (objImmeubleParent is IBien)
                    {
                        ((IBien)objImmeubleParent).Immeuble = pImmeuble;
                    }
                    else if (objImmeubleParent is cLot)
                    {
                        // Only the slot that matches the building's runtime type is written; the
                        // other slot keeps its value. Load prefers ImmeubleComplexe when both are
                        // set.
                        if (pImmeuble is cImmeubleComplexe)
                        {
                            ((cLot)objImmeubleParent).ImmeubleComplexe = pImmeuble as cImmeubleComplexe;
                        }
                        else
                        {
                            ((cLot)objImmeubleParent).Immeuble = pImmeuble;
                        }
                    }
                }
            }
        }
    }
}
