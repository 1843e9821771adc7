/*
 * Twenty-eight integer constants set a fixed position for each flux element, numbered 0 to 27 with
 * no gaps or repeats, from Label first to AccuseReceptionCytenor last.
 */
namespace CyteNor.Teleacte2008.Xml.Flux
{
    public static class XmlFluxElementOrder
    {
        /// <summary>
        /// These are const values, so each caller copies them when it compiles; a changed number
        /// here takes effect elsewhere only after those callers are rebuilt.
        /// </summary>
        public const int Label = 0;
        public const int Usager = 1;
        public const int Virement = 2;
        public const int AccuseReceptionDossierInexploitable = 3;
        public const int AccuseReceptionIntegration = 4;
        public const int MentionMarge = 5;
        public const int MentionPublication = 6;
        public const int MentionRefus = 7;
        public const int RequisitionAcceptation = 8;
        public const int RequisitionRefus = 9;
        public const int AccuseReceptionIntegrationBienPerval = 10;
        public const int AccuseTraitementNegatifBienPerval = 11;
        public const int DemandeRenseignementSupplementaireBienPerval = 12;
        public const int DepotActe = 13;
        public const int ActeVente = 14;
        /// <summary>
        /// Each SignedDataHanchor entry comes right after the element it names; a new entry in the
        /// middle needs every later value shifted to keep them distinct and ascending.
        /// </summary>
        public const int SignedDataHanchor_ActeVente = 15;
        public const int SynthesePVI = 16;
        public const int SignedDataHanchor_DepotPVI = 17;
        public const int Inscription = 18;
        public const int SignedDataHanchor_Inscription = 19;
        public const int Prorogation = 20;
        public const int RadiationSimplifiee = 21;
        public const int Radiation = 22;
        public const int Avenant = 23;
        public const int Requisition = 24;
        public const int PervalBienFluxActeVente = 25;
        public const int Signature = 26;
        /// <summary>
        /// This is the highest value, 27, so an element added at the end takes 28.
        /// </summary>
        public const int AccuseReceptionCytenor = 27;
    }
}
