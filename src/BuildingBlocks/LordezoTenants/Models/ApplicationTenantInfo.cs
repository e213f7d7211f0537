namespace BuildingBlocks.LordezoTenants.Models;

/// <summary>
/// A tenant as the tenants service knows it: looked up by Id, named in host domains by Identifier,
/// and its database reached through ConnectionString.
/// </summary>
public class ApplicationTenantInfo
{
    public string Id { get; set; }

    public string Identifier { get; set; }

    public string Name { get; set; }

    public string ConnectionString { get; set; }
}
