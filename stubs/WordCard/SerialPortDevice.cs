// Stand-in for the card reader's library WordCard: no device is opened. The card lying on the
// reader at PortName is the file cards/<last part of PortName>.json in the current folder:
// {"uid": physical card number, "key": sector key as 12 hex digits, "data": what was written, or null}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace WordCard
{
    public class SerialPortDevice
    {
        private const string NoCard = "读卡失败，请将卡片放在读卡器的读卡区！";

        private class Card
        {
            public string uid { get; set; }
            public string key { get; set; }
            public CardData data { get; set; }
        }

        private class CardData
        {
            public byte[] CardNum { get; set; }
            public byte[] CardName { get; set; }
            public byte[] ExpirationTime { get; set; }
            public byte[] CardMd5 { get; set; }
            public decimal Recharge { get; set; }
            public string GradeId { get; set; }
        }

        public string PortName { get; set; }

        private string CardFile
        {
            get { return Path.Combine("cards", PortName.Split('/', '\\').Last() + ".json"); }
        }

        private Card ReadCard()
        {
            return File.Exists(CardFile) ? JsonConvert.DeserializeObject<Card>(File.ReadAllText(CardFile)) : null;
        }

        private void WriteCard(Card card)
        {
            File.WriteAllText(CardFile, JsonConvert.SerializeObject(card, Formatting.Indented));
        }

        private static bool KeyIs(Card card, string key)
        {
            return string.Equals(card.key, key, StringComparison.OrdinalIgnoreCase);
        }

        private static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes ?? new byte[0]).Replace("-", "");
        }

        /// <summary>
        /// 写卡:新卡的密钥须为制卡密码,写入后密钥改为消费机解密密码;成功返回空串
        /// </summary>
        public string CreateCard(CardInfo info)
        {
            Card card = ReadCard();
            if (card == null)
            {
                return NoCard;
            }
            if (!KeyIs(card, Hex(info.InitPass)))
            {
                return "卡片密钥与制卡密码不符，不是新卡，读取扇区失败：数组不能为空";
            }
            card.data = new CardData
            {
                CardNum = info.CardNum,
                CardName = info.CardName,
                ExpirationTime = info.ExpirationTime,
                CardMd5 = info.CardMd5,
                Recharge = info.Recharge,
                GradeId = info.GradeId
            };
            card.key = info.CardSecret;
            WriteCard(card);
            info.chipCode = card.uid;
            return string.Empty;
        }

        /// <summary>
        /// 校验读卡器上的卡是否为该物理卡号
        /// </summary>
        public bool VerifyCard(out string msg, string chipCode)
        {
            Card card = ReadCard();
            if (card == null)
            {
                msg = NoCard;
            }
            else if (card.uid != chipCode)
            {
                msg = $"卡片不是该会员的卡！读卡器上的物理卡号为{card.uid}";
            }
            else
            {
                msg = string.Empty;
            }
            return msg == string.Empty;
        }

        /// <summary>
        /// 清卡:密钥须为消费机解密密码,清除数据后密钥改回制卡密码;成功msg为空串
        /// </summary>
        public void ReturnCard(out string msg, CardInfo info)
        {
            Card card = ReadCard();
            if (card == null)
            {
                msg = NoCard;
                return;
            }
            if (!KeyIs(card, info.CardSecret))
            {
                msg = "卡片密钥与消费机解密密码不符，无法清除卡片！";
                return;
            }
            card.data = null;
            card.key = Hex(info.InitPass);
            WriteCard(card);
            msg = string.Empty;
        }

        /// <summary>
        /// 读取卡内会员卡号;失败返回null,cardCode为错误信息
        /// </summary>
        public Dictionary<string, string> GetCardCode(string secret, out string cardCode)
        {
            Card card = ReadCard();
            if (card == null)
            {
                cardCode = NoCard;
            }
            else if (!KeyIs(card, new CardInfo { xfjCardSecret = secret }.CardSecret))
            {
                cardCode = "卡片密钥与消费机解密密码不符，无法读卡！";
            }
            else if (card.data == null)
            {
                cardCode = "空白卡，卡内没有会员数据！";
            }
            else
            {
                cardCode = string.Empty;
                return new Dictionary<string, string>
                {
                    { "custCode", Encoding.ASCII.GetString(card.data.CardNum).TrimEnd('\0') }
                };
            }
            return null;
        }
    }
}
