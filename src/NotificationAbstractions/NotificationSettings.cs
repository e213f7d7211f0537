/*
 * Holds notification area keys as string constants, grouped by module in nested classes. Each key
 * follows Module.Entity.Action. Each constant carries a NotificationArea attribute with the same
 * string, so reading the attributes by reflection and using the constants directly give matching
 * values. Each nested class is tagged with its module area.
 */
using BuildingBlocks.ServiceContracts.AttrsHelpers;

namespace BuildingBlocks.ServiceContracts.NotificationAbstractions;

public class NotificationSettings
{
    [NotificationAreas("HelpDesk")]
    // NotificationArea("Module.Entity.Action")
    public class HelpDesk
    {
        /// <summary>
        /// These private parts compose every key at compile time; changing either one renames all
        /// the keys and attribute texts below together.
        /// </summary>
        private const string MODULE_NAME = "HelpDesk";
        private const string INCIDENT = "Incident";

        /// <summary>
        /// The attribute text and the constant are built separately from the same parts, so both
        /// read HelpDesk.Incident.Add. Editing one without the other makes them disagree, so keep
        /// each pair identical.
        /// </summary>
        [NotificationArea($"{MODULE_NAME}.{INCIDENT}.Add")]
        public const string INCIDENT_ADDED = $"{MODULE_NAME}.{INCIDENT}.Add";

        [NotificationArea($"{MODULE_NAME}.{INCIDENT}.Assigned")]
        public const string INCIDENT_ASSIGNED = $"{MODULE_NAME}.{INCIDENT}.Assigned";

        [NotificationArea($"{MODULE_NAME}.{INCIDENT}.Update")]
        public const string INCIDENT_UPDATED = $"{MODULE_NAME}.{INCIDENT}.Update";

        [NotificationArea($"{MODULE_NAME}.{INCIDENT}.ResoulationChanged")]
        public const string INCIDENT_RESOULATIONCHANGED = $"{MODULE_NAME}.{INCIDENT}.ResoulationChanged";

        [NotificationArea($"{MODULE_NAME}.{INCIDENT}.Cancelled")]
        public const string INCIDENT_CANCELLED = $"{MODULE_NAME}.{INCIDENT}.Cancelled";

        [NotificationArea($"{MODULE_NAME}.{INCIDENT}.StateChanged")]
        public const string INCIDENT_STATECHANGED = $"{MODULE_NAME}.{INCIDENT}.StateChanged";

        [NotificationArea($"{MODULE_NAME}.{INCIDENT}.StatusChanged")]
        public const string INCIDENT_STATUSCHANGED = $"{MODULE_NAME}.{INCIDENT}.StatusChanged";

        [NotificationArea($"{MODULE_NAME}.{INCIDENT}.Closed")]
        public const string INCIDENT_CLOSED = $"{MODULE_NAME}.{INCIDENT}.Closed";

        [NotificationArea($"{MODULE_NAME}.{INCIDENT}.Reopend")]
        public const string INCIDENT_REOPEND = $"{MODULE_NAME}.{INCIDENT}.Reopend";

        [NotificationArea($"{MODULE_NAME}.{INCIDENT}.Conversation")]
        public const string INCIDENT_CONVERSATION = $"{MODULE_NAME}.{INCIDENT}.Conversation";
    }
}
