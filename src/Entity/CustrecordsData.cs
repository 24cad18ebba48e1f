/*
 * Plain data shapes for the member-card workflow: CustrecordsData holds one member's profile, card
 * and chip state, running totals and usage limits, while the smaller classes carry the card-write
 * update request and its reply, the fields needed to open a card, a paged list wrapper, grade
 * records, a refund request and payment methods. Nothing here validates or calculates. The only
 * logic is three getters that turn a "0" or any other code into a display label, and two string
 * properties preset to fixed labels for the view screen. Most amounts are Nullable<decimal>, so a
 * missing value stays null instead of becoming zero, while flags, dates and times are carried as
 * strings.
 */
using System;
using System.Collections.Generic;

namespace CardMaking.Entity
{
    #region CustrecordsData等数据实体
    /// <summary>
    /// 会员数据列
    /// </summary>
    [Serializable]
    public class CustrecordsData
    {
        /// <summary>
        /// 芯片卡号
        /// </summary>
        public string chipCode { get; set; }

        /// <summary>
        /// 会员卡号,代表唯一一个会员。
        /// 如果所有会员卡都是自增长卡号类型，则此字段可以忽略传入
        /// </summary>
        public string custCode { get; set; }

        /// <summary>
        /// 会员手机号,必填
        /// </summary>
        public string custMobile { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string custName { get; set; }

        /// <summary>
        /// 发卡类型
        /// </summary>
        public string custType { get; set; }
        /// <summary>
        /// Computed from custType and has no setter, so deserialization never sets it. Only the
        /// exact string "0" yields 管理卡; any other value, including null or an empty string, yields
        /// 会员卡. Because it is a public readable property, JsonFile&lt;T&gt;.ToDataTable still emits
        /// it as a column.
        /// </summary>
        public string custTypeName
        {
            get
            {
                if (custType == "0")
                {
                    return "管理卡";
                }
                else
                {
                    return "会员卡";
                }
            }
        }

        public string id { get; set; }

        /// <summary>
        /// 服务端是否有芯片,必填
        /// </summary>
        public string isChip { get; set; }
        /// <summary>
        /// Same pattern for isChip: "0" maps to 无芯片 and everything else maps to 有芯片, null included,
        /// so an unset isChip displays as having a chip.
        /// </summary>
        public string isChipName
        {
            get
            {
                if (isChip == "0")
                {
                    return "无芯片";
                }
                else
                {
                    return "有芯片";
                }
            }
        }

        /// <summary>
        /// Join and end dates are raw strings, so nothing here parses, orders or range-checks them.
        /// The date format in JsonFile&lt;T&gt;.GetJsonString and the early-date skip in
        /// TableToList only act on DateTime properties, so they leave these values untouched.
        /// </summary>
        public string joinDate { get; set; }

        public string memberEndDate { get; set; }

        /// <summary>
        /// 开卡状态,有芯片必填
        /// </summary>
        public string openCardStatus { get; set; }
        /// <summary>
        /// Same pattern for openCardStatus: only "0" reads as 未发卡, and null or any other code reads
        /// as 已发卡. A record whose status was never filled therefore shows as issued.
        /// </summary>
        public string openCardStatusName
        {
            get
            {
                if (openCardStatus == "0")
                {
                    return "未发卡";
                }
                else
                {
                    return "已发卡";
                }
            }
        }
        /// <summary>
        /// 会员卡密码(MD5 32位加密大写), 根据设置传
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// Has the same name as the field returned in ReturnData at login; nothing in this class
        /// fills it or reads it.
        /// </summary>
        public string xfjCardSecret { get; set; }
        /// <summary>
        /// 会员类型
        /// </summary>
        public string gradeId { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        public string addr { get; set; }

        /// <summary>
        /// 电子钱包累计充值赠送金额（会员中心用）
        /// </summary>
        public Nullable<decimal> allChargeAccount { get; set; }

        /// <summary>
        /// 累计充值赠送金额
        /// </summary>
        public Nullable<decimal> allFreeAmt { get; set; }

        /// <summary>
        /// 累计充值本金
        /// </summary>
        public Nullable<decimal> allOrgCzAmt { get; set; }

        /// <summary>
        /// 累计积分
        /// </summary>
        public Nullable<decimal> allPoints { get; set; }

        /// <summary>
        /// 累计充值
        /// </summary>
        public Nullable<decimal> allRecharge { get; set; }

        /// <summary>
        /// 会员卡是否允许充值
        /// 如果没有传则根据会员类型判断,  会员类型中有设置允许和不允许充值,   设置允许的话这里默认可以充值，  设置不可以的话，这里默认不可以充值。
        /// 如果会员卡类型充值不允许，但是卡自己可以充值，则可以这里传正确值：
        /// "1"=>允许充值
        /// </summary>
        public string allowRecharge { get; set; }

        /// <summary>
        /// 电子钱包可用余额(会员中心用)
        /// </summary>
        public Nullable<decimal> availableAmt { get; set; }

        /// <summary>
        /// 出生日期 = > 2014-06-16
        /// </summary>
        public string birthDay { get; set; }

        /// <summary>
        /// 绑定会员类型id
        /// </summary>
        public string boundOrgGradeId { get; set; }

        /// <summary>
        /// 电子钱包累计赠送金额（会员中心用）（会员中心用）
        /// </summary>
        public string chargeAccount { get; set; }

        /// <summary>
        /// 单笔充值赠送最大金额
        /// </summary>
        public Nullable<decimal> chargeMaxAmout { get; set; }

        /// <summary>
        /// The audit fields createBy, createTime, updateBy, updateTime and deletedTime are all
        /// strings, so whatever text the source supplies is kept as it is, with no parsing.
        /// </summary>
        public string createBy { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createTime { get; set; }

        /// <summary>
        /// 会员注册渠道
        /// </summary>
        public string custChannel { get; set; }

        /// <summary>
        /// 会员日积分限制额度
        /// </summary>
        public Nullable<decimal> custDayUseLimitAmt { get; set; }

        /// <summary>
        /// 会员日积分限制次数
        /// </summary>
        public Nullable<int> custDayUseLimitTimes { get; set; }

        /// <summary>
        /// 客户自定义字段1
        /// </summary>
        public string custDefine1 { get; set; }

        /// <summary>
        /// 客户自定义字段2
        /// </summary>
        public string custDefine2 { get; set; }

        /// <summary>
        /// 会员头像
        /// </summary>
        public string custImagePath { get; set; }

        /// <summary>
        /// 会员标签id
        /// </summary>
        public string custLableId { get; set; }

        /// <summary>
        /// 会员设置的每月线下限额
        /// </summary>
        public string custOfflineUsageLimitAmt { get; set; }

        /// <summary>
        /// 会员名称拼音
        /// </summary>
        public string custPy { get; set; }

        /// <summary>
        /// 系统会员编码
        /// </summary>
        public string custSysCode { get; set; }

        /// <summary>
        /// 客户标签
        /// </summary>
        public string custTags { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        public string custTel { get; set; }

        /// <summary>
        /// 会员可用日积分限额额度
        /// </summary>
        public Nullable<decimal> dayUseLimitAmt { get; set; }

        /// <summary>
        /// 会员可用日积分限额次数
        /// </summary>
        public Nullable<int> dayUseLimitTimes { get; set; }

        /// <summary>
        /// Independent of the int isDelete flag; nothing here keeps the two consistent.
        /// </summary>
        public string deletedTime { get; set; }

        /// <summary>
        /// 折扣值
        /// </summary>
        public Nullable<decimal> discountRate { get; set; }

        /// <summary>
        /// 会员折扣类型
        /// </summary>
        public string discountType { get; set; }

        /// <summary>
        /// 会员可用单次积分限额
        /// </summary>
        public Nullable<decimal> eachUseLimitAmt { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// 会员押金
        /// </summary>
        public Nullable<decimal> foregiftAmt { get; set; }

        /// <summary>
        /// 会员付水编码
        /// </summary>
        public string fsCustCode { get; set; }

        /// <summary>
        /// 会员等级日积分限制额度
        /// </summary>
        public Nullable<decimal> gradeDayUseLimitAmt { get; set; }

        /// <summary>
        /// 会员等级日积分限制次数
        /// </summary>
        public Nullable<int> gradeDayUseLimitTimes { get; set; }

        /// <summary>
        /// 会员等级名称
        /// </summary>
        public string gradeName { get; set; }

        /// <summary>
        /// 保底
        /// </summary>
        public Nullable<decimal> guaranteedAmt { get; set; }

        /// <summary>
        /// 身份证
        /// </summary>
        public string idCard { get; set; }

        /// <summary>
        /// 证件类型(会员中心用)
        /// </summary>
        public string idType { get; set; }

        /// <summary>
        /// 导入的押金字符串
        /// </summary>
        public string impForegiftAmtStr { get; set; }

        /// <summary>
        /// 会员是否关闭积分推送
        /// </summary>
        public string isCancelPush { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public int isDelete { get; set; }

        /// <summary>
        /// 是否整单打折
        /// </summary>
        public string isWhole { get; set; }

        /// <summary>
        /// 是否微商城会员
        /// </summary>
        public string isWxCust { get; set; }

        /// <summary>
        /// 发卡门店id
        /// </summary>
        public string issueStoreId { get; set; }

        /// <summary>
        /// 会员开始时间
        /// </summary>
        public string memberStartDate { get; set; }

        /// <summary>
        /// 会员可用月度积分限额额度
        /// </summary>
        public Nullable<decimal> monthUseLimitAmt { get; set; }

        /// <summary>
        /// 如果登录的是微信用户，这里开卡时得带上xfjOpenId的openId传上来。如果是公众号关注外部渠道带过来的openId，也带上
        /// </summary>
        public string openId { get; set; }

        /// <summary>
        /// 促销类会员组
        /// </summary>
        public string promotCateId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// The salesperson id and name are separate values with nothing linking them, so whoever
        /// sets one has to set the other to match.
        /// </summary>
        public string salesManId { get; set; }
        public string salesManName { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string sex { get; set; }

        /// <summary>
        /// 开卡人员id
        /// </summary>
        public string staffId { get; set; }

        /// <summary>
        /// 开卡人员名称
        /// </summary>
        public string staffName { get; set; }

        /// <summary>
        /// 状态
        /// "1" => "启用",
        /// "0" => "禁用"
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 门店系统编码
        /// </summary>
        public string storeSysCode { get; set; }

        /// <summary>
        /// 上级会员卡号
        /// </summary>
        public string superCustCardNo { get; set; }

        /// <summary>
        /// 上级会员卡id
        /// </summary>
        public string superCustId { get; set; }

        /// <summary>
        /// 第三方客户编码 = > node1使用这个卡号，主要产生数据库时按照customercode分库存储，则第三方编码相同的会到同一个库
        /// </summary>
        public string thirdCustCode { get; set; }

        /// <summary>
        /// 累计可用于电子钱包消费的赠送总金额
        /// </summary>
        public Nullable<decimal> ttlChargeAccount { get; set; }

        /// <summary>
        /// 累计赠送金额
        /// </summary>
        public Nullable<decimal> ttlFreeAmt { get; set; }

        /// <summary>
        /// 累计充值现金
        /// </summary>
        public Nullable<decimal> ttlOrgCzAmt { get; set; }

        /// <summary>
        /// 累计积分
        /// </summary>
        public Nullable<decimal> ttlPoints { get; set; }

        /// <summary>
        /// 累计充值
        /// </summary>
        public Nullable<decimal> ttlRecharge { get; set; }

        /// <summary>
        /// 微信unionid
        /// </summary>
        public string unionid { get; set; }

        public string updateBy { get; set; }

        public string updateTime { get; set; }

        public string wxCustCode { get; set; }


        /// <summary>
        /// 查看界面显示
        /// </summary>
        public string WriteCard { get; set; }="制卡";

        /// <summary>
        /// 查看界面显示
        /// </summary>
        public string refundCards { get; set; } = "退卡";
    
    }
    /// <summary>
    /// 更新会员制卡
    /// </summary>
    public class UpdateCustWrite
    {
        /// <summary>
        /// Every field is a string, ids included, so the request carries values exactly as the
        /// caller formats them. The allowed optType codes are not defined in this class.
        /// </summary>
        public string cashierId { get; set; }
        public string chipCode { get; set; }
        public string custId { get; set; }
        public string optType { get; set; }
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
    }

    /// <summary>
    /// A reply envelope with the same member names as ReturnLogin, except that data and extMap are
    /// plain strings here rather than typed objects. success and fail are separate booleans, and
    /// nothing ties them together, so a caller has to choose which one to test.
    /// </summary>
    public class RetrunUpdateCustWrite
    {
        public string code { get; set; }
        public string data { get; set; }
        public string detailMsg { get; set; }
        public string errorCode { get; set; }
        public string extMap { get; set; }
        public bool fail { get; set; }
        public string msg { get; set; }
        public bool success { get; set; }
    }

    /// <summary>
    /// 开卡必须要的参数
    /// </summary>
    public class CustAddMaster
    {
        /// <summary>
        /// A minimal subset of CustrecordsData used when opening a card. Every property name
        /// matches the one in CustrecordsData, so a name-based copy between the two lines up field
        /// for field.
        /// </summary>
        public string custCode { get; set; }
        public string custName { get; set; }
        public string custType { get; set; }
        public string id { get; set; }
        public string sex { get; set; }
        public string status { get; set; }
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string addr { get; set; }
        public string allowRecharge { get; set; }
        public string birthDay { get; set; }
        public string custMobile { get; set; }
        public string gradeId { get; set; }
        public string memberEndDate { get; set; }
    }
    /// <summary>
    /// A paged list wrapper: records holds one page of T, and current, size, pages and total are
    /// counters reported with it. Nothing here derives pages from total and size or checks
    /// records.Count against size, so the values are only as consistent as the data they were
    /// deserialized from.
    /// </summary>
    public class ReturnCom<T>
    {
        public int current { get; set; }
        public int pages { get; set; }
        public List<T> records { get; set; }
        public bool searchCount { get; set; }
        public int size { get; set; }
        public string summary { get; set; }
        public int total { get; set; }
       
    }
    /// <summary>
    /// 会员等级表
    /// </summary>
    public class CustGrade
    {
        /// <summary>
        /// A grade record. Unlike CustrecordsData, it types isDelete, isSys, isPoint and
        /// dayUseLimitTimes as Nullable&lt;decimal&gt;, so a missing value stays null and a
        /// fractional value is accepted.
        /// </summary>
        public string createBy { get; set; }

        public string createTime { get; set; }

        public Nullable<decimal> dayUseLimitAmt { get; set; }

        /// <summary>
        /// CustrecordsData types the matching limit counts as Nullable&lt;int&gt;, so copying this
        /// value across requires a conversion that drops any fraction.
        /// </summary>
        public Nullable<decimal> dayUseLimitTimes { get; set; }

        public string deletedTime { get; set; }

        public Nullable<decimal> discountRate { get; set; }

        public string discountType { get; set; }

        /// <summary>
        /// A stored label, not computed from discountType the way the Name getters in
        /// CustrecordsData are, so the two can disagree if only one is changed.
        /// </summary>
        public string discountTypeName { get; set; }

        public Nullable<decimal> eachUseLimitAmt { get; set; }

        public string gradeCode { get; set; }

        public Nullable<decimal> gradeLevel { get; set; }

        public string gradeName { get; set; }

        public Nullable<decimal> gradePoint { get; set; }

        public Nullable<decimal> guaranteedAmt { get; set; }

        public string id { get; set; }

        public string isAutoUpgrade { get; set; }

        public Nullable<decimal> isDelete { get; set; }

        public Nullable<decimal> isPoint { get; set; }

        public Nullable<decimal> isSys { get; set; }

        public string isWxDefault { get; set; }

        public string issueStoreId { get; set; }

        public Nullable<decimal> monthUseLimitAmt { get; set; }

        public Nullable<decimal> offlineUsageLimitAmt { get; set; }

        public string shareStatus { get; set; }

        public string status { get; set; }

        public string storeId { get; set; }

        public string storeSysCode { get; set; }

        public string updateBy { get; set; }

        public string updateTime { get; set; }

        public string upgradeParentGrade { get; set; }

        public string upgradeParentGradeId { get; set; }

        public string usableNewVIP { get; set; }

        public string wholePriceType { get; set; }
    }
    /// <summary>
    /// 退卡
    /// </summary>
    public class RefundCustCards
    {
        /// <summary>
        /// 收银员Id
        /// </summary>
        public string cashierId { get; set; }
        /// <summary>
        /// 会员Id
        /// </summary>
        public string custId { get; set; }
        /// <summary>
        /// 押金
        /// </summary>
        public decimal foregiftAmt { get; set; }
        /// <summary>
        /// 会员等级Id
        /// </summary>
        public string gradeId { get; set; }
        /// <summary>
        /// 退款方式
        /// </summary>
        public string payId { get; set; }
        /// <summary>
        /// foregiftAmt and totalAmt are non-nullable decimals that default to 0 when unset, while
        /// refundAmt is a string. No conversion or check here ties refundAmt to the two decimal
        /// amounts.
        /// </summary>
        public string posId { get; set; }
        /// <summary>
        /// 卡退款单号
        /// </summary>
        public string rechargeNo { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        public string refundAmt { get; set; }
        /// <summary>
        /// 门店Id
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeSysCode { get; set; }
        /// <summary>
        /// 总额
        /// </summary>
        public decimal totalAmt { get; set; }
    }
    /// <summary>
    /// 会员支付方式
    /// </summary>
    public class PayMaster
    {
        /// <summary>
        /// allowPoint, onlinePay, defaultOnlinePay, isHidden, isSys and isDelete are ints, while
        /// allowReturn and status are strings. sortNo is a string too, so an ordinal sort on it is
        /// textual: "10" comes before "2".
        /// </summary>
        public string id { get; set; }

        public int allowPoint { get; set; }

        public string allowReturn { get; set; }

        public string bankActId { get; set; }

        public string createBy { get; set; }

        public string createTime { get; set; }

        public int defaultOnlinePay { get; set; }

        public int isDelete { get; set; }

        public int isHidden { get; set; }

        public int isSys { get; set; }

        public int onlinePay { get; set; }

        public string payCode { get; set; }

        public string payIcon { get; set; }

        public string payName { get; set; }

        public string remark { get; set; }

        public string sortNo { get; set; }

        public string status { get; set; }

        public string storeId { get; set; }

        public string updateBy { get; set; }

        public string updateTime { get; set; }
    }

    #endregion
}
