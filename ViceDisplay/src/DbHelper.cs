using System;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;
using MySqlConnector;

namespace ViceDisplay
{
    /// <summary>
    /// 参数表 vice_param（见 ViceParam.sql）的读写
    /// </summary>
    public interface IDbHelper
    {
        Dictionary<string, string> LoadParamFromLocalDb(List<string> keys);

        Dictionary<string, string> LoadParamFromServerDb(List<string> keys);

        bool SaveParamToLocalDb(Dictionary<string, string> keyValues);

        bool SaveParamToServerDb(Dictionary<string, string> keyValues);
    }

    /// <summary>
    /// 本地库：SQLite（StartParam.LocalConnStr）；服务器库：MariaDB（StartParam.ServerConnStr）
    /// </summary>
    public class DbHelper : IDbHelper
    {
        /// <summary>
        /// Each call opens a new connection, and Load or Save disposes it.
        /// </summary>
        public Dictionary<string, string> LoadParamFromLocalDb(List<string> keys)
        {
            return Load(new SqliteConnection(StartParam.LocalConnStr), keys);
        }

        public Dictionary<string, string> LoadParamFromServerDb(List<string> keys)
        {
            return Load(new MySqlConnection(StartParam.ServerConnStr), keys);
        }

        public bool SaveParamToLocalDb(Dictionary<string, string> keyValues)
        {
            return Save(new SqliteConnection(StartParam.LocalConnStr), keyValues);
        }

        public bool SaveParamToServerDb(Dictionary<string, string> keyValues)
        {
            return Save(new MySqlConnection(StartParam.ServerConnStr), keyValues);
        }

        /// <summary>
        /// Takes ownership of connection and disposes it. Keys that are missing or hold NULL are
        /// left out of the result. Failures are thrown, not logged.
        /// </summary>
        internal static Dictionary<string, string> Load(DbConnection connection, List<string> keys)
        {
            var result = new Dictionary<string, string>();
            using (connection)
            {
                connection.Open();
                DbCommand command = connection.CreateCommand();
                command.CommandText = "SELECT param_value FROM vice_param WHERE param_key = @key";
                // One command and one parameter serve every key; only the value changes on each
                // pass.
                DbParameter key = AddParameter(command, "@key");
                foreach (string k in keys)
                {
                    key.Value = k;
                    object value = command.ExecuteScalar();
                    if (value != null && value != DBNull.Value)
                    {
                        // A key listed twice overwrites its own entry.
                        result[k] = value.ToString();
                    }
                }
            }
            return result;
        }

        static DbParameter AddParameter(DbCommand command, string name)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Any failure, including Open, is logged and gives false. Rows written before the failure
        /// stay, because no transaction is used.
        /// </summary>
        internal static bool Save(DbConnection connection, Dictionary<string, string> keyValues)
        {
            try
            {
                using (connection)
                {
                    connection.Open();
                    DbCommand command = connection.CreateCommand();
                    // REPLACE INTO overwrites a row whose key already exists, and both SQLite and
                    // MariaDB accept it.
                    command.CommandText = "REPLACE INTO vice_param (param_key, param_value) VALUES (@key, @value)";
                    DbParameter key = AddParameter(command, "@key");
                    DbParameter value = AddParameter(command, "@value");
                    foreach (var pair in keyValues)
                    {
                        key.Value = pair.Key;
                        value.Value = pair.Value;
                        command.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.WriteErrLog(ex);
                return false;
            }
        }
    }

    /// <summary>
    /// TDLS、TDCY 版：只有本地库（StartParam.LocalConnStr），无服务器库
    /// </summary>
    public class TDDbHelper : IDbHelper
    {
        public Dictionary<string, string> LoadParamFromLocalDb(List<string> keys)
        {
            return DbHelper.Load(new SqliteConnection(StartParam.LocalConnStr), keys);
        }

        /// <summary>
        /// This edition has no server database, so loading returns an empty set and saving returns
        /// false.
        /// </summary>
        public Dictionary<string, string> LoadParamFromServerDb(List<string> keys)
        {
            return new Dictionary<string, string>();
        }

        public bool SaveParamToLocalDb(Dictionary<string, string> keyValues)
        {
            return DbHelper.Save(new SqliteConnection(StartParam.LocalConnStr), keyValues);
        }

        public bool SaveParamToServerDb(Dictionary<string, string> keyValues)
        {
            return false;
        }
    }
}
