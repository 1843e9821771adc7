namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Codes communs des erreurs des éléments Télé@ctes : une erreur informative ou le non-respect
    /// d'une règle de gestion.
    /// </summary>
    public abstract class cDAL_Base
    {
        public enum EnumExceptionType
        {
            eNonDefini = 0,
            eInformative,
            eRagleGestion
        }
    }
}
