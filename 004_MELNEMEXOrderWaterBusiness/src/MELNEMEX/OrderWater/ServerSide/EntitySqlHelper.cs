/*
 * Copies records of entity type T between the accessFile database, reached through OleDbHelper,
 * and the default Enterprise Library database. Columns are matched to T's public properties by
 * name, and rows are matched by the ID column. DataReaderToEntity turns a reader row into a T, and
 * GetHashByEntity turns a T into a name-to-value Hashtable. The insert and update helpers build
 * their SQL from that Hashtable, using parameters for SQL Server and escaped literals for
 * accessFile.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Globalization;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.ServerSide
{
    public class EntitySqlHelper<T> where T:BaseEntity,new()
    {
        /// <summary>
        /// Builds a new T from the reader's current row, one public property at a time.
        /// </summary>
        private static T DataReaderToEntity(IDataReader dr)
        {
            T obj = new T();
            //遍历实体的所有属性
            PropertyInfo[] properties = obj.GetType().GetProperties();
            foreach (PropertyInfo info in properties)
            {
                // Reading a column the reader lacks, or setting a value of another type on the
                // property (for example an int column into a string property), throws; the empty
                // catch lets the loop go on with the next property.
                try
                {
                    // DBNull.ToString() is empty, so database nulls are skipped just like empty
                    // strings, and the property keeps its default.
                    if (dr[info.Name].ToString() != "" && dr[info.Name].ToString() != null)
                    {
                        info.SetValue(obj, dr[info.Name] == null ? "" : dr[info.Name], null);
                    }
                }
                catch
                {
                }
            }
            return obj;
        }

        /// <summary>
        /// Maps each public property name to its value for the SQL builders, turning null into
        /// DBNull.Value so SQL Server parameters send NULL. When two properties share a name, only
        /// the first one GetProperties yields is kept.
        /// </summary>
        private static Hashtable GetHashByEntity(T obj)
        {
            Hashtable hash = new Hashtable();
            PropertyInfo[] piList = null;
            piList = obj.GetType().GetProperties();
            for (int i = 0; i < piList.Length; i++)
            {
                object o = piList[i].GetValue(obj, null);
                o = o == null ? DBNull.Value : o;
                if (!hash.ContainsKey(piList[i].Name))
                {
                    hash.Add(piList[i].Name,o);
                }
            }

            return hash;
        }

       
     

        /// <summary>
        /// Inserts one row into SQL Server from a column-to-value Hashtable. Null or empty input
        /// returns false without touching the database; otherwise the result is true when at least
        /// one row is affected.
        /// </summary>
        private static bool InsertSqlServer(Hashtable recordField, string targetTable, DbTransaction trans)
        {
            bool ret = false;
            string fieldName = "";
            string valueList = "";
            if (recordField == null || recordField.Count < 1)
            {
                return ret;
            }
            SqlParameter[] pList = new SqlParameter[recordField.Count];
            int i = 0;
            // One pass over the keys builds the column list, the placeholder list and the
            // parameters in the same order. For example, {ID, Qty} gives INSERT INTO t
            // ([ID],[Qty]) VALUES (@ID,@Qty), with the order set by the Hashtable.
            System.Collections.IEnumerator ie = recordField.Keys.GetEnumerator();
            while (ie.MoveNext())
            {
                string key = ie.Current.ToString();
                fieldName += string.Format("[{0}],", key);
                valueList += string.Format("@{0},", key);
                object value = recordField[ie.Current.ToString()];
                value = value == null ? DBNull.Value : value;
                // DateTime values not later than the lower end of SQL Server's datetime range,
                // such as DateTime.MinValue from an unset property, are sent as NULL.
                if (value is DateTime)
                {
                    if (Convert.ToDateTime(value) <= Convert.ToDateTime("1753-1-1"))
                    {
                        value = DBNull.Value;
                    }
                }
                pList[i] = new SqlParameter("@" + key, value);
                i++;
            }
            fieldName = fieldName.Trim(',');
            valueList = valueList.Trim(',');
            string sqlInsert = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", targetTable, fieldName, valueList);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sqlInsert);
            dbCommand.Parameters.AddRange(pList);
            // With a transaction, the insert becomes part of it and is kept or undone with it;
            // without one, it runs on its own.
            if (trans != null)
            {
                ret = db.ExecuteNonQuery(dbCommand, trans) > 0;
            }
            else
            {
                ret = db.ExecuteNonQuery(dbCommand) > 0;
            }
            return ret;
        }

        /// <summary>
        /// Inserts one row into the accessFile database, writing values as SQL literals rather than
        /// parameters; null or empty input returns false.
        /// </summary>
        private static bool InsertOleDb(Hashtable recordField, string targetTable, string accessFile)
        {
            bool ret = false;
            string fieldName = "";
            string valueList = "";
            if (recordField == null || recordField.Count < 1)
            {
                return ret;
            }
            System.Collections.IEnumerator ie = recordField.Keys.GetEnumerator();
            while (ie.MoveNext())
            {
                string key = ie.Current.ToString();
                fieldName += string.Format("[{0}],", key);
                object value = recordField[ie.Current.ToString()]; 
                if (value is DateTime)
                {
                    // The date text is yyyy-MM-dd HH:mm:ss, whatever the current culture.
                    valueList += string.Format(CultureInfo.InvariantCulture, "#{0:yyyy-MM-dd HH:mm:ss}#,", value);
                }
                else if (value is bool)
                {
                    valueList += string.Format("{0},", value.ToString());
                }
                else
                {
                    // Everything else is quoted, with single quotes doubled. DBNull becomes ''
                    // because Convert.ToString returns an empty string for it, so a null property
                    // is stored as empty text, not NULL.
                    valueList += string.Format("'{0}',", Convert.ToString(value).Replace("'", "''"));
                }
            }
            fieldName = fieldName.Trim(',');
            valueList = valueList.Trim(',');
            string sqlInsert = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", targetTable, fieldName, valueList);
            OleDbHelper helper = new OleDbHelper(accessFile);
            // The statement goes to OleDbHelper as a one-item list, and success means a count
            // above zero.
            ret = helper.ExecuteNonQuery(new List<string> { sqlInsert }) > 0;
            return ret;
        }

        /// <summary>
        /// Updates the SQL Server row whose ID matches, passing every Hashtable entry as a
        /// parameter. Returns false for null or empty input and true when a row changes.
        /// </summary>
        private static bool UpdateSqlServer(string id, Hashtable recordField, string targetTable, DbTransaction trans)
        {
            string FieldName = "";
            object FieldValue = null;
            string ValueList = "";
            string KeyFieldName = "ID";
            if (recordField == null || recordField.Count < 1)
            {
                return false;
            }
            SqlParameter[] pList = new SqlParameter[recordField.Count];
            int i = 0;
            System.Collections.IEnumerator ie = recordField.Keys.GetEnumerator();
            while (ie.MoveNext())
            {
                FieldName = ie.Current.ToString();
                FieldValue = recordField[ie.Current.ToString()];
                FieldValue = FieldValue == null ? DBNull.Value : FieldValue;
                if (FieldValue is DateTime)
                {
                    //时间格式为1753/1/1时会报错。
                    if (Convert.ToDateTime(FieldValue) <= Convert.ToDateTime("1753-1-1"))
                    {
                        FieldValue = DBNull.Value;
                    }
                }
                // ID is in the SET list too, so {ID, Qty} gives UPDATE t SET [ID] = @ID,[Qty] =
                // @Qty WHERE ID = @ID.
                ValueList += string.Format("[{0}] = @{0},", FieldName);
                pList[i] = new SqlParameter(string.Format("@{0}", FieldName), FieldValue);
                i++;
            }
            string sqlUpdate = string.Format("UPDATE {0} SET {1} WHERE {2} = @ID ", targetTable, ValueList.Substring(0, ValueList.Length - 1), KeyFieldName);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sqlUpdate);
            dbCommand.Parameters.AddRange(pList);
            // When the Hashtable has an ID entry, that value already fills @ID; the id argument
            // supplies @ID only when no such entry exists.
            if (!dbCommand.Parameters.Contains("@ID"))
            {
                SqlParameter idParameter = new SqlParameter("@ID", id);
                dbCommand.Parameters.Add(idParameter);
            }
            bool ret = false;
            if (trans != null)
            {
                ret = db.ExecuteNonQuery(dbCommand, trans) > 0;
            }
            else
            {
                ret = db.ExecuteNonQuery(dbCommand) > 0;
            }
            return ret;
        }

        /// <summary>
        /// Updates the accessFile row with the given ID using the same literal rules as
        /// InsertOleDb: dates inside # marks, booleans bare, other values quoted, and DBNull
        /// written as ''.
        /// </summary>
        private static bool UpdateOleDb(string id, Hashtable recordField, string targetTable, string accessFile)
        {
            string FieldName = "";
            object FieldValue = null;
            string ValueList = "";
            string KeyFieldName = "ID";
            if (recordField == null || recordField.Count < 1)
            {
                return false;
            }
            OleDbParameter[] pList = new OleDbParameter[recordField.Count];
            int i = 0;
            System.Collections.IEnumerator ie = recordField.Keys.GetEnumerator();
            while (ie.MoveNext())
            {
                FieldName = ie.Current.ToString();
                FieldValue = recordField[ie.Current.ToString()];   
                 if (FieldValue is DateTime)
                {
                    ValueList += string.Format(CultureInfo.InvariantCulture, "[{0}] = #{1:yyyy-MM-dd HH:mm:ss}#,", FieldName, FieldValue);
                }
                else if (FieldValue is bool)
                {
                    ValueList += string.Format("[{0}] = {1},", FieldName, FieldValue.ToString());
                }
                else
                {
                    ValueList += string.Format("[{0}] = '{1}',", FieldName, Convert.ToString(FieldValue).Replace("'", "''"));
                }
                i++;
            }
            // The id is quoted with its single quotes doubled, like the other text values, and the
            // SET list loses its trailing comma.
            string sqlUpdate = string.Format("UPDATE {0} SET {1} WHERE {2} = '{3}' ", targetTable, ValueList.Substring(0, ValueList.Length - 1), KeyFieldName, Convert.ToString(id).Replace("'", "''"));
            OleDbHelper helper = new OleDbHelper(accessFile);
            bool ret = helper.ExecuteNonQuery(new List<string> { sqlUpdate }) > 0;
            return ret;
        }

        /// <summary>
        /// Pulls every row of tableName from the accessFile database into the SQL Server table of
        /// the same name. Rows are written one at a time with no transaction, so rows written
        /// before an exception stay written.
        /// </summary>
        public static void UpdateSqlServer(string tableName, string accessFile)
        {
            Database db = DatabaseFactory.CreateDatabase();
            OleDbHelper helper = new OleDbHelper(accessFile);
            string sql = string.Format("select * from {0} ", tableName);
            IDataReader reader = helper.ExecuteReader(sql);
            try
            {
                SmartDataReader r = new SmartDataReader(reader);
                while (reader.Read())
                {
                    T t = DataReaderToEntity(reader);
                    Hashtable hash = GetHashByEntity(t);
                    // SmartDataReader reads LastUpdated and ID from the same Access row that
                    // DataReaderToEntity and GetHashByEntity just used.
                    DateTime NewLastUpdated = r.GetDateTime("LastUpdated");
                    string id = r.GetString("ID");
                    //判断是否已经存在了这条数据
                    string checkSql = string.Format("SELECT * FROM {0} WHERE ID=@ID", tableName);
                    DbCommand dbCommand = db.GetSqlStringCommand(checkSql);
                    db.AddInParameter(dbCommand, "@ID", DbType.String, id);
                    using (IDataReader dr = db.ExecuteReader(dbCommand))
                    {
                        SmartDataReader sdr = new SmartDataReader(dr);
                        if (dr.Read())
                        {
                            T dbEntity = DataReaderToEntity(dr);
                            if(dbEntity !=null)
                            { 
                                 DateTime dbLastUpdated = sdr.GetDateTime("LastUpdated");
                                 // Only a strictly newer Access copy replaces the SQL Server row:
                                 // Access 10:05 over SQL Server 10:00 updates, while equal or
                                 // older times leave the row alone.
                                 if ( dbLastUpdated < NewLastUpdated)
                                 {
                                     hash = GetHashByEntity(t);
                                     UpdateSqlServer(id, hash, tableName, null);
                                 }
                            }
                        }
                        else
                        {
                            // No SQL Server row has this ID, so the whole Access row is inserted,
                            // ID included.
                            InsertSqlServer(hash, tableName, null);
                        }
                    }
                }
            }
            finally
            {
                // Only the Access reader needs closing here; each SQL Server reader closes at the
                // end of its using block.
                if (reader != null)
                    reader.Dispose();
            }
        }

       

       

        /// <summary>
        /// Writes one entity into tableName of the accessFile database through its name-to-value
        /// Hashtable; returns true when the insert affected a row.
        /// </summary>
        public static bool InsertOleDb(T obj, string tableName, string accessFile)
        {
            Hashtable ht = GetHashByEntity(obj);
            return InsertOleDb(ht, tableName, accessFile);
        }
    }
}
