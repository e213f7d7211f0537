/*
 * Holds string constants that name services and related items, grouped into regions, with each
 * value spelled exactly like its identifier. Callers refer to these members instead of typing the
 * strings, so adding or renaming an entry happens in one place. The class has no state and no
 * methods, so nothing here depends on call order. Several regions pair a plain name with a
 * Lordezo-prefixed name.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents;

/// <summary>
/// Constants for the services in the application. (Don't change this constants plz, use V2 instead of)
/// All the services should use those constants instead of hardcoded strings.
/// The assigned values are the service names that are used in the event bus configuration.
/// they are not the file names or the project names.
/// </summary>
public class ServicesConstants
{
    # region [ File and Attachment ]

    /// <summary>
    /// Because these are const, each value is compiled into every caller, so a changed value
    /// reaches other assemblies only after they are rebuilt.
    /// </summary>
    public const string FileManager = "FileManager";

    # endregion [ File and Attachment ]

    # region [ Financial Service ]

    /// <summary>
    /// Financial and LordezoFinancial are separate strings, and a check against one never matches
    /// the other. The same pairing repeats in the dimensions, periods, transaction and notification
    /// regions.
    /// </summary>
    public const string Financial = "Financial";
    public const string LordezoFinancial = "LordezoFinancial"; // V2

    # endregion [ Financial Service ]

    # region [ Financial Dimensions Service ]

    public const string FinancialDimensions = "FinancialDimensions";
    public const string LordezoFinancialDimensions = "LordezoFinancialDimensions"; // V2

    /// <summary>
    /// Dimension, like Year, Period, Transaction, Board and Card further down, has no service-style
    /// prefix, even though it sits inside a service region.
    /// </summary>
    public const string Dimension = "Dimension";

    # endregion [ Financial Dimensions Service ]

    # region [ Financial Periods Service ]

    public const string FinancialPeriods = "FinancialPeriods";
    public const string LordezoFinancialPeriods = "LordezoFinancialPeriods"; // V2

    public const string Year = "Year";
    public const string Period = "Period";
    /// <summary>
    /// These compound names are single strings with no separator, so any split into parts must be
    /// done by the caller.
    /// </summary>
    public const string YearPeriodTypePeriod = "YearPeriodTypePeriod";
    public const string YearPeriodTypeModulePeriodStatus = "YearPeriodTypeModulePeriodStatus";

    # endregion [ Financial Periods Service ]

    # region [ Financial Transactions Service ]

    public const string FinancialTransaction = "FinancialTransaction";
    public const string LordezoFinancialTransaction = "LordezoFinancialTransaction"; // V2

    public const string Transaction = "Transaction";

    # endregion [ Financial Transactions Service ]

    #region [ Notification Service ]
    
    /// <summary>
    /// NotificationManager, Notifications and NotificationService are three distinct values with
    /// similar names, so pick the exact member that the other side expects.
    /// </summary>
    public const string NotificationManager = "NotificationManager";
    public const string LordezoNotificationManager = "LordezoNotificationManager"; // V2
    
    public const string EmailMessage = "EmailMessage";
    public const string SmsMessage = "SmsMessage";

    # endregion [ Notification Service ]

    #region [ WorkTeamPlus Service ]

    public const string WorkTeamPlus = "WorkTeamPlus";
    /// <summary>
    /// Unlike the other Lordezo pairs, this one carries no V2 marker.
    /// </summary>
    public const string LordezoWorkTeamPlus = "LordezoWorkTeamPlus";
    public const string Board = "Board";
    public const string Card = "Card";


    #endregion [ WorkTeamPlus Service ]

    # region [ EllaTix ]
        /// <summary>
        /// The deeper indentation in this region is only layout. These are ordinary members of the
        /// same class, used as ServicesConstants.AppModules and so on.
        /// </summary>
        public const string AppModules = "AppModules"; 
        public const string AppliedLogging = "AppliedLogging"; 
        public const string ClinicSystem = "ClinicSystem"; 
        public const string DataImporter = "DataImporter"; 
        public const string Delivery = "Delivery"; 
        /// <summary>
        /// LordezoAssets has no unprefixed partner in this class, unlike the paired entries in the
        /// regions above.
        /// </summary>
        public const string LordezoAssets = "LordezoAssets"; 
        public const string HelpDesk = "HelpDesk"; 
        public const string EllatixFileware = "EllatixFileware"; 
        public const string EllatixFinance = "EllatixFinance"; 
        public const string LogisticSystem = "LogisticSystem"; 
        public const string MailService = "MailService"; 
        public const string MasterTenant = "MasterTenant"; 
        public const string NOrganizationPerformanceModelService = "NOrganizationPerformanceModelService"; 
        public const string CyvavoCompliance = "CyvavoCompliance"; 
        public const string CyvavoKnowledgeManagement = "CyvavoKnowledgeManagement"; 
        public const string CyvavoRewardAndRecognition = "CyvavoRewardAndRecognition"; 
        public const string CyvavoSuccessionManagement = "CyvavoSuccessionManagement"; 
        public const string Notifications = "Notifications"; 
        public const string PaymentManagement = "PaymentManagement"; 
        public const string PharmacyPrescription = "PharmacyPrescription"; 
        public const string PointOfSales = "PointOfSales"; 
        public const string LordezoAccountReceivable = "LordezoAccountReceivable"; 
        public const string LordezoAttendances = "LordezoAttendances"; 
        public const string LordezoCRM = "LordezoCRM"; 
        public const string LordezoHR = "LordezoHR"; 
        public const string LordezoKeycloakClient = "LordezoKeycloakClient"; 
        public const string LordezoManufacturing = "LordezoManufacturing"; 
        public const string LordezoMenuBuilder = "LordezoMenuBuilder"; 
        public const string LordezoModule = "LordezoModule"; 
        public const string LordezoPlanning = "LordezoPlanning"; 
        public const string LordezoPurchase = "LordezoPurchase"; 
        public const string LordezoSales = "LordezoSales"; 
        public const string LordezoServices = "LordezoServices"; 
        public const string LordezoSharedData = "LordezoSharedData"; 
        public const string LordezoWarehouse = "LordezoWarehouse"; 
        public const string SecuritySystem = "SecuritySystem"; 
        public const string StarterKits = "StarterKits"; 
        public const string SuppliersCustomersPortal = "SuppliersCustomersPortal"; 
        public const string SuppliersPortal = "SuppliersPortal"; 
        public const string UserManagements = "UserManagements"; 
        public const string WebStatus = "WebStatus"; 
        public const string WorkflowService = "WorkflowService";
        /// <summary>
        /// NotificationService differs from Notifications and NotificationManager, so code that
        /// matches on one of these strings will not accept the others.
        /// </summary>
        public const string NotificationService = "NotificationService";
    # endregion [ EllaTix ]

    /// <summary>
    /// The constants from here to the end sit outside any region. Every value in the class is
    /// currently distinct, so a value maps back to exactly one member, and a duplicate added here
    /// would break that.
    /// </summary>
    public const string Garbedex = "Garbedex";

    public const string AppElsaWorkflow = "AppElsaWorkflow";
    public const string FinancialStatement = "FinancialStatement";

    public const string AppAIAgent = "AppAIAgent";
    public const string LordezoCustomersPortal = "LordezoCustomersPortal";
    public const string LordezoZatcaIntegration = "LordezoZatcaIntegration";
    public const string AccountPayable = "AccountPayable";
    public const string Webhooks = "Webhooks";
    public const string AuditService = "AuditService";
}
