/*
 * Converts loosely typed values, such as fields that may be null or DBNull, into bool, int,
 * decimal, Guid, enum, DateTime and string. It also maps CLR types and DbType names to one another
 * and to SQL column type names. Most converters are lenient: null and DBNull give a default, and
 * parse failures give zero, false or DateTime.MinValue. ConvertToGuid and ConvertToEnum are the
 * exceptions and let bad text throw. The int and decimal overloads that take start and count parse
 * a substring of the value's text, and no method keeps any state.
 */
using System;
using System.Data;
using System.Drawing;

namespace CommonExtend
{
    public static class ConvertService
    {
        /// <summary>
        /// 系统类型转换为DbType
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static DbType ConvertDbType(Type type)
        {
            // Matches on the lower-cased full name, so only these exact non-generic types map. A
            // nullable such as int? has a generic FullName and, like any unlisted type such as
            // char or the unsigned integers, ends in ArgumentOutOfRangeException. A null type
            // throws before the switch is reached.
            switch(type.FullName.ToLower())
            {
                case "system.int16"://短整型
                    return DbType.Int16;
                case "system.int64"://长整型
                    return DbType.Int64;
                case "system.boolean"://布尔类型
                    return DbType.Boolean;
                case "system.datetime"://日期类型
                    return DbType.DateTime;
                case "system.decimal"://浮点型
                    return DbType.Decimal;
                case "system.double":
                    return DbType.Double;
                case "system.int32":
                    return DbType.Int32;
                case "system.single":
                    return DbType.Single;
                case "system.byte":
                    return DbType.Byte;
                case "system.guid":
                    return DbType.Guid;
                case "system.byte[]":
                    return DbType.Binary;
                case "system.string":
                    return DbType.String;
                case "system.object":
                    return DbType.Object;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// 转换为Sql类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string ConvertToSqlType(Type type)
        {
            // Unlike ConvertDbType, this does not throw for an unlisted type. Short, byte, float,
            // Guid, char and every other unlisted type fall through to NVARCHAR(4000), and decimal
            // and double share FLOAT.
            switch (type.FullName.ToLower())
            {
                case "system.int32":
                    return "INT";
                case "system.int64":
                    return "BIGINT";
                case "system.boolean":
                    return "BIT";
                case "system.datetime":
                    return "DATETIME";
                case "system.decimal":
                case "system.double":
                    return "FLOAT";
                case "system.byte[]":
                    return "Image";
                default:
                    return "NVARCHAR(4000)";
            }
        }
        /// <summary>
        /// 将object转换为boolean
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool ConvertToBool(this object obj)
        {
            // Extension method. Null and DBNull give false, and a trimmed "1" gives true.
            // Everything else goes to bool.TryParse, which accepts "true" or "false" in any letter
            // case, so "True" gives true while "0", "yes" or "2" give false.
            if (obj == DBNull.Value || obj == null)
                return false;
            if (obj.ToString().Trim() == "1")
            {
                return true;
            }
            bool result = false;
            bool.TryParse(obj.ToString(), out result);
            return result;
        }

        /// <summary>
        /// 转换为Guid
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static Guid ConvertToGuid(object obj)
        {
            // Null, DBNull and an empty ToString() map to Guid.Empty.
            string tmpStr = string.Empty;
            if (obj == DBNull.Value || obj == null)
                return Guid.Empty;
            if (!string.IsNullOrEmpty(obj.ToString()))
            {
                tmpStr = obj.ToString();
            }
            if (tmpStr.Length == 0)
                return Guid.Empty;
            // Any non-empty text that is not a valid Guid makes the Guid constructor throw
            // FormatException, and that exception is not caught here.
            return new Guid(tmpStr);
        }

        /// <summary>
        /// 将object转换为字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ConvertToString(object obj)
        {
            if (obj == DBNull.Value || obj == null)
                return string.Empty;
            return obj.ToString();
        }
        /// <summary>
        /// 将object转换为整型数据。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int ConvertToInt(this object obj)
        {
            try
            {
                // Extension method. Null, DBNull and blank or whitespace-only text give 0, and so
                // does any exception from Convert.ToInt32, such as a format error or an overflow.
                if (obj == null || obj == DBNull.Value || obj.ToString().Trim() == "")
                    return 0;

                // Convert.ToInt32 parses strings strictly, so "12.5" throws and yields 0. A boxed
                // double is rounded half to even instead: 12.5 gives 12 and 13.5 gives 14.
                return Convert.ToInt32(obj);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 将object转换为整型数据
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="start"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static int ConvertToInt(object obj, int start, int count)
        {
            if (obj == DBNull.Value || obj == null)
                return 0;
            string tmpStr = obj.ToString();
            // A start equal to the length passes this check and slices to an empty string, which
            // gives 0. A negative start, or one past the end, skips slicing and the whole text is
            // parsed.
            if (tmpStr.Length >= start && start >= 0)
            {
                // A count of -1 or less takes everything from start, and a count that runs past
                // the end gives 0; for "20240315", start 4 and count 2 give 3.
                if (count <= -1)
                {
                    tmpStr = tmpStr.Substring(start);
                }
                else if (start + count <= tmpStr.Length)
                    tmpStr = tmpStr.Substring(start, count);
                else
                    return 0;
            }
            int result = 0;
            // int.TryParse leaves 0 on failure, so a slice such as "2.5" or "ab" returns 0.
            int.TryParse(tmpStr, out result);
            return result;
        }


        /// <summary>
        /// 将object转换为枚举类型数据。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T ConvertToEnum<T>(object obj)
        {
            // Null and DBNull give default(T), which for an enum is its zero value even when no
            // member has that value.
            if (obj == DBNull.Value || obj == null)
                return default(T);
            // Enum.Parse is called case-sensitively and accepts either a member name or a number.
            // An unknown name, or a T that is not an enum, throws ArgumentException, which is not
            // caught.
            return (T)Enum.Parse(typeof(T), obj.ToString());
        }

        /// <summary>
        /// 将object转换为datetime类型数据。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static DateTime ConvertToDateTime(object obj)
        {
            DateTime result = DateTime.MinValue;
            if (obj == DBNull.Value || obj == null)
                return result;
            // Parses with the current culture. When parsing fails, TryParse sets result to
            // DateTime.MinValue, and that is what comes back if the fallback below also fails.
            if (!DateTime.TryParse(obj.ToString(), out result))
            {
                try
                {
                    // Second attempt through IConvertible. It throws for inputs such as numbers or
                    // unreadable text, and the empty catch keeps result at MinValue.
                    result = Convert.ToDateTime(obj);
                }
                catch (Exception)
                {
                }
            }

            return result;
        }      

        /// <summary>
        /// 解析时分秒
        /// </summary>
        /// <param name="time"></param>
        /// <param name="hour"></param>
        /// <param name="minute"></param>
        public static void ParseTime(string time, out int hour, out int minute)
        {
            // Only the first two colon-separated parts are read: "08:30:15" gives hour 8 and
            // minute 30, and "8" gives 8 and 0. A non-numeric part, as in "ab:30", gives 0 for
            // that part, and a null time throws.
            var times = time.Split(':');
            hour = 0;
            minute = 0;
            if (times.Length >= 1)
            {
                int.TryParse(times[0], out hour);
            }
            if (times.Length >= 2)
            {
                int.TryParse(times[1], out minute);
            }
        }
        /// <summary>
        /// 将object转换为decimal类型的数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static decimal ConvertToDecimal(object obj)
        {
            try
            {
                // Null, DBNull, blank text and any conversion exception all give zero. Strings are
                // parsed with the current culture, so "12.5" gives 12.5 where the decimal
                // separator is a dot.
                if (obj == null || obj == DBNull.Value || obj.ToString().Trim() == "")
                    return decimal.Zero;
                return Convert.ToDecimal(obj);
            }
            catch
            {
                return decimal.Zero;
            }
        }
        /// <summary>
        /// 将object转换为decimal类型的数据
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="start"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static decimal ConvertToDecimal(object obj, int start, int count)
        {
            if (obj == DBNull.Value || obj == null)
                return decimal.Zero;
            string tmpStr = obj.ToString();
            // Same slicing rules as the int overload: bad start means the whole string, count <=
            // -1 means to the end, and an overlong count gives zero.
            if (tmpStr.Length >= start && start >= 0)
            {
                if (count <= -1)
                {
                    tmpStr = tmpStr.Substring(start);
                }
                else if (start + count <= tmpStr.Length)
                    tmpStr = tmpStr.Substring(start, count);
                else
                    return decimal.Zero;
            }
            decimal result = 0.0m;
            // A slice that decimal.TryParse cannot read, such as "1a", returns 0.
            decimal.TryParse(tmpStr, out result);
            return result;
        }
        /// <summary>
        /// 根据字符串转化为对应的DataType枚举
        /// </summary>
        /// <param name="dbType"></param>
        /// <returns></returns>
        public static DbType String2DataType(string dbType)
        {
            // Lower-cases the input, so matching ignores case but still needs the "DbType."
            // prefix. "dbtype.int32" gives Int32, while a bare "Int32", or any unlisted name,
            // falls back to String. A null argument throws.
            switch (dbType.ToLower())
            {
                case "dbtype.ansistring":
                    return DbType.AnsiString;
                case "dbtype.ansistringfixedlength":
                    return DbType.AnsiStringFixedLength;                
                case "dbtype.binary":
                    return DbType.Binary;
                case "dbtype.boolean":
                    return DbType.Boolean;
                case "dbtype.byte":
                    return DbType.Byte;                
                case "dbtype.currency":
                    return DbType.Currency;
                case "dbtype.date":
                    return DbType.Date;            
                case "dbtype.datetime":
                    return DbType.DateTime;
                                
                case "dbtype.decimal":
                    return DbType.Decimal;
                case "dbtype.double":
                    return DbType.Double;
                case "dbtype.guid":
                    return DbType.Guid;
                case "dbtype.int16":
                    return DbType.Int16;
                case "dbtype.int32":
                    return DbType.Int32;
                case "dbtype.int64":
                    return DbType.Int64;                
                case "dbtype.object":
                    return DbType.Object;                     
                case "dbtype.sbyte":
                    return DbType.SByte; 
                case "dbtype.single":
                    return DbType.Single;
                case "dbtype.string":
                    return DbType.String;
                case "dbtype.stringfixedlength":
                    return DbType.StringFixedLength;
                case "dbtype.time":
                    return DbType.Time;
                case "dbtype.uint16":
                    return DbType.UInt16;
                case "dbtype.uint32":
                    return DbType.UInt32;
                case "dbtype.uint64":
                    return DbType.UInt64;
                case "dbtype.varnumeric":
                    return DbType.VarNumeric;
                default:
                    return DbType.String;
            }
        }
        /// <summary>
        /// 根据DataType枚举转化为对应的字符串
        /// </summary>
        /// <param name="dbType"></param>
        /// <returns></returns>
        public static string DataType2String(DbType dbType)
        {
            // Produces exactly the names String2DataType matches, so the two round-trip. Enum
            // members with no case here, such as Xml, DateTime2 and DateTimeOffset, come out as
            // "DbType.String" and read back as String.
            switch (dbType)
            {
                case DbType.AnsiString:
                    return "DbType.AnsiString";
                case DbType.AnsiStringFixedLength:
                    return "DbType.AnsiStringFixedLength";
                case DbType.Binary:
                    return "DbType.Binary";
                case DbType.Boolean:
                    return "DbType.Boolean";
                case DbType.Byte:
                    return "DbType.Byte";
                case DbType.Currency:
                    return "DbType.Currency";
                case DbType.Date:
                    return "DbType.Date";
                case DbType.DateTime:
                    return "DbType.DateTime";

                case DbType.Decimal:
                    return "DbType.Decimal";
                case DbType.Double:
                    return "DbType.Double";
                case DbType.Guid:
                    return "DbType.Guid";
                case DbType.Int16:
                    return "DbType.Int16";
                case DbType.Int32:
                    return "DbType.Int32";
                case DbType.Int64:
                    return "DbType.Int64";
                case DbType.Object:
                    return "DbType.Object";
                case DbType.SByte:
                    return "DbType.SByte";
                case DbType.Single:
                    return "DbType.Single";
                case DbType.String:
                    return "DbType.String";                 
                case DbType.StringFixedLength:
                    return "DbType.StringFixedLength";
                case DbType.Time:
                    return "DbType.Time";
                case DbType.UInt16:
                    return "DbType.UInt16";
                case DbType.UInt32:
                    return "DbType.UInt32";
                case DbType.UInt64:
                    return "DbType.UInt64";                
                case DbType.VarNumeric:
                    return "DbType.VarNumeric";
                default:
                    return "DbType.String";
            }
        } 
    }
}
