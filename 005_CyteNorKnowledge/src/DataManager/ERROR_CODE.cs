using CyteNor.Common.Trace;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Code d'erreur 
    /// </summary>
    public enum ERROR_CODE
    {
        /// <summary>
        /// Pas dr'erreur
        /// </summary>
        NO_ERROR			    = 0,
        /// <summary>
        /// Variable non trouvée risque de retour null en retour de méthode
        /// </summary>
        UNDEFINE_ERROR			= -1,
        /// <summary>
        /// Erreur lors du formatage d'une date
        /// </summary>
        ERROR_FORMAT_DATE		= 1,
        /// <summary>
        /// Erreur lors du formatage d'un montant
        /// </summary>
        ERROR_FORMAT_MONTANT	= 2,
        /// <summary>
        /// Erreur lors du formatage d'une contenance
        /// </summary>
        ERROR_FORMAT_CONTENANCE	= 3,
        /// <summary>
        /// Erreur lors du formatage d'un millième
        /// </summary>
        ERROR_FORMAT_MILLIEME	= 4,
        /// <summary>
        /// Erreur lors du formatage d'un quantième
        /// </summary>
        ERROR_FORMAT_QUANTIEME	= 5,
        /// <summary>
        /// Erreur lors du formatage d'une Ville
        /// </summary>
        ERROR_FORMAT_VILLE		= 6,
        /// <summary>
        /// Erreur lors du formatage d'un pays
        /// </summary>
        ERROR_FORMAT_PAYS		= 7,
        /// <summary>
        /// Erreur level du programme.
        /// </summary>
        ERROR_NOT_IMPLEMENTED   = 8,
        /// <summary>
        /// Erreur lors de la mise à jour de la base des données dans le cas des immeuble.
        /// </summary>
        ERROR_UPDATE_IMMEUBLE   = 9,
        /// <summary>
        /// Erreur indiquant que la variable recherché n'a pas été trouvée came placée dans un CollectionBase
        /// </summary>
        ERROR_VAR_NOT_FOUND     = 10,
        /// <summary>
        /// Erreur indiquant que la variable est en lecture seule
        /// Cette erreur est surtout liée aux variable DGI
        /// </summary>
        READONLY_VAR			= 11
    }
}
