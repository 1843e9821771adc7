/*
 * Holds the requesting office's details for XML serialisation, each property mapped to an element
 * name, and checks the required ones. IsValid adds numbered cTeleacteException entries to the
 * caller's list instead of throwing, so several problems can be reported at once.
 */
using System;
using System.Collections.Generic;


using CyteNor.Common.Data;
using CyteNor.Common.Exceptions;
using System.Xml.Serialization;
using System.Xml;
using System.Text.RegularExpressions;

namespace CyteNor.Common.Etude
{
    /// <summary>
    /// Demandeur
    /// </summary>
    /// 
    [Serializable]
    public class cDemandeur
    {
        /// <summary>
        /// Defaults are title SCP, empty texts and CRPCEN 0, which IsValid reports as missing until
        /// it is set.
        /// </summary>
        Titre_DemandeurType _titre = Titre_DemandeurType.SCP;
        string _strNom = String.Empty;
        string _strCommune = String.Empty;
        uint _ui32Crpcen = 0;
        string _strReference_usager = String.Empty;

        /// <summary>
        /// Titre
        /// </summary>
        [XmlElement("Titre")]
        public Titre_DemandeurType Titre
        {
            get { return _titre; }
            set { _titre = value; }
        }

        /// <summary>
        /// Nom
        /// </summary>
        [XmlElement("Nom")]
        public string strNom
        {
            get { return _strNom; }
            set { _strNom = value; }
        }

        /// <summary>
        /// Ville
        /// </summary>
        [XmlElement("Commune")]
        public string strCommune
        {
            get { return _strCommune; }
            set { _strCommune = value; }
        }

        /// <summary>
        /// Numéro CRPCEN
        /// </summary>
        [XmlElement("Crpcen")]
        public uint ui32Crpcen
        {
            get { return _ui32Crpcen; }
            set { _ui32Crpcen = value; }
        }

        /// <summary>
        /// Not checked by IsValid; an empty reference passes.
        /// </summary>
        [XmlElement("Reference_usager")]
        public string strReference_usager
        {
            get { return _strReference_usager; }
            set { _strReference_usager = value; }
        }

        /// <summary>
        /// pListErrors must be non-null and is not cleared, so new errors are added to whatever the
        /// caller already holds. Code 1 flags the name, code 2 the town, and code 3 both CRPCEN
        /// checks.
        /// </summary>
        public bool IsValid(ref List<cTeleacteException> pListErrors)
        { 
            bool bolRes = true;

            // IsNullOrEmpty lets whitespace-only text through.
            if (String.IsNullOrEmpty(_strNom))
                pListErrors.Add(new cTeleacteException(1, "Nom étude requis : longueur maximum 30 caractères. "));

            if (String.IsNullOrEmpty(_strCommune))
                pListErrors.Add(new cTeleacteException(2, "Commune étude requis : longueur maximum 26 caractères. "));

            // A uint is never null; zero means the CRPCEN was not set.
            if (_ui32Crpcen == 0)
                pListErrors.Add(new cTeleacteException(3, "Numéro de CRPCEN requis."));
            // Tests only that the decimal text of the number starts with a digit.
            Regex regex = new Regex(@"^[0-9]");
            if (!regex.Match(_ui32Crpcen.ToString()).Success)
                pListErrors.Add(new cTeleacteException(3, "Numéro de CRPCEN invalide"));

            return bolRes;
        }
    }
}
