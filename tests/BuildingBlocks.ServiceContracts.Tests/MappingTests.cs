/*
 * Tests the Mapster configuration added by AddCustomMapping between view types and protobuf
 * message types, the date-string helpers, and the audit-log event mapper with the domain event
 * publisher. Members of InvoiceView and InvoiceMessage share names but differ in type, so each
 * member exercises one conversion in each direction.
 */
using App.Grpc.Protobuf.Common.v1.DTO;
using BuildingBlocks.Core.CQRS.Events;
using BuildingBlocks.Core.Event;
using BuildingBlocks.ServiceContracts.IntegrationEvents.AuditService.AuditLog;
using BuildingBlocks.ServiceContracts.MapperExtensions;
using Google.Protobuf.WellKnownTypes;
using Mapster;
using Microsoft.Extensions.DependencyInjection;

namespace BuildingBlocks.ServiceContracts.Tests;

public class InvoiceView
{
    public DateTime When { get; set; }
    public DateTime? Due { get; set; }
    public decimal Amount { get; set; }
    public Guid Id { get; set; }
    public double Ratio { get; set; }
    public Dictionary<string, object> Data { get; set; }
}

public class InvoiceMessage
{
    public Timestamp When { get; set; }
    public string Due { get; set; }
    public DoubleValue Amount { get; set; }
    public string Id { get; set; }
    public float Ratio { get; set; }
    public Struct Data { get; set; }
}

/// <summary>
/// Mirrors FilterRuleSet's members, with a List where the message has a repeated Rules field.
/// </summary>
public class RuleSetView
{
    public string Condition { get; set; }
    public List<FilterRulesValue> Rules { get; set; }
}

public class MappingTests
{
    [Fact]
    public void Custom_mapping_converts_dates_numbers_ids_structs_and_fills_repeated_fields()
    {
        var config = new TypeAdapterConfig();
        config.AddCustomMapping();
        var view = new InvoiceView
        {
            When = new DateTime(2024, 5, 1, 8, 30, 0, DateTimeKind.Local), Due = new DateTime(1960, 1, 1), Amount = 12.5m,
            Id = Guid.NewGuid(), Ratio = 1.23456, Data = new() { ["qty"] = 3, ["tag"] = "a" }
        };
        var rules = new RuleSetView { Condition = "And", Rules = [new FilterRulesValue { Rule = new FilterRule { Field = "Qty" } }] };

        var message = view.Adapt<InvoiceMessage>(config);
        var back = message.Adapt<InvoiceView>(config);
        var ruleSet = rules.Adapt<FilterRuleSet>(config);

        // A Local-kind time keeps its clock value and is marked UTC, so 08:30 stays 08:30 with no
        // zone shift.
        Assert.Equal(Timestamp.FromDateTime(new DateTime(2024, 5, 1, 8, 30, 0, DateTimeKind.Utc)), message.When);
        // A Due before 1970 is written as the epoch string instead of its own value.
        Assert.Equal("1970-01-01T00:00:00Z", message.Due);
        // The double 1.23456 ends up as the float 1.235, while the decimal becomes a DoubleValue
        // and the Guid its string form.
        Assert.Equal((12.5, view.Id.ToString(), 1.235f), (message.Amount.Value, message.Id, message.Ratio));
        Assert.Equal(3d, message.Data.Fields["qty"].NumberValue);
        // A numeric Value maps to int?, with 2.4 giving 2.
        Assert.Equal(2, Value.ForNumber(2.4).Adapt<int?>(config));
        // Mapping back restores the amount, the Guid and the struct's entries.
        Assert.Equal((12.5m, view.Id, "a"), (back.Amount, back.Id, back.Data["tag"]));
        Assert.Equal(("And", 1), (ruleSet.Condition, ruleSet.Rules.Count));
    }

    [Fact]
    public void Date_strings_fall_back_to_the_epoch_empty_or_null()
    {
        DateTime? early = new DateTime(1969, 12, 31);
        DateTime? none = null;

        // As in the mapping, a Local time keeps its clock value and gets a Z suffix.
        Assert.Equal("2024-05-01T08:30:00Z", new DateTime(2024, 5, 1, 8, 30, 0, DateTimeKind.Local).ToCustomDateTimeString());
        Assert.Equal("1970-01-01T00:00:00Z", none.AsDateTimeString());
        // A date before 1970 gives the empty string from this helper and null from the one below,
        // where the plain helper gives the epoch.
        Assert.Equal("", early.AsDateTimeStringOrEmpty());
        Assert.Null(early.AsDateTimeStringNull());
        Assert.Equal(DateTimeKind.Utc, new DateTime(2024, 5, 1).AsDateTimeUtcKind().Kind);
    }

    [Fact]
    public async Task Audit_domain_events_map_to_the_integration_event_and_are_published_to_the_dispatcher()
    {
        var audit = new CreateAuditLogsDomainEvent(Guid.NewGuid(), "Order", "Sales", "u1", "Added", "[]", DateTime.UtcNow, new()) { RecordId = "7" };
        var mapper = new EventMapperAuditLogs();
        var dispatcher = new RecordingDispatcher();
        // Published events go to the recording dispatcher; the service provider is empty.
        var publisher = new DomainEventPublisher(dispatcher, new ServiceCollection().BuildServiceProvider());

        var mapped = Assert.IsType<RequestForCreateAuditLogsIntegrationEvent>(mapper.MapToIntegrationEvent(audit));
        await publisher.PublishAsync(audit);
        // Publishing an empty collection sends nothing, so the dispatcher ends up holding only the
        // one audit event.
        await publisher.PublishAsync(Array.Empty<IDomainEvent>());

        Assert.Equal((audit.ModelName, audit.ModuleName, audit.UserId, "7", audit.Action, audit.Changes, audit.OccurredAt),
            (mapped.ModelName, mapped.ModuleName, mapped.UserId, mapped.RecordId, mapped.Action, mapped.Changes, mapped.OccurredAt));
        // The mapper gives null for a domain event it does not handle.
        Assert.Null(mapper.MapToIntegrationEvent(new OtherEvent()));
        Assert.Equal([audit], dispatcher.Sent);
    }

    private class OtherEvent : IDomainEvent;
}
