/*
 * Carries a request to generate a financial statement for a span of months within a year, filled
 * in through an object initializer.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.FinancialStatements.GenerateFinancialStatements;

[EventName("FinancialStatement.GenerateFinancialStatementCreatedIntegrationEvent")]
public record GenerateFinancialStatementCreatedIntegrationEvent : IntegrationEvent
{
    public GenerateFinancialStatementCreatedIntegrationEvent() { }
    /// <summary>
    /// Because Id is required, an object initializer that leaves it out does not compile.
    /// </summary>
    public required string Id { get; set; }
    public int StartsMonth { get; set; }
    public int EndsMonth { get; set; }
    public int Year { get; set; }
    public string StatementManagementId { get; set; }
    /// <summary>
    /// This stays null unless assigned, and a copy made by a with-expression shares the same
    /// dictionary as its source.
    /// </summary>
    public Dictionary<string, string> CustomFields { get; set; }
}
