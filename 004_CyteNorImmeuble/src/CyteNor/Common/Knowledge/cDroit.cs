/*
 * Holds eight string values for one cDroit record, each kept in a private field and exposed
 * through a public read/write property with no checks or conversion. Nothing else reads or writes
 * the fields, so a property returns exactly what was last assigned to it, or null if it was never
 * set.
 */
using System;

namespace CyteNor.Common.Knowledge
{
    /// <summary>
    /// Every value, including ID and Frais, is typed as a string, so any numeric parsing or
    /// formatting of these values is left to the code that uses the class.
    /// </summary>
    public class cDroit
    {
		#region Attributes

        /// <summary>
        /// Backing fields start as null; the implicit default constructor sets none of them.
        /// </summary>
        private System.String strId;
        private System.String strLibelle;
        private System.String strArtCgi;
        private System.String strDepartement;
        private System.String strCommune;
        private System.String strEtat;
        private System.String strTpf;
        private System.String strFrais;

		#endregion
        public System.String ID
        {
            get
            {
                return this.strId;
            }
            set
            {
                this.strId = value;
            }
        }

        public System.String Libelle
        {
            get
            {
                return this.strLibelle;
            }
            set
            {
                this.strLibelle = value;
            }
        }

        public System.String ArtCgi
        {
            get
            {
                return this.strArtCgi;
            }
            set
            {
                this.strArtCgi = value;
            }
        }

        public System.String Departement
        {
            get
            {
                return this.strDepartement;
            }
            set
            {
                this.strDepartement = value;
            }
        }

        public System.String Commune
        {
            get
            {
                return this.strCommune;
            }
            set
            {
                this.strCommune = value;
            }
        }

        public System.String Etat
        {
            get
            {
                return this.strEtat;
            }
            set
            {
                this.strEtat = value;
            }
        }

        public System.String Tpf
        {
            get
            {
                return this.strTpf;
            }
            set
            {
                this.strTpf = value;
            }
        }

        public System.String Frais
        {
            get
            {
                return this.strFrais;
            }
            set
            {
                this.strFrais = value;
            }
        }
    }
}
