/*
 * Holds the reserved occurrence codes for the building section as compile-time string constants,
 * grouped in nested structs. A code is reached by its full path, for example
 * IMMEUBLE_OCCURENCES_RESERVEES.EDD_RCP.EN_DEUX_ACTES.EDD.EN_COURS.MODIFICATIFS.NOMBRE. Every
 * value starts with the prefix held in VALUE_NATURE.OCCURENCE_IMMEUBLE, and no two constants share
 * a value, so a code found in data maps back to a single path. The structs declare no instance
 * members. Because the members are const, their values are copied into calling code at compile
 * time, so changing one means rebuilding every caller.
 */
namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// 	Classe contenant l'arborescence des occurences fonctionnelles immeubles
    /// </summary>
    public struct IMMEUBLE_OCCURENCES_RESERVEES
    {
        /// <summary>
        /// 	La racine de tout ! Elle contient la valeur normalement donnée par le logiciel
        /// </summary>
        public const string NOMBRE_DIMMEUBLES = "RO@NBIM";

        /// <summary>
        /// Occurences de comptage des fiches techniques.
        /// </summary>
        public const string NOMBRE_DE_FICHES_TECHNIQUES = "RO@NBFT";

        /// <summary>
        /// Splits first into EN_DEUX_ACTES and EN_UN_SEUL_ACTE. Below that, each branch splits into
        /// EN_COURS and PUBLIE with the same member layout.
        /// </summary>
        public struct EDD_RCP
        {
            /// <summary>
            /// EDD and RCP below have layouts that match member for member and differ only in their
            /// values.
            /// </summary>
            public struct EN_DEUX_ACTES
            {
                public struct EDD
                {
                    /// <summary>
                    /// Here ATTESTATIONS_RECTIFICATIVES and MODIFICATIFS each carry a NOMBRE, and
                    /// MODIFICATIFS nests a further ATTESTATIONS_RECTIFICATIVES with its own
                    /// NOMBRE. The three NOMBRE members are told apart only by their enclosing
                    /// path.
                    /// </summary>
                    public struct EN_COURS
                    {
                        public struct ATTESTATIONS_RECTIFICATIVES
                        {
                            public const string NOMBRE = "RO@ARECED2AEC";
                        }

                        public struct MODIFICATIFS
                        {
                            public const string NOMBRE = "RO@MOED2AEC";
                            public struct ATTESTATIONS_RECTIFICATIVES
                            {
                                public const string NOMBRE = "RO@ARMOED2AEC";
                            }
                        }
                    }

                    /// <summary>
                    /// The layout here differs from EN_COURS. ATTESTATIONS_RECTIFICATIVES holds two
                    /// counts instead of one NOMBRE, and MODIFICATIFS has no count of its own but
                    /// splits again into EN_COURS and PUBLIES.
                    /// </summary>
                    public struct PUBLIE
                    {
                        public struct ATTESTATIONS_RECTIFICATIVES
                        {
                            /// <summary>
                            /// The _EDD_RCP suffix is repeated in the EDD, RCP and EN_UN_SEUL_ACTE
                            /// branches with a different value in each. The enclosing path, not the
                            /// member name, decides which code is used.
                            /// </summary>
                            public const string NB_ATTESTATIONS_RECTIFICATIVES_PUBLIES_EDD_RCP = "RO@ARPUED2APU";
                            public const string NB_ATTESTATIONS_RECTIFICATIVES_EN_COURS_EDD_RCP = "RO@ARECED2APU";

                        }

                        public struct MODIFICATIFS
                        {
                            public struct EN_COURS
                            {
                                public const string NOMBRE = "RO@MOECED2APU";
                                public struct ATTESTATIONS_RECTIFICATIVES
                                {
                                    public const string NOMBRE = "RO@ARMOECED2APU";
                                }
                            }

                            /// <summary>
                            /// Spelled PUBLIES at this level but PUBLIE one level up, so each
                            /// reference must use the exact spelling. Its attestation group also
                            /// has two counts, under names other than those in
                            /// PUBLIE.ATTESTATIONS_RECTIFICATIVES.
                            /// </summary>
                            public struct PUBLIES
                            {
                                public const string NOMBRE = "RO@MOPUED2APU";
                                public struct ATTESTATIONS_RECTIFICATIVES
                                {
                                    public const string NB_ATTESTATIONS_RECTIFICATIVES_PUBLIEES = "RO@ARPUMOPUED2APU";
                                    public const string NB_ATTESTATIONS_RECTIFICATIVES_EN_COURS = "RO@ARECMOPUED2APU";
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Same layout as EDD above, member for member, with its own values.
                /// </summary>
                public struct RCP
                {
                    public struct EN_COURS
                    {
                        public struct ATTESTATIONS_RECTIFICATIVES
                        {
                            public const string NOMBRE = "RO@ARECRC2AEC";
                        }

                        public struct MODIFICATIFS
                        {
                            public const string NOMBRE = "RO@MORC2AEC";
                            public struct ATTESTATIONS_RECTIFICATIVES
                            {
                                public const string NOMBRE = "RO@ARMORC2AEC";
                            }
                        }
                    }

                    public struct PUBLIE
                    {
                        public struct ATTESTATIONS_RECTIFICATIVES
                        {
                            public const string NB_ATTESTATIONS_RECTIFICATIVES_PUBLIES_EDD_RCP = "RO@ARPURC2APU";
                            public const string NB_ATTESTATIONS_RECTIFICATIVES_EN_COURS_EDD_RCP = "RO@ARECRC2APU";

                        }

                        public struct MODIFICATIFS
                        {
                            public struct EN_COURS
                            {
                                public const string NOMBRE = "RO@MOECRC2APU";
                                public struct ATTESTATIONS_RECTIFICATIVES
                                {
                                    public const string NOMBRE = "RO@ARMOECRC2APU";
                                }
                            }

                            public struct PUBLIES
                            {
                                public const string NOMBRE = "RO@MOPURC2APU";
                                public struct ATTESTATIONS_RECTIFICATIVES
                                {
                                    public const string NB_ATTESTATIONS_RECTIFICATIVES_PUBLIEES = "RO@ARPUMOPURC2APU";
                                    public const string NB_ATTESTATIONS_RECTIFICATIVES_EN_COURS = "RO@ARECMOPURC2APU";
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Same layout as the EDD and RCP branches but one level shallower. Compare
            /// EDD_RCP.EN_UN_SEUL_ACTE.EN_COURS.MODIFICATIFS.NOMBRE with
            /// EDD_RCP.EN_DEUX_ACTES.EDD.EN_COURS.MODIFICATIFS.NOMBRE.
            /// </summary>
            public struct EN_UN_SEUL_ACTE
            {
                public struct EN_COURS
                {
                    public struct ATTESTATIONS_RECTIFICATIVES
                    {
                        public const string NOMBRE = "RO@ARECED1AEC";
                    }

                    public struct MODIFICATIFS
                    {
                        public const string NOMBRE = "RO@MOED1AEC";
                        public struct ATTESTATIONS_RECTIFICATIVES
                        {
                            public const string NOMBRE = "RO@ARMOED1AEC";
                        }
                    }
                }

                public struct PUBLIE
                {
                    public struct ATTESTATIONS_RECTIFICATIVES
                    {
                        public const string NB_ATTESTATIONS_RECTIFICATIVES_PUBLIES_EDD_RCP = "RO@ARPUED1APU";
                        public const string NB_ATTESTATIONS_RECTIFICATIVES_EN_COURS_EDD_RCP = "RO@ARECED1APU";

                    }

                    public struct MODIFICATIFS
                    {
                        public struct EN_COURS
                        {
                            public const string NOMBRE = "RO@MOECED1APU";
                            public struct ATTESTATIONS_RECTIFICATIVES
                            {
                                public const string NOMBRE = "RO@ARMOECED1APU";
                            }
                        }

                        public struct PUBLIES
                        {
                            public const string NOMBRE = "RO@MOPUED1APU";
                            public struct ATTESTATIONS_RECTIFICATIVES
                            {
                                public const string NB_ATTESTATIONS_RECTIFICATIVES_PUBLIEES = "RO@ARPUMOPUED1APU";
                                public const string NB_ATTESTATIONS_RECTIFICATIVES_EN_COURS = "RO@ARECMOPUED1APU";
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A smaller tree than EDD_RCP. AVANT_56, EN_COURS and PUBLIES hang directly off it with no
        /// MODIFICATIFS level, and only EN_COURS and PUBLIES carry attestation counts.
        /// </summary>
        public struct EFFETS_RELATIFS
        {
            /// <summary>
            /// Holds a single NOMBRE with no attestation group.
            /// </summary>
            public struct AVANT_56
            {
                public const string NOMBRE = "RO@EFAV";
            }

            public struct EN_COURS
            {
                public const string NOMBRE = "RO@EFEC";
                public struct ATTESTATIONS_RECTIFICATIVES
                {
                    public const string NOMBRE = "RO@AREFEC";
                }
            }

            /// <summary>
            /// Like the PUBLIES groups under EDD_RCP, it has a NOMBRE of its own plus two
            /// attestation counts.
            /// </summary>
            public struct PUBLIES
            {
                public const string NOMBRE = "RO@EFPU";
                public struct ATTESTATIONS_RECTIFICATIVES
                {
                    public const string NB_ATTESTATIONS_RECTIFICATIVES_PUBLIEES = "RO@ARPUEFPU";
                    public const string NB_ATTESTATIONS_RECTIFICATIVES_EN_COURS = "RO@ARECEFPU";
                }
            }
        }

        /// <summary>
        /// Wraps its single code in a struct, so it is referenced as LOTS.NOMBRE, unlike the
        /// top-level NOMBRE_DIMMEUBLES and NOMBRE_DE_FICHES_TECHNIQUES.
        /// </summary>
        public struct LOTS
        {
            public const string NOMBRE = "RO@NBLO";
        }
    }
}
