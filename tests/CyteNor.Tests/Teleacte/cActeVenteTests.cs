/*
 * Exercises the sale-deed model through its manager and its own checks. A builder assembles a
 * small deed with a filing, a drafter, a price, one seller and one co-ownership lot, and most
 * tests start from a fresh copy of it. The round-trip test writes the deed to a string and to a
 * temporary file, reads it back, compares the re-serialized text, and then probes the failure
 * paths. The validity tests pass each check through one helper, which runs it against a new error
 * collector and turns the collected messages into a numbered list. The last test strips what a
 * signed file must not carry.
 */
using System;
using System.IO;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;
using CyteNor.Teleacte.Base.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Teleacte2008.Xml.ActeVente;
using CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL;
using CyteNor.Teleacte2008.Xml.Flux.Depot.DAL;
using CyteNor.Teleacte2008.Xml.Managers;
using Xunit;

namespace CyteNor.Tests.Teleacte
{
    /// <summary>
    /// The structured data of a sale deed: written and read back, checked against the Télé@ctes
    /// rules, cleaned before signing.
    /// </summary>
    public class cActeVenteTests
    {
        /// <summary>
        /// A sale of a flat in Nantes by Jean MARTIN, without any address, so that no check needs
        /// the country list of the application.
        /// </summary>
        public static cActeVenteStructuredData Acte()
        {
            // The filing fields set here are the ones the invalid-filing test later breaks one by
            // one, to get one numbered message for each fault.
            cActeVente acte = new cActeVente();
            acte.Depot.ActionCH.strCity = "NANTES";
            acte.Depot.ActionCH.strCodeSages = "4404P01";
            acte.Depot.ActionCH.TypeAction = Enum_Action_CH.P;
            acte.Depot.ActionCH.strNumAction = "12";
            acte.Depot.ActionCH.strReferenceAction = "D12";
            acte.Depot.DateActe = new DateTime(2012, 3, 5);
            // One extract is added so that tests can index LstExtraitM1[0]. Its number is later
            // shortened to a five-character value to trigger the extract-reference message.
            acte.Depot.LstExtraitM1.Add(new cExtrait_M1 { Numero = "AB0000012345", DateExtrait = new DateTime(2012, 1, 10) });
            acte.Depot.Personnes.strDisposant = "MARTIN Jean";
            acte.Depot.Personnes.strBeneficiaire = "DURAND Paul";

            acte.Formalite.Redacteur.strNom = "DUPONT";
            acte.Formalite.Redacteur.strLieuResidence = "NANTES";
            // The price is a text with two decimals. The payment-term list needs at least one
            // entry: emptying it makes the price check fail in
            // IsValid_ChecksPriceLotsVolumesAndRights.
            acte.Formalite.PrixVente.strPrixTransaction = "150000.00";
            acte.Formalite.PrixVente.LstModalitePaiement.Add(Enum_Modalites_Paiement.Comptant);

            // The constructor argument matches the party identifier given to the wrapper below.
            // The birth date is set in its XML form, so the round trip and the preview tests
            // compare the same text.
            cPersonne_Physique_Type vendeur = new cPersonne_Physique_Type("1");
            vendeur.EtatCivil.Civilite = Enum_Civilite.monsieur;
            vendeur.EtatCivil.strNom = "MARTIN";
            vendeur.EtatCivil.LstPrenom.Add(new cPrenom_Etat_Civil_Type { strNumero = "1", strPrenom = "Jean" });
            vendeur.EtatCivil.DateNaissanceForXml = "1950-01-02";
            vendeur.EtatCivil.strCommuneNaissance = "NANTES";
            cPartiesActe partie = new cPartiesActe { strIdentifiant = "1" };
            partie.LstPersonneTypeBase.Add(vendeur);
            acte.Formalite.LstParties.Add(partie);

            cImmeubleActe immeuble = new cImmeubleActe();
            immeuble.Immeuble.strIdentifiant = "1";
            immeuble.Immeuble.NatureImmeubleTeleacte = NatureImmeubleTeleacteEnum.copropriete;
            // The lieu-dit is wrapped in guillemets so that CleanBeforeSign can be seen turning
            // them into straight double quotes.
            immeuble.Immeuble.Adresse = new cAdresse_Type { strLieudit = "«Les Tilleuls»" };
            immeuble.Immeuble.LstLotsCoproprietes.Add(new cLot_Copropriete_Type { strNumero = "12", strSurface = "45" });
            acte.Formalite.LstImmeubleActe.Add(immeuble);

            // Besides the deed, the wrapper carries the signatory, the signing date and BolExoPV.
            // The round-trip test reads the signatory back, showing that wrapper fields survive as
            // well as the deed.
            return new cActeVenteStructuredData { ActeVente = acte, strNameSignatory = "DUPONT", strDateSign = "2012-03-05", BolExoPV = true };
        }

