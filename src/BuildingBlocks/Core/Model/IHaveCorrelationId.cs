/*
 * Lets a type carry an optional, settable correlation identifier string.
 */
namespace BuildingBlocks.Core.Model;

public interface IHaveCorrelationId
{
    string? CorrelationId { get; set; }
}
