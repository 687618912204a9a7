/*
 * Kinds of deleted item carried in a delta, with Undefined as the zero default value.
 */
namespace torlaNex.Remoting.Objects
{
    public enum DeltaDeleteType
    {
        Undefined = 0,
        Product = 1,
        Variation = 2,
        Bundle = 3,
        Category = 4,
        CategoryAssignment = 5,
        ValueList = 6,
        Media = 7,
        Link = 8,
        RootCustomEntity = 9
    }
}
