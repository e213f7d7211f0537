using App.Grpc.Protobuf.Common.v1.DTO;
using Grpc.Core;
using System.Threading.Tasks;

namespace BuildingBlocks.ServiceContracts.LordezoGrpcProtos
{
    /// <summary>
    /// Interducing Grpc BaseClasses on command and query Microsft service
    /// </summary>
    public interface ILordezoGrpcProtoServer<TEntityResMessage, TListEntityResMessage, TPageEntityResMessage, TAddEntityReqMessage, TUpdateEntityReqMessage>
        where TEntityResMessage : Google.Protobuf.IMessage
        where TListEntityResMessage : Google.Protobuf.IMessage
        where TPageEntityResMessage : Google.Protobuf.IMessage
        where TAddEntityReqMessage : Google.Protobuf.IMessage
        where TUpdateEntityReqMessage : Google.Protobuf.IMessage
    {
        /// <summary>
        /// دریافت جزئیات یک مورد
        /// </summary>
        /// <param name="req">شماره شناسایی نزدیک</param>
        /// <param name="context"></param>
        /// <returns>نمونه جزییات موردنظر</returns>
        Task<TEntityResMessage> GetById(CommonActionByIdReqDto req, ServerCallContext context);

        /// <summary>
        /// فهرست التقاطی از مورد بر اساس همه داده ها
        /// </summary>
        /// <param name="req">شماره شناسایی مورد</param>
        /// <param name="context"></param>
        /// /// <returns>بازگشت همه اطلاعات بر اساس جستجوی اعمال شده فقط شامل فیلد شناسه و عنوان</returns>
        Task<CommonLookupResDtoMessage> LookupGetById(CommonActionByIdReqDto req, ServerCallContext context);

        /// <summary>
        /// دریافت همه موارد بر حسب شماره شناسایی رکورد
        /// </summary>
        /// <param name="req">درخواست شامل ارسال آرایه ای از شناسه مورد نظر</param>
        /// <param name="context"></param>
        /// <returns>فهرست همه موارد موجود</returns>
        Task<TListEntityResMessage> GetAllByIds(CommonActionByIdsReqDto req, ServerCallContext context);

        /// <summary>
        /// فهرست التقاطی از مورد بر اساس همه داده ها
        /// </summary>
        /// <param name="req">شامل آرایه ای از ایدی خواسته شده - عدم استفاده از صفحه بندی</param>
        /// <param name="context"></param>
        /// /// <returns>بازگشت همه اطلاعات بر اساس جستجوی اعمال شده فقط شامل فیلد شناسه و عنوان</returns>
        Task<CommonLookupListResDtoMessage> LookupGetAllByIds(CommonActionByIdsReqDto req, ServerCallContext context);

        /// <summary>
        /// دریافت همه موارد
        /// </summary>
        /// <param name="req">درخواست شامل اولویت بندی و جستجوی چند فیلد</param>
        /// <param name="context"></param>
        /// <returns>فهرست همه موارد موجود</returns>
        Task<TListEntityResMessage> GetAll(CommonGetAllReqDto req, ServerCallContext context);

        /// <summary>
        /// فهرست التقاطی از مورد بر اساس همه داده ها
        /// </summary>
        /// <param name="req">شامل اولویت بندی و جستجوی چند فیلد - عدم استفاده از صفحه بندی</param>
        /// <param name="context"></param>
        /// /// <returns>بازگشت همه اطلاعات بر اساس جستجوی اعمال شده فقط شامل فیلد شناسه و عنوان</returns>
        Task<CommonLookupListResDtoMessage> LookupGetAll(CommonGetAllReqDto req, ServerCallContext context);

        /// <summary>
        /// دریافت لیست موارد همراه صفحه بندی
        /// </summary>
        /// <param name="req">درخواست شامل اولویت بندی و جستجوی چند فیلد</param>
        /// <param name="context"></param>
        /// <returns>صفحه شماره مورد نظر</returns>
        Task<TPageEntityResMessage> GetPage(CommonGetPageReqDto req, ServerCallContext context);

        /// <summary>
        /// فهرست التقاطی از مورد بر اساس همه داده ها
        /// </summary>
        /// <param name="req">درخواست شامل اولویت بندی و جستجوی چند فیلد - همراه صفحه بندی</param>
        /// <param name="context"></param>
        /// /// <returns>بازگشت همه اطلاعات بر اساس جستجوی اعمال شده فقط شامل فیلد شناسه و عنوان</returns>
        Task<CommonLookupPageResDtoMessage> LookupGetPage(CommonGetPageReqDto req, ServerCallContext context);

        /// <summary>
        /// افزودن مورد جدید
        /// </summary>
        /// <param name="req">مورد جدید</param>
        /// <param name="context"></param>
        /// <returns>نمونه جدید اضافه شده</returns>
        Task<TEntityResMessage> Add(TAddEntityReqMessage req, ServerCallContext context);

        /// <summary>
        /// ویرایش
        /// </summary>
        /// <param name="req">نمونه موردنظر جهت ویرایش</param>
        /// <param name="context"></param>
        /// <returns>نمونه پس از انجام عمل ویرایش</returns>
        Task<TEntityResMessage> Update(TUpdateEntityReqMessage req, ServerCallContext context);

        /// <summary>
        /// حذف
        /// </summary>
        /// <param name="req">درخواست شامل شماره ای که جهت حذف مورد نظر می باشد.</param>
        /// <param name="context"></param>
        /// <returns>نتیجه عملیات</returns>
        Task<CommondEmptyResDtoMessage> Delete(CommonActionByIdReqDto req, ServerCallContext context);
    }
}
