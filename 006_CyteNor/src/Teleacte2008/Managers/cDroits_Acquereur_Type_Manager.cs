/*
 * Maps each generic buyer-right form object to a cDroit_Acquereur_Type, taking the party
 * identifier and the right type from complexData tags, and returns them as an array in input
 * order.
 */
using System.Collections.Generic;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Immeuble.DAL;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte2008.Managers
{
    public class cDroits_Acquereur_Type_Manager
    {
        public static cDroit_Acquereur_Type[] BuildDroitAcquereurFromGeneric(List<CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonDroitAcquereur> pLstCommonDroitAcquereur) {
            List<cDroit_Acquereur_Type> p_lstDroitAcquereur = new List<cDroit_Acquereur_Type>();
            cDroit_Acquereur_Type p_DroitAcquereur;
            foreach (CyteNor.Teleacte.Base.BAL.ActeLibre.cCommonDroitAcquereur p_CommonDroit in pLstCommonDroitAcquereur) {
                p_DroitAcquereur = new cDroit_Acquereur_Type();
                // Both tags must be set. A null PartieID tag throws on ToString, and the TypeDroit
                // tag must box an Enum_Type_Droit value for the unboxing cast to work.
                p_DroitAcquereur.strIdentifiant = p_CommonDroit.complexData_PartieID.Tag.ToString();
                p_DroitAcquereur.TypeDroit = (Enum_Type_Droit)p_CommonDroit.complexData_TypeDroit.Tag;
                p_lstDroitAcquereur.Add(p_DroitAcquereur);
            }

            return p_lstDroitAcquereur.ToArray();
        }
    }
}
