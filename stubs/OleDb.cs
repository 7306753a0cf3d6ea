// Stands in for the Jet/Access database engine behind System.Data.OleDb (Provider=Microsoft.Jet.OLEDB.4.0).
// Under Mono System.Data.OleDb throws NotImplementedException and there is no Jet provider, so these
// types (compiled into the program, they win over System.Data's: warning CS0436) hand the statements on
// to SQLite through Mono.Data.Sqlite. The ".mdb" named by Data Source is an SQLite database file; when it
// is absent it is built from the ".sql" script of the same name beside it (db\EibDB.sql).
// The Jet SQL the program writes is taken as Jet takes it: "delete * from T", "Index" as a bare column
// name, [name] brackets, and parameters bound by position in the order they stand in the text, where a
// parameter is "?", "@name" or any bare name that is no column (as Jet asks a value for it).
// Whole numbers come back as Int32, as Jet's Long Integer and AutoNumber columns do.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : Sqlite.State; }
        }

        public void Open()
        {
            string path = "";
            foreach (string part in ConnectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    path = part.Substring(eq + 1).Trim();
            }
            if (Path.DirectorySeparatorChar == '/')
                path = path.Replace('\\', '/');
            if (!File.Exists(path))
                Build(path);
            // Write-ahead log: as with Jet, a reader left open does not hold off writers.
            Sqlite = new SqliteConnection("Data Source=" + path + ";Journal Mode=WAL");
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite != null)
                Sqlite.Close();
        }

        public void Dispose()
        {
            Close();
        }

        // Builds the database file from the SQL script beside it.
        private static void Build(string path)
        {
            string script = Path.ChangeExtension(path, ".sql");
            if (!File.Exists(script))
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            // A log left by an earlier database file of this name would be replayed into the new one.
            File.Delete(path + "-wal");
            File.Delete(path + "-shm");
            using (SqliteConnection con = new SqliteConnection("Data Source=" + path))
            {
                con.Open();
                using (SqliteTransaction tran = con.BeginTransaction())
                {
                    SqliteCommand cmd = con.CreateCommand();
                    cmd.Transaction = tran;
                    cmd.CommandText = File.ReadAllText(script);
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                }
            }
        }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal List<OleDbParameter> List = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value)
        {
            List.Add(value);
            return value;
        }

        public void Clear()
        {
            List.Clear();
        }
    }

    public class OleDbCommand
    {
        private static readonly Regex Token = new Regex(@"'(?:[^']|'')*'|\[[^\]]*\]|@\w+|\?|[A-Za-z_]\w*");
        private static readonly Regex NoColumn = new Regex(@"no such column: (\w+)$");

        public OleDbCommand()
        {
            Parameters = new OleDbParameterCollection();
        }

        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return Run(cmd => cmd.ExecuteNonQuery());
        }

        public object ExecuteScalar()
        {
            return JetValue(Run(cmd => cmd.ExecuteScalar()));
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Run(cmd => cmd.ExecuteReader(behavior)));
        }

        // Runs the statement; a bare name SQLite finds no column for becomes one more parameter, and
        // the statement is run again.
        private T Run<T>(Func<SqliteCommand, T> execute)
        {
            List<string> names = new List<string>();
            while (true)
            {
                SqliteCommand cmd = Connection.Sqlite.CreateCommand();
                int count = 0;
                cmd.CommandText = ToSqlite(CommandText, names, ref count);
                if (count > Parameters.List.Count)
                    throw new InvalidOperationException("No value given for one or more required parameters.");
                for (int i = 0; i < count; i++)
                    cmd.Parameters.Add(new SqliteParameter("@p" + i, Parameters.List[i].Value));
                try
                {
                    return execute(cmd);
                }
                catch (SqliteException ex)
                {
                    Match m = NoColumn.Match(ex.Message);
                    if (!m.Success || names.Contains(m.Groups[1].Value))
                        throw;
                    names.Add(m.Groups[1].Value);
                }
            }
        }

        // Jet SQL to SQLite: "delete * from" loses its "*", a bare Index is bracketed, and every
        // parameter becomes @p0, @p1, ... in the order it stands in the text.
        private static string ToSqlite(string sql, List<string> names, ref int count)
        {
            int n = 0;
            sql = Regex.Replace(sql, @"^\s*delete\s+\*\s+from\b", "delete from", RegexOptions.IgnoreCase);
            sql = Token.Replace(sql, m =>
            {
                string t = m.Value;
                if (t[0] == '@' || t == "?" || names.Contains(t))
                    return "@p" + n++;
                if (t.Equals("Index", StringComparison.OrdinalIgnoreCase))
                    return "[Index]";
                return t;
            });
            count = n;
            return sql;
        }

        // SQLite gives whole numbers as Int64; Jet gives Int32.
        internal static object JetValue(object value)
        {
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                return (int)(long)value;
            return value;
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool HasRows
        {
            get { return reader.HasRows; }
        }

        public object this[int i]
        {
            get { return GetValue(i); }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public object GetValue(int i)
        {
            return OleDbCommand.JetValue(reader.GetValue(i));
        }

        public void Close()
        {
            reader.Close();
        }
    }
}
