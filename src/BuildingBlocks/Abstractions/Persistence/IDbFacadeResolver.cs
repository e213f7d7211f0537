/*
 * Exposes an Entity Framework Core DatabaseFacade through one read-only property.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace BuildingBlocks.Abstractions.Persistence;

public interface IDbFacadeResolver
{
    DatabaseFacade Database { get; }
}
