/*
 * The orders database context: Orders is its one declared set, and OrderLine rows are mapped
 * through each order's Lines.
 */
using BuildingBlocks.Core.Persistence.EfCore;
using BuildingBlocks.Web;
using Example.Models;
using Microsoft.EntityFrameworkCore;

namespace Example;

public class OrdersDbContext(DbContextOptions<OrdersDbContext> options, ICurrentTenantAndUserProvider currentTenantAndUserProvider)
    : EfDbContextBase(options, currentTenantAndUserProvider)
{
    public DbSet<Order> Orders => Set<Order>();
}
