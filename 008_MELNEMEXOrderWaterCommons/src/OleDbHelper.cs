using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace MELNEMEX.OrderWater.Commons
{
    /// <summary>
    /// 访问 Access 数据库文件（Jet OLE DB）
    /// </summary>
    public class OleDbHelper
    {
        private readonly string connectionString;

        public OleDbHelper(string accessFile)
        {
            connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + accessFile;
        }

        /// <summary>
        /// 读取器关闭时连接随之关闭
        /// </summary>
        public IDataReader ExecuteReader(string sql)
        {
            OleDbConnection connection = new OleDbConnection(connectionString);
            connection.Open();
            OleDbCommand command = new OleDbCommand(sql, connection);
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// 在一个事务中执行全部语句，返回受影响的总行数
        /// </summary>
        public int ExecuteNonQuery(List<string> sqlList)
        {
            int count = 0;
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                connection.Open();
                using (OleDbTransaction trans = connection.BeginTransaction())
                {
                    foreach (string sql in sqlList)
                    {
                        count += new OleDbCommand(sql, connection, trans).ExecuteNonQuery();
                    }
                    trans.Commit();
                }
            }
            return count;
        }
    }
}
