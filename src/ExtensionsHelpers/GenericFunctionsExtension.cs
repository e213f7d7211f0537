/*
 * Calls a generic method by name through reflection, and attaches a send-mail domain event to an
 * aggregate.
 */
using BuildingBlocks.Core.Model;
using BuildingBlocks.ServiceContracts.IntegrationEvents.MailService.SendMail;

namespace BuildingBlocks.ServiceContracts.ExtensionsHelpers;

public static class GenericFunctionsExtension
{
    /// <summary>
    /// Takes the first public method with that name, whatever its overloads, closes it over
    /// typeArguments and casts the result; pass null as instance for a static method.
    /// </summary>
    public static TRes InvokeGenericFunction<TRes>(this Type targetClass, object instance,
        string functionName,
        object[] parameters, params Type[] typeArguments) =>
        (TRes)targetClass.GetMethods().First(f => f.Name == functionName)
            .MakeGenericMethod(typeArguments)
            .Invoke(instance, parameters);

    public static void AddSendEmailDomainEvent<TRes, TId>(TRes entry, Guid? ConfigId,
        string ToName,
        string ToAddress, List<MailRecipientV1>? CcRecipients, List<MailRecipientV1>? BccRecipients,
        Guid? TempletId,
        string Subject,
        string Content,
        Dictionary<string, string>? dynamicData,
        List<string>? Attachments
    ) where TRes : Aggregate
    {
        // Each argument is copied one to one onto the event, which is then handed to the
        // aggregate's AddDomainEvent.
        entry.AddDomainEvent(new RequestForSendMailCreatedDomainEvent
        {
            ToAddress = ToAddress, Attachments = Attachments, CcRecipients = CcRecipients,
            ConfigId = ConfigId, BccRecipients = BccRecipients, Content = Content,
            dynamicData = dynamicData, Subject = Subject, TempletId = TempletId,
            ToName = ToName
        });
    }
}
