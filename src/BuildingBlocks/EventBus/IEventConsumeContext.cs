namespace BuildingBlocks.EventBus;

/// <summary>
/// What the event bus hands a consumer beside the event: the headers of the delivered message
/// (a CorrelationId among them, when the publisher set one).
/// </summary>
public interface IEventConsumeContext
{
    IReadOnlyDictionary<string, object> Headers { get; }
}
