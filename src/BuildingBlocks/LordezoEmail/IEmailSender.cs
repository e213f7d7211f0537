/*
 * Sends an email asynchronously; provider values start at 1, so the default zero names no
 * provider.
 */
using System.Threading;
using System.Threading.Tasks;

namespace BuildingBlocks.LordezoEmail
{
    public enum EmailProvider
    {
        SendGrid= 1,
        MimKit =2
    }

    public interface IEmailSender
    {
        Task SendAsync(EmailObject emailObject, CancellationToken cancellationToken = default);
    }
}
