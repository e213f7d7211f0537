/*
 * Defines the message sent when COM parameter settings change. It is a positional record that
 * carries the whole settings set, from numbering groups and series to map keys and custom fields.
 * It derives from IntegrationEvent and is tagged with a fixed event name string.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using Newtonsoft.Json;
using Humanizer;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.COMParameters;
/// <summary>
/// Values are fixed at construction. Record equality compares each member, and CustomFields is
/// compared by dictionary reference. Business partners, addresses, contacts and delivery points
/// each pair a flag with a number group and a series, while activity kinds share one number group
/// that has no flag.
/// </summary>
[EventName("MasterTenant.COMParametersUpdatedIntegrationEvent")]
public record COMParametersUpdatedIntegrationEvent(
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
    Dictionary<string, string> CustomFields
):IntegrationEvent;
