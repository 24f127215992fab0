using System;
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
        /// Mono implements no OLE DB: its OleDbConnection constructor throws, and the finalizer of
        /// that half-made object throws again and ends the process. So none is made there.
        /// </summary>
        private OleDbConnection NewConnection()
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                throw new NotSupportedException("此电脑上没有 Access 的 OLE DB 驱动（Mono 未实现 OleDb），无法打开 Access 文件");
            }
            return new OleDbConnection(connectionString);
        }

        /// <summary>
        /// 读取器关闭时连接随之关闭
        /// </summary>
        public IDataReader ExecuteReader(string sql)
        {
            OleDbConnection connection = NewConnection();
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
            using (OleDbConnection connection = NewConnection())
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
