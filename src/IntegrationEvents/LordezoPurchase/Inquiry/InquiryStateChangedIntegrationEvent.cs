/*
 * Defines an immutable record that carries a purchase inquiry's header data, custom fields and
 * approval flags as an integration event, with each positional parameter becoming a property.
 */
using System;
using System.Collections.Generic;

using BuildingBlocks.EventBus.Attr;

using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiry
{


    /// <summary>
    /// The attribute receives the string "LordezoPurchase.InquiryStateChangedIntegrationEvent". The
    /// last three flags default to false, so callers may leave them out, but because they are
    /// nullable they can still be set to null.
    /// </summary>
    [EventNameAttribute("LordezoPurchase." + nameof(InquiryStateChangedIntegrationEvent))]
    public record InquiryStateChangedIntegrationEvent(
        Guid Id,
        string seriesId,
        string series,
        string inquiryNo,
        string inquiryNoFull,
        int? sourceDocumentId,
        Guid? sourceRecordId,
        string sourceRecordNo,
       Guid? PurchaseRepresintativeId,
        string currencyId,
        string paymentTermsId,
        string deliveryTermsId,
        DateTime inquiryDate,
        DateTime? expireDate,
        string notes,
        string reference,
        string statusId,
        bool? movedToNextStep,
        string termsAndConditions,
        Dictionary<string,string> customFields,

        bool? sentToApprove = false,
        bool? isApproved = false,
        bool? isSubmitted = false
        ) : IntegrationEvent;





}
