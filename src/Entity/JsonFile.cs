/*
 * Generic helpers for one entity type T. They store T as JSON in a .dat file named after T, map
 * between DataRow or DataTable and T through reflection, deserialize XML, and DES-encrypt strings.
 * Static utilities cover menu-permission lookup, recursive file listing, base-62 encoding and
 * duration text. The constructor is the only place fileName is derived, and both GetInstance() and
 * Save(T) read it, so the parameterless GetInstance finds what Save wrote unless the working
 * directory changes or fileName is reassigned. The reflection converters call
 * Activator.CreateInstance<T>, so T needs a public parameterless constructor.
 */
using System;
using System.Data;
using System.IO;
using Newtonsoft.Json;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using CardMaking.Entity;
using System.Security.Cryptography;
using System.Text;

namespace CardMaking.Entity
{

    public class JsonFile<T>
    {
        /// <summary>
        /// ToString falls back to the full type name, for example
        /// CardMaking.Entity.JsonFile`1[CardMaking.Entity.LoginMaster]. The pattern captures the
        /// last run of characters that are neither '.' nor ']' before any trailing ']', which gives
        /// LoginMaster and the file name LoginMaster.dat. For JsonFile&lt;List&lt;X&gt;&gt; the
        /// innermost X wins. The path is relative to the current directory.
        /// </summary>
        public JsonFile()
        {
            string pattern = "(?<t>[^\\.\\]]+)\\]*$";
            string strType = this.ToString();
            string typeName = Regex.Match(strType, pattern, RegexOptions.IgnoreCase).Groups["t"].Value;
            fileName = typeName + ".dat";
        }

        /// <summary>
        /// Settable, so a caller can redirect GetInstance() and Save(T) to another path after
        /// construction.
        /// </summary>
        public string fileName { get; set; }

        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns>T</returns>
        public T GetInstance()
        {
            // A missing file yields default(T), which is null for class types. Invalid JSON in an
            // existing file still throws from JsonConvert, because nothing here catches it.
            FileInfo fi = new FileInfo(this.fileName);
            if (fi.Exists)
            {
                using (StreamReader sr = fi.OpenText())
                {
                    return JsonConvert.DeserializeObject<T>(sr.ReadToEnd());
                }
            }
            else
            {
                return default(T);
            }
        }
        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns>T</returns>
        public T GetInstance(string filePath)
        {
            // Works like the parameterless overload but reads filePath and ignores fileName.
            FileInfo fi = new FileInfo(filePath);
            if (fi.Exists)
            {
                using (StreamReader sr = fi.OpenText())
                {
                    return JsonConvert.DeserializeObject<T>(sr.ReadToEnd());
                }
            }
            else
            {
                return default(T);
            }
        }
        /// <summary>
        /// 反序列化字符串为实体对像
        /// </summary>
        /// <param name="strContent">反序列化字符串</param>
        /// <returns></returns>
        public T GetInstanceByStr(string strContent)
        {
            // Null or empty input and any deserialization exception both return default(T), so a
            // caller cannot tell an empty string from malformed JSON.
            try
            {
                if (!string.IsNullOrEmpty(strContent))
                { return JsonConvert.DeserializeObject<T>(strContent); }


            }
            catch (Exception)
            {
                return default(T);

            }
            return default(T);
        }

