/*
 * Evaluates reserved test codes against a person's variables and reports the answer as "O" or "N".
 * bolGetReservedValue reads the TYPE var, uses the exact value "PP " (with its trailing space) to
 * choose between the person and non-person rules, and dispatches the code to one of the predicates
 * below. The predicates read single vars by key, and most treat a missing var as false, some of
 * them logging the miss. The boolean return only says whether the code was recognised; the answer
 * itself is written back through the ref parameter.
 */
using System;
using System.Diagnostics;

using CyteNor.Common.Core;
using CyteNor.Common;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.BAL
{
    public static class cReservedValue
    {
        /// <summary>
        /// On return pStrTestValue is always "O" or "N", and the return value is true only for
        /// recognised codes.
        /// </summary>
        public static bool bolGetReservedValue(ref string pStrTestValue, IVarCollection pVars)
        {
            StackFrame stkFrame = new StackTrace().GetFrame(0);
            cAppStackLogFile.Current.TraceStart(stkFrame);

            bool bolIsTreated = false;
            // The test result starts as true, so any branch whose type guard fails, and any
            // unrecognised code, ends up as "O".
            bool bolTestResult = true;
            string Type = pVars.GetVarByKey("TYPE").strValue;

            switch (pStrTestValue)
            {
                case "VRACFEG":
                case "VRACMEG":
                case "VRCOUCT":
                case "VRCOUEG":
                    // For a TYPE other than "PP ", these four codes skip the check and keep the
                    // default true.
                    if (Type == "PP ")
                    {
                        // VRACFEG tests for a woman and VRACMEG for a man; VRCOUCT and VRCOUEG
                        // both test whether the person is in a couple.
                        if (pStrTestValue == "VRACFEG")
                            bolTestResult = bolPersonIsWoman(pVars);
                        else if (pStrTestValue == "VRACMEG")
                            bolTestResult = bolPersonIsMan(pVars);
                        else
                            bolTestResult = bolGetPartieEnCouple(pVars);
                    }
                    bolIsTreated = true;
                    break;
                case "VRCTEG":
                    // True for any TYPE that is not exactly "PP ", including "PP" without the
                    // trailing space.
                    bolTestResult = (Type != "PP ");
                    bolIsTreated = true;
                    break;
                case "VRESCT":
                case "VRESEG":
                    // The answer is the negation of the nationality check: a NATION of
                    // "française", compared ignoring case, gives "N", and a missing NATION gives
                    // "O".
                    bolTestResult = !bolGetPartieResidente(pVars);
                    bolIsTreated = true;
                    break;
                case "VRETMCT": // Les codes état marital
                case "VRETDCT":
                case "VRETVCT":
                case "VRETCCT":
                case "VRETSCT":
                case "VRETICT":
                case "VRETPCT":
                case "VRETMEG":
                case "VRETDEG":
                case "VRETVEG":
                case "VRETCEG":
                case "VRETSEG":
                case "VRETIEG":
                case "VRETPEG":
                    if (Type == "PP ")
                        bolTestResult = bolGetEtatMartialIsEG(pStrTestValue.Substring(4, 1), pVars);
                    bolIsTreated = true;
                    break;
                case "VRF01EG": // Les codes forme société
                case "VRF02EG":
                case "VRF03EG":
                case "VRF04EG":
                case "VRF05EG":
                case "VRF06EG":
                case "VRF07EG":
                case "VRF08EG":
                case "VRF09EG":
                case "VRF10EG":
                    if (Type != "PP ")
                        bolTestResult = bolGetFormSocieteCT(pVars);
                    bolIsTreated = true;
                    break;
                case "VRF01CT": // Les codes forme société
                case "VRF02CT":
                case "VRF03CT":
                case "VRF04CT":
                case "VRF05CT":
                case "VRF06CT":
                case "VRF07CT":
                case "VRF08CT":
                case "VRF09CT":
                case "VRF10CT":
                case "VRF11CT":
                    if (Type != "PP ")
                        bolTestResult = bolGetFormSocieteEG(pStrTestValue.Substring(3, 2), pVars);
                    bolIsTreated = true;
                    break;
                case "VRG01CT":
                case "VRG02CT":
                case "VRG03CT":
                case "VRG04CT":
                case "VRG05CT":
                case "VRG06CT":
                case "VRG07CT":
                case "VRG08CT":
                case "VRG09CT":
                case "VRG10CT":
                case "VRG11CT":
                case "VRG12CT":
                case "VRG13CT":
                case "VRG14CT":
                case "VRG15CT":
                case "VRG16CT":
                case "VRG17CT":
                case "VRG18CT":
                case "VRG19CT":
                case "VRG20CT":
                case "VRG21CT":
                case "VRG22CT":
                case "VRG23CT":
                case "VRG24CT":
                case "VRG25CT":
                case "VRG26CT":
                case "VRG27CT":
                case "VRG28CT":
                case "VRG29CT":
                case "VRG30CT":
                case "VRG31CT":
                case "VRG32CT":
                case "VRG33CT":
                case "VRG34CT":
                case "VRG35CT":
                case "VRG36CT":
                case "VRG37CT":
                case "VRG38CT":
                case "VRG39CT":
                case "VRG40CT":
                case "VRG41CT":
                case "VRG42CT":
                case "VRG43CT":
                case "VRG44CT":
                case "VRG45CT":
                case "VRG46CT":
                case "VRG47CT":
                case "VRG48CT":
                case "VRG49CT":
                case "VRG50CT":
                case "VRG51CT":
                case "VRG52CT":
                case "VRG53CT":
                case "VRG54CT":
                case "VRG55CT":
                case "VRG56CT":
                case "VRG57CT":
                case "VRG58CT":
                case "VRG59CT":
                case "VRG60CT":
                case "VRG61CT":
                case "VRG01EG":
                case "VRG02EG":
                case "VRG03EG":
                case "VRG04EG":
                case "VRG05EG":
                case "VRG06EG":
                case "VRG07EG":
                case "VRG08EG":
                case "VRG09EG":
                case "VRG10EG":
                case "VRG11EG":
                case "VRG12EG":
                case "VRG13EG":
                case "VRG14EG":
                case "VRG15EG":
                case "VRG16EG":
                case "VRG17EG":
                case "VRG18EG":
                case "VRG19EG":
                case "VRG20EG":
                case "VRG21EG":
                case "VRG22EG":
                case "VRG23EG":
                case "VRG24EG":
                case "VRG25EG":
                case "VRG26EG":
                case "VRG27EG":
                case "VRG28EG":
                case "VRG29EG":
                case "VRG30EG":
                case "VRG31EG":
                case "VRG32EG":
                case "VRG33EG":
                case "VRG34EG":
                case "VRG35EG":
                case "VRG36EG":
                case "VRG37EG":
                case "VRG38EG":
                case "VRG39EG":
                case "VRG40EG":
                case "VRG41EG":
                case "VRG42EG":
                case "VRG43EG":
                case "VRG44EG":
                case "VRG45EG":
                case "VRG46EG":
                case "VRG47EG":
                case "VRG48EG":
                case "VRG49EG":
                case "VRG50EG":
                case "VRG51EG":
                case "VRG52EG":
                case "VRG53EG":
                case "VRG54EG":
                case "VRG55EG":
                case "VRG56EG":
                case "VRG57EG":
                case "VRG58EG":
                case "VRG59EG":
                case "VRG60EG":
                case "VRG61EG":
                    if (Type == "PP ")
                        bolTestResult = bolGetRegimeEG(pStrTestValue.Substring(3, 2), pVars);
                    bolIsTreated = true;
                    break;
                case "VRMINEG":
                    if (Type == "PP ")
                        bolTestResult = bolPersonIsMinor(pVars);
                    bolIsTreated = true;
                    break;
                case "VRPPEG":
                case "VRPPCT":
                    // The inverse of VRCTEG and VRSTEG: true only when TYPE is exactly "PP ".
                    bolTestResult = (Type == "PP ");
                    bolIsTreated = true;
                    break;
                case "VRPRCCT":
                case "VRPRCEG":
                    if (Type == "PP ")
                        bolTestResult = bolGetPresenceConjoint(pVars);
                    bolIsTreated = true;
                    break;
                case "VRPRCT":
                case "VRPREG":
                    // Unlike most branches, this one and VRINCEG apply to every TYPE.
                    bolTestResult = bolGetPartiePresente(pVars);
                    bolIsTreated = true;
                    break;
                case "VRSTEG":
                    bolTestResult = (Type != "PP ");
                    bolIsTreated = true;
                    break;
                case "VRINCEG":
                    bolTestResult = bolPersonIsIncapable(pVars);
                    bolIsTreated = true;
                    break;
                default:
                    break;
            }
            // The ref argument is overwritten even when bolIsTreated is false, so the caller's
            // original code is lost in every case.
            if (bolTestResult)
            {
                pStrTestValue = "O";
            }
            else
            {
                pStrTestValue = "N";
            }
            cAppStackLogFile.Current.TraceEnd(stkFrame);
            return bolIsTreated;
        }

        #region Private methods

        private static bool bolPersonIsWoman(IVarCollection pPersonVars)
        {
            // Defined as "not a man", so a missing CODETITRE, or any title other than "M.   ",
            // counts as a woman.
            return !bolPersonIsMan(pPersonVars);
        }

        private static bool bolPersonIsMan(IVarCollection pPersonVars)
        {
            IVar TitlePerson = pPersonVars.GetVarByKey("CODETITRE");

            // The expected title is padded to five characters, so "M." without the trailing spaces
            // does not match.
            if ((TitlePerson != null) && (TitlePerson.strValue == "M.   "))
            {
                return true;
            }
            return false;
        }

        private static bool bolGetPartieEnCouple(IVarCollection pPersonVars)
        {
            IVar EnCouple = pPersonVars.GetVarByKey("INTCONJ");

            if ((EnCouple != null) && (EnCouple.strValue == "O"))
            {
                return true;
            }
            return false;
        }

        private static bool bolGetPartieResidente(IVarCollection pPersonVars)
        {
            IVar Nationality = pPersonVars.GetVarByKey("NATION");

            // The comparison ignores case, so "FRANÇAISE" also matches; any other nationality, or
            // a missing var, gives false.
            if ((Nationality != null) && (string.Compare(Nationality.strValue, "française", true) == 0 ))
            {
                return true;
            }
            return false;
        }

        private static bool bolGetEtatMartialIsEG(string pStrEtatMarital, IVarCollection pPersonVars)
        {
            bool bolChecked = false;

            // An empty code gives false without reading ETAT.
            if (!string.IsNullOrEmpty(pStrEtatMarital))
            {
                IVar EtatMarital = pPersonVars.GetVarByKey("ETAT");
                if (EtatMarital != null)
                    bolChecked = pStrEtatMarital.Equals(EtatMarital.strValue);
                else
                {
                    cLogFile.Current.Trace("bolGetEtatMartialIsEG : Var is null when searching 'VARCPKEY.ETAT'");
                }
            }
            return bolChecked;
        }

        /// <summary>
        /// True when ETAT is one of the six letters M, D, V, C, S or A. A missing ETAT is logged
        /// and gives false.
        /// </summary>
        private static bool bolGetEtatMartialIsCT(IVarCollection pPersonVars)
        {
            IVar EtatMarital = pPersonVars.GetVarByKey("ETAT");

            if (EtatMarital != null)
            {
                switch (EtatMarital.strValue)
                {
                    case "M" :
                    case "D" :
                    case "V" :
                    case "C" :
                    case "S" :
                    case "A" :
                        return true;
                    default :
                        break;
                }
            }
            else
            {
                cLogFile.Current.Trace("bolGetEtatMartialIsCT : Var is null when searching 'VARCPKEY.ETAT'");
            }
            return false;
        }

        /// <summary>
        /// Maps a two-digit code to a single legal form, for example "01" to "EURL" and "11" to
        /// "SNC". Codes outside 01–11 give false, and a missing FORME is logged and gives false.
        /// </summary>
        private static bool bolGetFormSocieteEG(string pStrTestValue, IVarCollection pPersonVars)
        {
            bool bolChecked = false;
            IVar varForme = pPersonVars.GetVarByKey("FORME");

            if (varForme != null)
            {
                switch (pStrTestValue)
                {
                    case "01" : 
                        if (varForme.strValue == "EURL")
                            bolChecked = true;
                        break;
                    case "02" : 
                        if (varForme.strValue == "SA")
                            bolChecked = true;
                        break;
                    case "03" : 
                        if (varForme.strValue == "SARL")
                            bolChecked = true;
                        break;
                    case "04" : 
                        if (varForme.strValue == "SC")
                            bolChecked = true;
                        break;
                    case "05" : 
                        if (varForme.strValue == "SCA")
                            bolChecked = true;
                        break;
                    case "06" : 
                        if (varForme.strValue == "SCI")
                            bolChecked = true;
                        break;
                    case "07" : 
                        if (varForme.strValue == "SCP")
                            bolChecked = true;
                        break;
                    case "08" : 
                        if (varForme.strValue == "SCPA")
                            bolChecked = true;
                        break;
                    case "09" : 
                        if (varForme.strValue == "SCPCI")
                            bolChecked = true;
                        break;
                    case "10" : 
                        if (varForme.strValue == "SICOMI")
                            bolChecked = true;
                        break;
                    case "11" : 
                        if (varForme.strValue == "SNC")
                            bolChecked = true;
                        break;
                    default :
                        bolChecked = false;
                        break;
                }
            }
            else
            {
                cLogFile.Current.Trace("bolGetFormSocieteEG : Var null on when searching 'VARCPKEY.FORME'");
            }
            return bolChecked;
        }
        
        private static bool bolGetFormSocieteCT(IVarCollection pPersonVars)
        {
            IVar varForme = pPersonVars.GetVarByKey("FORME");

            if (varForme != null)
            {
                // True when FORME equals any of the eleven forms handled by bolGetFormSocieteEG;
                // the comparison is exact and case-sensitive.
                return (varForme.strValue == "EURL") ||
                       (varForme.strValue == "SA") ||
                       (varForme.strValue == "SARL") ||
                       (varForme.strValue == "SC") ||
                       (varForme.strValue == "SCA") ||
                       (varForme.strValue == "SCI") ||
                       (varForme.strValue == "SCP") ||
                       (varForme.strValue == "SCPA") ||
                       (varForme.strValue == "SCPCI") ||
                       (varForme.strValue == "SICOMI") ||
                       (varForme.strValue == "SNC");
            }
            else
            {
                cLogFile.Current.Trace("bolGetFormSocieteCT : Var null on when searching 'VARCPKEY.FORME'");
            }
            return false;
        }

        private static bool bolGetRegimeEG(string pStrCodeRegime, IVarCollection pPersonVars)
        {
            IVar varRegime = pPersonVars.GetVarByKey("REGIME");

            // REGIME must equal the two-digit code exactly; a missing REGIME gives false.
            if ((varRegime != null) && (varRegime.strValue == pStrCodeRegime))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// La date de naissance doit être renseigné au format AAAAMMJJ
        /// Déclaration minimum requise pour fonctionner
        /// </summary>
        public static bool bolPersonIsMinor(IVarCollection pPersonVars)
        {
            bool bolChecked = false;
            
            IVar birthDate = pPersonVars.GetVarByKey("DATNA");

            if (birthDate != null)
            {
                if (!string.IsNullOrEmpty(birthDate.strValue))
                {
                    // Only an eight-character value in year-month-day order is parsed; any other
                    // length, or an empty or missing DATNA, counts as not a minor.
                    if (birthDate.strValue.Length == 8)
                    {
                        // Non-numeric parts, or an impossible month or day, make Convert.ToInt32
                        // or the DateTime constructor throw, and nothing in this method catches
                        // it.
                        DateTime dtBirthDatePerson = new DateTime(Convert.ToInt32(birthDate.strValue.Substring(0, 4)), Convert.ToInt32(birthDate.strValue.Substring(4, 2)), Convert.ToInt32(birthDate.strValue.Substring(6, 2)));
                        // AddYears gives midnight at the start of the eighteenth birthday, so the
                        // person counts as a minor up to that instant and as an adult from then
                        // on.
                        bolChecked = (DateTime.Now <= dtBirthDatePerson.AddYears(18));
                    }
                }
            }

            return bolChecked;
        }
        
        public static bool bolPersonIsIncapable(IVarCollection pPersonVars)
        {
            bool bolChecked = false;
            IVar varIncapable = pPersonVars.GetVarByKey("INCAPABLE");

            if(varIncapable != null)
            {
                // Only the exact value "O" counts as incapable; a missing INCAPABLE var gives
                // false.
                if (varIncapable.strValue.Equals("O"))
                {
                    bolChecked = true;
                }
            }

            return bolChecked;
        }

        private static bool bolGetPresenceConjoint(IVarCollection pPersonVars)
        {
            bool bolChecked = false;
            IVar varPreConj = pPersonVars.GetVarByKey("PRECONJ");

            if (varPreConj != null)
            {
                // Only the exact value "O" counts as a spouse being present; a missing PRECONJ
                // gives false.
                if (varPreConj.strValue.Equals("O"))
                {
                    bolChecked = true;
                }
            }

            return bolChecked;
        }

        private static bool bolGetPartiePresente(IVarCollection pPersonVars)
        {
            bool bolChecked = false;
            IVar varPresence = pPersonVars.GetVarByKey("PRESENCE");

            if (varPresence != null)
            {
                // Only the exact value "O" counts as present; a missing PRESENCE gives false,
                // which VRPRCT and VRPREG turn into "N".
                if (varPresence.strValue.Equals("O"))
                {
                    bolChecked = true;
                }
            }

            return bolChecked;
        }
        #endregion
    }

}
