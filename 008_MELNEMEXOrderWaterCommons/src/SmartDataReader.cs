/*
 * Wraps an IDataReader that the caller has already moved onto a row with Read; this class never
 * advances or closes the reader. Every getter looks the column up by name and turns DBNull into
 * null through Value. It then returns a fixed default or converts the value with Convert.
 */
using System;
using System.Data;

namespace MELNEMEX.OrderWater.Commons
{
    /// <summary>
    /// 按列名读取 IDataReader 的当前行；列值为 NULL 时返回该类型的默认值
    /// </summary>
    public sealed class SmartDataReader
    {
        private readonly IDataReader reader;

        public SmartDataReader(IDataReader reader)
        {
            this.reader = reader;
        }

        private object Value(string column)
        {
            object value = reader[column];
            return value == DBNull.Value ? null : value;
        }

        public string GetString(string column)
        {
            object value = Value(column);
            // NULL gives "" rather than null, so callers need no null check.
            return value == null ? "" : Convert.ToString(value);
        }

        public int GetInt32(string column)
        {
            object value = Value(column);
            // Convert.ToInt32 rounds fractional values to the nearest even integer, so 2.5 gives 2
            // and 3.5 gives 4, and it throws on overflow.
            return value == null ? 0 : Convert.ToInt32(value);
        }

        public decimal GetDecimal(string column)
        {
            object value = Value(column);
            return value == null ? 0m : Convert.ToDecimal(value);
        }

        public double GetDouble(string column)
        {
            object value = Value(column);
            return value == null ? 0.0 : Convert.ToDouble(value);
        }

        public bool GetBoolean(string column)
        {
            object value = Value(column);
            // Numeric values count as true when non-zero; strings must read "True" or "False", in
            // any letter case.
            return value != null && Convert.ToBoolean(value);
        }

        public DateTime GetDateTime(string column)
        {
            object value = Value(column);
            // NULL becomes DateTime.MinValue, which callers can compare against to detect a
            // missing date.
            return value == null ? DateTime.MinValue : Convert.ToDateTime(value);
        }
    }
}
