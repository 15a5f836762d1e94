// Stand-in for the application server's client: runs the SQL on a SQLite file.
#region

using System.Collections;
using System.Data;
using Microsoft.Data.Sqlite;

#endregion

namespace ApServerProvider
{
    public class RemotingProxy
    {
        public enum RecordStatus { Enabled, Disabled }

        private readonly SqliteConnection _connection;

        public RemotingProxy(string file)
        {
            _connection = new SqliteConnection("Data Source=" + file);
            _connection.Open();
            GetDataTable("attach database @file as dbo", new Hashtable { { "@file", file } });
        }

        public string GetStatusString(RecordStatus status)
        {
            return status == RecordStatus.Enabled ? "enabled='Y'" : "enabled='N'";
        }

        public DataTable GetDataTable(string sql, Hashtable ht = null)
        {
            SqliteCommand command = new SqliteCommand(sql, _connection);
            foreach (DictionaryEntry entry in ht ?? new Hashtable())
            {
                command.Parameters.AddWithValue((string)entry.Key, entry.Value);
            }
            DataTable dataTable = new DataTable();
            dataTable.Load(command.ExecuteReader());
            return dataTable;
        }
    }
}
