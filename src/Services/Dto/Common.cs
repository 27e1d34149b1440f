using System;
using System.Collections.Generic;

namespace WindowsPack.Services.Dto
{
    /// <summary>
    /// SkipCount counts items, not pages. TableLoader sends a TakeCount one above its visible row
    /// count.
    /// </summary>
    public class PageListInput
    {
        public int TakeCount { get; set; }
        public int SkipCount { get; set; }
    }
    /// <summary>
    /// Row shape for the pick list pages. Id is the value TableLoader.UpdateRow matches on.
    /// </summary>
    public class PickList : IData
    {
        /// <summary>
        /// 主表ID
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 配货单号
        /// </summary>
        public string No { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string StateDisplay { get; set; }
        /// <summary>
        /// 来源单号
        /// </summary>
        public string SourceName { get; set; }
        /// <summary>
        /// 配货人
        /// </summary>
        public string PickUserDisplay { get; set; }
        /// <summary>
        /// 包装人
        /// </summary>
        public string PackUserDisplay { get; set; }
        /// <summary>
        /// 包裹数
        /// </summary>
        public int PackageCount { get; set; }
        /// <summary>
        /// 是否百世
        /// </summary>
        public bool WithBaishi { get; set; }
        /// <summary>
        /// 是否申通
        /// </summary>
        public bool WithShentong { get; set; }
    }
    /// <summary>
    /// Full pick order. It shares the list fields of PickList and adds permission flags, addresses,
    /// items, packages and extended values.
    /// </summary>
    public class PickInfo:IData
    {
        /// <summary>
        /// 主表ID
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 配货单号
        /// </summary>
        public string No { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string StateDisplay { get; set; }
        /// <summary>
        /// 来源单号
        /// </summary>
        public string SourceName { get; set; }
        /// <summary>
        /// 配货人
        /// </summary>
        public string PickUserDisplay { get; set; }
        /// <summary>
        /// 包装人
        /// </summary>
        public string PackUserDisplay { get; set; }
        /// <summary>
        /// 包裹数
        /// </summary>
        public int PackageCount { get; set; }
        /// <summary>
        /// 可以修改包裹
        /// </summary>
        public bool CanModifyPackage { get; set; }
        /// <summary>
        /// 可以完成
        /// </summary>
        public bool CanComplete { get; set; }
        /// <summary>
        /// 可以回库
        /// </summary>
        public bool CanBack { get; set; }
        /// <summary>
        /// 可以打印面单
        /// </summary>
        public bool CanPrintMianDan { get; set; }
        /// <summary>
        /// 期望日期
        /// </summary>
        public string WantDateDisplay { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public string CreationTimeDisplay { get; set; }
        /// <summary>
        /// 配送类型
        /// </summary>
        public StockShippingType ShippingType { get; set; }
        /// <summary>
        /// 配送类型名称
        /// </summary>
        public string ShippingTypeDisplay { get; set; }
        /// <summary>
        /// 源单备注
        /// </summary>
        public string SourceRemark { get; set; }
        /// <summary>
        /// 支付类型名
        /// </summary>
        public string PayTypeDisplay { get; set; }
        /// <summary>
        /// 标准面单
        /// </summary>
        public bool WithBaishi { get; set; }
        /// <summary>
        /// 申通面单
        /// </summary>
        public bool WithShentong { get; set; }
        /// <summary>
        /// 客户
        /// </summary>
        public string ClientName { get; set; }
        /// <summary>
        /// 收货人信息
        /// </summary>
        public string ReceiveFullAddress { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactPerson { get; set; }
        /// <summary>
        /// 联系人手机
        /// </summary>
        public string ContactMobile { get; set; }
        /// <summary>
        /// 省
        /// </summary>
        public string ReceiveProvince { get; set; }
        /// <summary>
        /// 市
        /// </summary>
        public string ReceiveCity { get; set; }
        /// <summary>
        /// 区
        /// </summary>
        public string ReceiveDistrict { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        public string ReceiveAddress { get; set; }
        /// <summary>
        /// 联系手机
        /// </summary>
        public string ContactMobilePlain { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string ContactPhone { get; set; }
        /// <summary>
        /// 发货人完整地址
        /// </summary>
        public string SendFullAddress { get; set; }
        /// <summary>
        /// 发货人
        /// </summary>
        public string SendPerson { get; set; }
        /// <summary>
        /// 发货人手机
        /// </summary>
        public string SendMobile { get; set; }
        /// <summary>
        /// 发货人省
        /// </summary>
        public string SendProvince { get; set; }
        /// <summary>
        /// 发货人市
        /// </summary>
        public string SendCity { get; set; }
        /// <summary>
        /// 发货人区
        /// </summary>
        public string SendDistrict { get; set; }
        /// <summary>
        /// 发货人详细地址
        /// </summary>
        public string SendAddress { get; set; }
        /// <summary>
        /// 商品明细
        /// </summary>
        public List<PickInfoItem> Items { get; set; }
        /// <summary>
        /// 打印商品明细
        /// </summary>
        public List<PickInfoItem> PrintItems { get; set; }
        /// <summary>
        /// 包裹明细
        /// </summary>
        public List<PickPackage> Packages { get; set; }
        /// <summary>
        /// 扩展属性键值
        /// </summary>
        public Dictionary<string, string> ExtendedDict { get; set; }

        /// <summary>
        /// Returns defaultValue when ExtendedDict is null or lacks the key. A null name makes
        /// ContainsKey throw ArgumentNullException. Key matching follows the dictionary's comparer.
        /// </summary>
        public string GetExtendedValue(string name, string defaultValue=null)
        {
            if (ExtendedDict != null && ExtendedDict.ContainsKey(name))
            {
                return ExtendedDict[name];
            }
            return defaultValue;
        }

        /// <summary>
        /// 打印面单模版
        /// </summary>
        public int? PrintTemplate { get; set; }
        /// <summary>
        /// 租户ID
        /// </summary>
        public int TenantId { get; set; }
        /// <summary>
        /// 关联单号
        /// </summary>
        public string SourceNo { get; set; }
        /// <summary>
        /// 出库仓库
        /// </summary>
        public string WarehouseName { get; set; }
    }
    /// <summary>
    /// Line of a pick order. Going by the field comments, Id holds the goods ID and PickId holds
    /// the owning pick order.
    /// </summary>
    public class PickInfoItem : IData
    {
        /// <summary>
        /// 主表ID
        /// </summary>
        public Guid PickId { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 产品编号
        /// </summary>
        public string ProductNo { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string ProductSpecText { get; set; }
        /// <summary>
        /// 商品单位
        /// </summary>
        public string ProductUnitText { get; set; }
        /// <summary>
        /// 产品图片
        /// </summary>
        public string ProductCoverImage { get; set; }
        /// <summary>
        /// 产品条码
        /// </summary>
        public string ProductBarcode { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>
        /// 已标记
        /// </summary>
        public bool Marked { get; set; }
        /// <summary>
        /// 销售单价
        /// </summary>
        public decimal SalePrice { get; set; }
        /// <summary>
        /// 成交单价
        /// </summary>
        public decimal DealPrice { get; set; }
        /// <summary>
        /// 配货数量
        /// </summary>
        public decimal QuantityCheck { get; set; }
        /// <summary>
        /// 是否组合购买
        /// </summary>
        public bool IsCombine { get; set; }
        /// <summary>
        /// 组合产品名
        /// </summary>
        public string CombineProductName { get; set; }
        /// <summary>
        /// 组合产品件数
        /// </summary>
        public int CombineProductCount { get; set; }
        /// <summary>
        /// 组合产品明细序号
        /// </summary>
        public int CombineProductIndex { get; set; }
    }
    /// <summary>
    /// One parcel of a pick order. MailJsonText and MailDict both carry the logistics data, one as
    /// text and one as key/value pairs.
    /// </summary>
    public class PickPackage : IData
    {
        /// <summary>
        /// 包裹ID
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 主表ID
        /// </summary>
        public Guid PickId { get; set; }
        /// <summary>
        /// 配送类型
        /// </summary>
        public StockShippingType Type { get; set; }
        /// <summary>
        /// 来源ID
        /// </summary>
        public Guid SourceId { get; set; }
        /// <summary>
        /// 包裹序号
        /// </summary>
        public int PackageNumber { get; set; }
        /// <summary>
        /// 物流单号
        /// </summary>
        public string MailNo { get; set; }
        /// <summary>
        /// 物流信息Json文本
        /// </summary>
        public string MailJsonText { get; set; }
        /// <summary>
        /// 物流信息
        /// </summary>
        public Dictionary<string, object> MailDict { get; set; }
    }


    public class LoginOutput
    {
        public string Token { get; set; }
    }
    public class GetUserInfoOutput
    {
        /// <summary>
        /// ID
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public string No { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 头像图片
        /// </summary>
        public string Avatar { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string RoleName { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string DepartmentName { get; set; }
        /// <summary>
        /// 电子邮件
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 固定电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 上级领导名称
        /// </summary>
        public string LeaderName { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 租户ID
        /// </summary>
        public int TenantId { get; set; }
    }

    public class GetLoginTenantOutput
    {
        /// <summary>
        /// 租户名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 租户编号
        /// </summary>
        public int TenantId { get; set; }

    }
    /// <summary>
    /// TotalCount is the count across all pages, while Items holds only the requested slice.
    /// </summary>
    public class PageResultInfo<T>
    {
        public int TotalCount { get; set; }
        public List<T> Items { get; set; }
    }


}
