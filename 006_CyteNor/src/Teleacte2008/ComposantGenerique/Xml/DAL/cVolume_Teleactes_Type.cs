/*
 * Models a volume for XML, a numero attribute plus a list of cadastre references, and validates
 * it. IsValid checks the number through IsOnlyVolumeValid, requires at least one cadastre and
 * validates each one. It also looks up each INSEE code's CH code so that every reference resolves
 * and all resolve to the same code. Errors gather in a per-volume exception attached to the
 * caller's exception only on failure, while lookup errors go straight onto the caller's exception.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Core;
using CyteNor.Common.Data;
using CyteNor.Common.Exceptions;
using CyteNor.Common.ComposantGenerique;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://teleactes.real.not/v2008l", TypeName = "Volume_Teleactes_Type")]
    public class cVolume_Teleactes_Type
    {
        #region struct VolumeLabel

        private struct VolumeLabel
        {
            /// <summary>
            /// Message added when the volume has no cadastre reference at all.
            /// </summary>
            public const string CADASTRES_REQUIRED = "Veuillez préciser l'assise parcellaire du volume en cochant toutes les références cadastrales";
            public const string NUMVOLUME = "Numéro volume";

            public const string ERROR = "Une erreur s'est produite dans les volumes:";
        }

        #endregion

        /// <summary>
        /// Le type d'exception associée
        /// </summary>
        private int _i32ExceptionType;
        private bool _bolIsNumberVolumeDouble = false;

        /// <summary>
        /// Backing list shared by CadastresForXML and LstCadastres; it is never null, since the
        /// setter always builds a new list.
        /// </summary>
        private List<cReference_Cadastrale_Teleactes_Type> _lstCadastres = new List<cReference_Cadastrale_Teleactes_Type>();
        [XmlElement("cadastre", Order = 0)]
        public cReference_Cadastrale_Teleactes_Type[] CadastresForXML
        {
            get
            {
                if (_lstCadastres.Count > 0)
                    return _lstCadastres.ToArray();
                else
                    return null;
            }
            set
            {
                // Deserialization replaces the list instance, so a list obtained earlier from
                // LstCadastres no longer belongs to the volume; a null value leaves an empty list.
                _lstCadastres = new List<cReference_Cadastrale_Teleactes_Type>();
                if (value != null) foreach (cReference_Cadastrale_Teleactes_Type cadastre in value) _lstCadastres.Add(cadastre);
            }
        }
        [XmlIgnore]
        public List<cReference_Cadastrale_Teleactes_Type> LstCadastres
        {
            get { return _lstCadastres; }
        }

        private cStringSEMin_Max _Numero = new cStringSEMin_Max(1, 7, 2, false);
        [XmlAttribute("numero")]
        public string strNumero
        {
            get { return _Numero.strXmlValue; }
            set { _Numero.strValue = value; }
        }

        /// <summary>
        /// Le type d'exception qui correpond pour tout l'immeuble (0-Immeuble simple, 1-Dependance)
        /// </summary>
        [XmlIgnore]
        public int i32ExceptionType
        {
            get
            {
                return _i32ExceptionType;
            }
            set
            {
                _i32ExceptionType = value;
            }
        }
        /// <summary>
        /// Permet de savoir si on a plusieurs fois le même numéro de volume
        /// </summary>
        [XmlIgnore]
        public bool bolIsNumberVolumeDouble
        {
            get
            {
                return _bolIsNumberVolumeDouble;
            }
            set
            {
                _bolIsNumberVolumeDouble = value;
            }
        }

        #region Validation

        public bool IsValid(ref cExceptionBase pVolumesEx)
        {
            bool bolIsCorrect = true;
            // The per-volume exception carries this volume's exception type and a link back to it;
            // number and cadastre errors gather here.
            cExceptionBase volumeEx = new cVolume_Teleactes_TypeException(i32ExceptionType, this);
            bolIsCorrect &= IsOnlyVolumeValid(ref volumeEx);

            // A volume with no cadastre is invalid; the missing-cadastre error is nested inside
            // the volume's own exception.
            if (_lstCadastres.Count == 0)
            {
                volumeEx.LstChildrenException.Add(new cReference_Cadastrale_Teleactes_TypeException(1, VolumeLabel.CADASTRES_REQUIRED));
                bolIsCorrect = false;
            }
            else
            {
                string strFirstCodeCH = null;
                // Fetched once before the loop from the current application folder, so that
                // context must exist whenever a volume has cadastres.
                ILocationDataSource pLocationDataSource = cApplicationBoFolderBase.Current.GetPersistenceBase().LocationDataSource;
                foreach (cReference_Cadastrale_Teleactes_Type reference in _lstCadastres)
                {
                    // Each reference is validated with type 1 and its flag reset before the
                    // lookup; &= keeps validating the rest after a failure.
                    reference.i32ExceptionType = 1;
                    bolIsCorrect &= reference.IsValid(ref volumeEx);
                    reference.BolPbSagesCode = false;
                    // References without an INSEE code skip the lookup and never set the first CH
                    // code.
                    if (!string.IsNullOrEmpty(reference.strCodeINSEE))
                    {
                        string strCityChCode = pLocationDataSource.GetCityChCodeFromInseeCode(reference.strCodeINSEE);
                        if (string.IsNullOrEmpty(strCityChCode))
                        {
                            reference.BolPbSagesCode = true;
                            cExceptionBase cadastreEx = new cReference_Cadastrale_Teleactes_TypeException(1, reference);
                            cadastreEx.strDescription = "Code SAGES non trouvé";
                            // This error goes straight onto pVolumesEx, next to rather than inside
                            // the volume's own exception.
                            pVolumesEx.LstChildrenException.Add(cadastreEx);
                            bolIsCorrect = false;
                        }
                        else
                        {
                            // The first resolved code becomes the reference; with codes X, X, Y
                            // only the third reference is flagged.
                            if (string.IsNullOrEmpty(strFirstCodeCH))
                            {
                                strFirstCodeCH = strCityChCode;
                            }
                            else if (string.Compare(strCityChCode, strFirstCodeCH) != 0)
                            {
                                reference.BolPbSagesCode = true;
                                cExceptionBase cadastreEx = new cReference_Cadastrale_Teleactes_TypeException(1, reference);
                                cadastreEx.strDescription = "Les réferences cadastrales dépendent de conservation d'hypothèques différentes.";
                                pVolumesEx.LstChildrenException.Add(cadastreEx);
                                bolIsCorrect = false;
                            }
                        }
                    }
                }
            }
            // volumeEx is added whenever the result is false, even when the only failures were
            // lookup errors already placed on pVolumesEx.
            if (!bolIsCorrect)
                pVolumesEx.LstChildrenException.Add(volumeEx);

            return bolIsCorrect;
        }

        /// <summary>
        /// Permet de valider le numéro de volume
        /// </summary>
        /// <param name="pVolumesEx">L'exception recevant les erreurs</param>
        /// <returns>Vrai si le numéro de volume est correct</returns>
        public bool IsOnlyVolumeValid(ref cExceptionBase pVolumesEx)
        {
            // The wrapped string's own checks run first with the volume number label; the extra
            // checks below run only if those pass and the value is non-empty.
            bool bolIsCorrect = _Numero.IsValid(ref pVolumesEx, VolumeLabel.NUMVOLUME);
            if (bolIsCorrect)
            {
                //Quand on a fini de saisir le Volume
                if (!string.IsNullOrEmpty(_Numero.strValue))
                {
                    //on test si il y a une valeur de texte incohérent
                    int i16ConvertTest = -1;
                    // Rejects a value that parses to zero or less, or that has two or more
                    // characters and whose part before the last character does not parse. Traced:
                    // "12" and "12A" pass, "0" and "-3" fail, "A1" fails because "A" does not
                    // parse, and a lone "A" passes because the second test needs two characters.
                    if (((int.TryParse(_Numero.strValue, out i16ConvertTest)) && (i16ConvertTest <= 0)) ||
                        (_Numero.strValue.Length > 1) && (!int.TryParse(_Numero.strValue.Substring(0, _Numero.strValue.Length - 1), out i16ConvertTest)))
                    {
                        pVolumesEx.LstChildrenException.Add(new cStringBaseException(2, string.Format("{0} incorrect", VolumeLabel.NUMVOLUME)));
                        bolIsCorrect = false;
                    }
                }
            }
            return bolIsCorrect;
        }

        /// <summary>
        /// Permet de valider les code sages de chaque cadastre
        /// </summary>
        /// <param name="pStrFirstCodeCH">Le premier code de conservation rencontré</param>
        /// <returns>Vrai si tous les codes sont valides</returns>
        public bool IsCodeSagesVolumeValid(ref string pStrFirstCodeCH)
        {
            bool bolIsCorrect = true;
            foreach (cReference_Cadastrale_Teleactes_Type cadastre in LstCadastres)
            {
                // The same ref variable passes through every cadastre in order, so what one call
                // stores there is what the next sees, and it returns to the caller for further
                // volumes.
                bolIsCorrect &= cadastre.IsCodeSagesValid(ref pStrFirstCodeCH);
            }
            return bolIsCorrect;
        }

        public void CleanBeforeSign()
        {
            foreach (cReference_Cadastrale_Teleactes_Type cadastration in _lstCadastres)
            {
                cadastration.CleanBeforeSign();
            }
        }
        #endregion
    }
}
