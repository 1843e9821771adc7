namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// IsNothing is 0, so an unset ObjectType defaults to it.
    /// </summary>
    public enum ObjectType
    {
        IsNothing=0,
        IsPerson=1,
        IsCompagny=2,
        //Prise en compte des variables composées dans l'arbre du studio
        IsHouse=3, //maison
    }
}
