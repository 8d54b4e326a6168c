/*
 * Gives provider-neutral ADO.NET access to one database. Each DBHelper instance fixes a connection
 * string and a provider invariant name at construction. They are either read from the config's
 * connectionStrings section, decoded through DAPub when the string starts with 1001 to 9999, or
 * passed in directly. The execute and fill methods build a command through the provider factory,
 * open a fresh connection, run the command, and close that connection in a finally block.
 * ExecuteReader instead hands the open connection to the returned reader. The shorter overloads
 * default to CommandType.Text and an empty parameter array, and funnel into ExecuteCommand,
 * ExecuteReader or GetDataSet. SqlBatchInsert skips the factory and uses SqlBulkCopy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace DataAccess
{
    /// <summary>
    /// 数据库操作类
    /// </summary>
    /// <remarks>
    /// 更新：数据库连接字符串可加密，如果配置时应用
    /// </remarks>
    public class DBHelper
    {
        /// <summary>
        /// Connection name used by the parameterless constructor, and as the fallback whenever
        /// configStr is null or empty.
        /// </summary>
        private const string defaultConfig = "ConnectionString";
        /// <summary>
        /// Default command timeout in seconds, used when appSettings has no "timeout" key.
        /// </summary>
        private const int _timeout = 30;

        //数据库提供程序工厂 现在支持SqlClient,OracleClient,只要提供相应参数配置在app.config的ConnectionStrings即可
        private string providerName;
        /// <summary>
        /// 获取数据库提供程序工厂
        /// </summary>
        public string ProviderName
        {
            get
            {
                return providerName;
            }
            set
            {
                // GetDbProviderFactory reads this field on every call, so a new value affects all
                // later commands. The connection string is not changed along with it.
                providerName = value;
            }
        }
        /// <summary>
        /// 读取数据库连接超时时间数
        /// </summary>
        private static int timeout
        {
            get
            {

                // This getter is evaluated again for each command that CreateCommand builds.
                int ctt = _timeout;
                try
                {
                    // Only a "timeout" key in appSettings overrides the 30-second default. For
                    // example, " 60 " is trimmed and gives 60.
                    if (ConfigurationManager.AppSettings.Count > 0 && ConfigurationManager.AppSettings.AllKeys.Contains("timeout"))
                    {
                        string _timeout = ConfigurationManager.AppSettings["timeout"].Trim();

                        // TryParse writes ctt itself. When the text is not a number, such as
                        // "abc", it leaves ctt at 0, and 0 is returned.
                        if (int.TryParse(_timeout, out ctt))
                        {
                            // Parses the same text again, which stores the value TryParse already
                            // produced.
                            ctt = int.Parse(_timeout);
                        }
                    }
                }
                catch (ConfigurationErrorsException ex)
                {
                    // A configuration read error falls back to the 30-second default.
                    ctt = _timeout;
                }

                return ctt;
            }
        }
        //数据库连接字符串 可加密数据源
        private string connectionString = "";
        //额外的数据库链接配置信息
        private string configStr = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <remarks>
        /// 从配置文件的 ConnectionString 这个连接名里读取数据库连接字符串
        /// </remarks>
        public DBHelper()
        {
            // configStr must be set before both lookups below, because each of them selects the
            // connection entry by this name.
            configStr = defaultConfig;
            connectionString = GetConnectionString();
            providerName = this.GetProviderName();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <remarks>
        /// 从配置文件里读取指定的数据库连接名
        /// </remarks>
        /// <param name="connectionStringConfigName">配置文件里的连接名</param>
        public DBHelper(string connectionStringConfigName)
        {
            // A null or empty name falls back to the default name inside both lookups.
            configStr = connectionStringConfigName;
            connectionString = GetConnectionString();
            providerName = this.GetProviderName();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="connectstring">用户自定义的数据库连接字符串</param>
        /// <param name="providerName">数据库提供工厂名称</param>
        /// <remarks>
        /// 使用自定义的数据库连接字符串
        /// </remarks>
        public DBHelper(string connectstring, string providerName)
        {
            // No configuration is read and no decoding is applied. The string is used exactly as
            // given.
            this.connectionString = connectstring;
            // This must be an invariant name registered with DbProviderFactories, such as
            // "System.Data.SqlClient", or GetFactory throws on the first command.
            this.providerName = providerName;
        }
        /// <summary>
        /// 去数据库连接配置的特定程序工厂 appSetting.config
        /// </summary>
        /// <returns></returns>
        private string GetProviderName()
        {
            ConnectionStringSettings connectionStringSettings = null;
            //判断是否有connectionString配置
            ConnectionStringSettingsCollection cscColl = ConfigurationManager.ConnectionStrings;

            // Throws as soon as the config has no connection strings at all, whatever name was
            // requested.
            if (cscColl == null || cscColl.Count <= 0)
            {
                throw new ConfigurationErrorsException("app.config 中无连接字符串!");
            }
            //取对应数据库链接
            if (string.IsNullOrEmpty(configStr))
            {
                connectionStringSettings = ConfigurationManager.ConnectionStrings[DBHelper.defaultConfig];
            }
            else
            {
                connectionStringSettings = ConfigurationManager.ConnectionStrings[configStr];
            }

            // An unknown name gives null from the indexer, so this dereference throws
            // NullReferenceException.
            return connectionStringSettings.ProviderName;
        }

        /// <summary>
        /// 在配置文件的 connectionStrings 中读取数据库连接字符串
        /// 如果需要加密配置文件里的连接字符串，字符串以4位数字开头（1001-9999），其中第3、4位为校验位
        /// 在取配置文件中的连接字符串时 先取前四位判断是否为1001到9999之间的数字 如果是则表示需要解密
        /// </summary>
        /// <returns>没有加密或已经解密的数据库链接字符串</returns>
        private string GetConnectionString()
        {
            string connstring = "";

            //判断是否有connectionString配置
            ConnectionStringSettingsCollection cscColl = ConfigurationManager.ConnectionStrings;

            if (cscColl == null || cscColl.Count <= 0)
            {
                throw new ConfigurationErrorsException("app.config 中无连接字符串!");
            }
            //取对应数据库链接
            ConnectionStringSettings css = null;
            if (string.IsNullOrEmpty(configStr))
            {
                css = ConfigurationManager.ConnectionStrings[defaultConfig];
                
            }
            else
            {
                css = ConfigurationManager.ConnectionStrings[configStr];
                
            }
            // Same lookup as GetProviderName. An unknown name throws NullReferenceException here
            // as well.
            connstring = css.ConnectionString;

            //连接字符串以1001到9999之间的4位数字开头，表示为加密的字符串
            int startNumber = 0;
            // "1234Server=..." parses to 1234, so it is decoded, and its digits "34" are the
            // checksum DAPub checks. "Data Source=..." fails TryParse and is used unchanged.
            // "0999..." gives 999, which is outside the range, so it is also left alone.
            if (connstring.Length > 4 && int.TryParse(connstring.Substring(0, 4), out startNumber) && startNumber > 1000 && startNumber <= 9999)
            {
                // When decoding fails, DAPub returns its fixed error text, and that text is what
                // later connections receive.
                connstring = DAPub.Decryption(connstring);
            }
            return connstring;
        }

        /// <summary>
        /// 建立数据库提供工厂创建适用于 .NET Framework中公共语言运行时(CLR) Framework 数据提供程序的类的实例。
        /// </summary>
        /// <returns></returns>
        private DbProviderFactory GetDbProviderFactory()
        {
            // The factory is looked up again on each call rather than cached.
            return DbProviderFactories.GetFactory(providerName);
        }
        /// <summary>
        /// 数据库连接
        /// </summary>
        /// <returns></returns>
        private DbConnection CreateConnection()
        {
            DbConnection dbconn = GetDbProviderFactory().CreateConnection();
            dbconn.ConnectionString = connectionString;
            // The connection is returned already open, so whoever receives it is responsible for
            // closing it.
            dbconn.Open();
            return dbconn;
        }
        /// <summary>
        /// 创建SqlCommand对象实例(用来返回一个整数值)
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns></returns>
        private DbCommand CreateCommand(string sql, CommandType cmdType, DbParameter[] parameters)
        {
            // Every call opens its own connection. Callers reach and close it through
            // cmd.Connection.
            DbCommand cmd = CreateCommand();

            cmd.Connection = CreateConnection();
            cmd.CommandText = sql;
            cmd.CommandType = cmdType;

            // A null or empty array adds nothing, so the command runs without parameters.
            if (parameters != null && parameters.Length > 0)
            {
                foreach (DbParameter parameter in parameters)
                {
                    cmd.Parameters.Add(parameter);
                }

            }
            return cmd;
        }

        /// <summary>
        /// 创建SqlCommand对象实例(设置了超时时间)
        /// </summary>
        /// <returns></returns>
        private DbCommand CreateCommand()
        {
            DbCommand cmd = GetDbProviderFactory().CreateCommand();
            // Applies the configured or default timeout to every command created through the
            // factory.
            cmd.CommandTimeout = DBHelper.timeout;
            return cmd;
        }

        /// <summary>
        /// 创建DataAdapter对象实例
        /// </summary>
        /// <param name="sql">存储过程名称或T-SQL语句</param>
        /// <param name="cmdtype">CommandType类型</param>
        /// <param name="parameters">SqlParameters对象</param>
        /// <returns></returns>
        private DbDataAdapter CreateAdapter(string sql, CommandType cmdtype, DbParameter[] parameters)
        {
            // Opens the connection before Fill. Fill leaves a connection open when it found it
            // open, so GetDataSet's finally block has to close it.
            DbCommand cmd = CreateCommand();

            cmd.Connection = CreateConnection();
            cmd.CommandText = sql;
            cmd.CommandType = cmdtype;

            if (parameters != null && parameters.Length > 0)
            {
                foreach (DbParameter parameter in parameters)
                {
                    cmd.Parameters.Add(parameter);
                }
            }

            // The adapter comes from the same provider factory as the command it wraps.
            DbDataAdapter da = GetDbProviderFactory().CreateDataAdapter();
            da.SelectCommand = cmd;

            return da;
        }

        #region 执行SQL语句或存储过程,返回影响的行数
        /// <summary>
        /// 执行T-SQL返回影响行数
        /// </summary>
        /// <param name="sql">存储过程名称或T-SQL语句</param>
        /// <returns>影响的语句行数</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public int ExecuteCommand(string sql)
        {
            // An empty statement returns 0 without contacting the database. The other overloads
            // repeat this check.
            if (string.IsNullOrEmpty(sql))
            {
                return 0;
            }
            // The empty array is passed on so that the four-argument overload adds no parameters.
            DbParameter[] parameters = new DbParameter[] { };
            return ExecuteCommand(sql, CommandType.Text, parameters);
        }
        /// <summary>
        /// 执行T-SQL返回影响行数
        /// </summary>
        /// <param name="sql">存储过程名称或T-SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns>影响的语句行数</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public int ExecuteCommand(string sql, CommandType cmdtype)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return 0;
            }
            DbParameter[] parameters = new DbParameter[] { };
            return ExecuteCommand(sql, cmdtype, parameters);
        }
        /// <summary>
        /// 执行T-SQL返回影响行数
        /// </summary>
        /// <param name="sql">存储过程名称或T-SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns>影响的语句行数</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public int ExecuteCommand(string sql, DbParameter[] parameters)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return 0;
            }
            return ExecuteCommand(sql, CommandType.Text, parameters);
        }
        /// <summary>
        /// 执行T-SQL返回影响行数
        /// </summary>
        /// <param name="sql">存储过程名称或T-SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns>影响的语句行数</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public int ExecuteCommand(string sql, CommandType cmdtype, DbParameter[] parameters)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return 0;
            }
            int val = 0;
            DbCommand cmd = null;
            try
            {
                cmd = CreateCommand(sql, cmdtype, parameters);
                // Returns the affected-row count reported by the provider. SQL Server reports -1
                // when NOCOUNT is on or for statements that affect no rows.
                val = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs even when ExecuteNonQuery throws, so the connection opened in CreateCommand
                // is released on both paths.
                if (cmd != null && cmd.Connection != null)
                {
                    cmd.Connection.Close();
                }
            }
            return val;
        }
        /// <summary>
        /// 如果数据存在返回true,不存在false
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public bool Exists(string sql, DbParameter[] parameters)
        {
            // The query must return a numeric first column, for example SELECT COUNT(*). A count
            // of 3 gives true, and a count of 0 or no row at all gives false.
            if (string.IsNullOrEmpty(sql))
            {
                return false;
            }
            bool val = false;
            // Disposing the reader also closes its connection, because ExecuteReader opens it with
            // CommandBehavior.CloseConnection.
            using (DbDataReader dr = ExecuteReader(sql, parameters))
            {
                int result = 0;
                if (dr.Read())
                {
                    // Reads only the first column of the first row. Any further rows or columns
                    // are ignored.
                    result = dr.GetInt32(0);
                }
                val = result != 0;


            }
            return val;
        }

        
        //批量写入数据库

        /// <summary>
        /// 写入数据库
        /// </summary>
        /// <param name="dr"></param>
        public void SqlBatchInsert(IDataReader dr, string tableName)
        {
            // Does nothing when the reader is null or the table name is empty.
            if (dr != null && !string.IsNullOrEmpty(tableName))
            {
                int BulkCopyTimeoutValue = GetBulkCopyTimeout();
                // Uses SqlBulkCopy with the stored connection string, so this targets SQL Server
                // whatever providerName holds.
                using (SqlBulkCopy sbc = new SqlBulkCopy(connectionString))
                {
                    sbc.BulkCopyTimeout = BulkCopyTimeoutValue;
                    sbc.DestinationTableName = tableName;
                    // Rows are sent to the server in batches of 100.
                    sbc.BatchSize = 100;
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        // Maps each source field to a destination column of the same name, so
                        // column order does not matter but every name must exist in the target
                        // table.
                        sbc.ColumnMappings.Add(dr.GetName(i), dr.GetName(i));
                    }
                    sbc.WriteToServer(dr);
                }
            }
        }

        private static int GetBulkCopyTimeout() 
        {
            // Default of 300 seconds. A missing key gives null, TryParse fails, and 300 is kept; a
            // value of "600" gives 600.
            int BulkCopyTimeoutValue = 300;
            try
            {
                string BulkCopyTimeout = ConfigurationManager.AppSettings["BulkCopyTimeout"];
                if (!int.TryParse(BulkCopyTimeout, out BulkCopyTimeoutValue))
                {
                    BulkCopyTimeoutValue = 300;
                }
            }
            catch (ConfigurationErrorsException ex)
            {
                BulkCopyTimeoutValue = 300;
            }
            return BulkCopyTimeoutValue;
        }

        public void SqlBatchInsert(IDataReader dr, string tableName, List<SqlBulkCopyColumnMapping> sbccmcList)
        {
            // Any null argument or an empty table name skips the insert.
            if (sbccmcList != null && dr != null && !string.IsNullOrEmpty(tableName))
            {

                int BulkCopyTimeoutValue = GetBulkCopyTimeout();
                using (SqlBulkCopy sbc = new SqlBulkCopy(connectionString))
                {
                    sbc.BulkCopyTimeout = BulkCopyTimeoutValue;
                    sbc.BatchSize = 100;
                    sbc.DestinationTableName = tableName;
                    // An empty list adds no mappings, and SqlBulkCopy then maps the columns by
                    // position.
                    foreach (SqlBulkCopyColumnMapping item in sbccmcList)
                    {
                        sbc.ColumnMappings.Add(item);
                    }
                    sbc.WriteToServer(dr);
                }
            }
        }

        /// <summary>
        /// 大数据量的数据写入
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sbccmc">列对应表</param>
        public void SqlBatchInsert(DataTable dt, SqlBulkCopyColumnMappingCollection sbccmc)
        {
            if (sbccmc != null && dt != null)
            {
                int BulkCopyTimeoutValue = GetBulkCopyTimeout();
                using (SqlBulkCopy sbc = new SqlBulkCopy(connectionString))
                {
                    sbc.BulkCopyTimeout = BulkCopyTimeoutValue;
                    // The destination is the DataTable's TableName, so the table must be named
                    // after its target.
                    sbc.DestinationTableName = dt.TableName;
                    foreach (SqlBulkCopyColumnMapping item in sbccmc)
                    {
                        sbc.ColumnMappings.Add(item);
                    }
                    sbc.BatchSize = 100;
                    sbc.WriteToServer(dt);
                }
            }
        }
        /// <summary>
        /// Same as the overload above, but builds same-name mappings from the DataTable's own
        /// columns.
        /// </summary>
        public void SqlBatchInsert(DataTable dt)
        {
            if (dt != null)
            {
                int BulkCopyTimeoutValue = GetBulkCopyTimeout();
                using (SqlBulkCopy sbc = new SqlBulkCopy(connectionString))
                {
                    sbc.BulkCopyTimeout = BulkCopyTimeoutValue;
                    sbc.DestinationTableName = dt.TableName;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Each column maps to the destination column with the identical name.
                        sbc.ColumnMappings.Add(dt.Columns[i].ColumnName, dt.Columns[i].ColumnName);
                    }
                    sbc.BatchSize = 100;
                    sbc.WriteToServer(dt);
                }
            }
        }
        #endregion

        #region 创建 DbDataReader 数据流
        /// <summary>
        /// 创建DbDataReader数据流
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns></returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// 连接自动关闭:CommandBehavior.CloseConnection
        /// </remarks>
        public DbDataReader ExecuteReader(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DbParameter[] parameters = new DbParameter[] { };
            return ExecuteReader(sql, CommandType.Text, parameters);
        }
        /// <summary>
        /// 创建DbDataReader数据流
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns></returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// 连接自动关闭:CommandBehavior.CloseConnection
        /// </remarks>
        public DbDataReader ExecuteReader(string sql, CommandType cmdtype)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DbParameter[] parameters = new DbParameter[] { };
            return ExecuteReader(sql, cmdtype, parameters);
        }
        /// <summary>
        /// 创建DbDataReader数据流
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns></returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// 连接自动关闭:CommandBehavior.CloseConnection
        /// </remarks>
        public DbDataReader ExecuteReader(string sql, DbParameter[] parameters)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            return ExecuteReader(sql, CommandType.Text, parameters);
        }
        /// <summary>
        /// 创建DbDataReader数据流
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns></returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// 连接自动关闭:CommandBehavior.CloseConnection
        /// </remarks>
        public DbDataReader ExecuteReader(string sql, CommandType cmdtype, DbParameter[] parameters)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            // The reader keeps the connection after this using block disposes the command. The
            // caller must dispose the reader to close that connection.
            using (DbCommand cmd = CreateCommand(sql, cmdtype, parameters))
            {
                try
                {
                    // CloseConnection ties the connection's lifetime to the returned reader.
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch
                {
                    // When ExecuteReader throws, no reader owns the connection, so it is closed
                    // here before the exception propagates.
                    cmd.Connection.Close();
                    throw;
                }
            }
        }
        #endregion

        #region 返回数据集 DataSet
        /// <summary>
        /// 运行T-SQL,得到一个数据集
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <returns>包含结果的数据集</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataSet GetDataSet(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DbParameter[] parameters = new DbParameter[] { };
            return GetDataSet(sql, CommandType.Text, parameters);
        }
        /// <summary>
        /// 运行T-SQL,得到一个数据集
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <returns>包含结果的数据集</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataSet GetDataSet(string sql, CommandType cmdtype)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DbParameter[] parameters = new DbParameter[] { };
            return GetDataSet(sql, cmdtype, parameters);
        }
        /// <summary>
        /// 运行T-SQL,得到一个数据集
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns>包含结果的数据集</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataSet GetDataSet(string sql, DbParameter[] parameters)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            return GetDataSet(sql, CommandType.Text, parameters);
        }
        /// <summary>
        /// 运行T-SQL,得到一个数据集
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns>包含结果的数据集</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataSet GetDataSet(string sql, CommandType cmdtype, DbParameter[] parameters)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DataSet ds = new DataSet();
            DbDataAdapter da = null;
            try
            {
                da = CreateAdapter(sql, cmdtype, parameters);
                // Fill adds one table per result set, named "Table", "Table1" and so on. A
                // statement with no result set leaves the DataSet without tables.
                da.Fill(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the connection that CreateAdapter opened, whether Fill succeeded or
                // threw.
                if (da != null && da.SelectCommand != null
                  && da.SelectCommand.Connection != null)
                {
                    da.SelectCommand.Connection.Close();
                }
            }
            return ds;
        }

        /// <summary>
        /// 运营T-SQL,得到一个数据集
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <returns>包含结果的数据集</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataSet GetDataSet(string sql, int startIndex, int recordCount)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DataSet ds = new DataSet();
            DbDataAdapter da = null;
            try
            {
                da = CreateAdapter(sql, CommandType.Text, new DbParameter[] { });
                // Skips startIndex rows and keeps at most recordCount rows in a table named
                // "Table". For example, 20 and 10 keep zero-based rows 20 to 29, while the earlier
                // rows are still read from the server and discarded.
                da.Fill(ds, startIndex, recordCount, "Table");
            }
            finally
            {
                // Same cleanup as the other GetDataSet. Because there is no catch block,
                // exceptions reach the caller directly.
                if (da != null && da.SelectCommand != null
                  && da.SelectCommand.Connection != null)
                {
                    da.SelectCommand.Connection.Close();
                }
            }
            return ds;
        }

        /// <summary>
        /// 返回一个数据视图
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <returns>包含结果的Dataview</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataView GetDataView(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DbParameter[] parameters = new DbParameter[] { };
            // Tables[0] throws IndexOutOfRangeException when the statement returns no result set,
            // as with a plain UPDATE. The other view and table overloads behave the same way.
            DataView dv = GetDataSet(sql, CommandType.Text, parameters).Tables[0].DefaultView;
            return dv;
        }
        /// <summary>
        /// 返回一个数据视图
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <param name="cmdtype">SqlParameter对象</param>
        /// <returns>包含结果的Dataview</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataView GetDataView(string sql, CommandType cmdtype)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DbParameter[] parameters = new DbParameter[] { };
            DataView dv = GetDataSet(sql, cmdtype, parameters).Tables[0].DefaultView;
            return dv;
        }
        /// <summary>
        /// 返回一个数据视图
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns>包含结果的Dataview</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataView GetDataView(string sql, DbParameter[] parameters)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DataView dv = GetDataSet(sql, CommandType.Text, parameters).Tables[0].DefaultView;
            return dv;
        }
        /// <summary>
        /// 返回一个数据视图
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns>包含结果的Dataview</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataView GetDataView(string sql, CommandType cmdtype, DbParameter[] parameters)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DataView dv = GetDataSet(sql, cmdtype, parameters).Tables[0].DefaultView;
            return dv;
        }

        /// <summary>
        /// 返回一个数据视图
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns>包含结果的Dataview</returns>
        public DataView GetDataView(string sql, int startIndex, int recordCount)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            // The paged view covers only the rows that the paged Fill kept.
            return GetDataSet(sql, startIndex, recordCount).Tables[0].DefaultView;
        }
        #endregion

        #region 返回数据表 DataTable
        /// <summary>
        /// 返回数据表
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <returns>包含DataTable的DataSet</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataTable GetDataTable(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DbParameter[] parameters = new DbParameter[] { };
            DataTable dt = GetDataSet(sql, CommandType.Text, parameters).Tables[0];
            return dt;
        }
        /// <summary>
        /// 返回数据表
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <returns>包含DataTable的DataSet</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataTable GetDataTable(string sql, CommandType cmdtype)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DbParameter[] parameters = new DbParameter[] { };
            DataTable dt = GetDataSet(sql, cmdtype, parameters).Tables[0];
            return dt;
        }
        /// <summary>
        /// 返回数据表
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns>包含DataTable的DataSet</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataTable GetDataTable(string sql, DbParameter[] parameters)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DataTable dt = GetDataSet(sql, CommandType.Text, parameters).Tables[0];
            return dt;
        }

        /// <summary>
        /// 返回数据表
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <param name="parameters">SqlParameter对象</param>
        /// <returns>包含DataTable的DataSet</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataTable GetDataTable(string sql, CommandType cmdtype, DbParameter[] parameters)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DataTable dt = GetDataSet(sql, cmdtype, parameters).Tables[0];
            return dt;
        }

        /// <summary>
        /// 运行T-SQL,得到一个数据集
        /// </summary>
        /// <param name="sql">用来执行的存储过程名称或T-SQL语句</param>
        /// <returns>包含结果的数据集</returns>
        /// <remarks>
        /// 类型:CommandType.Text
        /// </remarks>
        public DataTable GetDataTable(string sql, int startIndex, int recordCount)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            // Returns the single "Table" that the paged GetDataSet overload fills.
            return GetDataSet(sql, startIndex, recordCount).Tables[0];
        }
        /// <summary>
        /// 返回制定条数的数据用于分页
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="sizeCount"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string sql, int sizeCount)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return null;
            }
            DataTable dt = this.GetDataSet(sql).Tables[0];
            // Can be negative when the query returns more rows than sizeCount. The check below
            // stops padding in that case.
            int DCount = sizeCount - dt.Rows.Count;

            // Pads with blank rows up to sizeCount but never truncates. With sizeCount 10, 7 rows
            // become 10 and 12 rows stay 12.
            if (dt.Rows.Count < sizeCount)
            {
                for (int i = 0; i < DCount; i++)
                {
                    DataRow dr = dt.NewRow();
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }
        /// <summary>
        /// 命令生成器
        /// </summary>
        /// <param name="da"></param>
        /// <returns></returns>
        public DbCommandBuilder CreateBuilder(DbDataAdapter da)
        {
            // The builder generates insert, update and delete commands from the adapter's
            // SelectCommand, so the adapter needs one before those commands are requested.
            DbCommandBuilder dcb = GetDbProviderFactory().CreateCommandBuilder();
            dcb.DataAdapter = da;
            return dcb;
        }
        #endregion
    }

}