        [Fact]
        public void ActeVenteManager_WritesAndReadsBackTheDeed()
        {
            // A new Guid in the name keeps repeated or parallel runs from sharing a file. The file
            // is deleted right after the read, so a later read of the same path finds nothing.
            string strFichier = Path.Combine(Path.GetTempPath(), "acte" + Guid.NewGuid().ToString("N") + ".xml");
            cActeVenteStructuredData acte = Acte();
            string strXml = ActeVenteManager.Serialize(acte);
            // The root element must carry its default namespace in exactly this form, quoting
            // included, not merely somewhere in the text.
            Assert.Contains("<Acte-vente xmlns=\"http://teleactes.real.not/v2008l\">", strXml);

            Assert.True(ActeVenteManager.Serialize(strFichier, acte));
            cActeVenteStructuredData relu = ActeVenteManager.Deserialize(strFichier);
            File.Delete(strFichier);
            // Comparing the whole re-serialized string checks every field at once. The asserts
            // below pin a few nested values so that a failure shows where data was lost.
            Assert.Equal(strXml, ActeVenteManager.Serialize(relu));
            Assert.Equal("DUPONT", relu.strNameSignatory);
            Assert.Equal(new DateTime(2012, 3, 5), relu.ActeVente.Depot.DateActe);
            Assert.Equal("AB0000012345", relu.ActeVente.Depot.LstExtraitM1[0].Numero);
            // The cast holds only if the reader rebuilds the concrete natural-person type, not
            // just the base party type.
            cPersonne_Physique_Type vendeur = (cPersonne_Physique_Type)relu.ActeVente.Formalite.LstParties[0].LstPersonneTypeBase[0];
            Assert.Equal("Jean", vendeur.EtatCivil.LstPrenom[0].strPrenom);
            Assert.Equal("NANTES", vendeur.EtatCivil.strCommuneNaissance);
            Assert.Equal("12", relu.ActeVente.Formalite.LstImmeubleActe[0].Immeuble.LstLotsCoproprietes[0].strNumero);
            Assert.Equal(Enum_Modalites_Paiement.Comptant, relu.ActeVente.Formalite.PrixVente.LstModalitePaiement[0]);

            // Reading from a string must give the same deed as reading from the file.
            Assert.Equal(strXml, ActeVenteManager.Serialize(ActeVenteManager.DeserializeXml(strXml)));
            // Malformed text, and the file already deleted above, both give null rather than an
            // exception. Writing with an empty path or a null deed throws ArgumentNullException
            // instead.
            Assert.Null(ActeVenteManager.DeserializeXml("pas du xml"));
            Assert.Null(ActeVenteManager.Deserialize(strFichier));
            Assert.Throws<ArgumentNullException>(() => ActeVenteManager.Serialize(string.Empty, acte));
            Assert.Throws<ArgumentNullException>(() => ActeVenteManager.Serialize(strFichier, null));
        }

        /// <summary>
        /// Runs a check and returns the numbered list of its messages.
        /// </summary>
        internal delegate bool Controle(ref cExceptionBase pErreurs);

        /// <summary>
        /// Collects the check's messages in a new cStringBaseException and asserts the boolean the
        /// check returns. It then renders the messages with a counter starting at zero, so the
        /// first entry reads 1°). When nothing was collected the tests get string.Empty.
        /// cPartiesTeleacteTests calls this too, so changing its signature affects both classes.
        /// </summary>
        internal static string _Erreurs(Controle pControle, bool pBolAttendu)
        {
            cExceptionBase erreurs = new cStringBaseException(0);
            Assert.Equal(pBolAttendu, pControle(ref erreurs));
            int i32Numero = 0;
            return erreurs.GetNumberedListOfExceptionDescriptions(ref i32Numero);
        }

        [Fact]
        public void IsValid_AValidDeedHasNoMessage()
        {
            cActeVente acte = Acte().ActeVente;
            // The deed and each nested part are checked separately, so a message raised at only
            // one level would still fail the test.
            Assert.Equal(string.Empty, _Erreurs(acte.IsValid, true));
            Assert.Equal(string.Empty, _Erreurs(acte.Formalite.Redacteur.IsValid, true));
            Assert.Equal(string.Empty, _Erreurs(acte.Formalite.PrixVente.IsValid, true));
            Assert.Equal(string.Empty, _Erreurs(acte.Formalite.LstImmeubleActe[0].Immeuble.LstLotsCoproprietes[0].IsValid, true));
        }

        [Fact]
        public void IsValid_ListsEachMistakeOfTheFilingWithANumber()
        {
            cActeVente acte = Acte().ActeVente;
            // Three independent faults: a code-sages two characters longer than the valid one, a
            // shortened extract number and an empty beneficiary. Each gives its own numbered
            // entry, hence the 3°) check.
            acte.Depot.ActionCH.strCodeSages = "4404P0123";
            acte.Depot.LstExtraitM1[0].Numero = "A1234";
            acte.Depot.Personnes.strBeneficiaire = string.Empty;

            string strErreurs = _Erreurs(acte.IsValid, false);
            Assert.StartsWith("1°) ", strErreurs);
            Assert.Contains("Code-sages", strErreurs);
            Assert.Contains("Référence extrait modèle 1", strErreurs);
            Assert.Contains("Bénéficiaire", strErreurs);
            Assert.Contains("3°) ", strErreurs);
        }

