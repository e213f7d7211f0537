using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.FAMParameters;

/// <summary>
/// 管理者テナントで作成された資産会計パラメータの連携イベント
/// </summary>
/// <param name="Id">ID</param>
/// <param name="EffectiveDate">有効日</param>
/// <param name="Description">説明</param>
/// <param name="AdrBook">分配台帳</param>
/// <param name="DefaultCategory">デフォルトカテゴリ</param>
/// <param name="PostingBook">転記台帳</param>
/// <param name="MemoForEachDistributionLine">配賦明細ごとの伝票記録</param>
/// <param name="TransactionType">伝票記録</param>
/// <param name="UniqueTAGNumber">一意のTAG映番</param>
/// <param name="TransactionTypeForAcquisition">伝票取引種別（取得）</param>
/// <param name="TransactionTypeForDepreciation">伝票取引種別（償却）</param>
/// <param name="TransactionTypeForAdjustment">伝票取引種別（修正）</param>
/// <param name="TransactionTypeForDisposal">伝票取引種別（除却）</param>
/// <param name="TransactionTypeForTransfer">伝票取引種別（移動）</param>
/// <param name="TransactionTypeForAcceleratedDepreciation">伝票取引種別（償却np加速償却）</param>
/// <param name="SeparateRevaluationAccounting">取得原価と評価増の分離会計処理</param>
/// <param name="JournalEntryTextRequired">仕訳テキスト要求</param>
/// <param name="AdjustmentReasonCode">修正事由</param>
/// <param name="DisposalReasonCode">除却事由</param>
/// <param name="CustomFields">カスタムフィールド</param>
[EventName("MasterTenant.FAMParametersCreatedIntegrationEvent")]
public record FAMParametersCreatedIntegrationEvent(
    string Id,
    DateTime EffectiveDate,
    string Description,
    string AdrBook,
    string DefaultCategory,
    string PostingBook,
    bool MemoForEachDistributionLine,
    string TransactionType,
    bool UniqueTAGNumber,
    string TransactionTypeForAcquisition,
    string TransactionTypeForDepreciation,
    string TransactionTypeForAdjustment,
    string TransactionTypeForDisposal,
    string TransactionTypeForTransfer,
    string TransactionTypeForAcceleratedDepreciation,
    bool SeparateRevaluationAccounting,
    bool JournalEntryTextRequired,
    string? AdjustmentReasonCode,
    string? DisposalReasonCode,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
