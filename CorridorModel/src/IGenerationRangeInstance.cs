namespace CorridorModel
{
    ///<summary>
    /// A generation range that also carries an instance number.
    ///</summary>
    public interface IGenerationRangeInstance : IGenerationRange, IInstance
    {
    }
}
