/*
 * Converts a building between the generic XML type `cImmeuble_Type` and the common
 * `cCommonImmeuble` model, whose fields are complexData objects that pair a text with a Tag value.
 * `BuildImmeubleForGeneric` fills a caller-supplied common object: the title, the number, the
 * nature with its combo list, the address, the description, one entry per co-ownership lot and one
 * cadastre entry per cadastral reference. The cadastre step flattens the volumes, and the other
 * published formalities come from `cEffet_Relatif_Type_Manager`. The two FromGeneric methods go
 * the other way, reading each Tag back into an XML field and delegating the address, lots, volumes
 * and formalities to the matching managers. `BuildImmeubleActeFromGeneric` also wraps the building
 * with sellers, the tax declaration and buyer rights.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xmod=CyteNor.Teleacte2008.Xml;

namespace CyteNor.Teleacte2008.Managers
{
    public class cImmeubleTeleActe_Manager
    {
        private const string _strLabelTitreImmeuble = "Immeuble n° ";

        /// <summary>
        /// On any exception inside the try block, the caller's variable is set to null, and the
        /// object it passed in may already be partly filled, so callers must test the ref parameter
        /// for null after the call. The two combo lists are built before the try, so a failure
        /// there propagates instead of nulling the result.
        /// </summary>
        public static void BuildImmeubleForGeneric(ComposantGenerique.Xml.DAL.cImmeuble_Type pImmeuble, ref Teleacte.Base.BAL.ActeLibre.cCommonImmeuble pCommonImmeuble)
        {
            // Both lists are built once per call: the street-type list goes to the address builder
            // and the nature list becomes the choices of the nature field.
            List<Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.CadComboItem> TypeVoieItems = cCADGenericsManager.BuildListTypeVoie();
            List<Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.CadComboItem> NatureImmeubleItems = cCADGenericsManager.BuildListNatureImmeuble();

            try
            {
                // The title is the fixed label followed by the identifier, so identifier "12"
                // gives "Immeuble n° 12".
                pCommonImmeuble.StrTitle = string.Format("{0}{1}", _strLabelTitreImmeuble, pImmeuble.strIdentifiant);

                // The identifier is passed both as text and as the value that
                // `BuildImmeubleFromGeneric` reads back from Tag and converts with ToString.
                pCommonImmeuble.complexData_Numero = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_NUMERO
                                                                                                                     , pImmeuble.strIdentifiant
                                                                                                                     , pImmeuble.strIdentifiant);
                // The label comes from `GetNatureImmeuble`, while the raw enum value is kept as
                // Tag, because the reverse conversion casts that Tag straight back to
                // `NatureImmeubleTeleacteEnum`.
                pCommonImmeuble.complexData_Nature = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexListData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_NATURE
                                                                                                        , GetNatureImmeuble(pImmeuble.NatureImmeubleTeleacte)
                                                                                                        , pImmeuble.NatureImmeubleTeleacte
                                                                                                        , NatureImmeubleItems);

                // A local is filled and then assigned, because C# cannot pass a property by ref to
                // `BuildAddressForGeneric`.
                Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonAddress Adresse = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonAddress();
                cAdresse_Type_Manager.BuildAddressForGeneric(pImmeuble.Adresse, ref Adresse, TypeVoieItems);
                pCommonImmeuble.Adresse = Adresse;

                pCommonImmeuble.complexData_Description = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_DESCRIPTION
                                                                                                                     , pImmeuble.strDescription
                                                                                                                     , pImmeuble.strDescription);


                // Each lot yields one `cCommonLot` holding its number and surface. An empty source
                // gives an empty list, and a null source throws in the foreach, which nulls the
                // whole result.
                List<Teleacte.Base.BAL.ActeLibre.cCommonLot> LstCommonLots = new List<Teleacte.Base.BAL.ActeLibre.cCommonLot>();
                Teleacte.Base.BAL.ActeLibre.cCommonLot commonLot;
                foreach (ComposantGenerique.Xml.DAL.cLot_Copropriete_Type lot in pImmeuble.LstLotsCoproprietes)
                {

                    commonLot = new Teleacte.Base.BAL.ActeLibre.cCommonLot();
                    commonLot.complexData_Numero = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_LOT_NUMERO
                                                                                                                     , lot.strNumero
                                                                                                                     , lot.strNumero);

                    commonLot.complexData_Surface = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_LOT_SURFACE
                                                                                                                       , lot.strSurface
                                                                                                                       , lot.strSurface);

                    LstCommonLots.Add(commonLot);
                }
                pCommonImmeuble.LstLots = LstCommonLots;


                List<Teleacte.Base.BAL.ActeLibre.cCommonCadastre> LstCadastre = new List<Teleacte.Base.BAL.ActeLibre.cCommonCadastre>();
                Teleacte.Base.BAL.ActeLibre.cCommonCadastre commonCadastre;
                StringBuilder stbCadastre;
                // Volumes are flattened: every cadastral reference of every volume becomes its own
                // `cCommonCadastre` carrying that volume's number. Two volumes with 3 and 2
                // references give 5 entries, and a volume with no references adds nothing.
                foreach (ComposantGenerique.Xml.DAL.cVolume_Teleactes_Type izVolume in pImmeuble.LstVolumes)
                {
                    foreach (ComposantGenerique.Xml.DAL.cReference_Cadastrale_Teleactes_Type izCadastreTeleactes in izVolume.LstCadastres)
                    {
                        commonCadastre = new Teleacte.Base.BAL.ActeLibre.cCommonCadastre();
                        commonCadastre.complexData_NumeroVolume = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_NUMEROVOLUME
                                                                                                                                 , izVolume.strNumero
                                                                                                                                 , izVolume.strNumero);
                        commonCadastre.complexData_Numero = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_NUMERO
                                                                                                                                 , izCadastreTeleactes.strNumero
                                                                                                                                 , izCadastreTeleactes.strNumero);
                        commonCadastre.complexData_Section = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_SECTION
                                                                                                                                 , izCadastreTeleactes.strSection
                                                                                                                                 , izCadastreTeleactes.strSection);
                        commonCadastre.complexData_Prefixe = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_PREFIXE
                                                                                                                                 , izCadastreTeleactes.strPrefixe
                                                                                                                                 , izCadastreTeleactes.strPrefixe);
                        commonCadastre.complexData_CommuneTopad = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_COMMUNETOPAD
                                                                                                                                 , izCadastreTeleactes.strCommuneTopad
                                                                                                                                 , izCadastreTeleactes.strCommuneTopad);
                        // This field takes the INSEE commune label of the reference.
                        commonCadastre.complexData_LibelleCommuneTopad = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_LIBELLECOMMUNEINSEEE
                                                                                                                                 , izCadastreTeleactes.StrLibelleCommuneINSEE
                                                                                                                                 , izCadastreTeleactes.StrLibelleCommuneINSEE);
                        commonCadastre.complexData_CodeCommuneTopad = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_CODECOMMUNETOPAD
                                                                                                                                 , izCadastreTeleactes.strCodeCommuneTopad
                                                                                                                                 , izCadastreTeleactes.strCodeCommuneTopad);
                        commonCadastre.complexData_CodeDepartement = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_CODEDEPARTEMENT
                                                                                                                                 , izCadastreTeleactes.strCodeDepartement
                                                                                                                                 , izCadastreTeleactes.strCodeDepartement);
                        commonCadastre.complexData_CodePostal = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_CODEPOSTAL
                                                                                                                                 , izCadastreTeleactes.strCodePostal
                                                                                                                                 , izCadastreTeleactes.strCodePostal);
                        commonCadastre.complexData_ContenanceAres = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_CONTENANCEARES
                                                                                                                                 , izCadastreTeleactes.strContenanceAres
                                                                                                                                 , izCadastreTeleactes.strContenanceAres);
                        commonCadastre.complexData_ContenanceCa = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_CONTENANCECA
                                                                                                                                 , izCadastreTeleactes.strContenanceCa
                                                                                                                                 , izCadastreTeleactes.strContenanceCa);
                        commonCadastre.complexData_ContenanceHa = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_CONTENANCEHA
                                                                                                                                 , izCadastreTeleactes.strContenanceHa
                                                                                                                                 , izCadastreTeleactes.strContenanceHa);
                        commonCadastre.complexData_CodeBureauHypotheque = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_CODEBUREAUHYPOTHEQUE
                                                                                                                                 , izCadastreTeleactes.strCodeBureauHypotheque
                                                                                                                                 , izCadastreTeleactes.strCodeBureauHypotheque);
                        commonCadastre.complexData_NomBureauHypotheque = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE_NOMBUREAUHYPOTHEQUE
                                                                                                                                 , izCadastreTeleactes.strNomBureauHypotheque
                                                                                                                                 , izCadastreTeleactes.strNomBureauHypotheque);
                        // A one-line summary is built as commune, prefix, section and number, each
                        // followed by a space, then hectares, ares and centiares left-padded with
                        // '0' to at least two characters. For example "123", "000", "AB", "45"
                        // with areas "1", "5", "30" give "123 000 AB 45 01 ha 05 a 30 ca". A null
                        // text part just leaves its space, but a null area throws at PadLeft and
                        // nulls the result.
                        stbCadastre = new StringBuilder();
                        stbCadastre.Append(izCadastreTeleactes.strCommuneTopad +" ");
                        stbCadastre.Append(izCadastreTeleactes.strPrefixe +" ");
                        stbCadastre.Append(izCadastreTeleactes.strSection +" ");
                        stbCadastre.Append(izCadastreTeleactes.strNumero +" ");
                        stbCadastre.Append(string.Format("{0} ha ",izCadastreTeleactes.strContenanceHa.PadLeft(2,'0')));
                        stbCadastre.Append(string.Format("{0} a ",izCadastreTeleactes.strContenanceAres.PadLeft(2,'0')));
                        stbCadastre.Append(string.Format("{0} ca",izCadastreTeleactes.strContenanceCa.PadLeft(2,'0')));

                        // The summary is stored as both text and Tag.
                        commonCadastre.complexData_Cadastre = new Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.cCommonComplexData(Teleacte.Base.BAL.Enums.ComplexDataTypeID.IMMEUBLE_CADASTRE
                                                                                                                                 , stbCadastre.ToString()
                                                                                                                                 , stbCadastre.ToString());

                        LstCadastre.Add(commonCadastre);
                    }
                }

                pCommonImmeuble.LstCadastres = LstCadastre;

                // This runs last and receives both the source building and the already filled
                // common object.
                pCommonImmeuble.LstAutresFormalitesPubliees = cEffet_Relatif_Type_Manager.BuildListAutresFormalitesForGeneric(pImmeuble, pCommonImmeuble);


            }
            catch
            {
                // All exceptions are swallowed; only this null assignment signals failure to the
                // caller.
                pCommonImmeuble = null;
            }

        }


        /// <summary>
        /// The label is found by indexing `strNatureImmeuble` with the enum's integer value, so
        /// that collection's order must follow the enum values, and a value past its end throws.
        /// Inside `BuildImmeubleForGeneric`, that exception is caught and turns the result into
        /// null.
        /// </summary>
        public static string GetNatureImmeuble(Teleacte.Base.BAL.NatureImmeubleTeleacteEnum pNature)
        {
            return ComposantGenerique.Xml.BAL.cComposantsGeneriquesEnum.strNatureImmeuble[(int)pNature];

        }


        /// <summary>
        /// Number and description become null when their Tag is null. The nature Tag is unboxed
        /// directly, so it must be a boxed `NatureImmeubleTeleacteEnum`; a null Tag throws. Setting
        /// `NatureImmeubleTeleacteSpecified` to true makes the XmlSerializer always write the
        /// nature. Relative effects come from the separate list parameter, not from the building.
        /// </summary>
        public static ComposantGenerique.Xml.DAL.cImmeuble_Type BuildImmeubleFromGeneric(Teleacte.Base.BAL.ActeLibre.cCommonImmeuble pCommonImmeuble, List<Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee> pLstEffetsRelatifs)
        {
            return new ComposantGenerique.Xml.DAL.cImmeuble_Type()
            {
                 strIdentifiant = pCommonImmeuble.complexData_Numero.Tag != null ? pCommonImmeuble.complexData_Numero.Tag.ToString() : null
                , NatureImmeubleTeleacte = (Teleacte.Base.BAL.NatureImmeubleTeleacteEnum)pCommonImmeuble.complexData_Nature.Tag
                , NatureImmeubleTeleacteSpecified = true
                , strDescription = pCommonImmeuble.complexData_Description.Tag != null ? pCommonImmeuble.complexData_Description.Tag.ToString() : null
                , Adresse = cAdresse_Type_Manager.BuildAdresseFromGeneric(pCommonImmeuble.Adresse)
                , EffetsRelatifsForXML = cEffet_Relatif_Type_Manager.BuildListEffetsRelatifsFromGeneric(pLstEffetsRelatifs)
                , AutresFormalitesPublieesForXML = cEffet_Relatif_Type_Manager.BuildListAutresFormlitesFromGeneric(pCommonImmeuble.LstAutresFormalitesPubliees)
                , LotsForXML = cLot_Copropriete_Type_Manager.BuildLotFromGeneric(pCommonImmeuble.LstLots)
                , VolumesForXML = cVolume_Teleactes_Manager.BuildListVolumeFromGeneric(pCommonImmeuble.LstCadastres)
            };
        }
        /// <summary>
        /// The building part repeats the initializer of `BuildImmeubleFromGeneric` field by field,
        /// so a change to one must be made in both.
        /// </summary>
        public static Xml.Flux.ActeVente.DAL.cImmeubleActe BuildImmeubleActeFromGeneric(Teleacte.Base.BAL.ActeLibre.cCommonImmeubleActe pCommonImmeuble,Teleacte.Base.BAL.ActeLibre.cCommonDesclarationFiscale pDeclaration, List<Teleacte.Base.BAL.ActeLibre.cCommonAutreFormalitePubliee> pLstEffetsRelatifs)
        {
            Xml.Flux.ActeVente.DAL.cImmeubleActe immeubleActe = new Xml.Flux.ActeVente.DAL.cImmeubleActe();
            ComposantGenerique.Xml.DAL.cImmeuble_Type immeuble = new ComposantGenerique.Xml.DAL.cImmeuble_Type()
            {
                strIdentifiant = pCommonImmeuble.complexData_Numero.Tag != null ? pCommonImmeuble.complexData_Numero.Tag.ToString() : null
                , NatureImmeubleTeleacte = (Teleacte.Base.BAL.NatureImmeubleTeleacteEnum)pCommonImmeuble.complexData_Nature.Tag
                , NatureImmeubleTeleacteSpecified = true
                , strDescription = pCommonImmeuble.complexData_Description.Tag != null ? pCommonImmeuble.complexData_Description.Tag.ToString() : null
                , Adresse = cAdresse_Type_Manager.BuildAdresseFromGeneric(pCommonImmeuble.Adresse)
                , EffetsRelatifsForXML = cEffet_Relatif_Type_Manager.BuildListEffetsRelatifsFromGeneric(pLstEffetsRelatifs)
                , AutresFormalitesPublieesForXML = cEffet_Relatif_Type_Manager.BuildListAutresFormlitesFromGeneric(pCommonImmeuble.LstAutresFormalitesPubliees)
                , LotsForXML = cLot_Copropriete_Type_Manager.BuildLotFromGeneric(pCommonImmeuble.LstLots)
                , VolumesForXML = cVolume_Teleactes_Manager.BuildListVolumeFromGeneric(pCommonImmeuble.LstCadastres)
            };
            immeubleActe.Immeuble = immeuble;
            // Sellers are copied only when the list exists; otherwise `VendeurForXML` keeps its
            // default.
            if (pCommonImmeuble.LstVendeurs != null) {
                immeubleActe.VendeurForXML = pCommonImmeuble.LstVendeurs.ToArray ();
            }
            // The tax declaration and buyer rights are always built; any null handling belongs to
            // those managers.
            immeubleActe.DeclarationFiscaleForXML = cDeclaration_Fiscale_Type_Manager.BuildDeclarationsFiscalesFromGeneric (pDeclaration);
            immeubleActe.DroitAcquereurForXML = cDroits_Acquereur_Type_Manager.BuildDroitAcquereurFromGeneric (pCommonImmeuble.LstDroitsAcquereurs);
            return immeubleActe;
        }
       
       
        
    }
}
