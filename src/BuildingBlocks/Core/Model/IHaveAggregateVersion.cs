/*
 * Exposes a read-only 64-bit version number for an aggregate.
 */
namespace BuildingBlocks.Core.Model;

public interface IHaveAggregateVersion
{
    long OriginalVersion { get; }
}