        /// <summary>
        /// 保存成员变量
        /// </summary>
        /// <param name="obj">数据</param>
        public void Save(T obj)
        {

            // CreateText creates the file or truncates an existing one, so each Save replaces the
            // whole content. Default serializer settings apply, unlike GetJsonString.
            FileInfo fi = new FileInfo(this.fileName);

            using (StreamWriter sw = fi.CreateText())
            {
                sw.Write(JsonConvert.SerializeObject(obj));
            }
        }
        /// <summary>
        /// Writes to an explicit path instead of fileName; the false append flag makes it overwrite
        /// any existing file.
        /// </summary>
        public void Save2Exists(T obj, string name)
        {

            using (StreamWriter sw = new StreamWriter(name, false))
            {
                string strJson = JsonConvert.SerializeObject(obj);
                sw.Write(strJson);
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// 获取对象的JSON格式的串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public string GetJsonString(T obj)
        {
            // DateTime values come out as year-month-day, a space, then 24-hour time with no zone,
            // instead of the ISO form with a T separator. String date fields are not affected.
            var timeConvert = new IsoDateTimeConverter();// 时间转换
            timeConvert.DateTimeFormat = "yyyy'-'MM'-'dd HH':'mm':'ss";
            return JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.None, timeConvert);
        }

        /// <summary>
        /// 将DataRow转成实体
        /// </summary>
        /// <param name="row"></param>
        /// <returns>实体</returns>
        public static T DataRowToType(DataRow row)
        {
            // A null row gives default(T). Each column is matched to a property by exact name, and
            // the raw cell is assigned without conversion. A column with no property (p is null),
            // a DBNull cell or a type mismatch throws inside the try, and that column is skipped
            // silently.
            T t = default(T);
            if (row != null)
            {
                t = Activator.CreateInstance<T>();
                foreach (DataColumn column in row.Table.Columns)
                {
                    PropertyInfo p = t.GetType().GetProperty(column.ColumnName);
                    try
                    {
                        object s = row[column.ColumnName];
                        p.SetValue(t, s, null);
                    }
                    catch { }

                }
            }
            return t;
        }

        /// <summary>
        /// Walks properties rather than columns, so extra columns are ignored, and skips null and
        /// DBNull cells. When isStoreDB is true, a non-nullable DateTime property whose cell is
        /// earlier than the cutoff keeps its default; Nullable&lt;DateTime&gt; properties are not
        /// checked because the type comparison is exact. Cells go through Convert.ChangeType to the
        /// core type, so a double 0.9 becomes 0.9m for a Nullable&lt;decimal&gt;. A failed
        /// conversion skips only that property, and every row still produces an item.
        /// </summary>
        public static List<T> TableToList(DataTable dt, bool isStoreDB = true)
        {
            List<T> ts = new List<T>();
            PropertyInfo[] pis = typeof(T).GetProperties();
            foreach (DataRow dr in dt.Rows)
            {
                T t = Activator.CreateInstance<T>();
                foreach (PropertyInfo pi in pis)
                {
                    if (dt.Columns.Contains(pi.Name) && dr[pi.Name] != null &&
                        dr[pi.Name] != DBNull.Value)
                    {
                        //数据库时间小于1753年的要设置一个默认值
                        if (isStoreDB && pi.PropertyType == typeof(DateTime) && Convert.ToDateTime(dr[pi.Name]) < Convert.ToDateTime("1753-01-01"))
                        {
                            continue;
                        }
                        try
                        {
                            object s = Convert.ChangeType(dr[pi.Name], GetCoreType(pi.PropertyType));
                            pi.SetValue(t, s, null);//实体类反射赋值
                        }
                        catch { }
                    }
                }
                ts.Add(t);
            }
            return ts;
        }

        /// <summary>
        /// DataTable转自定类型List
        /// </summary>
        /// <param name="dt">DataTable转自定类型List</param>
        /// <returns></returns>
        public static List<T> DataTableToList(DataTable dt)
        {
            // Only a writable property whose name is a column is set. A cell is converted only
            // when the getter returns exactly Int32 or Decimal. A Nullable<int> or
            // Nullable<decimal> has the type name Nullable`1, so it receives the raw cell.
            // SetValue has no try/catch here, so a cell whose type does not fit stops the whole
            // conversion, where TableToList would skip it.
            List<T> list = new List<T>();
            string name = "";
            foreach (DataRow row in dt.Rows)
            {
                T model = Activator.CreateInstance<T>();
                foreach (PropertyInfo item in model.GetType().GetProperties())
                {
                    name = item.Name;
                    if (dt.Columns.Contains(name) && item.CanWrite)
                    {
                        object value = row[name];
                        if (value != DBNull.Value)
                        {
                            if (item.GetGetMethod().ReturnParameter.ParameterType.Name == "Int32")
                            {
                                value = Convert.ToInt32(value);
                            }
                            if (item.GetGetMethod().ReturnParameter.ParameterType.Name == "Decimal")
                            {
                                value = Convert.ToDecimal(value);
                            }
                            item.SetValue(model, value, null);
                        }
                    }
                }
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 转DataTable
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static DataTable ToDataTable(List<T> items)
        {
            // Creates one column per public instance property, getter-only ones included such as
            // CustrecordsData.custTypeName. Each column is typed through GetCoreType, because
            // DataColumn does not accept Nullable<T>. Values are read in the same props order as
            // the columns, so each row array lines up with them.
            var tb = new DataTable(typeof(T).Name);
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (var prop in props)
            {
                Type t = GetCoreType(prop.PropertyType);
                tb.Columns.Add(prop.Name, t);
            }

            foreach (var item in items)
            {
                var values = new object[props.Length];
                for (var i = 0; i < props.Length; i++)
                {
                    values[i] = props[i].GetValue(item, null);
                }

                tb.Rows.Add(values);
            }
            return tb;
        }


        #region 类型转换
        /// <summary>
        /// True for every reference type and for Nullable&lt;T&gt;; plain value types such as int
        /// or DateTime give false.
        /// </summary>
        public static bool IsNullable(Type type)
        {
            return !type.IsValueType || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>));
        }
        /// <summary>
        /// Unwraps Nullable&lt;T&gt; to T, so Nullable&lt;decimal&gt; becomes decimal. Reference
        /// types, plain value types and null are returned unchanged.
        /// </summary>
        public static Type GetCoreType(Type type)
        {
            if (type != null && IsNullable(type))
            {
                if (!type.IsValueType)
                {
                    return type;
                }
                else
                {
                    return Nullable.GetUnderlyingType(type);
                }
            }
            else
            {
                return type;
            }
        }
        #endregion

        #region 反序列化相关
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public T DeserializeToObject(string xml)
        {
            //  创建序列化对象
            XmlSerializer xs = new XmlSerializer(typeof(T));
            // DTD processing is prohibited and no resolver is set, so reading rejects a DTD and
            // fetches no external resource. Malformed XML, or a root that does not match T, throws
            // from XmlSerializer, and nothing here catches it.
            StringReader sr = new StringReader(xml);
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            T obj;
            using (XmlReader reader = XmlReader.Create(sr, settings))
            {
                obj = (T)xs.Deserialize(reader);
            }
            sr.Close();
            return obj;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="type"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static object Deserialize(Type type, string xml)
        {
            // Takes the target type at run time and turns any failure into null, including
            // malformed XML, a type mismatch or a DTD. The caller must cast the result and check
            // it for null.
            try
            {
                using (StringReader sr = new StringReader(xml))
                {
                    XmlSerializer xmldes = new XmlSerializer(type);
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    using (XmlReader reader = XmlReader.Create(sr, settings))
                    {
                        return xmldes.Deserialize(reader);
                    }
                }
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region 加密相关操作

        /// <summary>
        /// DES 加密
        /// </summary>
        /// <param name="pToEncrypt">需要加密的明文</param>
        /// <param name="sKey">秘钥密匙(必须是64位，八个字节)</param>
        /// <returns></returns>
        public static string DesEncrypt(string pToEncrypt, string sKey)
        {
            // Key and IV are both the ASCII bytes of sKey, so sKey must be exactly 8 characters or
            // the Key assignment throws; non-ASCII characters become '?'. The plaintext is encoded
            // as UTF-8, the provider's default CBC mode and PKCS7 padding apply, and the result is
            // Base64. DesDecrypt needs the same sKey to reverse it.
            using (var des = new DESCryptoServiceProvider())
            {
                var inputByteArray = Encoding.UTF8.GetBytes(pToEncrypt);
                des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
                des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
                var ms = new MemoryStream();

                using (var cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    cs.FlushFinalBlock();
                    cs.Close();
                }

                var str = Convert.ToBase64String(ms.ToArray());
                ms.Close();
                return str;
            }
        }

        /// <summary>
        /// DES 解密
        /// </summary>
        /// <param name="pToDecrypt">需要解密的密文</param>
        /// <param name="sKey">秘钥密匙(必须是64位，八个字节)</param>
        /// <returns></returns>
        public static string DesDecrypt(string pToDecrypt, string sKey)
        {
            // Null or empty input returns "" before any decoding. Other input must be valid Base64
            // or FromBase64String throws FormatException. A wrong key or damaged ciphertext can
            // throw a CryptographicException at FlushFinalBlock.
            if (string.IsNullOrEmpty(pToDecrypt))
            {
                return "";
            }
            byte[] inputByteArray = Convert.FromBase64String(pToDecrypt);

            using (var des = new DESCryptoServiceProvider())
            {
                des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
                des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
                var ms = new MemoryStream();
                using (var cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    cs.FlushFinalBlock();
                    cs.Close();
                }
                var str = Encoding.UTF8.GetString(ms.ToArray());
                ms.Close();
                return str;
            }
        }

        #endregion
        /// <summary>
        /// 判断是否集团参数是否有该菜单的权限
        /// </summary>
        /// <param name="menuId">菜单ID</param>
        /// <param name="SubstorePermmgrList">集团参数权限</param>
        /// <returns></returns>
        public static bool IsSubstorePermmgr(string menuId, List<string> SubstorePermmgrList)
        {
            // Each entry is read as menuId:flag. The first entry whose part before the colon
            // equals menuId decides: flag "1" gives true and any other flag gives false. No match,
            // a null list or an empty list gives false. For ["101:0","102:1"], "102" returns true
            // and "101" returns false. A matching entry with no colon throws at str[1].
            bool flag = false;
            if (SubstorePermmgrList != null && SubstorePermmgrList.Count > 0)
            {
                for (int i = 0; i < SubstorePermmgrList.Count; i++)
                {
                    string[] str = SubstorePermmgrList[i].Split(':');
                    if (str[0] == menuId)
                    {
                        if (str[1] == "1")
                        {
                            flag = true;
                            break;
                        }
                        else
                        {
                            flag = false;
                            break;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// V3.91之前客户充值没有权限控制。如果有没有该菜单权限则都返回的true不影响原有流程
        /// </summary>
        /// <param name="menuId"></param>
        /// <param name="SubstorePermmgrList"></param>
        /// <returns></returns>
        public static bool IsSubstorePermmgrCustRecharge(string menuId, List<string> SubstorePermmgrList)
        {
            // Once the list has entries, the default flips to true. A matching entry denies only
            // when its flag is exactly "0", and every non-matching entry sets flag to true, so a
            // non-empty list with no match returns true. A null or empty list still returns false.
            // Example: ["5:1"] with "7" gives true, while ["7:0"] gives false.
            bool flag = false;
            if (SubstorePermmgrList != null && SubstorePermmgrList.Count > 0)
            {
                for (int i = 0; i < SubstorePermmgrList.Count; i++)
                {
                    string[] str = SubstorePermmgrList[i].Split(':');
                    if (str[0] == menuId)
                    {
                        if (str[1] == "0")
                        {
                            flag = false;
                            break;
                        }
                        else
                        {
                            flag = true;
                            break;
                        }
                    }
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// 自定义充值是否有权限
        /// </summary>
        /// <param name="menuId"></param>
        /// <param name="SubstorePermmgrList"></param>
        /// <returns></returns>
        public static bool IsSubstorePermmgrCustomRecharge(string menuId, List<string> SubstorePermmgrList)
        {
            // Same rule as IsSubstorePermmgrCustRecharge: an explicit "0" denies, any other flag
            // or no match in a non-empty list allows, and a null or empty list denies.
            bool flag = false;
            if (SubstorePermmgrList != null && SubstorePermmgrList.Count > 0)
            {
                for (int i = 0; i < SubstorePermmgrList.Count; i++)
                {
                    string[] str = SubstorePermmgrList[i].Split(':');
                    if (str[0] == menuId)
                    {
                        if (str[1] == "0")
                        {
                            flag = false;
                            break;
                        }
                        else
                        {
                            flag = true;
                            break;
                        }
                    }
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// 遍历文件夹
        /// </summary>
        /// <param name="filePathByForeach"></param>
        public static string ForeachFile(string filePathByForeach,ref string result)
        {
           
            // Lists depth-first: the files of the current directory are appended first, each as
            // directory, backslash, name and newline, and then each subdirectory is walked with
            // the same ref string. The recursive calls ignore their return value because result
            // already accumulates everything. A missing or unreadable directory throws from
            // GetDirectories.
            DirectoryInfo directoryInfo = new DirectoryInfo(filePathByForeach);
            //得到子目录
            DirectoryInfo[] childDirectoryInfo = directoryInfo.GetDirectories();
            //得到文件
            FileInfo[] fileInfo = directoryInfo.GetFiles();
            foreach (FileInfo file in fileInfo)
            {
                result+=file.DirectoryName + "\\" + file.Name + Environment.NewLine;
            }
            foreach (DirectoryInfo directory in childDirectoryInfo)
            {
                ForeachFile(directory.FullName, ref result);
            }
            return result;
        }
        /// <summary>
        /// 获取62进制字符串
        /// </summary>
        /// <param name="no">任意进制数字，10进制数字</param>
        /// <param name="preFlag">自定义前缀</param>
        /// <returns>输出字符串</returns>
        public static string Encode10To62String(long no, string preFlag = "")
        {
            // Appends the optional prefix, then the remainders of repeated division, least
            // significant first. Indexes 0-9 are digits, 10-35 lowercase letters and 36-61
            // uppercase letters. For no = 100, 100 % 62 = 38 gives 'C' and no becomes 1; the loop
            // stops because 1 ≤ 61, and the final append adds '1', giving "C1". no must not be
            // negative, because a negative remainder cannot index the table.
            int i = 62;
            StringBuilder sb = new StringBuilder();



            // '高位
            char[] MathTable = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();
            if (!string.IsNullOrEmpty(preFlag))
            {
                sb.Append(preFlag);
            }
            do
            {

                long st1 = no % i;
                sb.Append(MathTable[st1]);
                no /= i;
            } while (no > i - 1);
            //'低位

            sb.Append(MathTable[no]);

            return sb.ToString();
        }

        /// <summary>
        /// 返回多少小时多少分钟多少秒
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        public static string HoursMinutesSeconds(TimeSpan ts)
        {
            // Whole days are folded into the hours, and each unit is appended only when it is
            // non-zero. For 1 day 2 h 3 min 4 s, hour = 24, giving "26小时3分钟4秒"; exactly 2 h gives
            // "2小时". When days, hours and minutes are all zero, only the seconds remain: 45 s
            // gives "45秒", and under one second gives "0秒". Milliseconds are dropped.
            string time = "";
            int hour = 0;
            if (ts.Days > 0)
            {
                hour = ts.Days * 24;
            }
            if (hour > 0 || ts.Hours > 0)
            {
                time = (ts.Hours + hour).ToString() + "小时";
            }


            if (ts.Minutes > 0)
            {
                time = time + ts.Minutes.ToString() + "分钟";
            }
            if (ts.Seconds > 0)
            {
                time += ts.Seconds + "秒";
            }
            if (ts.Days == 0 && ts.Hours == 0 && ts.Minutes == 0)
            {
                if (ts.Seconds <= 0)
                {
                    time = 0 + "秒";
                }
                else
                {
                    time = ts.Seconds + "秒";
                }
            }
            return time;
        }
    }

}
