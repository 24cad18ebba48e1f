/*
 * Builds a CardInfo from a customer record and reports a chip code back to the server. GetSendData
 * packs the card number, a shortened GBK name, an expiry in seconds and an MD5 check value into
 * the card's byte fields. UpdateCust signs and posts the chip code the same way as ApiHelp and
 * turns the reply's code into a success flag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using CardMaking.Entity;
using WordCard;

namespace CardMaking
{
    public class ModelHelper
    {
        public static CardInfo GetSendData(CustrecordsData cust,string xfjCardSecret)
        {
            CardInfo card = new CardInfo();
            card.CardNum = Utils.GetBytesByString(cust.custCode, 8);
            string strCardName = cust.custName ?? "";
            // Only four characters are kept, so the name takes at most 8 GBK bytes, and CardName
            // must have room for them.
            if (strCardName.Length > 4)
            {
                strCardName = strCardName.Substring(0, 4);
            }

            byte[] arrName = Encoding.GetEncoding("GBK").GetBytes(strCardName);
            Array.Copy(arrName, card.CardName, arrName.Length);

            #region
            //转换截止日期年月日
            DateTime dtDef = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            DateTime dt;
            // If memberEndDate does not parse, dt is DateTime.MinValue and the expiry is 0. A date
            // at or before the epoch, taken as local time, also gives 0. Otherwise the expiry is
            // whole seconds since that epoch, so one day later gives 86400, stored in machine byte
            // order.
            DateTime.TryParse(cust.memberEndDate, out dt);
            uint expirationTimeInt = dt > dtDef ? (uint)(dt.Subtract(dtDef)).TotalSeconds : 0;

            card.ExpirationTime = BitConverter.GetBytes(expirationTimeInt);
            card.xfjCardSecret = xfjCardSecret;


            //卡号和卡密(前2位）混淆
            List<Byte> listNameBytes = new List<byte>();
            // The hash input is the first 8 characters of custCode, then card.CardSecret, then the
            // first two name bytes as lowercase hex (0xD5 0xC5 becomes d5c5).
            listNameBytes.AddRange(new byte[]{
                card.CardName[0],
                card.CardName[1]
            });

            string szCardId = cust.custCode.Length > 8 ?
                              cust.custCode.Substring(0, 8) : cust.custCode;
            string strCardMd5 = string.Format("{0}{1}{2}", szCardId,
                                card.CardSecret, BitConverter.ToString(listNameBytes.ToArray()).Replace("-", "").ToLower());
            // TmpCardMd5 keeps the dashed hex form; with the dashes removed it is 32 characters,
            // and the first 16 of those go into CardMd5 as GBK bytes.
            string tmp = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.GetEncoding("GBK").GetBytes(strCardMd5))).ToLower();
            card.TmpCardMd5 = tmp;

            tmp = tmp.Replace("-", "");
            Array.Copy(Encoding.GetEncoding("GBK").GetBytes(tmp), card.CardMd5, 16);
            #endregion

            card.TmpPass = cust.password;
            card.GradeId = cust.gradeId;
            // A null ttlRecharge gives 0; any other value is scaled by 100, so 12 becomes 1200.
            card.Recharge = cust.ttlRecharge.GetValueOrDefault() * 100;
            return card;
        }

        public static RetrunUpdateCustWrite ExecuteMethod(CustrecordsData cust, CardInfo card, ReturnData Data)
        {
            return UpdateCust(cust, card.chipCode, Data);
        }

        /// <summary>
        /// Signs in the same order as ApiHelp.SignedRequest, hashing only the relative path. If the
        /// POST fails or returns nothing, a default result comes back. success is true only for
        /// code "0". A reply that is not JSON makes JObject.Parse throw out of this method.
        /// </summary>
        public static RetrunUpdateCustWrite UpdateCust(CustrecordsData cust, string WriteCode, ReturnData Data)
        {
            string strApiUrl = SysConfig.GetInstance().Url;
            string strUrl = "/custs/customer/doWriteCustsChipCode";
            UpdateCustWrite updateCustWrite = new UpdateCustWrite();
            updateCustWrite.cashierId = Data.posStaff.id;
            updateCustWrite.chipCode = WriteCode;
            updateCustWrite.custId = cust.id;
            updateCustWrite.optType = "w";
            updateCustWrite.storeId = Data.posStore.id;
            updateCustWrite.storeSysCode = Data.posStore.storeSysCode;
            JsonFile<UpdateCustWrite> jsonFile = new JsonFile<UpdateCustWrite>();
            string strjson = jsonFile.GetJsonString(updateCustWrite);
            string strJktranstionid = ApiHelp.GetBatchNoByDateTime(Data);
            long timestamp = Utils.ConvertDataTimeToLong(DateTime.Now);
            string Token = "Bearer " + Data.access_token;
            string datasignature = string.Format("{0}{1}{2}{3}YOUR_SIGNATURE_SECRET", strJktranstionid, timestamp, Token, strUrl);
            datasignature = Utils.ToMD5String(datasignature);
            string result = ApiHelp.httpPost(strApiUrl + strUrl, strjson, Token, strJktranstionid, timestamp, datasignature, Data.sysUser.userName);
            RetrunUpdateCustWrite retrunUpdate = new RetrunUpdateCustWrite();
            if (!string.IsNullOrEmpty(result))
            {
                var jobj = Newtonsoft.Json.Linq.JObject.Parse(result);
                if (jobj != null)
                {
                    retrunUpdate.code = jobj["code"].ToString();
                    retrunUpdate.msg = jobj["msg"].ToString();
                    if (retrunUpdate.code == "0")
                    {
                        retrunUpdate.success = true;
                    }
                    else
                    {
                        retrunUpdate.success = false;
                    }
                }
            }
            return retrunUpdate;
        }
    }
}
