// Stand-in for the card reader's library WordCard: the data written to or cleared from a card.
using System.Linq;

namespace WordCard
{
    public class CardInfo
    {
        /// <summary>
        /// 会员卡号,8字节
        /// </summary>
        public byte[] CardNum { get; set; }

        /// <summary>
        /// 会员姓名,GBK编码8字节
        /// </summary>
        public byte[] CardName { get; set; } = new byte[8];

        /// <summary>
        /// 到期时间
        /// </summary>
        public byte[] ExpirationTime { get; set; }

        /// <summary>
        /// 消费机解密密码,以'-'分隔的十进制字节
        /// </summary>
        public string xfjCardSecret { get; set; }

        /// <summary>
        /// 消费机解密密码的十六进制形式,即写卡后的卡片密钥
        /// </summary>
        public string CardSecret
        {
            get
            {
                if (string.IsNullOrEmpty(xfjCardSecret))
                {
                    return string.Empty;
                }
                return string.Concat(xfjCardSecret.Split('-').Select(p => int.Parse(p).ToString("X2")));
            }
        }

        public string TmpCardMd5 { get; set; }

        public byte[] CardMd5 { get; set; } = new byte[16];

        public string TmpPass { get; set; }

        public string GradeId { get; set; }

        /// <summary>
        /// 充值金额,单位分
        /// </summary>
        public decimal Recharge { get; set; }

        /// <summary>
        /// 物理卡号,写卡后读出
        /// </summary>
        public string chipCode { get; set; }

        /// <summary>
        /// 制卡密码,新卡的卡片密钥
        /// </summary>
        public byte[] InitPass { get; set; }

        public bool IsReturn { get; set; }

        public bool MakeCardPswIsNull { get; set; }
    }
}
