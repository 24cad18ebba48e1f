/*
 * Request and response shapes for signing in. LoginMaster carries what a login needs, and
 * ReturnLogin wraps the reply, whose data holds the access token, its expiry and nested staff,
 * store, common-parameter and system-user records. These classes only hold values: nothing here
 * checks success against fail or fills in defaults, so a reply that lacks a nested object leaves
 * that property null. Most fields are strings, with a few ints, doubles and bools where the type
 * is fixed.
 */
namespace CardMaking.Entity
{
    /// <summary>
    /// 登录
    /// </summary>
    public class LoginMaster
    {
        /// <summary>
        /// 动态码或者静态码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 1为静态码，2为动态码
        /// </summary>
        public int codeType { get; set; }
        /// <summary>
        /// 账号
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// uuid
        /// </summary>
        public string uuid { get; set; }
    }
    /// <summary>
    /// Has the same envelope members as RetrunUpdateCustWrite, but data is the typed ReturnData and
    /// extMap is object, so extMap accepts any JSON shape without a deserialization error.
    /// </summary>
    public class ReturnLogin
    {
        public string code { get; set; }
        public ReturnData data { get; set; }
        public string detailMsg { get; set; }
        public string errorCode { get; set; }
        public object extMap { get; set; }
        public bool fail { get; set; }
        public string msg { get; set; }
        public bool success { get; set; }
    }
    public class ReturnData
    {
        /// <summary>
        /// access_token and expires_in are both strings, and no expiry moment is computed here, so
        /// a caller that needs one has to parse expires_in itself.
        /// </summary>
        public string access_token { get; set; }
        public ReturnDataPosStaff posStaff { get; set; }
        public ReturnDataPosStore posStore { get; set; }
        public ReturnDataCommParam commParam { get; set; }
        public ReturnDatasysUser sysUser { get; set; }
        public string xfjCardSecret { get; set; }
        public string vXfjMakeCardPsw { get; set; }
        public string expires_in { get; set; }
    }
    public class ReturnDataPosStaff
    {
        public string createBy { get; set; }
        public string createTime { get; set; }
        public string updateBy { get; set; }
        public string updateTime { get; set; }
        public string remark { get; set; }
        public string id { get; set; }
        public string storeId { get; set; }
        public string staffCode { get; set; }
        public string staffName { get; set; }
        public string telNo { get; set; }
        public string cashierCommission { get; set; }
        /// <summary>
        /// Flag types are mixed: disabled, openIcPass and isDelete are ints, while isSys and
        /// isQrAuthor are strings. minDiscount is an int but minDiscountValue and the deduct rates
        /// are doubles, so comparisons must use the matching type.
        /// </summary>
        public int disabled { get; set; }
        public int minDiscount { get; set; }
        public string staffTypeNo { get; set; }
        public double salesDeductRate { get; set; }
        public double rechargeDeductRate { get; set; }
        public double itemTimesDeductRate { get; set; }
        public string commonCommission { get; set; }
        public int openIcPass { get; set; }
        public string icPass { get; set; }
        public string crmXcxOpenId { get; set; }
        public double minDiscountValue { get; set; }
        public string qxPass { get; set; }
        public string isQrAuthor { get; set; }
        public string define1 { get; set; }
        public string define2 { get; set; }
        public string isSys { get; set; }
        /// <summary>
        /// A single string rather than a collection; splitting it is left to whoever reads it.
        /// </summary>
        public string staffRoleIdList { get; set; }
        public int isDelete { get; set; }
    }

    public class ReturnDataPosStore
    {
        public string id { get; set; }
        public string storeName { get; set; }
        public string contractman { get; set; }
        public string mobileNo { get; set; }
        public string provinceCode { get; set; }
        public string cityCode { get; set; }
        public string regionCode { get; set; }
        public string addres { get; set; }
        public string disabled { get; set; }
        public string isDelete { get; set; }
        public string isSys { get; set; }
        public string createdTime { get; set; }
        public string createdBy { get; set; }
        public string lastUpdateTime { get; set; }
        public string lastUpdateBy { get; set; }
        public string define1 { get; set; }
        public string define2 { get; set; }
        public string define3 { get; set; }
        public string define4 { get; set; }
        public string regDate { get; set; }
        public string isReg { get; set; }
        public string parentId { get; set; }
        public string storeType { get; set; }
        public string tradeType { get; set; }
        /// <summary>
        /// shardingDB and extensionDays are the only int members of the store record; every other
        /// field, including flags, dates and codes, is text.
        /// </summary>
        public int shardingDB { get; set; }
        public string expiretionTime { get; set; }
        public string storeUserCode { get; set; }
        public string storeSysCode { get; set; }
        public string regChannal { get; set; }
        public string storeVersionType { get; set; }
        public string activationStatus { get; set; }
        public string storeCheckFlag { get; set; }
        public string regChannalSysName { get; set; }
        public string upgradeStatus { get; set; }
        public string eleBindingStatus { get; set; }
        public string meituanBindingStatus { get; set; }
        public string loginVersion { get; set; }
        public string openProducts { get; set; }
        public string microBindingStatus { get; set; }
        public string openChargeAcc { get; set; }
        public string isTestAccount { get; set; }
        public string isSendWxMsg { get; set; }
        public string factAddress { get; set; }
        public string storeClearFlag { get; set; }
        public int extensionDays { get; set; }
        public string waimaiSignKey { get; set; }
        public string waimaiAccessToken { get; set; }
        public string crmExpireTime { get; set; }
        public string th3dChannel { get; set; }
        public string lastSmgHisMth { get; set; }
        public string forceUpgrade2Version { get; set; }
        public string isCheckPos { get; set; }
        public string isNewSettle { get; set; }
        public string isOpenFsdrVB { get; set; }
        public string fsdrMchId { get; set; }
        public string fsdrAccount { get; set; }
        public string isSynItemPrice { get; set; }
        public string isSynItemPurPrice { get; set; }
        public string isSynItemShoppe { get; set; }
        public string storeArea { get; set; }
        public string isSynLowestPrice { get; set; }
        public string isSynOnlineSale { get; set; }
        public string isSalesCount { get; set; }
        public string newSalesDB { get; set; }
        public string userName { get; set; }
    }

    public class ReturnDataCommParam
    {
        /// <summary>
        /// Two plain strings; nothing here validates them as addresses or combines them with paths.
        /// </summary>
        public string ossUrl { get; set; }
        public string aposDomain { get; set; }
    }
    public class ReturnDatasysUser
    {
        public string createBy { get; set; }
        public string createTime { get; set; }
        public string updateBy { get; set; }
        public string updateTime { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// userId is an int while storeId, compStaffId and roleIds are strings, and admin is a
        /// bool. A non-numeric userId in the reply therefore makes deserialization fail.
        /// </summary>
        public int userId { get; set; }
        public string storeId { get; set; }
        public string userName { get; set; }
        public string userType { get; set; }
        public string nickName { get; set; }
        public string email { get; set; }
        public string phonenumber { get; set; }
        public string sex { get; set; }
        public string avatar { get; set; }
        public string password { get; set; }
        public string status { get; set; }
        public string delFlag { get; set; }
        public string loginIp { get; set; }
        public string loginDate { get; set; }
        public string roleIds { get; set; }
        public string compStaffId { get; set; }
        public string wxOpenId { get; set; }
        public bool admin { get; set; }
    }
}
