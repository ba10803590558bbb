/*
 * Reference kind plus group and parameter indexes locating a source parameter.
 */
namespace REX.DBridgeContinuousGirders.Main;

public class TypeReference
{
    public ReferenceType Type;
    public int Param = 0;
}

public class ParameterReference : TypeReference
{
    public int Group = 0;
}
