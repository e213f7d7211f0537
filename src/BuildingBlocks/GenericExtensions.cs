using BuildingBlocks.Abstractions.CQRS.Commands;
using BuildingBlocks.ServiceContracts;

namespace BuildingBlocks;

public static class GenericExtensions
{
    /// <summary>
    /// True when the request type is a command (implements ICommand&lt;TResult&gt;).
    /// </summary>
    public static bool IsCQRSCommand(this Type type) => type.IsAssignableToGenericType(typeof(ICommand<>));
}
