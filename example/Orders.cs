using BuildingBlocks.Abstractions.CQRS.Commands;
using BuildingBlocks.Core;
using BuildingBlocks.EFCore.EFQuery;
using BuildingBlocks.ServiceContracts.CQRSHelpers;
using BuildingBlocks.Web;
using Example.Models;
using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Example;

public record OrderLineDto(string Product, double Qty, double Price);

public class OrderDto
{
    public Guid Id { get; set; }
    public string Number { get; set; }
    public string Customer { get; set; }
    public double Total { get; set; }
    public string CreatedBy { get; set; }
    public string CreatedByName { get; set; }
    public List<OrderLineDto> Lines { get; set; }
}

/// <summary>
/// Creates an order, or with the Id of a stored one replaces its customer and lines. Number is
/// settable: the request lookup fills it in place, since the handler gets this same instance.
/// </summary>
public record SaveOrder(Guid? Id, string Customer, List<OrderLineDto> Lines) : ICommand<OrderDto>, IInternalCommand
{
    public string Number { get; set; }
}

/// <summary> The orders matching a filter of the library's parser, such as "x.Total >= 10". </summary>
public record ListOrders(string Filter) : IRequest<List<OrderDto>>;

public class OrderHandlers(OrdersDbContext db, ICurrentTenantAndUserProvider user)
    : IRequestHandler<SaveOrder, OrderDto>, IRequestHandler<ListOrders, List<OrderDto>>
{
    public async Task<OrderDto> Handle(SaveOrder request, CancellationToken cancellationToken)
    {
        var order = request.Id is { } id ? await db.Orders.Include(o => o.Lines).FirstOrDefaultAsync(o => o.Id == id, cancellationToken) : null;
        if (order == null)
            db.Orders.Add(order = new Order
            {
                Id = request.Id ?? Guid.NewGuid(), CreatedBy = user.GetCurrentUserId(), CreatedAt = DateTime.UtcNow,
                TenantId = user.GetCurrentTenantIdentifier()
            });

        order.Number = request.Number;
        order.Customer = request.Customer;
        order.Lines = request.Lines.Select(l => new OrderLine { Product = l.Product, Qty = l.Qty, Price = l.Price }).ToList();
        order.Total = order.Lines.Sum(l => l.Qty * l.Price);
        order.OriginalVersion++;
        return order.Adapt<OrderDto>();
    }

    public async Task<List<OrderDto>> Handle(ListOrders request, CancellationToken cancellationToken) =>
        (await db.Orders.Include(o => o.Lines).AsNoTracking()
            .Where(ExpressionParserExtension.ParserFilterExpression<Order>(request.Filter))
            .ToListAsync(cancellationToken)).Adapt<List<OrderDto>>();
}

/// <summary> Gives an order saved without a number its stored number, or the next one of its database. </summary>
public class OrderNumberLookup(OrdersDbContext db, ILogger<OrderNumberLookup> logger) : IEfLookupRequest<SaveOrder>
{
    public async Task<SaveOrder> RequestHandle(SaveOrder request, CancellationToken cancellationToken = default)
    {
        if (!string.IsNullOrWhiteSpace(request.Number))
            return request;

        request.Number = await db.Orders.Where(o => o.Id == request.Id).Select(o => o.Number).FirstOrDefaultAsync(cancellationToken)
                         ?? $"SO-{await db.Orders.IgnoreQueryFilters().CountAsync(cancellationToken) + 1:D4}";
        logger.LogInformation("Request lookup: order number {Number}", request.Number);
        return request;
    }
}

/// <summary> Names the user who created the saved order, when that is the current user. </summary>
public class CreatedByNameLookup(ICurrentTenantAndUserProvider user, ILogger<CreatedByNameLookup> logger) : ILookupResponse<SaveOrder, OrderDto>
{
    public Task<OrderDto> Handle(SaveOrder request, OrderDto response, CancellationToken cancellationToken = default)
    {
        response.CreatedByName = response.CreatedBy == user.GetCurrentUserId() ? user.GetCurrentUserName() : null;
        logger.LogInformation("Response lookup: created by {CreatedBy} is {CreatedByName}", response.CreatedBy, response.CreatedByName);
        return Task.FromResult(response);
    }
}
