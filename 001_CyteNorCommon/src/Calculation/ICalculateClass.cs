namespace CyteNor.Common.Calculation
{
    /// <summary>
    /// Définition des méthodes à implémenter pour qu'une classe puisse être signalée comme aggrégée de façon à ce qu'elle soit rechargée en même temps que le composant de totalisation méta-calculée.
    /// </summary>
    public interface ICalculateClass
    {
        /// <summary>
        /// Recalcule les valeurs de classe en fonction des valeurs des objets aggrégés (à appeler avnat le renvoi de tout résultat sur classe aggrégée)
        /// </summary>
        void RefreshCompute();
    }
}
