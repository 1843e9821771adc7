/*
 * Holds the XML element names and type names used by the flux code as compile-time string
 * constants. Nested structs group them into element names, signed-data anchor names and type
 * names. The anchor names are built from element names, so renaming an element also renames its
 * anchor.
 */
namespace CyteNor.Teleacte2008.Xml.Flux
{
    public static class XmlFluxElementNames
    {
        /// <summary>
        /// Suffix appended to an element name to form its signed-data anchor, e.g. "Acte-vente"
        /// gives "Acte-vente-signe". Changing it changes every SignElementName value.
        /// </summary>
        const string SignedDataHanchorSuffix = "-signe";

        public struct ElementName
        {
            public const string Label = "label";
            public const string Usager = "Usager";
            public const string Virement = "Virement";
            public const string Requisition = "requisition";
            public const string DepotActeVente = "Depot-Acte-De-Vente";
            public const string ActeVente = "Acte-vente";
            public const string Prorogation = "prorogation";
            public const string Signature = "Signature";
            public const string Inscription = "Inscription";
            public const string Radiation = "Radiation";
            public const string RadiationSimplifiee = "Radiation-Simplifiee";
            /// <summary>
            /// The mix of underscore and hyphen is part of the name and must match exactly.
            /// </summary>
            public const string Depot2048IMM = "Depot_2048-IMM";
            public const string SynthesePVI = "Synthese-2048-IMM";
            public const string Avenant = "Avenant";
            public const string D2048IMM = "D-2048-IMM";
        }

        public struct SignElementName
        {
            /// <summary>
            /// Each constant concatenates an element name with the suffix at compile time. Only the
            /// five elements listed here get an anchor.
            /// </summary>
            public const string SignedDataHanchor_ActeVente = ElementName.ActeVente + SignedDataHanchorSuffix;
            public const string SignedDataHanchor_DepotPVI = ElementName.Depot2048IMM + SignedDataHanchorSuffix;
            public const string SignedDataHanchor_Radiation = ElementName.Radiation + SignedDataHanchorSuffix;
            public const string SignedDataHanchor_Inscription = ElementName.Inscription + SignedDataHanchorSuffix;
            public const string SignedDataHanchor_RadiationSimplifiee = ElementName.RadiationSimplifiee + SignedDataHanchorSuffix;
        }

        /// <summary>
        /// Type names can differ from the element of the same concept, e.g. Label is "Label_Type"
        /// and Depot2048IMM is "Depot_2048_IMM_Type". Take the constant from the struct that
        /// matches the lookup.
        /// </summary>
        public struct TypeName
        {
            public const string Label = "Label_Type";
            public const string Usager = "Usager";
            public const string Virement = "Virement";
            public const string Requisition = "requisition";
            public const string DepotActeVente = "Depot-Acte-De-Vente";
            public const string ActeVente = "Acte-vente";
            public const string Prorogation = "prorogation";
            public const string Inscription = "Inscription";
            public const string Radiation = "Radiation";
            public const string RadiationSimplifiee = "Radiation-Simplifiee";
            public const string Depot2048IMM = "Depot_2048_IMM_Type";
            public const string SynthesePVI = "Synthese-2048-IMM";
            public const string FormaliteActeVente = "Formalite-Acte-De-Vente";
            public const string Avenant = "Avenant";
            public const string D2048IMM = "D-2048-IMM";
        }
    }
}
