/*
 * Holds process-wide settings in one lazily created instance: the API base Url and the login data
 * in Data. MakeCardPsw and DeCardPsw derive key bytes from Data, so Data must be set before either
 * is read.
 */
using CardMaking;
using CardMaking.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CardMaking
{
    public class SysConfig
    {
        public string Url { get; set; } = "https://api.example";

        private SysConfig() { }

        private static SysConfig instance;

        public static SysConfig GetInstance()
        {
            if (instance == null)
            {
                instance = new SysConfig();
                return instance;
            }
            return instance;
        }

        public ReturnData Data { get; set; }

        public bool MakeCardPswIsNull { get; set; } = false;

        /// <summary>
        /// 字节返回
        /// </summary>
        public byte[] MakeCardPsw
        {
            get
            {
                // Reading this property also sets MakeCardPswIsNull. The text is cut or padded
                // with '0' to 6 characters, and each character becomes its ASCII byte, so "12"
                // gives "120000". An empty value gives six 0xFF bytes.
                string szStr = Data.vXfjMakeCardPsw;
                if (!string.IsNullOrEmpty(szStr))
                {
                    MakeCardPswIsNull = false;
                    if (szStr.Length > 6)
                    {
                        szStr = szStr.Substring(0, 6);
                    }
                    if (szStr.Length < 6)
                    {
                        szStr = szStr.PadRight(6, '0');
                    }
                    List<Byte> tmpList = new List<byte>();
                    for (int i = 0; i < szStr.Length; i++)
                    {
                        Byte[] btAscIICode = Encoding.ASCII.GetBytes(szStr.Substring(i, 1));
                        tmpList.Add(btAscIICode[0]);
                    }
                    return tmpList.ToArray();

                }
                else
                {
                    MakeCardPswIsNull = true;
                    return new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                }
            }
        }

        public byte[] DeCardPsw
        {
            get
            {
                // Parses xfjCardSecret as decimal numbers separated by '-', so "1-2-255" gives {1,
                // 2, 255}. A part that is not a number throws FormatException, and an empty value
                // gives an empty array.
                List<Byte> tmpList = new List<byte>();
                if (!string.IsNullOrEmpty(Data.xfjCardSecret))
                {
                    if (Data.xfjCardSecret.Length > 0)
                    {
                        var strs = Data.xfjCardSecret.Split('-').ToList();
                        strs.ForEach(p =>
                        {
                            tmpList.Add((Byte)(int.Parse(p)));
                        });
                    }
                }
                return tmpList.ToArray();
            }
        }
    }
}
