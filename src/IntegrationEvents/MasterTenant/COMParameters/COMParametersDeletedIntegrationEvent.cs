/*
 * Defines a positional record, derived from IntegrationEvent, that carries one parameter set's
 * full field values in a single message. These values include number-group and series choices,
 * synchronization flags, units, map-service settings and a string dictionary of custom fields.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.COMParameters;

/// <summary>
/// The attribute gives the event an explicit name string with a MasterTenant prefix. Record
/// equality compares CustomFields by dictionary reference, not by its contents.
/// </summary>
[EventName("MasterTenant.COMParametersDeletedIntegrationEvent")]
public record COMParametersDeletedIntegrationEvent(
    string Id,
    DateTime IntroductionDate,
    string Description,
    bool UseNumberGroupForBusinessPartners,
    string NumberGroupForBusinessPartners,
    string SeriesForBusinessPartners,
    bool UseNumberGroupForAddresses,
    string NumberGroupForAddresses,
    string SeriesForAddresses,
    bool UseNumberGroupForContacts,
    string NumberGroupForContacts,
    string SeriesForContacts,
    bool InitialsBasedOn,
    bool SynchronizeActivities,
    bool SynchronizeContacts,
    bool UseNumberGroupForDeliveryPoints,
    string NumberGroupForDeliveryPoints,
    string SeriesForDeliveryPoints,
    string NumberGroupForActivity,
    string SeriesForTasks,
    string SeriesForAppointments,
    string SeriesForCalls,
    string SeriesForMailings,
    string SeriesForEmails,
    bool UsageDistanceTables,
    string PathForAttachments,
    int MaximumEmailSize,
    bool DestinationSalesTaxApplicable,
    string AvailabilityTypeForCarryingGoods,
    string TimeUnitForSeconds,
    string DistanceUnitForMeters,
    bool IncludeTaxInBPBalances,
    bool ArchiveGeneralDataOnlyViaSession,
    bool BingMapsKeyImplemented,
    bool GoogleMapsKeyImplemented,
    string GoogleMapsClientID,
    string GoogleMapsPrivateSigningKey,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
