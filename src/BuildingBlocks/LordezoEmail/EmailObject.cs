namespace BuildingBlocks.LordezoEmail
{
    /// <summary>
    /// An email handed to IEmailSender.SendAsync.
    /// </summary>
    public class EmailObject
    {
    }
}
