/*
 * Generic table access for entities, one table per subclass. The subclass supplies a table name, a
 * key column and two mapping methods. Each public method builds SQL text from these, gets a
 * Database from DatabaseFactory, and runs the command; rows are turned into entities by
 * DataReaderToEntity inside GetList. Writes take their columns from the name-to-value map returned
 * by GetHashByEntity. Most list queries append an Order by built from SortField and IsDescending,
 * so changing those on an instance affects every later query on it. Overloads taking a
 * DbTransaction pass it through to Execute, GetList or ExecuteScalar; the others run outside any
 * transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;
using MELNEMEX.Pager.Entity;

namespace MELNEMEX.OrderWater.DALDatabase
{
    /// <summary>
    /// 数据访问层的基类：一个实体对应一张表，子类给出表名、主键，以及实体与数据行的转换
    /// （DataReaderToEntity、GetHashByEntity）。写入的值都作为参数传递；枚举按名称保存。
    /// </summary>
    public abstract class BaseDAL<T> : IBaseDAL<T> where T : BaseEntity, new()
    {
        /// <summary>
        /// The table name and key column are fixed at construction and written directly into every
        /// SQL string, so they must be valid identifiers for the database.
        /// </summary>
        protected string tableName;
        protected string primaryKey;
        private string sortField;
        /// <summary>
        /// Defaults to true, so lists come back in descending order unless a caller changes it.
        /// </summary>
        private bool isDescending = true;

        public BaseDAL(string tableName, string primaryKey)
        {
            this.tableName = tableName;
            this.primaryKey = primaryKey;
        }

        /// <summary>
        /// 排序字段，默认为主键
        /// </summary>
        public string SortField
        {
            // Falls back to primaryKey when no sort field is set. For example, Basic_Admin with no
            // assignment sorts on "ID".
            get { return string.IsNullOrEmpty(sortField) ? primaryKey : sortField; }
            set { sortField = value; }
        }

        /// <summary>
        /// 是否降序，默认降序
        /// </summary>
        public bool IsDescending
        {
            get { return isDescending; }
            set { isDescending = value; }
        }

        /// <summary>
        /// Maps the current reader row to a new entity. GetList calls it once per row while the
        /// reader is still open.
        /// </summary>
        protected abstract T DataReaderToEntity(IDataReader dr);

        /// <summary>
        /// Must return column-name-to-value pairs. The names are used as SQL column names and as @
        /// parameter names in InsertCommand and Update.
        /// </summary>
        protected abstract Hashtable GetHashByEntity(T obj);

        #region 命令

        /// <summary>
        /// Reads SortField at call time. The direction is a parameter so that FindFirst and
        /// FindLast can force ASC or DESC regardless of IsDescending.
        /// </summary>
        private string OrderBy(bool descending)
        {
            return string.Format(" Order by {0} {1}", SortField, descending ? "DESC" : "ASC");
        }

        private static string Where(string condition)
        {
            // A null, empty or whitespace-only condition produces no clause. For example, "  "
            // gives "", while "Shop_ID = '1'" gives " Where Shop_ID = '1'". The condition text is
            // inserted exactly as written.
            return string.IsNullOrEmpty(condition) || condition.Trim().Length == 0 ? "" : " Where " + condition;
        }

        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // Enums are sent as their name text, so enum columns must hold names rather than
            // numbers.
            if (value is Enum)
            {
                value = value.ToString();
            }
            // Null is sent as DBNull, which the provider writes as SQL NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        private static int Execute(Database db, DbCommand command, DbTransaction trans)
        {
            // Returns the number of rows affected. With a transaction, the command runs inside it.
            return trans == null ? db.ExecuteNonQuery(command) : db.ExecuteNonQuery(command, trans);
        }

        private List<T> GetList(Database db, DbCommand command, DbTransaction trans = null)
        {
            List<T> list = new List<T>();
            // The reader is disposed before returning, and every row is mapped while it is still
            // open.
            using (IDataReader dr = trans == null ? db.ExecuteReader(command) : db.ExecuteReader(command, trans))
            {
                while (dr.Read())
                {
                    list.Add(DataReaderToEntity(dr));
                }
            }
            return list;
        }

        private List<T> GetList(string sql)
        {
            Database db = DatabaseFactory.CreateDatabase();
            return GetList(db, db.GetSqlStringCommand(sql));
        }

        #endregion

        #region Insert

        private DbCommand InsertCommand(Database db, T obj, string suffix)
        {
            Hashtable hash = GetHashByEntity(obj);
            StringBuilder fields = new StringBuilder();
            StringBuilder values = new StringBuilder();
            DbCommand command = db.GetSqlStringCommand("");
            // A Hashtable has no fixed order, but fields, values and parameters are appended in
            // the same loop, so the k-th column always pairs with the k-th @ name.
            foreach (DictionaryEntry item in hash)
            {
                fields.AppendFormat("{0}{1}", fields.Length > 0 ? "," : "", item.Key);
                values.AppendFormat("{0}@{1}", values.Length > 0 ? "," : "", item.Key);
                AddParameter(command, "@" + item.Key, item.Value);
            }
            // For example, keys ID and Note give "INSERT INTO T (ID,Note) VALUES (@ID,@Note)" in
            // some order. The suffix is appended last: "" from Insert, or " RETURNING key" from
            // Insert2.
            command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2}){3}", tableName, fields, values, suffix);
            return command;
        }

        public virtual bool Insert(T obj)
        {
            return Insert(obj, null);
        }

        public virtual bool Insert(T obj, DbTransaction trans)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // True when at least one row was inserted.
            return Execute(db, InsertCommand(db, obj, ""), trans) > 0;
        }

        /// <summary>
        /// 插入一条记录，返回新记录的主键值（主键为整数的表）
        /// </summary>
        public virtual int Insert2(T obj)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // The database must accept RETURNING so that ExecuteScalar receives the new key.
            // Convert.ToInt32 then requires that key to be numeric.
            return Convert.ToInt32(db.ExecuteScalar(InsertCommand(db, obj, " RETURNING " + primaryKey)));
        }

        #endregion

        #region Update

        public virtual bool Update(T obj, string primaryKeyValue)
        {
            return Update(obj, primaryKeyValue, null);
        }

        public virtual bool Update(T obj, string primaryKeyValue, DbTransaction trans)
        {
            Hashtable hash = GetHashByEntity(obj);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand command = db.GetSqlStringCommand("");
            StringBuilder sets = new StringBuilder();
            foreach (DictionaryEntry item in hash)
            {
                // The key column is matched case-insensitively and left out of SET. The row is
                // located by primaryKeyValue, not by the key value held in the entity.
                if (string.Equals((string)item.Key, primaryKey, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                sets.AppendFormat("{0}{1} = @{1}", sets.Length > 0 ? "," : "", item.Key);
                AddParameter(command, "@" + item.Key, item.Value);
            }
            // Named @PrimaryKeyValue so that it is distinct from the column parameters added
            // above.
            AddParameter(command, "@PrimaryKeyValue", primaryKeyValue);
            command.CommandText = string.Format("UPDATE {0} SET {1} WHERE {2} = @PrimaryKeyValue", tableName, sets, primaryKey);
            return Execute(db, command, trans) > 0;
        }

        /// <summary>
        /// Runs caller-supplied SQL text or a stored procedure name, depending on commandType.
        /// Returns true when any row is affected.
        /// </summary>
        public virtual bool Update(CommandType commandType, string sql, DbTransaction trans)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand command = db.GetSqlStringCommand(sql);
            command.CommandType = commandType;
            return Execute(db, command, trans) > 0;
        }

        #endregion

        #region 通用操作

        /// <summary>
        /// 结果集第一列的值，以逗号分隔
        /// </summary>
        public string SqlValueList(string sql)
        {
            StringBuilder result = new StringBuilder();
            Database db = DatabaseFactory.CreateDatabase();
            using (IDataReader dr = db.ExecuteReader(db.GetSqlStringCommand(sql)))
            {
                while (dr.Read())
                {
                    // Each first-column value is written with its default text form. For example,
                    // rows 3, 5 and 8 give "3,5,8", and no rows give "".
                    result.AppendFormat("{0}{1}", result.Length > 0 ? "," : "", dr[0]);
                }
            }
            return result.ToString();
        }

        public DataTable SqlTable(string sql)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // Only the first table of the result DataSet is returned.
            return db.ExecuteDataSet(db.GetSqlStringCommand(sql)).Tables[0];
        }

        #endregion

        #region Find

        public virtual T FindByID(string key)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // Returns the first matching row, or null when no row has that key.
            DbCommand command = db.GetSqlStringCommand(string.Format("Select * From {0} Where {1} = @ID", tableName, primaryKey));
            AddParameter(command, "@ID", key);
            List<T> list = GetList(db, command);
            return list.Count > 0 ? list[0] : null;
        }

        public virtual T FindSingle(string condition)
        {
            List<T> list = Find(condition);
            return list.Count > 0 ? list[0] : null;
        }

        public T FindFirst()
        {
            // Sorts ascending on SortField, so the first row has the smallest sort value. All rows
            // are read into the list and only the first is kept.
            List<T> list = GetList(string.Format("Select * From {0}{1}", tableName, OrderBy(false)));
            return list.Count > 0 ? list[0] : null;
        }

        public T FindLast()
        {
            // Same as FindFirst but sorted descending, so the first row has the largest sort
            // value.
            List<T> list = GetList(string.Format("Select * From {0}{1}", tableName, OrderBy(true)));
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 按逗号分隔的主键值查找，值可带单引号，如 'a','b'
        /// </summary>
        public virtual List<T> FindByIDs(string idString)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand command = db.GetSqlStringCommand("");
            StringBuilder names = new StringBuilder();
            // A null string is treated as empty, and empty entries from doubled or trailing commas
            // are dropped.
            string[] ids = (idString ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < ids.Length; i++)
            {
                names.AppendFormat("{0}@ID{1}", i > 0 ? "," : "", i);
                // Spaces and then single quotes are trimmed. For example, "'a', 'b'" gives @ID0 =
                // a and @ID1 = b, and the clause IN (@ID0,@ID1).
                AddParameter(command, "@ID" + i, ids[i].Trim().Trim('\''));
            }
            // With no ids the clause would be "IN ()", which is not valid SQL, so an empty list is
            // returned without a query.
            if (ids.Length == 0)
            {
                return new List<T>();
            }
            command.CommandText = string.Format("Select * From {0} Where {1} IN ({2}){3}", tableName, primaryKey, names, OrderBy(IsDescending));
            return GetList(db, command);
        }

        public virtual List<T> Find(string condition)
        {
            return Find(condition, (DbTransaction)null);
        }

        public virtual List<T> Find(string condition, DbTransaction trans)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // An empty condition returns the whole table in sort order.
            return GetList(db, db.GetSqlStringCommand(string.Format("Select * From {0}{1}{2}", tableName, Where(condition), OrderBy(IsDescending))), trans);
        }

        /// <summary>
        /// 分页查找，并把满足条件的总记录数写入 info.RecordCount
        /// </summary>
        public virtual List<T> Find(string condition, PagerInfo info)
        {
            // RecordCount is set to the total for the whole condition before the page is fetched,
            // so it is not the page size.
            info.RecordCount = GetRecordCount(condition);
            return GetList(PageSql(Where(condition), info));
        }

        private string PageSql(string where, PagerInfo info)
        {
            // The page index is 1-based and both values are clamped to at least 1. Page 3 of size
            // 20 gives OFFSET 40 ROWS FETCH NEXT 20, and page 0 is treated as page 1 with OFFSET
            // 0.
            long pageIndex = Math.Max(1, info.CurrenetPageIndex);
            long pageSize = Math.Max(1, info.PageSize);
            // Paging relies on the database accepting OFFSET ... FETCH NEXT after the Order by
            // clause.
            return string.Format("Select * From {0}{1}{2} OFFSET {3} ROWS FETCH NEXT {4} ROWS ONLY",
                tableName, where, OrderBy(IsDescending), (pageIndex - 1) * pageSize, pageSize);
        }

        /// <summary>
        /// 店铺（Shop_ID）的记录；info 不为 null 时分页，并把店铺的总记录数写入 info.RecordCount
        /// </summary>
        protected List<T> FindByShop(string shop_ID, PagerInfo info)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // The same Where text serves the count and the list query. Each command gets its own
            // @Shop_ID parameter because a parameter belongs to one command.
            string where = " Where Shop_ID = @Shop_ID";
            if (info != null)
            {
                DbCommand countCommand = db.GetSqlStringCommand(string.Format("Select Count(*) From {0}{1}", tableName, where));
                AddParameter(countCommand, "@Shop_ID", shop_ID);
                info.RecordCount = Convert.ToInt32(db.ExecuteScalar(countCommand));
            }
            // With no info, the whole shop's records are listed in sort order; otherwise only the
            // requested page is returned.
            DbCommand command = db.GetSqlStringCommand(info == null
                ? string.Format("Select * From {0}{1}{2}", tableName, where, OrderBy(IsDescending))
                : PageSql(where, info));
            AddParameter(command, "@Shop_ID", shop_ID);
            return GetList(db, command);
        }

        public virtual List<T> GetAll()
        {
            return Find("");
        }

        public virtual List<T> GetAll(PagerInfo info)
        {
            return Find("", info);
        }

        public virtual DataSet GetAllToDataSet(PagerInfo info)
        {
            // The count covers the whole table, and the page is taken with no condition.
            info.RecordCount = GetRecordCount();
            Database db = DatabaseFactory.CreateDatabase();
            return db.ExecuteDataSet(db.GetSqlStringCommand(PageSql("", info)));
        }

        /// <summary>
        /// LastUpdated 不早于 dtStart 的记录
        /// </summary>
        public List<T> FindByLastUpdated(DateTime dtStart)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // The lower bound is inclusive: a row stamped exactly at dtStart is returned.
            DbCommand command = db.GetSqlStringCommand(string.Format("Select * From {0} Where LastUpdated >= @LastUpdated{1}", tableName, OrderBy(IsDescending)));
            AddParameter(command, "@LastUpdated", dtStart);
            return GetList(db, command);
        }

        public int GetRecordCount(string condition)
        {
            return GetRecordCount(condition, null);
        }

        private int GetRecordCount(string condition, DbTransaction trans)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand command = db.GetSqlStringCommand(string.Format("Select Count(*) From {0}{1}", tableName, Where(condition)));
            // Count(*) is converted to int, so the table must hold no more rows than int can
            // count.
            return Convert.ToInt32(trans == null ? db.ExecuteScalar(command) : db.ExecuteScalar(command, trans));
        }

        public int GetRecordCount()
        {
            return GetRecordCount("");
        }

        public bool IsExistRecord(string condition)
        {
            return GetRecordCount(condition) > 0;
        }

        public bool IsExistRecord(string condition, DbTransaction trans)
        {
            return GetRecordCount(condition, trans) > 0;
        }

        public virtual bool IsExistKey(string fieldName, object key)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // fieldName becomes part of the SQL text as a column name; only the key value is
            // passed as a parameter.
            DbCommand command = db.GetSqlStringCommand(string.Format("Select Count(*) From {0} Where {1} = @Key", tableName, fieldName));
            AddParameter(command, "@Key", key);
            return Convert.ToInt32(db.ExecuteScalar(command)) > 0;
        }

        #endregion

        #region Delete

        public virtual bool DeleteByKey(string key)
        {
            return DeleteByKey(key, null);
        }

        public virtual bool DeleteByKey(string key, DbTransaction trans)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // True when a row with the key was deleted.
            DbCommand command = db.GetSqlStringCommand(string.Format("Delete From {0} Where {1} = @ID", tableName, primaryKey));
            AddParameter(command, "@ID", key);
            return Execute(db, command, trans) > 0;
        }

        public virtual bool DeleteByCondition(string condition)
        {
            return DeleteByCondition(condition, null);
        }

        public virtual bool DeleteByCondition(string condition, DbTransaction trans)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // An empty or blank condition gives no Where clause, so every row in the table is
            // deleted.
            return Execute(db, db.GetSqlStringCommand(string.Format("Delete From {0}{1}", tableName, Where(condition))), trans) > 0;
        }

        #endregion
    }
}
