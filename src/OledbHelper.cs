/*
 * Static helpers that run SQL against an Access database through OLE DB. Every call creates its
 * own command and connection and passes them to PrepareCommand, which opens the connection, sets
 * the text and attaches the parameters. The methods handle the connection and errors differently:
 * ExecuteNonQuery disposes the connection and lets exceptions propagate. ExecuteScalar closes it
 * in a finally block and returns null on error. ExecuteReader passes ownership of the connection
 * to the returned reader and returns null on error.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    /// <summary>
    /// 数据库访问辅助类
    /// </summary>
    public class OledbHelper
    {
        /// <summary>
        /// 执行SQL语句，如增删改操作
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>受影响的行数</returns>
        public static int ExecuteNonQuery(string cmdText, params OleDbParameter[] cmdParms)
        {
            // The using block disposes the connection even when the command throws, and any
            // exception reaches the caller.
            OleDbCommand cmd = new OleDbCommand();
            using (OleDbConnection conn = new OleDbConnection(DbConnString))
            {
                PrepareCommand(cmd, conn, cmdText, cmdParms);
                int val = cmd.ExecuteNonQuery();
                // Clearing detaches the caller's parameters. An OleDbParameter can belong to only
                // one collection, so without this, passing the same objects to another call would
                // throw.
                cmd.Parameters.Clear();
                // The number of rows affected. A statement that matches nothing returns 0.
                return val;
            }
        }

        /// <summary>
        /// 执行sql语句返回查询结果集
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="cmdparms">参数</param>
        /// <returns>OleDbDataReader对象</returns>
        public static OleDbDataReader ExecuteReader(string cmdText, params OleDbParameter[] cmdparms)
        {
            // Uses the default database in DbConnString.
            return ExecuteReader(cmdText, DbConnString, cmdparms);
        }

        /// <summary>
        /// 在指定连接字符串的数据库上执行sql语句返回查询结果集
        /// </summary>
        public static OleDbDataReader ExecuteReader(string cmdText, string connString, params OleDbParameter[] cmdparms)
        {
            OleDbCommand cmd = new OleDbCommand();
            OleDbConnection con = new OleDbConnection(connString);
            try
            {
                PrepareCommand(cmd, con, cmdText, cmdparms);
                // CloseConnection ties the connection's lifetime to the reader, so the caller must
                // close or dispose the reader to close the connection.
                OleDbDataReader read = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return read;
            }
            catch
            {
                // No reader owns the connection on this path, so it is closed here. Callers must
                // check the result for null.
                con.Close();
                return null;
            }
        }
        /// <summary>
        /// 数据库命令对象参数赋值函数
        /// </summary>
        /// <param name="cmd">OleDBCommand对象</param>
        /// <param name="conn">OleDbConnection对象</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="cmdParms">SQL语句参数</param>
        private static void PrepareCommand(OleDbCommand cmd, OleDbConnection conn, string cmdText, OleDbParameter[] cmdParms)    //函数用于对command对象赋值
        {
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            // A null array is allowed; SearchAResultSQLDB passes null, which reaches this point as
            // a null cmdParms.
            if (cmdParms != null)
            {
                foreach (OleDbParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
        }
        /// <summary>
        /// 返回查询查询字符串，得到查询的第一行第一列
        /// </summary>
        /// <param name="cmdText">查询命令字符串</param>
        /// <returns>查询结果，object对象类型，用来转换成对应对象的类型</returns>
        public static object ExecuteScalar(string cmdText, params OleDbParameter[] cmdParms)
        {
            // Returns the first column of the first row. The result is null when the query returns
            // no rows or when any step throws, and DBNull when that cell is null, so callers must
            // check before converting.
            OleDbCommand cmd = new OleDbCommand();
            OleDbConnection con = new OleDbConnection(DbConnString);
            try
            {
                PrepareCommand(cmd, con, cmdText, cmdParms);
                object result = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return result;
            }
            catch { return null; }
            finally { con.Close(); }
        }

        /// <summary>
        /// 在另一个Access数据库文件(如红外码库)上执行查询, 失败时返回null
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="dbPath">数据库文件路径</param>
        public static OleDbDataReader SearchAResultSQLDB(string cmdText, string dbPath)
        {
            // Builds a Jet 4.0 connection string for the given file and reuses the reader
            // overload, so the same null-on-failure and close-the-reader rules apply.
            return ExecuteReader(cmdText, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath, null);
        }
        /// <summary>
        /// Public and mutable: assigning a new value redirects every later call that uses the
        /// default connection. The path is resolved against Application.StartupPath when the class
        /// is first initialized.
        /// </summary>
        public static string DbConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\db\\EibDB.mdb;Persist Security Info=True;Jet OLEDB:Database Password=";
    }
}
