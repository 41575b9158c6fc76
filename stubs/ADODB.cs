// Stand-in for the ADODB COM library (Connection, Recordset), which does not run under Mono; see
// README. It runs the program's SQL on the ERP stand-in's PostgreSQL database through Npgsql.
using System;
using System.Collections.Generic;
using Npgsql;

namespace ADODB
{
    public enum CursorLocationEnum
    {
        adUseServer = 2,
        adUseClient = 3
    }

    public enum CursorTypeEnum
    {
        adOpenForwardOnly = 0,
        adOpenStatic = 3
    }

    public enum LockTypeEnum
    {
        adLockReadOnly = 1
    }

    /// <summary>
    /// One open database connection. Access is serialised with a lock, because the program uses
    /// it from the UI thread and from a BackgroundWorker.
    /// </summary>
    public class Connection
    {
        private readonly NpgsqlConnection polaczenie;
        private readonly object blokada = new object();

        public Connection(string connectionString)
        {
            polaczenie = new NpgsqlConnection(connectionString);
            polaczenie.Open();
        }

        /// <summary>
        /// Runs a query and returns all its rows; column names match ignoring case and SQL NULL
        /// comes back as DBNull.Value.
        /// </summary>
        internal List<Dictionary<string, object>> Zapytanie(string sql, params NpgsqlParameter[] parametry)
        {
            var wiersze = new List<Dictionary<string, object>>();
            lock (blokada)
            {
                using (var polecenie = new NpgsqlCommand(sql, polaczenie))
                {
                    polecenie.Parameters.AddRange(parametry);
                    using (var czytnik = polecenie.ExecuteReader())
                    {
                        while (czytnik.Read())
                        {
                            var wiersz = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                            for (int i = 0; i < czytnik.FieldCount; i++)
                            {
                                wiersz[czytnik.GetName(i)] = czytnik.GetValue(i);
                            }
                            wiersze.Add(wiersz);
                        }
                    }
                }
            }
            return wiersze;
        }

        /// <summary>
        /// Runs a statement that returns no rows.
        /// </summary>
        internal void Wykonaj(string sql, params NpgsqlParameter[] parametry)
        {
            lock (blokada)
            {
                using (var polecenie = new NpgsqlCommand(sql, polaczenie))
                {
                    polecenie.Parameters.AddRange(parametry);
                    polecenie.ExecuteNonQuery();
                }
            }
        }

        internal void Zamknij()
        {
            lock (blokada)
            {
                polaczenie.Close();
            }
        }
    }

    public class Field
    {
        public object Value { get; }

        internal Field(object wartosc)
        {
            Value = wartosc;
        }
    }

    public class Fields
    {
        private readonly Recordset rst;

        internal Fields(Recordset rst)
        {
            this.rst = rst;
        }

        public Field this[string nazwa]
        {
            get
            {
                var wiersz = rst.BiezacyWiersz();
                if (!wiersz.TryGetValue(nazwa, out object wartosc))
                {
                    throw new IndexOutOfRangeException("Nie można odnaleźć elementu \"" + nazwa + "\" w kolekcji.");
                }
                return new Field(wartosc);
            }
        }
    }

    /// <summary>
    /// Reads all rows at Open and keeps them in memory; the reader is closed straight away.
    /// </summary>
    public class Recordset
    {
        private List<Dictionary<string, object>> wiersze = new List<Dictionary<string, object>>();
        private int pozycja;

        public CursorLocationEnum CursorLocation { get; set; } = CursorLocationEnum.adUseServer;

        public Fields Fields { get; }

        public Recordset()
        {
            Fields = new Fields(this);
        }

        public bool EOF => pozycja >= wiersze.Count;

        public void Open(string sql, Connection conn, CursorTypeEnum cursor, LockTypeEnum lockType, int options = -1)
        {
            wiersze = conn.Zapytanie(sql);
            pozycja = 0;
        }

        public void MoveNext()
        {
            pozycja++;
        }

        public void Close()
        {
            wiersze = new List<Dictionary<string, object>>();
            pozycja = 0;
        }

        internal Dictionary<string, object> BiezacyWiersz()
        {
            return wiersze[pozycja];
        }
    }

    public class RecordsetClass : Recordset
    {
    }
}