        /// <summary>
        /// A company without an address; the civil status of a person and any address check their
        /// country against the application's country list, so only a company is checked here.
        /// </summary>
        [Fact]
        public void IsValid_ChecksThePartiesOfTheDeed()
        {
            // A company with letters in its name and a listed legal category passes its own check.
            // Wrapping it in a party adds the missing-address message, matched exactly here, with
            // each entry followed by two line breaks.
            cPersonne_Morale_Type sci = new cPersonne_Morale_Type("3") { strRaisonSociale = "SCI DES TILLEULS", strVilleSiegeSociale = "NANTES", CategorieJuridique = Enum_Categorie_Juridique.Item6540 };
            cPartiesActe partie = new cPartiesActe { strIdentifiant = "3" };
            partie.LstPersonneTypeBase.Add(sci);
            Assert.Equal(string.Empty, _Erreurs(sci.IsValid, true));
            Assert.Equal("1°) " + cPersonne_Morale_Type_Label.PERSONNEMORALETYPEADRESSE + "\r\n\r\n", _Erreurs(partie.IsValid, false));

            sci.strRaisonSociale = "--";
            // Casting 1 to the enum gives a category the check rejects, and a name made only of
            // dashes has no letter, so both messages appear in one list.
            sci.CategorieJuridique = (Enum_Categorie_Juridique)1;
            string strErreurs = _Erreurs(sci.IsValid, false);
            Assert.Contains(" : La raison sociale doit contenir au moins un caractère alphabétique", strErreurs);
            Assert.Contains(" : La catégorie juridique n'est pas valide", strErreurs);

            // A party with no person in it is rejected on its own, whatever its identifier.
            cPartiesActe vide = new cPartiesActe { strIdentifiant = "2" };
            Assert.Contains("Au moins une personne doit être spécifiée dans les parties de l'acte.", _Erreurs(vide.IsValid, false));
        }

        [Fact]
        public void IsValid_ChecksPriceLotsVolumesAndRights()
        {
            cFormalite_Acte_Vente_Type formalite = Acte().ActeVente.Formalite;
            // With the payment terms emptied, the price check returns false and lists a numbered
            // message.
            formalite.PrixVente.LstModalitePaiement.Clear();
            Assert.Contains("1°) ", _Erreurs(formalite.PrixVente.IsValid, false));

            // A lot number that starts with a letter is refused, while the same kind of number
            // with a trailing letter passes.
            cLot_Copropriete_Type lot = new cLot_Copropriete_Type { strNumero = "A12" };
            Assert.Contains("Numéro du lot incorrect", _Erreurs(lot.IsValid, false));
            lot.strNumero = "12B";
            Assert.Equal(string.Empty, _Erreurs(lot.IsValid, true));

            // Volume number zero gives at least two numbered messages, one of them about the
            // number.
            cVolume_Teleactes_Type volume = new cVolume_Teleactes_Type { strNumero = "0" };
            string strErreurs = _Erreurs(volume.IsValid, false);
            Assert.Contains("Numéro volume incorrect", strErreurs);
            Assert.Contains("2°) ", strErreurs);

            // Rights with an empty CGI article and a taxable base still fail while no commune is
            // chosen in the rights table.
            cDroits_Type droits = new cDroits_Type { Articlecgi = new cArticle_CGI_Type(), strBaseTaxable = "1000" };
            Assert.Contains("Le choix de la commune dans le tableau des droits doit être spécifié", _Erreurs(droits.IsValid, false));
        }

        [Fact]
        public void CleanBeforeSign_DropsWhatTheSignedFileMustNotCarry()
        {
            cActeVente acte = Acte().ActeVente;
            // Both parts must be cleaned. The filing loses its city and code-sages. The formality
            // swaps the lieu-dit quotes and clears the nature's Specified flag, so that value is
            // no longer marked as set.
            acte.Depot.CleanBeforeSign();
            acte.Formalite.CleanBeforeSign();
            Assert.Null(acte.Depot.ActionCH.strCodeSages);
            Assert.Null(acte.Depot.ActionCH.strCity);
            cImmeuble_Type immeuble = acte.Formalite.LstImmeubleActe[0].Immeuble;
            Assert.Equal("\"Les Tilleuls\"", immeuble.Adresse.strLieudit);
            Assert.False(immeuble.NatureImmeubleTeleacteSpecified);

            // The deed text still exists after cleaning and is removed only by
            // SetNullValueToTexteActe. Once it is null, the serializer writes no texte-acte
            // element.
            Assert.NotNull(acte.Formalite.TexteActe);
            acte.Formalite.SetNullValueToTexteActe();
            Assert.Null(acte.Formalite.TexteActe);
            Assert.DoesNotContain("texte-acte", ActeVenteManager.Serialize(new cActeVenteStructuredData { ActeVente = acte }));
        }
    }
}
