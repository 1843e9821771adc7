/*
 * Checks the managers that turn the application's data into Télé@ctes parts and back again. Deed
 * data come from a test XML file read by cBOFolderManager. Property data come from record 7,
 * loaded by the file provider from the same Data/Teleacte folder. Model frames come from fake
 * proxies that answer only the strModele getter. The preview tests build a part, convert it to the
 * generic preview objects, sometimes alter a field as a user would, and rebuild the part to check
 * what survives. _Maison calls the provider again on every call, so the effects one test adds to
 * its property reach no other test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CyteNor.DataManager.Engine.BAL;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.BAL.Providers;
using CyteNor.Immeuble.DAL;
using CyteNor.Knowledge.DataManager;
using CyteNor.Knowledge.Frame;
using CyteNor.Teleacte.Base.BAL;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte2008.ActeVente.DAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Teleacte2008.Managers;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL;
using Xunit;

namespace CyteNor.Tests.Teleacte
{
    /// <summary>
    /// The Télé@ctes parts built from the deed data (acte_vente.xml: a sale drafted by Me DUPONT,
    /// paid in cash and by a loan) and from the property records.
    /// </summary>
    public class cPartiesTeleacteTests
    {
        /// <summary>
        /// The path is resolved from the test output directory, so the data file must be copied
        /// next to the test assembly.
        /// </summary>
        private static readonly string FICHIER = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Teleacte", "acte_vente.xml");

        [Fact]
        public void Redacteur_AndPaymentTermsComeFromTheDeedData()
        {
            IBoFolderInova acte = cBOFolderManager.Read(FICHIER);
            // Each fake returns the model name for get_strModele and null for any other member.
            // That is enough for the drafter lookup to tell the sale model from another one.
            IFrame vente = cFakeProxy<IFrame>.Create((strMethode, args) => strMethode == "get_strModele" ? "VENTE" : null);
            IFrame autre = cFakeProxy<IFrame>.Create((strMethode, args) => strMethode == "get_strModele" ? "BAIL" : null);
            CyteNor.Common.Etude.cParametres parametres = new CyteNor.Common.Etude.cParametres();
            parametres.Demandeur.strCommune = "NANTES";

            // The residence equals the commune set in the parameters. The second call passes no
            // parameters and a non-sale model.
            cRedacteur redacteur = cRedacteur_Type_Manager.FillRedacteur(acte, parametres, vente);
            Assert.Equal("Me DUPONT", redacteur.strNom);
            Assert.Equal("NANTES", redacteur.strLieuResidence);
            // Without a master of the current model, another model's master is taken.
            Assert.Equal("Me DURAND", cRedacteur_Type_Manager.FillRedacteur(acte, null, autre).strNom);

            // "43", "-1" and "9a3": each digit is one term, once, in the order first seen.
            Assert.Equal(new[] { Enum_Modalites_Paiement.ParPret, Enum_Modalites_Paiement.Comptant }, cPrixVente_Manager.BuildModalitePaiement(acte).ToArray());
        }

        /// <summary>
        /// House n° 7 in Nantes: parcel AB 12 in volume 3 and parcel AB 13 in no volume.
        /// </summary>
        private static cImmeuble _Maison()
        {
            // Loads record 7 with no parent object from the data folder, given with a trailing
            // backslash.
            return cFileImmeubleProvider.Load("7", null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Teleacte") + "\\");
        }

        [Fact]
        public void AddressAndVolumes_ComeFromThePropertyRecord()
        {
            cImmeuble maison = _Maison();

            // Street number, extension and street name come back as separate fields. A null
            // property gives null instead of throwing.
            cAdresse_Type adresse = cAdresse_Type_Manager.FillAdresseBien(maison);
            Assert.Equal(eTypeVoie.RUE, adresse.VoieType);
            Assert.Equal("12", adresse.strVoieNumero);
            Assert.Equal("b", adresse.strVoieExtension);
            Assert.Equal("de la Paix", adresse.strVoie);
            Assert.Equal("NANTES", adresse.strLocalite);
            Assert.Null(cAdresse_Type_Manager.FillAdresseBien(null));

            // The two parcels give two volumes, one numbered 3 and one without that number. The
            // second volume is found by exclusion, so the test does not rely on their order.
            // Parcel numbers come back as four digits.
            List<cVolume_Teleactes_Type> volumes = cVolume_Teleactes_Manager.BuildListVolume(maison, "2008");
            cVolume_Teleactes_Type volume3 = volumes.Find(v => v.strNumero == "3");
            Assert.Equal(2, volumes.Count);
            Assert.Equal("0012", volume3.LstCadastres[0].strNumero);
            Assert.Equal("AB", volume3.LstCadastres[0].strSection);
            Assert.Equal("5", volume3.LstCadastres[0].strContenanceAres);
            Assert.Equal("NANTES", volume3.LstCadastres[0].StrLibelleCommuneINSEE);
            Assert.Equal("4404P01", volume3.LstCadastres[0].strCodeBureauHypotheque);
            Assert.Equal("0013", volumes.Find(v => v.strNumero != "3").LstCadastres[0].strNumero);

            // An eight-digit string parses in year, month, day order. A four-digit one gives
            // DateTime.MinValue rather than an exception.
            Assert.Equal(new DateTime(2008, 3, 15), cAdresse_Type_Manager.GetDateOfString("20080315"));
            Assert.Equal(DateTime.MinValue, cAdresse_Type_Manager.GetDateOfString("2008"));
        }

        [Fact]
        public void Lot_TakesItsNumberFromTheCoOwnership()
        {
            // The lot's own record is created after the lot so that it can point back to it. The
            // lot is then added to the co-ownership, from which BuildLot takes its number.
            cImmeubleComplexe copro = (cImmeubleComplexe)cImmeubleProvider.Create("12", null, eNatureImmeuble.Copropriete);
            cLot lot = new cLot(copro.Lots) { strNumLot = "3" };
            lot.Immeuble = cImmeubleProvider.Create(lot.strNumFiche, lot, eNatureImmeuble.Lot);
            copro.Lots.Add(lot);

            List<cLot_Copropriete_Type> lots = cLot_Copropriete_Type_Manager.BuildLot(lot.Immeuble, copro);
            Assert.Equal("3", Assert.Single(lots).strNumero);
            // A property that is not a lot of this co-ownership still gives one entry, numbered 0.
            Assert.Equal("0", cLot_Copropriete_Type_Manager.BuildLot(_Maison(), copro)[0].strNumero);
        }

        [Fact]
        public void DeclarationFiscale_OneForEachRelativeEffectPublishedSince1956()
        {
            cImmeuble maison = _Maison();
            // Adds three effects with one publication state each and the same purchase price. Only
            // the published one gets a publication reference with a date.
            foreach (ePublication publication in new[] { ePublication.PUBLIE, ePublication.AVANT_1956, ePublication.EN_COURS })
            {
                cEffetRelatif effet = new cEffetRelatif(maison.EffetsRelatifs) { Publication = publication, decPrixAcquisition = 90000m };
                if (publication == ePublication.PUBLIE)
                    effet.ReferencesDePublicite.Add(new cBureau { dteDate = new DateTime(1991, 2, 3) });
                maison.EffetsRelatifs.Add(effet);
            }

            List<cDeclaration_Fiscale_Type> declarations = cDeclaration_Fiscale_Type_Manager.BuildDesclarationFiscal(null, maison);
            // Two declarations come back for three effects, so one state is left out. The first
            // declaration is the published effect, carrying its price and date.
            Assert.Equal(2, declarations.Count);
            Assert.Equal(90000m, declarations[0].dPrixAcquisition.dValue);
            Assert.Equal(new DateTime(1991, 2, 3), declarations[0].DatePublication);
            Assert.Equal(string.Empty, cActeVenteTests._Erreurs(declarations[0].IsValid, true));
            // The effect still being published has no date yet: its declaration names it.
            Assert.Contains("La date de l'acte n'est pas valide (3ème\u00A0effet\u00A0relatif", cActeVenteTests._Erreurs(declarations[1].IsValid, false));
        }

        [Fact]
        public void Volumes_AreRebuiltFromThePreviewLinesSkippingHeadings()
        {
            // The second constructor argument marks this line as a heading, which the rebuild must
            // skip. The three data lines that follow carry volume 3, volume 3 and no volume.
            cCommonCadastre titre = new cCommonCadastre(null, true);
            titre.complexData_Cadastre = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE, "Volume 3", "TITLE");
            List<cCommonCadastre> lignes = new List<cCommonCadastre> { titre };
            foreach (string strVolume in new[] { "3", "3", null })
            {
                cCommonCadastre ligne = new cCommonCadastre();
                ligne.complexData_Cadastre = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE, "NANTES AB 12", "NANTES AB 12");
                ligne.complexData_NumeroVolume = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_NUMEROVOLUME, strVolume, strVolume);
                ligne.complexData_Numero = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_NUMERO, "12", "12");
                ligne.complexData_Section = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_SECTION, "AB", "AB");
                // Every remaining field gets an empty value of type NULL, so each field object is
                // present even though it holds nothing.
                ligne.complexData_Prefixe = ligne.complexData_CommuneTopad = ligne.complexData_LibelleCommuneTopad = ligne.complexData_CodeCommuneTopad
                    = ligne.complexData_CodeDepartement = ligne.complexData_CodePostal = ligne.complexData_ContenanceAres = ligne.complexData_ContenanceCa
                    = ligne.complexData_ContenanceHa = ligne.complexData_CodeBureauHypotheque = ligne.complexData_NomBureauHypotheque
                    = new cCommonComplexData(ComplexDataTypeID.NULL, null, null);
                lignes.Add(ligne);
            }

            // The two lines of volume 3 merge into one volume with two parcels. The line without a
            // volume forms a second volume with a single parcel.
            cVolume_Teleactes_Type[] volumes = cVolume_Teleactes_Manager.BuildListVolumeFromGeneric(lignes);
            Assert.Equal(2, volumes.Length);
            Assert.Equal("3", volumes[0].strNumero);
            Assert.Equal(2, volumes[0].LstCadastres.Count);
            Assert.Equal("AB", volumes[0].LstCadastres[0].strSection);
            Assert.Single(volumes[1].LstCadastres);
        }
    
        [Fact]
        public void RelativeEffects_GoToThePreviewAndBackWithTheirReference()
        {
            cImmeuble_Type immeuble = new cImmeuble_Type();
            // Two type-1 references surround a type-2 one. The third has no enliassement number,
            // so clearing its preview field below tests an empty round trip.
            immeuble.LstEffetsRelatifs.Add(new cEffet_Relatif_Type { strCodechdepot = "4404P01", Reference = new cReference_Formalite_Type { ReferenceFormaliteTypeBase = new cRef_Type1_Type(string.Empty) { strAnnee = "1990", LettreEnliassement = Enum_Lettre_Enliassement.P, strNumeroEnliassement = "1234" } } });
            immeuble.LstEffetsRelatifs.Add(new cEffet_Relatif_Type { strCodechdepot = "4404P02", Reference = new cReference_Formalite_Type { ReferenceFormaliteTypeBase = new cRef_Type2_Type(string.Empty) { Date = new DateTime(1950, 5, 4), strVolume = "12", strNumero = "7" } } });
            immeuble.LstEffetsRelatifs.Add(new cEffet_Relatif_Type { strCodechdepot = "4404P03", Reference = new cReference_Formalite_Type { ReferenceFormaliteTypeBase = new cRef_Type1_Type(string.Empty) { strAnnee = "1991", LettreEnliassement = Enum_Lettre_Enliassement.P } } });

            List<cCommonAutreFormalitePubliee> apercu = cEffet_Relatif_Type_Manager.BuildListEffetsRelatifsForGeneric(immeuble, null, true);
            Assert.Equal(TypeRef.REF2, apercu[1].RefType);
            // A type-2 reference is shown in the preview as its date, written as the day, the
            // month name and the year.
            Assert.Equal("04 Mai 1950", apercu[1].strDonnee1);
            // The third reference's number is cleared in the preview.
            apercu[2].complexData_Donnee3 = new cCommonComplexData(ComplexDataTypeID.NULL, null, null);

            // Each preview line is rebuilt into the reference type it was shown as. A cleared
            // number comes back as an empty string, and a property without effects gives null
            // rather than an empty list.
            cEffet_Relatif_Type[] effets = cEffet_Relatif_Type_Manager.BuildListEffetsRelatifsFromGeneric(apercu);
            Assert.Equal("4404P01", effets[0].strCodechdepot);
            cRef_Type1_Type ref1 = (cRef_Type1_Type)effets[0].Reference.ReferenceFormaliteTypeBase;
            Assert.Equal(Enum_Lettre_Enliassement.P, ref1.LettreEnliassement);
            Assert.Equal("1234", ref1.strNumeroEnliassement);
            cRef_Type2_Type ref2 = (cRef_Type2_Type)effets[1].Reference.ReferenceFormaliteTypeBase;
            Assert.Equal(new DateTime(1950, 5, 4), ref2.Date);
            Assert.Equal("12", ref2.strVolume);
            Assert.Equal(string.Empty, ((cRef_Type1_Type)effets[2].Reference.ReferenceFormaliteTypeBase).strNumeroEnliassement);
            Assert.Null(cEffet_Relatif_Type_Manager.BuildListEffetsRelatifsForGeneric(new cImmeuble_Type(), null, true));

            // An initial inscription of the second type whose date is not filled in has no date.
            cCommonInscriptionInitiale inscription = new cCommonInscriptionInitiale(TypeRef.REF2, true);
            inscription.complexData_Donnee1 = inscription.complexData_Donnee2 = inscription.complexData_Donnee3 = new cCommonComplexData(ComplexDataTypeID.NULL, null, null);
            Assert.Equal(DateTime.MinValue, ((cRef_Type2_Type)cReference_Formalite_Type_Manager.BuildReferenceFromGeneric(inscription)).Date);
        }

        [Fact]
        public void Person_GoesToThePreviewAndBackWithItsBirth()
        {
            cPersonne_Physique_Type personne = (cPersonne_Physique_Type)cActeVenteTests.Acte().ActeVente.Formalite.LstParties[0].LstPersonneTypeBase[0];
            personne.LstAdresses.Add(new cAdresse_Type { strVoieNumero = "3", VoieType = eTypeVoie.RUE, VoieTypeSpecified = true, strVoie = "Crébillon", strCodePostal = "44000", strLocalite = "NANTES" });
            cCommonPersonnePhysique apercu = new cCommonPersonnePhysique();
            // The preview shows the birth date in display form, and rebuilding restores the XML
            // form. BuildPartieFromGeneric and BuildPartiePhysiqueFromGeneric both give it back.
            cPersonne_Physique_Type_Manager.BuildPersonForGeneric(personne, "1", Enum_QualiteIntervention.D, ref apercu);
            Assert.Equal("02 Janvier 1950", apercu.complexData_DateNaissance.StrValueToDisplay);

            cPersonne_Physique_Type relue = (cPersonne_Physique_Type)cPersonne_Physique_Type_Manager.BuildPartieFromGeneric(apercu).LstPersonneTypeBase[0];
            Assert.Equal("1950-01-02", relue.EtatCivil.DateNaissanceForXml);
            Assert.Equal("NANTES", relue.EtatCivil.strCommuneNaissance);
            Assert.Equal("Jean", relue.EtatCivil.LstPrenom[0].strPrenom);
            Assert.Equal("Crébillon", relue.LstAdresses[0].strVoie);
            Assert.Equal(eTypeVoie.RUE, relue.LstAdresses[0].VoieType);
            Assert.Equal("1950-01-02", cPersonne_Physique_Type_Manager.BuildPartiePhysiqueFromGeneric(apercu).EtatCivil.DateNaissanceForXml);

            // The volume nature maps to its text name.
            Assert.Equal("volume", cImmeubleTeleActe_Manager.GetNatureImmeuble(NatureImmeubleTeleacteEnum.volume));
        }

        [Fact]
        public void PacsPartner_GoesToThePreviewAndBackWithItsRegime()
        {
            cPersonne_Physique_Type personne = (cPersonne_Physique_Type)cActeVenteTests.Acte().ActeVente.Formalite.LstParties[0].LstPersonneTypeBase[0];
            // Setting the regime here must also leave the rebuilt person with
            // RegimeMatrimonialSpecified true, so the regime counts as set. An empty address is
            // added so the person has one to convert.
            personne.RegimeMatrimonial = Enum_Regime_Matrimonial.Pactecivildesolidarite;
            personne.LstAdresses.Add(new cAdresse_Type());
            cCommonPersonnePhysique apercu = new cCommonPersonnePhysique();
            cPersonne_Physique_Type_Manager.BuildPersonForGeneric(personne, "1", Enum_QualiteIntervention.D, ref apercu);

            cPersonne_Physique_Type relue = (cPersonne_Physique_Type)cPersonne_Physique_Type_Manager.BuildPartieFromGeneric(apercu).LstPersonneTypeBase[0];
            Assert.Equal(Enum_Regime_Matrimonial.Pactecivildesolidarite, relue.RegimeMatrimonial);
            Assert.True(relue.RegimeMatrimonialSpecified);
        }

        [Fact]
        public void UnregisteredCompany_GoesToThePreviewAndBackStillUnregistered()
        {
            // The company has no street type, a lieu-dit with a second line under it, and RCS
            // situation N. All of these are checked after the round trip.
            cPersonne_Morale_Type sci = new cPersonne_Morale_Type("3") { strRaisonSociale = "SCI DES TILLEULS", strVilleSiegeSociale = "NANTES", CategorieJuridique = Enum_Categorie_Juridique.Item6540, SituationRCS = Enum_Situation_RCS.N, Adresse = new cAdresse_Type { VoieType = eTypeVoie.NON_DEFINI, strLieudit = "LES TILLEULS", strLigne2 = "BP 12" } };
            cCommonPersonneMorale apercu = new cCommonPersonneMorale();
            cPersonne_Morale_Type_Manager.BuildPersonForGeneric(sci, "3", Enum_QualiteIntervention.B, ref apercu);

            cPersonne_Morale_Type relue = cPersonne_Morale_Type_Manager.BuildPartieFromGeneric(apercu);
            Assert.Equal(Enum_Situation_RCS.N, relue.SituationRCS);
            // With no street type, the lieu-dit and the line under it come back in place.
            Assert.Equal("LES TILLEULS", relue.Adresse.strLieudit);
            Assert.Equal("BP 12", relue.Adresse.strLigne2);
        }
    }
}
