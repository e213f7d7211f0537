/*
 * Attribute that stores a parameter-names string as ParametersNames and has no target restriction.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

public class AiAgentParameterEventAttribute(string parametersNames) : Attribute
{
    public string ParametersNames { get; } = parametersNames;
}
