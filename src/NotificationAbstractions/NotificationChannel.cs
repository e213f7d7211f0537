/*
 * Action method and priority values step by ten; by number, Normal (10) sorts below Low (20).
 */
namespace BuildingBlocks.ServiceContracts.NotificationAbstractions;

public enum NotificationActionMethod
{
    GET =10,
    POST =20,
    PUT =30,
    PATCH =40,
    DELETE =50,
}
public enum NotificationPriority
{
    None =0,	
    Normal = 10,
    Low =20,
    Medium=30,
    High=40
}
