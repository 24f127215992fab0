/*
 * Collects field, value and operator conditions in a list and turns them into the text of one SQL
 * WHERE clause. AddCondition only records a condition. Skipping empty values and quoting happen
 * later in BuildConditionSql and BuildOperation, so each value is read at build time. Calls can be
 * chained because AddCondition returns the same instance.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MELNEMEX.Pager.Entity
{
    /// <summary>
    /// 查询条件的组合，各条件以 AND 相连，BuildConditionSql 生成以 "Where" 开头的条件语句
    /// </summary>
    public class SearchCondition
    {
        private class SearchInfo
        {
            public string FieldName;
            public object FieldValue;
            public SqlOperator Operator;
            public bool ExcludeIfEmpty;
        }

        /// <summary>
        /// Conditions appear in the SQL in the order they were added.
        /// </summary>
        private readonly List<SearchInfo> conditions = new List<SearchInfo>();

        /// <summary>
        /// 增加一个条件，值为空时该条件不参与查询
        /// </summary>
        public SearchCondition AddCondition(string fieldName, object fieldValue, SqlOperator sqlOperator)
        {
            return AddCondition(fieldName, fieldValue, sqlOperator, true);
        }

        /// <summary>
        /// 增加一个条件；excludeIfEmpty 为 false 时，空值也作为条件（如 DeliverMan &lt;&gt; ''）
        /// </summary>
        public SearchCondition AddCondition(string fieldName, object fieldValue, SqlOperator sqlOperator, bool excludeIfEmpty)
        {
            conditions.Add(new SearchInfo { FieldName = fieldName, FieldValue = fieldValue, Operator = sqlOperator, ExcludeIfEmpty = excludeIfEmpty });
            return this;
        }

        /// <summary>
        /// 生成条件语句，如 "Where (CustomerName LIKE '%张%') AND (Shop_ID = '1')"；没有条件时返回 "Where (1=1)"
        /// </summary>
        public string BuildConditionSql()
        {
            StringBuilder sql = new StringBuilder();
            foreach (SearchInfo info in conditions)
            {
                // Convert.ToString turns null into "", so null and "" are both skipped, while 0
                // becomes "0" and is kept. A DateTime becomes text in the current culture's
                // format.
                string value = Convert.ToString(info.FieldValue);
                if (info.ExcludeIfEmpty && string.IsNullOrEmpty(value))
                {
                    continue;
                }
                if (sql.Length > 0)
                {
                    sql.Append(" AND ");
                }
                sql.AppendFormat("({0} {1})", info.FieldName, BuildOperation(info.Operator, value));
            }
            // The leading space lets the result follow a table name directly; when every condition
            // is skipped, (1=1) keeps the clause valid.
            return " Where " + (sql.Length > 0 ? sql.ToString() : "(1=1)");
        }

        private static string BuildOperation(SqlOperator op, string value)
        {
            // Single quotes are doubled, so O'Neil becomes 'O''Neil'. The field name is inserted
            // exactly as given.
            string v = (value ?? string.Empty).Replace("'", "''");
            switch (op)
            {
                // Every value is written as a quoted text literal, even numbers: MoreThanOrEqual
                // with 5 gives >= '5'.
                case SqlOperator.Like: return string.Format("LIKE '%{0}%'", v);
                case SqlOperator.NotEqual: return string.Format("<> '{0}'", v);
                case SqlOperator.MoreThanOrEqual: return string.Format(">= '{0}'", v);
                case SqlOperator.LessThan: return string.Format("< '{0}'", v);
                // Equal, and any value outside the listed cases, ends up here.
                default: return string.Format("= '{0}'", v);
            }
        }
    }
}
