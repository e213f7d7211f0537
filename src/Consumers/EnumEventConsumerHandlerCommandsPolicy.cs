/*
 * Two policy values; None is zero, so it is the default.
 */
namespace BuildingBlocks.ServiceContracts.Consumers;
public enum EnumEventConsumerHandlerCommandsPolicy
{
    None,
    FirstSuccess
}
