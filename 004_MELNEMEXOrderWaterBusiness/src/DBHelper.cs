/*
 * Database helpers: one opens a connection on the Enterprise Library default database and starts a
 * transaction on it, and the others check whether a SQL Server connection string can be opened.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using MELNEMEX.OrderWater.Commons;
namespace MELNEMEX.OrderWater.Business
{
    public class DBHelper
    { 
        /// <summary>
        /// The returned transaction holds the opened connection; callers reach it through its
        /// Connection property and must close it after commit or rollback.
        /// </summary>
        public static DbTransaction CreateTransaction()
        { 
            Database database = DatabaseFactory.CreateDatabase();
            DbConnection conn=database.CreateConnection();
            if (conn.State == ConnectionState.Closed)
            { 
                conn.Open();
            }
            return conn.BeginTransaction();
        }
         /// <summary>
        /// 数据库连接是否成功，成功返回true,失败返回false
        /// </summary>
         public static bool TestConnection(string connectionString)
        {
            bool result = false;
            try
            {
                // A malformed connection string throws ArgumentException from this constructor,
                // and the DbException catch below does not handle it.
                using (DbConnection sqlConn = new SqlConnection(connectionString))
                {
                    sqlConn.Open();
                    if (sqlConn.State == ConnectionState.Open)
                    {
                        result = true;
                    }
                }
            }
            catch (DbException)
            {
                // 连接失败（服务器不可达或登录失败）时返回 false
            }
            return result;
        }
         /// <summary>
         /// Tests the connection string named DataAccess, as AppConfig returns it.
         /// </summary>
         public static bool TestConnection()
         {
             var config=new AppConfig();
             return TestConnection(config.GetConnectionString("DataAccess"));
         }
    }
}
