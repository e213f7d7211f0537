/*
 * Checks the value semantics and contracts of the integration event records: with-copies, equality
 * and ToString, the state-change event built from an operation event, line totals, data-annotation
 * validation, JSON state fields, and that no two event types share an event name. Each new event
 * instance gets its own EventId, so the equality checks compare copies of one instance rather than
 * separately built events.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Text.Json;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations;
using BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations.Enums;
using BuildingBlocks.ServiceContracts.IntegrationEvents.GarbedexFinanceIntegration;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.JobTitle;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

namespace BuildingBlocks.ServiceContracts.Tests;

public class IntegrationEventRecordTests
{
    [Fact]
    public void With_copies_base_and_derived_members_and_keeps_value_equality()
    {
        var items = new List<OrderToProcessItemIntegrationDto>();
        var stock = new CreateOrderToProcessStockIntegrationEvent
        {
            SourceOrderNo = "SO-1", ExchangeRate = 2m, Items = items,
            WarehousingOrderType = EnumWarehousingOrderType.Receipt
        };

        // with copies every member, the base EventId included, and copies the Items list by
        // reference; only Notes changes.
        var copy = stock with { Notes = "changed" };

        Assert.Equal(stock.EventId, copy.EventId);
        Assert.Equal("SO-1", copy.SourceOrderNo);
        Assert.Same(items, copy.Items);
        Assert.Equal(stock.WarehousingOrderType, copy.WarehousingOrderType);
        // Equality covers Notes too: differing Notes make the records unequal, and setting Notes
        // back to null restores both equality and the hash code.
        Assert.NotEqual(stock, copy);
        Assert.Equal(stock, copy with { Notes = null });
        Assert.Equal(stock.GetHashCode(), (copy with { Notes = null }).GetHashCode());
    }

    [Fact]
    public void Events_differ_by_event_id_and_by_type()
    {
        // Two events built from the same values still differ, because each new instance gets its
        // own EventId.
        var first = new CreateOrderToProcessFinanceIntegrationEvent { SourceOrderNo = "A", DepartmentId = "D" };
        var second = new CreateOrderToProcessFinanceIntegrationEvent { SourceOrderNo = "A", DepartmentId = "D" };
        Assert.NotEqual(first.EventId, second.EventId);
        Assert.NotEqual(first, second);

        // An empty with keeps EventId, so the copy equals the original.
        var copy = first with { };
        Assert.Equal(first, copy);
        Assert.Equal("D", copy.DepartmentId);
        // Record ToString prints members as Name = value.
        Assert.Contains("SourceOrderNo = A", first.ToString());
    }

    [Fact]
    public void Change_state_event_carries_operation_values_and_event_id()
    {
        var operation = new OrderOperationIntegrationEvent
        {
            operationRecordNo = "INV-7", TotalAmount = 12.5m, CorrelationalId = "corr",
            items = [new OrderOperationItemIntegrationDto { ItemCode = "I1" }]
        };

        // The constructor takes EventId and the operation's values from the event it is given, and
        // shares that event's items list.
        var changed = new CommonOrderChangeStateIntegrationEvent(operation);

        Assert.Equal(operation.EventId, changed.EventId);
        Assert.Equal("INV-7", changed.operationRecordNo);
        Assert.Equal(12.5m, changed.TotalAmount);
        Assert.Same(operation.items, changed.items);
    }

    [Fact]
    public void Line_total_is_amount_plus_vat_counting_missing_vat_as_zero()
    {
        // Amount 100 plus VAT 21 gives 121; with VAT null the total is the Amount alone.
        var line = new AbstractionSalesOrderItem { Amount = 100m, VatAmount = 21m };
        Assert.Equal(121m, line.TotalAmount);
        line.VatAmount = null;
        Assert.Equal(100m, line.TotalAmount);
    }

    [Fact]
    public void Order_contracts_validate_their_annotations_and_sales_orders_carry_their_states()
    {
        // Validates all properties and returns the name of every member that failed.
        static string[] Invalid(object model)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(model, new ValidationContext(model), results, true);
            return results.SelectMany(r => r.MemberNames).ToArray();
        }

        // For the purchase order, only PartnerCode and SupplierId are looked at: a 251-character
        // PartnerCode fails and a set SupplierId passes.
        Assert.Empty(Invalid(new AbstractionSalesOrderItem { UnitId = Guid.NewGuid(), PriceUnitId = Guid.NewGuid(), Reference1 = 12 }));
        Assert.Empty(Invalid(new AbstractionIPurchaseInquiryItem { UnitId = Guid.NewGuid(), PriceUnitId = Guid.NewGuid() }));
        Assert.Equal(["PartnerCode"], Invalid(new AbstractionPurchaseOrder { SupplierId = Guid.NewGuid(), PartnerCode = new string('p', 251) }).Where(n => n is "PartnerCode" or "SupplierId"));

        // The three states are read from JSON strings as they stand.
        var order = JsonSerializer.Deserialize<AbstractionSalesOrder>("""{"InvoiceState":"Invoiced","DeliveryState":"Partly","PaymentState":"Open"}""");
        Assert.Equal(("Invoiced", "Partly", "Open"), (order.InvoiceState, order.DeliveryState, order.PaymentState));
    }

    [Fact]
    public void Each_event_has_its_own_name_and_a_deleted_requirement_carries_its_description()
    {
        // Collects the EventNameAttribute names declared on more than one type of the contracts
        // assembly; the list must be empty.
        var shared = typeof(AbstractionSalesOrder).Assembly.GetTypes()
            .Select(t => t.GetCustomAttribute<EventNameAttribute>(false)?.Name).Where(n => n != null)
            .GroupBy(n => n).Where(g => g.Count() > 1).Select(g => g.Key);
        var created = new JobTitleRequirementsAndSkillsCreatedIntegrationEvent(Guid.NewGuid(), Guid.NewGuid(), "Forklift licence");

        // The created event is read back as the deleted type, which must carry Id, JobTitleId and
        // the requirement text as Description.
        var deleted = JsonSerializer.Deserialize<JobTitleRequirementsAndSkillsDeletedIntegrationEvent>(JsonSerializer.Serialize(created));

        Assert.Empty(shared);
        Assert.Equal((created.Id, created.JobTitleId, "Forklift licence"), (deleted.Id, deleted.JobTitleId, deleted.Description));
    }
}
