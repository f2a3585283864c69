/*
 * Wraps a MySQL database as a DataSet of tables, each paired with a MySqlDataAdapter holding the
 * SELECT that fills it. Connection details come from the setters or from ReadConnectionFile, which
 * reads four lines over FTP. The Server, Database, User and Password getters add their key
 * prefixes, and ConnectionString joins them. The ReadTable and ReadTables overloads build a SELECT
 * per table, register it through SetAdapter, then call Read, which opens one connection and fills
 * the tables. Write pushes changes back with commands generated from each adapter's SELECT.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Animation;
using TorroNix;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace TriviaEngine.Coms
{
    public class Sql : IDisposable
    {
        /// <summary>
        /// Owns every table handed out by Tables and the indexers; Dispose releases it and sets it
        /// to null, so any later member call on the instance throws NullReferenceException.
        /// </summary>
        private DataSet _ds = new DataSet();
        /// <summary>
        /// Runs parallel to _ds.Tables: the adapter at index i fills and updates the table at index
        /// i. Every lookup goes through IndexOf on the table collection, so adding or removing a
        /// table without changing this list at the same index sends queries to the wrong table.
        /// </summary>
        private List<MySqlDataAdapter> _adapters = new List<MySqlDataAdapter>();
        /// <summary>
        /// Reads Connection details from an file located on the server.
        /// </summary>
        public async Task ReadConnectionFile(string ConnectionFile)
        {
            // The file is fetched only when FentetorApp.IsOnline; otherwise the name is just kept
            // in _connectionFile and no connection field is set by this call.
            if (FentetorApp.IsOnline)
            {
                // Ftp is static, so these values replace whatever the shared FTP settings held
                // before, for every later caller.
                Ftp.Username = "ftpuser@files-server.example";
                Ftp.Password = "<FTP_PASSWORD>";
                Ftp.FtpUrl = "ftp.files-server.example/DatabaseConnections";

                // Ftp.ReadFile splits on CR and LF and drops empty lines, so blank lines do not
                // shift the fields; fewer than four non-empty lines makes the indexing below throw
                // IndexOutOfRangeException.
                var Details = (await Ftp.ReadFile(ConnectionFile)).ToArray();

                // Lines map in order to server, database, user and password; each setter stores
                // the bare value and the prefix is added only when read.
                Server = Details[0];
                Database = Details[1];
                User = Details[2];
                Password = Details[3];
            }
            else
            {
                _connectionFile = ConnectionFile;
            }


        }
        /// <summary>
        /// Example: setting Server to "db1" makes the private getter return "Server=db1;"; left
        /// unset it returns "Server=;". Only ConnectionString reads these getters.
        /// </summary>
        private string _server;
        /// <summary>
        /// The SQL Server's ip address as a string.
        /// </summary>
        public string Server { private get { return "Server=" + _server + ";"; } set { _server = value; } }
        /// <summary>
        /// The getter yields "Database=&lt;value&gt;;" in the same way.
        /// </summary>
        private string _database;
        /// <summary>
        /// The database already created on the Database Server.
        /// </summary>
        public string Database { private get { return "Database=" + _database + ";"; } set { _database = value; } }
        /// <summary>
        /// The getter yields "Uid=&lt;value&gt;;" in the same way.
        /// </summary>
        private string _user;
        /// <summary>
        /// The Database user with access to the database.
        /// </summary>
        public string User { private get { return "Uid=" + _user + ";"; } set { _user = value; } }
        /// <summary>
        /// The getter yields "Pwd=&lt;value&gt;;" in the same way.
        /// </summary>
        private string _password;
        /// <summary>
        /// The database user's password with access to the database.
        /// </summary>
        public string Password { private get { return "Pwd=" + _password + ";"; } set { _password = value; } }
        private string _connectionFile;
        /// <summary>
        /// Disposes the DataAdapters and frees resources used.
        /// </summary>
        public void Dispose()
        {
            // The DataSet and every adapter are disposed before the fields are cleared, so nothing
            // stays open once the references are dropped.
            _ds.Dispose();
            _adapters.ForEach(A => A.Dispose());
            _adapters.Clear();
            _adapters = null;
            _database = null;
            _password = null;
            _server = null;
            _user = null;
            _ds = null;
            GC.WaitForFullGCComplete();
        }
        /// <summary>
        /// Fills a designated table from the selector statement pointing to it
        /// </summary>
        public async Task Read(DataTable Table)
        {
            // Table must already be in the DataSet: IndexOf returns -1 otherwise, and indexing the
            // list with -1 throws ArgumentOutOfRangeException.
            var Adapter = _adapters[Tables.IndexOf(Table)];
            using (var MSQCon = new MySqlConnection(ConnectionString))
            {
                await MSQCon.OpenAsync();
                // The overloads create commands with no connection, so the adapter is bound to
                // this freshly opened connection on each read.
                Adapter.SelectCommand.Connection = MSQCon;

                try
                {
                    // Cleared first so rows from an earlier read are not kept; without a primary
                    // key Fill would append duplicates.
                    Table.Clear();
                    await Adapter.FillAsync(Table);
                }
                finally
                {
                    // Closed in finally so a failed fill still releases the connection; the using
                    // block disposes it as well.
                    await MSQCon.CloseAsync();
                }
            }
        }
        /// <summary>
        /// Fills each table in the Tables array from the selector statement above it
        /// </summary>
        /// <param name="Tables">An array of DataTables, string names or null.</param>
        public async Task Read(object[] Tables = null)
        {
            // One connection serves all fills; they are started without awaiting each in turn and
            // collected for Task.WhenAll.
            using (var MSQCon = new MySqlConnection(ConnectionString))
            {
                await MSQCon.OpenAsync();

                MySqlDataAdapter Adapter;
                List<Task> Tasks = new List<Task>();

                // Null reloads every table in the DataSet. Otherwise the branch follows the
                // array's runtime type: a string[] or DataTable[] passed as object[] matches, but
                // a plain object[] holding names or tables matches neither, so only the connection
                // is opened and closed.
                if (Tables == null)
                {
                    foreach (DataTable Table in _ds.Tables)
                    {
                        Adapter = _adapters[this.Tables.IndexOf(Table)];
                        Adapter.SelectCommand.Connection = MSQCon;
                        Table.Clear();
                        Tasks.Add(Adapter.FillAsync(Table));
                    }
                }
                else if (Tables is string[])
                    foreach (string Table in Tables)
                    {
                        // Each named table's adapter sits at that table's position in the DataSet.
                        Adapter = _adapters[this.Tables.IndexOf(Table)];
                        Adapter.SelectCommand.Connection = MSQCon;
                        // The table is already in the DataSet (SetAdapter put it there); it is
                        // cleared so a reload does not append the same rows a second time.
                        _ds.Tables[Table].Clear();
                        // This overload fills the DataSet table with that name, the same one
                        // cleared above.
                        Tasks.Add(Adapter.FillAsync(_ds, Table));

                    }
                else if (Tables is DataTable[])
                    foreach (DataTable Table in Tables)
                    {
                        Adapter = _adapters[this.Tables.IndexOf(Table)];
                        Adapter.SelectCommand.Connection = MSQCon;
                        Table.Clear();
                        Tasks.Add(Adapter.FillAsync(Table));
                    }

                try
                {
                    // WhenAll waits for every fill and rethrows if any failed; the finally still
                    // closes the connection.
                    await Task.WhenAll(Tasks);
                }
                finally
                {
                    await MSQCon.CloseAsync();
                }
            }
        }
        /// <summary>
        /// Doubles each backtick so a name fits inside backtick quoting: "a`b" becomes "a``b", used
        /// as `a``b`. Null stays null.
        /// </summary>
        private static string EscapeIdentifier(string Name)
        {
            return Name?.Replace("`", "``");
        }
        #region Method Overloads
        #region Read-related
        /// <summary>
        /// The single-table overloads wrap their arguments in one-element arrays and defer to the
        /// matching ReadTables overload.
        /// </summary>
        public async Task ReadTable(string Table)
        {
            await ReadTables(new string[] { Table });
        }
        public async Task ReadTable(string Table, string OrderBy)
        {
            await ReadTables(new string[] { Table }, new string[] { OrderBy });
        }
        public async Task ReadTable(string Table, string Filter, object[] Parameters)
        {
            await ReadTables(new string[] { Table }, new string[] { Filter }, new object[][] { Parameters });
        }
        public async Task ReadTable(string Table, string Filter, object[] Parameters, string OrderBy)
        {
            await ReadTables(new string[] { Table }, new string[] { Filter }, new object[][] { Parameters }, new string[] { OrderBy });
        }
        /// <summary>
        /// Replaces the adapter of a table already in the DataSet and never adds one, so Table must
        /// have been read before through another overload; Params must be non-null because its
        /// Length is read unchecked.
        /// </summary>
        public async Task ReadTable(DataTable Table, string Filter, object[] Params, string OrderBy = null)
        {
            var Selector = new MySqlDataAdapter();
            // Example: table "Q", filter "Id > @param_val_0" and OrderBy "Score" give SELECT *
            // FROM `Q` AS `Q` WHERE Id > @param_val_0 ORDER BY `Score` ASC;
            string SQL = string.Format("SELECT * FROM `{0}` AS `{0}` WHERE {1}", EscapeIdentifier(Table.TableName), Filter);
            SQL += string.IsNullOrEmpty(OrderBy) ? ";" : string.Format(" ORDER BY `{0}` ASC;", EscapeIdentifier(OrderBy));
            Selector.SelectCommand = new MySqlCommand(SQL) { CommandType = CommandType.Text };
            for (int i = 0; i < Params.Length; i++)
                Selector.SelectCommand.Parameters.AddWithValue("@param_val_" + i.ToString(), Params[i]);

            // The old adapter is disposed, then replaced at the same index, so the two lists stay
            // aligned.
            _adapters[_ds.Tables.IndexOf(Table)].Dispose();
            _adapters[_ds.Tables.IndexOf(Table)] = Selector;

            await Read(Table);
        }
        /// <summary>
        /// Puts the adapter at its table's position in the DataSet, replacing the one read before;
        /// a table read for the first time is added to the DataSet and its adapter appended.
        /// </summary>
        private void SetAdapter(string Table, MySqlDataAdapter Selector)
        {
            // Example: with tables A, B and adapters a, b, reading "C" finds -1, adds C at index 2
            // and appends its adapter at index 2. Reading "A" again disposes a and puts the new
            // adapter at 0. This holds only while both lists have the same count.
            int Index = _ds.Tables.IndexOf(Table);
            if (Index < 0)
            {
                _ds.Tables.Add(Table);
                _adapters.Add(Selector);
            }
            else
            {
                _adapters[Index].Dispose();
                _adapters[Index] = Selector;
            }
        }
        /// <summary>
        /// Builds a plain SELECT * per name, then reloads exactly those names through
        /// Read(object[]), whose string[] branch clears and fills each.
        /// </summary>
        public async Task ReadTables(string[] Tables)
        {
            string SQL = "";
            MySqlDataAdapter Selector;
            foreach (string table in Tables)
            {
                Selector = new MySqlDataAdapter();
                SQL = string.Format("SELECT * FROM `{0}` AS `{0}`;", EscapeIdentifier(table));
                Selector.SelectCommand = new MySqlCommand(SQL) { CommandType = CommandType.Text };
                SetAdapter(table, Selector);
            }
            await Read(Tables);
        }
        public async Task ReadTables(string[] Tables, string[] OrderBy)
        {
            string SQL = "";
            string OrderBySQL = String.Empty;
            MySqlDataAdapter Selector;
            int i;
            foreach (string table in Tables)
            {
                Selector = new MySqlDataAdapter();
                // i is the position of the first equal name, so OrderBy must be at least as long
                // as Tables and aligned with it; a repeated name reuses its first entry.
                i = Tables.ToList().IndexOf(table);
                SQL = string.Format("SELECT * FROM `{0}` AS `{0}`", EscapeIdentifier(table));
                OrderBySQL = OrderBy[i];

                // A null or empty entry adds no ORDER BY clause.
                if (string.IsNullOrEmpty(OrderBySQL))
                {
                    SQL += ";";
                }
                else { SQL += string.Format(" ORDER BY `{0}` ASC;", EscapeIdentifier(OrderBySQL)); }
                Selector.SelectCommand = new MySqlCommand(SQL) { CommandType = CommandType.Text };
                SetAdapter(table, Selector);
            }
            await Read(Tables);
        }
        public async Task ReadTables(string[] Tables, string[] Filters, object[][] Parameters)
        {
            MySqlDataAdapter Selector;
            int I;
            string SQL = "";
            string WhereClause = null;
            object[] Params = null;
            foreach (string table in Tables)
            {
                Selector = new MySqlDataAdapter();
                // Filters and Parameters are read at the same position as the table name, so all
                // three arrays must line up.
                I = Tables.ToList().IndexOf(table);
                WhereClause = Filters[I];
                Params = Parameters[I];
                SQL = string.Format("SELECT * FROM `{0}` AS `{0}` WHERE ", EscapeIdentifier(table));

                // With no filter the clause becomes "WHERE 1", which keeps every row: table "T"
                // gives SELECT * FROM `T` AS `T` WHERE 1;
                if (string.IsNullOrEmpty(WhereClause))
                {
                    SQL += "1;";
                }
                else { SQL += WhereClause + ";"; }

                Selector.SelectCommand = new MySqlCommand(SQL) { CommandType = CommandType.Text };
                // A null parameter array binds nothing, so its filter must then reference no
                // @param_val_ names.
                if (Params != null)
                    for (int i = 0; i < Params.Length; i++)
                        Selector.SelectCommand.Parameters.AddWithValue("@param_val_" + i.ToString(), Params[i]);

                SetAdapter(table, Selector);
            }
            await Read(Tables);
        }
        /// <summary>
        /// Combines both rules: filter "" and OrderBy "Name" on table "T" give SELECT * FROM `T` AS
        /// `T` WHERE 1 ORDER BY `Name` ASC;
        /// </summary>
        public async Task ReadTables(string[] Tables, string[] Filters, object[][] Parameters, string[] OrderBys)
        {
            MySqlDataAdapter Selector = null;
            int I = 0;
            string SQL = string.Empty;
            string Filter = string.Empty;
            string OrderBy = string.Empty;
            object[] Params = null;
            foreach (string table in Tables)
            {
                Selector = new MySqlDataAdapter();
                I = Tables.ToList().IndexOf(table);
                Filter = Filters[I];
                OrderBy = OrderBys[I];
                Params = Parameters[I];

                SQL = string.Format("SELECT * FROM `{0}` AS `{0}` WHERE ", EscapeIdentifier(table));
                if (string.IsNullOrEmpty(Filter))
                {
                    SQL += "1";
                }
                else
                {
                    SQL += Filter;
                }
                if (string.IsNullOrEmpty(OrderBy))
                {
                    SQL += ";";
                }
                else { SQL += string.Format(" ORDER BY `{0}` ASC;", EscapeIdentifier(OrderBy)); }

                Selector.SelectCommand = new MySqlCommand(SQL) { CommandType = CommandType.Text };
                if (Params != null)
                    for (int i = 0; i < Params.Length; i++)
                        Selector.SelectCommand.Parameters.AddWithValue("@param_val_" + i.ToString(), Params[i]);

                SetAdapter(table, Selector);
            }
            await Read(Tables);
        }
        #endregion
        #region Write-related
        /// <summary>
        /// Saves pending row changes of every table over one connection. MySqlCommandBuilder
        /// derives its commands from the adapter's SELECT, which needs the selected table to have a
        /// primary key or unique column. Only UpdateCommand is set here; inserts and deletes rely
        /// on the builder staying attached to the adapter.
        /// </summary>
        public async Task Write()
        {
            using (var MSQCon = new MySqlConnection(ConnectionString))
            {

                await MSQCon.OpenAsync();
                MySqlDataAdapter Adapter;
                List<Task> Tasks = new List<Task>();
                foreach (DataTable Table in _ds.Tables)
                {

                    Adapter = _adapters[Tables.IndexOf(Table)];

                    MySqlCommandBuilder CmdBuilder = new MySqlCommandBuilder(Adapter);
                    Adapter.UpdateCommand = CmdBuilder.GetUpdateCommand();
                    // The generated command carries no connection, so it is bound here before
                    // UpdateAsync applies the row states of Table.
                    Adapter.UpdateCommand.Connection = MSQCon;
                    Tasks.Add(Adapter.UpdateAsync(Table));
                }
                try
                {
                    await Task.WhenAll(Tasks);
                }
                finally
                {
                    await MSQCon.CloseAsync();
                }
            }
        }
        /// <summary>
        /// Same as Write() for one table, which must already be in the DataSet.
        /// </summary>
        public async Task Write(DataTable Table)
        {
            var Adapter = _adapters[Tables.IndexOf(Table)];
            using (var MSQCon = new MySqlConnection(ConnectionString))
            {
                await MSQCon.OpenAsync();
                MySqlCommandBuilder CmdBuilder = new MySqlCommandBuilder(Adapter);
                Adapter.UpdateCommand = CmdBuilder.GetUpdateCommand();
                Adapter.UpdateCommand.Connection = MSQCon;
                try
                {
                    await Adapter.UpdateAsync(Table);
                }
                finally
                {
                    await MSQCon.CloseAsync();
                }
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Retrieves the tables contained in the internal DataSet
        /// </summary>
        public DataTableCollection Tables => _ds.Tables;
        /// <summary>
        /// Names are checked first, so a missing table throws InvalidOperationException rather than
        /// the null that DataTableCollection returns.
        /// </summary>
        public DataTable this[string key]
        {
            get
            {
                if ((from DataTable DT in _ds.Tables select DT.TableName).Contains(key))
                    return _ds.Tables[key];
                else
                    throw new InvalidOperationException($"Cannot retrieve table {key} : Table does not exist.");
            }
        }
        /// <summary>
        /// uint rules out negatives, so only the upper bound Tables.Count needs checking.
        /// </summary>
        public DataTable this[uint index]
        {
            get
            {
                if (index < _ds.Tables.Count)
                    return _ds.Tables[(int)index];
                else
                    throw new InvalidOperationException($"Cannot retrieve table indexed at {index} : Index is out of range.");
            }
        }
        /// <summary>
        /// Example: "db1", "trivia", "u", "p" give "Server=db1;Database=trivia;Uid=u;Pwd=p;Convert
        /// Zero Datetime=true". The last option turns zero MySQL dates into DateTime.MinValue
        /// instead of throwing.
        /// </summary>
        private string ConnectionString { get { return Server + Database + User + Password + "Convert Zero Datetime=true"; } }
        /// <summary>
        /// Queries the server clock synchronously on every read, with its own connection and
        /// DataSet. UNIX_TIMESTAMP() returns seconds since the Unix epoch, so the result is the
        /// time elapsed since then.
        /// </summary>
        public TimeSpan Now
        {
            get
            {
                using (var DS = new DataSet())
                    using (var MSQCon = new MySqlConnection(ConnectionString))
                        using (var MSQDA = new MySqlDataAdapter("SELECT UNIX_TIMESTAMP() AS NOW", MSQCon))
                        {
                            MSQCon.Open();
                            MSQDA.Fill(DS);
                            // Field<long> needs NOW to arrive as a 64-bit integer; any other type
                            // throws InvalidCastException.
                            return TimeSpan.FromSeconds(DS.Tables.Cast<DataTable>().First().AsEnumerable().First().Field<long>("NOW"));
                        }
            }
        }
    }
}
