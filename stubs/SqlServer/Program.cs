// Stand-in for Microsoft SQL Server, which cannot be had here. It listens on a loopback TCP port
// (1433 unless --port says otherwise) and speaks as much TDS 7.4 as the SqlClient that Mono ships
// uses for Ixrolia Dormemex's MSSQL class: pre-login without encryption, login, SQL batches and
// the sp_executesql RPC. It answers only the statements that MSSQL.cs sends (the sysdatabases
// list, the user tables list and EXEC sp_help @objname), and an error for anything else.
// The work is handed on to a local MariaDB server (--mariadb host:port, 127.0.0.1:3306 unless
// said otherwise): the login's user and password log in to MariaDB, a SQL Server database is a
// MariaDB database and its schema is dbo.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using MySqlConnector;

namespace SqlServerStandIn
{
    static class Program
    {
        static string ServidorMariaDb = "127.0.0.1";
        static uint PuertoMariaDb = 3306;

        static void Main(string[] args)
        {
            int Puerto = 1433;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                    Puerto = int.Parse(args[i + 1]);
                else if (args[i] == "--mariadb")
                {
                    string[] Partes = args[i + 1].Split(':');
                    ServidorMariaDb = Partes[0];
                    PuertoMariaDb = Partes.Length > 1 ? uint.Parse(Partes[1]) : 3306;
                }
            }
            // Listens only on the loopback address, so unlike SQL Server it takes no connections
            // from other machines.
            var Escucha = new TcpListener(IPAddress.Loopback, Puerto);
            Escucha.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + Puerto + ", MariaDB at " + ServidorMariaDb + ":" + PuertoMariaDb);
            while (true)
            {
                TcpClient Cliente = Escucha.AcceptTcpClient();
                new Thread(() => new Sesion(Cliente).Atender()) { IsBackground = true }.Start();
            }
        }

        public static MySqlConnectionStringBuilder CadenaMariaDb()
        {
            return new MySqlConnectionStringBuilder { Server = ServidorMariaDb, Port = PuertoMariaDb };
        }
    }

    /// <summary>
    /// A SQL Server error, sent as an ERROR token.
    /// </summary>
    class ErrorSql : Exception
    {
        public readonly int Numero;

        public ErrorSql(int Numero, string Mensaje) : base(Mensaje)
        {
            this.Numero = Numero;
        }
    }

    /// <summary>
    /// One client connection and its MariaDB connection.
    /// </summary>
    class Sesion
    {
        const string ListaBases = "SELECT name from master..sysdatabases order by name";
        const string ListaTablas = "SELECT CASE WHEN TABLE_SCHEMA = @schema THEN TABLE_NAME ELSE TABLE_SCHEMA + '.' + TABLE_NAME END AS name " +
                                   "FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = @type ORDER BY name";
        const string Ayuda = "EXEC sp_help @objname";

        readonly TcpClient Cliente;
        MySqlConnection Conexion;
        int TamanoPaquete = 4096;

        public Sesion(TcpClient Cliente)
        {
            this.Cliente = Cliente;
        }

        public void Atender()
        {
            try
            {
                using (Cliente)
                using (var Red = Cliente.GetStream())
                {
                    byte Tipo;
                    for (byte[] Datos = Tds.Leer(Red, out Tipo); Datos != null; Datos = Tds.Leer(Red, out Tipo))
                    {
                        var R = new Respuesta();
                        bool Seguir = true;
                        switch (Tipo)
                        {
                            case Tds.PreLogin:
                                Tds.Enviar(Red, Tds.Tabular, Tds.RespuestaPreLogin(), TamanoPaquete);
                                continue;
                            case Tds.Login7:
                                Seguir = Entrar(Datos, R);
                                break;
                            case Tds.SqlBatch:
                                Ejecutar(R, false, () => Lote(Tds.LeerLote(Datos), R));
                                break;
                            case Tds.Rpc:
                                Ejecutar(R, true, () => Procedimiento(Datos, R));
                                break;
                            case Tds.Attention:
                                R.Fin(0xFD, Tds.DoneAttention, 0, 0);
                                break;
                            default:
                                Ejecutar(R, false, () => { throw new ErrorSql(4002, "The incoming tabular data stream (TDS) protocol stream is incorrect."); });
                                break;
                        }
                        Tds.Enviar(Red, Tds.Tabular, R.Bytes(), TamanoPaquete);
                        if (!Seguir)
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                Console.Error.WriteLine("Session ended: " + Ex.Message);
            }
            finally
            {
                if (Conexion != null)
                    Conexion.Dispose();
            }
        }

        /// <summary>
        /// LOGIN7: logs in to MariaDB with the same user and password. A refused login is SQL
        /// Server's error 18456, an unknown database its error 4060.
        /// </summary>
        bool Entrar(byte[] Datos, Respuesta R)
        {
            string Usuario, Clave, BaseDatos;
            int Tamano;
            Tds.LeerLogin(Datos, out Usuario, out Clave, out BaseDatos, out Tamano);
            // MariaDB has no master database, so a login to master, like one naming no database,
            // opens the connection with no default database.
            if (BaseDatos == "" || BaseDatos.Equals("master", StringComparison.OrdinalIgnoreCase))
                BaseDatos = "";
            var Cadena = Program.CadenaMariaDb();
            Cadena.UserID = Usuario;
            Cadena.Password = Clave;
            Cadena.Database = BaseDatos;
            try
            {
                Conexion = new MySqlConnection(Cadena.ConnectionString);
                Conexion.Open();
            }
            catch (MySqlException Ex)
            {
                if (Ex.ErrorCode == MySqlErrorCode.UnknownDatabase)
                    R.Error(4060, 11, "Cannot open database \"" + BaseDatos + "\" requested by the login. The login failed.");
                R.Error(18456, 14, "Login failed for user '" + Usuario + "'.");
                R.Fin(0xFD, Tds.DoneError, 0, 0);
                return false;
            }
            R.CambioEntorno(1, BaseDatos == "" ? "master" : BaseDatos, "master");
            R.Intercalacion();
            R.CambioEntorno(4, Tamano.ToString(), TamanoPaquete.ToString());
            R.LoginAck();
            R.Fin(0xFD, 0, 0, 0);
            TamanoPaquete = Tamano;
            return true;
        }

        /// <summary>
        /// Runs a request; an error becomes an ERROR token and a DONE (or, in a procedure, a
        /// DONEPROC) with its error bit.
        /// </summary>
        static void Ejecutar(Respuesta R, bool EsProcedimiento, Action Trabajo)
        {
            try
            {
                Trabajo();
                return;
            }
            catch (ErrorSql Ex)
            {
                R.Error(Ex.Numero, 16, Ex.Message);
            }
            catch (MySqlException Ex)
            {
                // A MariaDB failure is reported as error 50000 with MariaDB's own message, not as
                // the number SQL Server would give.
                R.Error(50000, 16, Ex.Message);
            }
            if (EsProcedimiento)
                R.EstadoRetorno(1);
            R.Fin(EsProcedimiento ? (byte)0xFE : (byte)0xFD, Tds.DoneError, 0, 0);
        }

        static bool Es(string Sql, string Conocida)
        {
            return Regex.Replace(Sql.Trim(), @"\s+", " ").Equals(Conocida, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Any statement outside the recognised few is refused with error 2812 instead of being run
        /// as SQL Server would run it.
        /// </summary>
        static ErrorSql NoAtendida(string Sql)
        {
            return new ErrorSql(2812, "This SQL Server stand-in answers only the statements of Ixrolia Dormemex, not: " + Sql);
        }

        void Lote(string Sql, Respuesta R)
        {
            if (!Es(Sql, ListaBases))
                throw NoAtendida(Sql);
            // The rows are MariaDB's schemas, its own system schemas among them, rather than SQL
            // Server's master, model, msdb and tempdb.
            R.Tabla(new[] { "name" }, Consultar("SELECT SCHEMA_NAME FROM information_schema.SCHEMATA ORDER BY SCHEMA_NAME"), 0xFD, false);
        }

        void Procedimiento(byte[] Datos, Respuesta R)
        {
            var Parametros = new List<KeyValuePair<string, object>>();
            string Nombre = Tds.LeerRpc(Datos, Parametros);
            string Sql = Nombre == "sp_executesql" && Parametros.Count > 0 ? (string)Parametros[0].Value : Nombre;
            Func<string, object> Valor = Clave => Parametros.Skip(2).First(p => p.Key.Equals(Clave, StringComparison.OrdinalIgnoreCase)).Value;
            // Every MariaDB table counts as being in schema dbo, so when another schema is asked
            // for, each name comes back prefixed with "dbo.".
            if (Nombre == "sp_executesql" && Es(Sql, ListaTablas))
            {
                string Esquema = (string)Valor("@schema");
                var Filas = Consultar("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = @tipo ORDER BY TABLE_NAME",
                                      "@tipo", Valor("@type"));
                R.Tabla(new[] { "name" }, Filas.Select(f => new object[] { Esquema == "dbo" ? f[0] : "dbo." + f[0] }).ToList(), 0xFF, true);
            }
            else if (Nombre == "sp_executesql" && Es(Sql, Ayuda))
                SpHelp((string)Valor("@objname"), R);
            else
                throw NoAtendida(Sql);
            R.EstadoRetorno(0);
            R.Fin(0xFE, 0, 0xE0, 0);
        }

        /// <summary>
        /// sp_help for a table, built from information_schema: the object, its columns, its
        /// identity, RowGuidCol, filegroup, its indexes (only when it has one) and its
        /// constraints in SQL Server's order: one row a DEFAULT, each FOREIGN KEY row followed by
        /// its REFERENCES row, and the PRIMARY KEY after them.
        /// </summary>
        void SpHelp(string Objeto, Respuesta R)
        {
            string[] Partes = Objeto.Trim('[', ']').Split(new[] { "].[" }, StringSplitOptions.None);
            string Tabla = Partes[Partes.Length - 1];
            var Creada = Partes.Length > 2 || Partes.Length == 2 && Partes[0] != "dbo" ? new List<object[]>() :
                Consultar("SELECT CREATE_TIME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @tabla", "@tabla", Tabla);
            if (Creada.Count == 0)
                throw new ErrorSql(15009, "The object '" + Objeto + "' does not exist in database '" + Conexion.Database + "' or is invalid for this operation.");

            R.Tabla(new[] { "Name", "Owner", "Type", "Created_datetime" }, new List<object[]> { new[] { Tabla, "dbo", "user table", Creada[0][0] } }, 0xFF, true);

            // A national (utf8mb3) char or varchar is SQL Server's nchar or nvarchar, whose Length
            // counts two bytes a character; a time's fractional precision is its Scale.
            var Columnas = Consultar("SELECT COLUMN_NAME, CONCAT(IF(CHARACTER_SET_NAME = @nacional, 'n', ''), DATA_TYPE), " +
                                     "CHARACTER_MAXIMUM_LENGTH * IF(CHARACTER_SET_NAME = @nacional, 2, 1), NUMERIC_PRECISION, " +
                                     "COALESCE(NUMERIC_SCALE, DATETIME_PRECISION), IS_NULLABLE " +
                                     "FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @tabla ORDER BY ORDINAL_POSITION",
                                     "@tabla", Tabla, "@nacional", "utf8mb3");
            // Computed is always "no", TrimTrailingBlanks and FixedLenNullInSource are always
            // "(n/a)" and Collation is always null, where SQL Server fills these for each column.
            R.Tabla(new[] { "Column_name", "Type", "Computed", "Length", "Prec", "Scale", "Nullable", "TrimTrailingBlanks", "FixedLenNullInSource", "Collation" },
                    Columnas.Select(c => new object[] { c[0], TipoSqlServer((string)c[1]), "no", c[2] is DBNull ? Largo((string)c[1], c[3], c[4]) : c[2], c[3], c[4],
                                                         (string)c[5] == "YES" ? "yes" : "no", "(n/a)", "(n/a)", null }).ToList(), 0xFF, true);

            // Seed, Increment and Not For Replication are fixed at 1, 1 and 0, not the column's
            // own settings as SQL Server reports them.
            var Identidad = Consultar("SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @tabla AND EXTRA LIKE @extra",
                                      "@tabla", Tabla, "@extra", "%auto_increment%");
            R.Tabla(new[] { "Identity", "Seed", "Increment", "Not For Replication" },
                    new List<object[]> { Identidad.Count > 0 ? new object[] { Identidad[0][0], 1, 1, 0 } : new object[] { "No identity column defined.", null, null, null } }, 0xFF, true);
            // RowGuidCol always reads as undefined and the filegroup always as PRIMARY, whatever
            // the table.
            R.Tabla(new[] { "RowGuidCol" }, new List<object[]> { new object[] { "No rowguidcol column defined." } }, 0xFF, true);
            R.Tabla(new[] { "Data_located_on_filegroup" }, new List<object[]> { new object[] { "PRIMARY" } }, 0xFF, true);

            var Indices = Consultar("SELECT INDEX_NAME, MAX(NON_UNIQUE), GROUP_CONCAT(COLUMN_NAME ORDER BY SEQ_IN_INDEX SEPARATOR ', ') " +
                                    "FROM information_schema.STATISTICS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @tabla GROUP BY INDEX_NAME ORDER BY INDEX_NAME", "@tabla", Tabla);
            // Every index is described as located on PRIMARY, the MariaDB PRIMARY index as
            // clustered and all others as nonclustered.
            if (Indices.Count > 0)
                R.Tabla(new[] { "index_name", "index_description", "index_keys" },
                        Indices.Select(i => new object[] { i[0], (string)i[0] == "PRIMARY" ? "clustered, unique, primary key located on PRIMARY" :
                                                                 Convert.ToInt32(i[1]) == 0 ? "nonclustered, unique located on PRIMARY" : "nonclustered located on PRIMARY", i[2] }).ToList(), 0xFF, true);

            var Restricciones = new List<object[]>();
            // DEFAULT names are made up as DF_table_column, not the constraint's real name that
            // SQL Server would show.
            foreach (object[] Defecto in Consultar("SELECT COLUMN_NAME, COLUMN_DEFAULT FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() " +
                                                   "AND TABLE_NAME = @tabla AND COLUMN_DEFAULT <> @nulo ORDER BY COLUMN_NAME", "@tabla", Tabla, "@nulo", "NULL"))
                Restricciones.Add(new[] { "DEFAULT on column " + Defecto[0], "DF_" + Tabla + "_" + Defecto[0], "(n/a)", "(n/a)", "(n/a)", "(n/a)", "(" + Defecto[1] + ")" });
            foreach (object[] Foranea in Consultar("SELECT CONSTRAINT_NAME, GROUP_CONCAT(COLUMN_NAME ORDER BY ORDINAL_POSITION SEPARATOR ', '), REFERENCED_TABLE_NAME, " +
                                                   "GROUP_CONCAT(REFERENCED_COLUMN_NAME ORDER BY ORDINAL_POSITION SEPARATOR ', ') FROM information_schema.KEY_COLUMN_USAGE " +
                                                   "WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @tabla AND REFERENCED_TABLE_NAME IS NOT NULL " +
                                                   "GROUP BY CONSTRAINT_NAME, REFERENCED_TABLE_NAME ORDER BY CONSTRAINT_NAME", "@tabla", Tabla))
            {
                // Delete and update actions are always reported as No Action and the key as
                // enabled, whatever rules MariaDB holds for it.
                Restricciones.Add(new[] { "FOREIGN KEY", Foranea[0], "No Action", "No Action", "Enabled", "Is_For_Replication", Foranea[1] });
                Restricciones.Add(new object[] { " ", " ", " ", " ", " ", " ", "REFERENCES " + Conexion.Database + ".dbo." + Foranea[2] + " (" + Foranea[3] + ")" });
            }
            object Primaria = Consultar("SELECT GROUP_CONCAT(COLUMN_NAME ORDER BY ORDINAL_POSITION SEPARATOR ', ') FROM information_schema.KEY_COLUMN_USAGE " +
                                        "WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @tabla AND CONSTRAINT_NAME = @primaria", "@tabla", Tabla, "@primaria", "PRIMARY")[0][0];
            // The primary key is always named PK_table and called clustered, and UNIQUE and CHECK
            // constraints are never listed, unlike SQL Server's sp_help.
            if (!(Primaria is DBNull))
                Restricciones.Add(new[] { "PRIMARY KEY (clustered)", "PK_" + Tabla, "(n/a)", "(n/a)", "(n/a)", "(n/a)", Primaria });
            if (Restricciones.Count > 0)
                R.Tabla(new[] { "constraint_type", "constraint_name", "delete_action", "update_action", "status_enabled", "status_for_replication", "constraint_keys" },
                        Restricciones, 0xFF, true);
        }

        /// <summary>SQL Server's name for a MariaDB column type.</summary>
        static string TipoSqlServer(string Tipo)
        {
            // Types with no mapping here keep MariaDB's name, such as enum or set, which SQL
            // Server does not have.
            switch (Tipo)
            {
                case "mediumint": return "int";
                case "double": return "float";
                case "float": return "real";
                case "timestamp": return "datetime";
                case "tinytext": case "mediumtext": case "longtext": return "text";
                case "tinyblob": case "blob": case "mediumblob": case "longblob": return "image";
                default: return Tipo;
            }
        }

        /// <summary>sp_help's Length, in bytes, of a type that has no character length.</summary>
        static object Largo(string Tipo, object Precision, object Escala)
        {
            switch (TipoSqlServer(Tipo))
            {
                case "tinyint": case "bit": return 1;
                case "smallint": return 2;
                case "int": case "real": return 4;
                case "bigint": case "float": case "datetime": return 8;
                case "date": return 3;
                case "time": int e = Convert.ToInt32(Escala); return e <= 2 ? 3 : e <= 4 ? 4 : 5;
                case "decimal": int p = Convert.ToInt32(Precision); return p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17;
                default: return 16;
            }
        }

        List<object[]> Consultar(string Sql, params object[] Parametros)
        {
            var Filas = new List<object[]>();
            using (var Comando = new MySqlCommand(Sql, Conexion))
            {
                for (int i = 0; i < Parametros.Length; i += 2)
                    Comando.Parameters.AddWithValue((string)Parametros[i], Parametros[i + 1]);
                using (var Lector = Comando.ExecuteReader())
                {
                    while (Lector.Read())
                    {
                        var Fila = new object[Lector.FieldCount];
                        Lector.GetValues(Fila);
                        Filas.Add(Fila);
                    }
                }
            }
            return Filas;
        }
    }
}
