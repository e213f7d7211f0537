/*
 * Holds one flag, Enabled, which is false unless set.
 */
namespace BuildingBlocks.ServiceContracts.FakeData;

public class FakeDataOptions
{
    public bool Enabled { get; set; }
}
