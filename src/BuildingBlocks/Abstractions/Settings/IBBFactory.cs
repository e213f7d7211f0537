/*
 * Gives implementers a NewInstance property that builds a fresh parameterless instance on every
 * read.
 */
namespace BuildingBlocks.Abstractions.Settings;

public interface IBBFactory<TSelf>
    where TSelf : new()
{
    public TSelf NewInstance
    {
        get { return new TSelf(); }
    }
}
