/*
 * Carries a snapshot of a set of COM parameters as an immutable record derived from
 * IntegrationEvent, tagged with a fixed event name string. A caller builds it through the
 * 38-argument constructor, which copies each argument into an init-only property of the same name.
 * Deconstruct hands the same 38 values back out in the same order. Constructor parameters,
 * properties and Deconstruct outputs form three parallel lists that must stay aligned, because
 * tuple-style deconstruction binds by position rather than by name. No value is checked or
 * transformed on the way in or out.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.COMParameters
{
    /// <summary>
    /// The name is a string literal, so renaming the record or moving its namespace leaves this
    /// value unchanged; the two drift apart unless they are edited together.
    /// </summary>
    [EventName("MasterTenant.COMParametersCreatedIntegrationEvent")]
    public record COMParametersCreatedIntegrationEvent : IntegrationEvent
    {
        /// <summary>
        /// No argument is validated, so nulls, empty strings and any int for MaximumEmailSize are
        /// accepted. For example, a null Description or a MaximumEmailSize of -1 is stored exactly
        /// as given. Each parameter is capitalised to match the property it fills.
        /// </summary>
        public COMParametersCreatedIntegrationEvent(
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
            Dictionary<string,string> CustomFields
        )
        {
            // Because each parameter has the same name as its property, the this. qualifier is
            // what targets the property. Writing Id = Id would assign the parameter to itself and
            // leave the property null.
            this.Id = Id;
            this.IntroductionDate = IntroductionDate;
            this.Description = Description;
            this.UseNumberGroupForBusinessPartners = UseNumberGroupForBusinessPartners;
            this.NumberGroupForBusinessPartners = NumberGroupForBusinessPartners;
            this.SeriesForBusinessPartners = SeriesForBusinessPartners;
            this.UseNumberGroupForAddresses = UseNumberGroupForAddresses;
            this.NumberGroupForAddresses = NumberGroupForAddresses;
            this.SeriesForAddresses = SeriesForAddresses;
            this.UseNumberGroupForContacts = UseNumberGroupForContacts;
            this.NumberGroupForContacts = NumberGroupForContacts;
            this.SeriesForContacts = SeriesForContacts;
            this.InitialsBasedOn = InitialsBasedOn;
            this.SynchronizeActivities = SynchronizeActivities;
            this.SynchronizeContacts = SynchronizeContacts;
            this.UseNumberGroupForDeliveryPoints = UseNumberGroupForDeliveryPoints;
            this.NumberGroupForDeliveryPoints = NumberGroupForDeliveryPoints;
            this.SeriesForDeliveryPoints = SeriesForDeliveryPoints;
            this.NumberGroupForActivity = NumberGroupForActivity;
            this.SeriesForTasks = SeriesForTasks;
            this.SeriesForAppointments = SeriesForAppointments;
            this.SeriesForCalls = SeriesForCalls;
            this.SeriesForMailings = SeriesForMailings;
            this.SeriesForEmails = SeriesForEmails;
            this.UsageDistanceTables = UsageDistanceTables;
            this.PathForAttachments = PathForAttachments;
            this.MaximumEmailSize = MaximumEmailSize;
            this.DestinationSalesTaxApplicable = DestinationSalesTaxApplicable;
            this.AvailabilityTypeForCarryingGoods = AvailabilityTypeForCarryingGoods;
            this.TimeUnitForSeconds = TimeUnitForSeconds;
            this.DistanceUnitForMeters = DistanceUnitForMeters;
            this.IncludeTaxInBPBalances = IncludeTaxInBPBalances;
            this.ArchiveGeneralDataOnlyViaSession = ArchiveGeneralDataOnlyViaSession;
            this.BingMapsKeyImplemented = BingMapsKeyImplemented;
            this.GoogleMapsKeyImplemented = GoogleMapsKeyImplemented;
            this.GoogleMapsClientID = GoogleMapsClientID;
            this.GoogleMapsPrivateSigningKey = GoogleMapsPrivateSigningKey;
            // The dictionary reference is stored, not copied, so a caller that adds or removes
            // entries after construction changes what this event holds.
            this.CustomFields = CustomFields;
        }
        /// <summary>
        /// Init-only accessors allow values to be set here, in an object initializer or in a with
        /// expression, and never afterwards. A with expression copies members one by one, so the
        /// copy shares the same CustomFields dictionary instance as its source.
        /// </summary>
        public string Id { get; init; }
        /// <summary>
        /// The DateTime is stored with whatever Kind the caller gave it and is not converted to
        /// UTC, so consumers comparing dates must know the sender's convention.
        /// </summary>
        public DateTime IntroductionDate { get; init; }
        public string Description { get; init; }
        public bool UseNumberGroupForBusinessPartners { get; init; }
        public string NumberGroupForBusinessPartners { get; init; }
        public string SeriesForBusinessPartners { get; init; }
        public bool UseNumberGroupForAddresses { get; init; }
        public string NumberGroupForAddresses { get; init; }
        public string SeriesForAddresses { get; init; }
        public bool UseNumberGroupForContacts { get; init; }
        public string NumberGroupForContacts { get; init; }
        public string SeriesForContacts { get; init; }
        public bool InitialsBasedOn { get; init; }
        public bool SynchronizeActivities { get; init; }
        public bool SynchronizeContacts { get; init; }
        public bool UseNumberGroupForDeliveryPoints { get; init; }
        public string NumberGroupForDeliveryPoints { get; init; }
        public string SeriesForDeliveryPoints { get; init; }
        public string NumberGroupForActivity { get; init; }
        public string SeriesForTasks { get; init; }
        public string SeriesForAppointments { get; init; }
        public string SeriesForCalls { get; init; }
        public string SeriesForMailings { get; init; }
        public string SeriesForEmails { get; init; }
        public bool UsageDistanceTables { get; init; }
        public string PathForAttachments { get; init; }
        /// <summary>
        /// This is a plain int with no unit enforced in this type; whatever the sender passed,
        /// including zero or a negative number, arrives unchanged.
        /// </summary>
        public int MaximumEmailSize { get; init; }
        public bool DestinationSalesTaxApplicable { get; init; }
        public string AvailabilityTypeForCarryingGoods { get; init; }
        public string TimeUnitForSeconds { get; init; }
        public string DistanceUnitForMeters { get; init; }
        public bool IncludeTaxInBPBalances { get; init; }
        public bool ArchiveGeneralDataOnlyViaSession { get; init; }
        public bool BingMapsKeyImplemented { get; init; }
        public bool GoogleMapsKeyImplemented { get; init; }
        public string GoogleMapsClientID { get; init; }
        public string GoogleMapsPrivateSigningKey { get; init; }
        /// <summary>
        /// Record equality compares this member using the default comparer for Dictionary, which is
        /// reference equality. Two events whose separate dictionaries hold identical keys and
        /// values are therefore not equal.
        /// </summary>
        public Dictionary<string,string> CustomFields { get; init; }

        /// <summary>
        /// A record declared without a positional parameter list gets no Deconstruct from the
        /// language, so this method supplies one. Callers write var (id, date, description, ...) =
        /// evt and must provide all 38 targets, using discards for values they ignore.
        /// </summary>
        public void Deconstruct(
            out string Id,
            out DateTime IntroductionDate,
            out string Description,
            out bool UseNumberGroupForBusinessPartners,
            out string NumberGroupForBusinessPartners,
            out string SeriesForBusinessPartners,
            out bool UseNumberGroupForAddresses,
            out string NumberGroupForAddresses,
            out string SeriesForAddresses,
            out bool UseNumberGroupForContacts,
            out string NumberGroupForContacts,
            out string SeriesForContacts,
            out bool InitialsBasedOn,
            out bool SynchronizeActivities,
            out bool SynchronizeContacts,
            out bool UseNumberGroupForDeliveryPoints,
            out string NumberGroupForDeliveryPoints,
            out string SeriesForDeliveryPoints,
            out string NumberGroupForActivity,
            out string SeriesForTasks,
            out string SeriesForAppointments,
            out string SeriesForCalls,
            out string SeriesForMailings,
            out string SeriesForEmails,
            out bool UsageDistanceTables,
            out string PathForAttachments,
            out int MaximumEmailSize,
            out bool DestinationSalesTaxApplicable,
            out string AvailabilityTypeForCarryingGoods,
            out string TimeUnitForSeconds,
            out string DistanceUnitForMeters,
            out bool IncludeTaxInBPBalances,
            out bool ArchiveGeneralDataOnlyViaSession,
            out bool BingMapsKeyImplemented,
            out bool GoogleMapsKeyImplemented,
            out string GoogleMapsClientID,
            out string GoogleMapsPrivateSigningKey,
            out Dictionary<string,string> CustomFields
        )
        {
            // Outputs follow the constructor's parameter order exactly. When adding a member,
            // insert it at the same position in all three lists. A misplaced string slot, say
            // between SeriesForTasks and SeriesForAppointments, still compiles because its
            // neighbours share a type, but silently hands callers the wrong series values.
            Id = this.Id;
            IntroductionDate = this.IntroductionDate;
            Description = this.Description;
            UseNumberGroupForBusinessPartners = this.UseNumberGroupForBusinessPartners;
            NumberGroupForBusinessPartners = this.NumberGroupForBusinessPartners;
            SeriesForBusinessPartners = this.SeriesForBusinessPartners;
            UseNumberGroupForAddresses = this.UseNumberGroupForAddresses;
            NumberGroupForAddresses = this.NumberGroupForAddresses;
            SeriesForAddresses = this.SeriesForAddresses;
            UseNumberGroupForContacts = this.UseNumberGroupForContacts;
            NumberGroupForContacts = this.NumberGroupForContacts;
            SeriesForContacts = this.SeriesForContacts;
            InitialsBasedOn = this.InitialsBasedOn;
            SynchronizeActivities = this.SynchronizeActivities;
            SynchronizeContacts = this.SynchronizeContacts;
            UseNumberGroupForDeliveryPoints = this.UseNumberGroupForDeliveryPoints;
            NumberGroupForDeliveryPoints = this.NumberGroupForDeliveryPoints;
            SeriesForDeliveryPoints = this.SeriesForDeliveryPoints;
            NumberGroupForActivity = this.NumberGroupForActivity;
            SeriesForTasks = this.SeriesForTasks;
            SeriesForAppointments = this.SeriesForAppointments;
            SeriesForCalls = this.SeriesForCalls;
            SeriesForMailings = this.SeriesForMailings;
            SeriesForEmails = this.SeriesForEmails;
            UsageDistanceTables = this.UsageDistanceTables;
            PathForAttachments = this.PathForAttachments;
            MaximumEmailSize = this.MaximumEmailSize;
            DestinationSalesTaxApplicable = this.DestinationSalesTaxApplicable;
            AvailabilityTypeForCarryingGoods = this.AvailabilityTypeForCarryingGoods;
            TimeUnitForSeconds = this.TimeUnitForSeconds;
            DistanceUnitForMeters = this.DistanceUnitForMeters;
            IncludeTaxInBPBalances = this.IncludeTaxInBPBalances;
            ArchiveGeneralDataOnlyViaSession = this.ArchiveGeneralDataOnlyViaSession;
            BingMapsKeyImplemented = this.BingMapsKeyImplemented;
            GoogleMapsKeyImplemented = this.GoogleMapsKeyImplemented;
            GoogleMapsClientID = this.GoogleMapsClientID;
            GoogleMapsPrivateSigningKey = this.GoogleMapsPrivateSigningKey;
            // This hands back the stored dictionary reference itself, so changes a caller makes to
            // the deconstructed dictionary show up through this event's CustomFields.
            CustomFields = this.CustomFields;
        }
    }
}
