/*
 * Reads catalog metadata from a SQL Server instance and turns it into script text. Every method
 * takes the server, user and password from Global.Memory, and all but GetDatabases also take the
 * database from there, so those values must be set before any call. GetDatabases and GetTables
 * return name arrays, or null when anything fails. The table names from GetTables are in the form
 * GetTableIXROLIACode accepts. GetIxroliaHeaderCode yields the SET block of connection details,
 * and GetTableIXROLIACode runs sp_help on one table and walks its result sets by position to emit
 * a TABLE block of columns, identity and keys.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Global = Ixrolia.Dormemex.Globals;

namespace Ixrolia.Dormemex.Generators
{
    /// <summary>
    /// Holds only static methods with no fields; all input comes from Global.Memory or the table
    /// name argument.
    /// </summary>
    public class MSSQL
    {
        /// <summary>
        /// Lists the database names on the server, sorted, by connecting with Initial Catalog set
        /// to master, so Global.Memory.Database is not read here; any exception, from connecting or
        /// querying, yields null rather than an empty array.
        /// </summary>
        public static string[] GetDatabases()
        {
            SqlConnection conexion;
            SqlDataAdapter adapter;
            DataTable databases;
            int i, rows;
            SqlCommand command = null;
            string[] listDatabases;
            string[] result;
            try
            {
                conexion = new SqlConnection();
                conexion.ConnectionString = "Data Source=" + Global.Memory.Server + " ;Initial Catalog=master;User ID=" + Global.Memory.User + ";Password=" + Global.Memory.Pass;
                adapter = new SqlDataAdapter();
                databases = new DataTable("Tabla1");
                command = new SqlCommand();
                command.CommandText = "SELECT name from master..sysdatabases order by name";
                command.Connection = conexion;
                adapter.SelectCommand = command;
                // Fill opens the closed connection itself and closes it again after reading, so no
                // explicit Open is needed before it.
                adapter.Fill(databases);
                conexion.Close();
                rows = databases.Rows.Count;
                listDatabases = new string[rows];
                for (i = 0; i < rows; i++)
                {
                    // Only the first column, name, is copied; a query that returns no rows gives a
                    // zero-length array, not null.
                    listDatabases[i] = databases.Rows[i][0].ToString();
                }
                result = listDatabases;
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Lists the user tables of Global.Memory.Database, sorted by name: tables of dbo come
        /// bare and the others as "schema.table". Returns null on any failure, like GetDatabases.
        /// </summary>
        public static string[] GetTables()
        {
            SqlConnection conexion;
            SqlDataAdapter adapter;
            DataTable tables;
            int i, rows;
            SqlCommand command = null;
            string[] listTables;
            string[] result;
            try
            {
                conexion = new SqlConnection();
                conexion.ConnectionString = "Data Source=" + Global.Memory.Server + " ;Initial Catalog=" + Global.Memory.Database + ";User ID=" + Global.Memory.User + ";Password=" + Global.Memory.Pass;
                adapter = new SqlDataAdapter();
                tables = new DataTable("Tabla1");
                command = new SqlCommand();
                // The CASE runs in SQL, so the sort applies to the final text: a dbo table
                // "Customers" comes back as "Customers" and a table "Orders" in schema "Sales" as
                // "Sales.Orders", both ordered together by that string.
                command.CommandText = "SELECT CASE WHEN TABLE_SCHEMA = @schema THEN TABLE_NAME ELSE TABLE_SCHEMA + '.' + TABLE_NAME END AS name " +
                                      "FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = @type ORDER BY name";
                command.Parameters.AddWithValue("@schema", "dbo");
                // Restricting TABLE_TYPE to BASE TABLE keeps views, which
                // INFORMATION_SCHEMA.TABLES also lists, out of the result.
                command.Parameters.AddWithValue("@type", "BASE TABLE");
                command.Connection = conexion;
                adapter.SelectCommand = command;
                adapter.Fill(tables);
                conexion.Close();
                rows = tables.Rows.Count;
                listTables = new string[rows];
                for (i = 0; i < rows; i++)
                {
                    listTables[i] = tables.Rows[i][0].ToString();
                }
                result = listTables;
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Builds the opening text of the generated script: a comment banner, then SET lines that
        /// carry the server, user, password and database from Global.Memory as they stand, each
        /// ending in a semicolon, with a blank line after the database line.
        /// </summary>
        public static string GetIxroliaHeaderCode()
        {
            return "/*\n" +
                   " * Jordan Ixrolia Dormemex Code Output \n" +
                   " */\n\n" +
                   "/* Setting authentication data*/\n" +
                   "SET DB_SERVER AS " + Global.Memory.Server + ";\n" +
                   "SET DB_USER AS " + Global.Memory.User + ";\n" +
                   "SET DB_USER_PASS AS " + Global.Memory.Pass + ";\n\n" +
                   "/* Database that will be used*/\n" +
                   "SET DATABASE AS " + Global.Memory.Database + ";\n\n";
        }

        /// <summary>
        /// Builds the TABLE block for one name as returned by GetTables; the header is started
        /// before the try, so a failure still returns it, followed by the exception message instead
        /// of the closing parenthesis.
        /// </summary>
        public static string GetTableIXROLIACode(string Tabla)
        {
            // Spaces become underscores only in the bracketed name, while the comment line keeps
            // the name as given, so "Order Items" yields TABLE [Order_Items](.
            string result = "/* Structure for table '" + Tabla + "'*/\n" +
                            "TABLE [" + Tabla.Replace(" ", "_") + "](\n";
            try
            {
                SqlCommand command = new SqlCommand();
                command.Connection = new SqlConnection("Data Source=" +
                                                       Global.Memory.Server + 
                                                       " ;Initial Catalog=" +
                                                       Global.Memory.Database +
                                                       ";User ID=" +
                                                       Global.Memory.User +
                                                       ";Password=" +
                                                       Global.Memory.Pass);
                // A dotted name is split into schema and table, so "Sales.Orders" asks sp_help for
                // [Sales].[Orders], and any parts after a second dot are dropped; a bare name is
                // taken to be in dbo.
                if (Tabla.Contains("."))
                {
                    string[] words = Tabla.Split('.');
                    command.CommandText = "EXEC sp_help @objname";
                    command.Parameters.AddWithValue("@objname", "[" + words[0] + "].[" + words[1] + "]");
                }
                else
                {
                    command.CommandText = "EXEC sp_help @objname";
                    command.Parameters.AddWithValue("@objname", "[dbo].[" + Tabla + "]");
                }
                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = command;
                DataSet dataset = new DataSet();
                // Filling a DataSet keeps each result set of sp_help as its own table, in order,
                // which the step counter below relies on.
                adapter.Fill(dataset);
                // Counts result sets by position: the code reads set 1 as columns, set 2 as
                // identity, and sets 5 and 6 as constraints, and ignores every other set.
                int step = 0;
                //Info from dataset
                foreach (DataTable table in dataset.Tables)
                {
                    //Step 1 => columns
                    if (step == 1)
                    {
                        // i walks the rows in step with the foreach, so table.Rows[i] is the
                        // current row.
                        int i = 0;
                        foreach (DataRow row in table.Rows)
                        {
                            //length storing
                            string nullable = "NULL";
                            string length = "";
                            // Only these types carry a length in parentheses. For example, varchar
                            // becomes "VARCHAR(50)" from the Length column, and any type not
                            // listed gets no suffix. Length counts bytes, so nchar and nvarchar
                            // (two bytes a character) are halved, save -1 for max; datetime2,
                            // datetimeoffset and time take their fractional precision from Scale.
                            if (table.Rows[i]["Type"].ToString().Equals("binary")
                                || table.Rows[i]["Type"].ToString().Equals("char")
                                || table.Rows[i]["Type"].ToString().Equals("varbinary")
                                || table.Rows[i]["Type"].ToString().Equals("varchar"))
                            {
                                length = "(" + table.Rows[i]["Length"].ToString() + ")";
                            }
                            else if (table.Rows[i]["Type"].ToString().Equals("nchar")
                                || table.Rows[i]["Type"].ToString().Equals("nvarchar"))
                            {
                                int bytes = Convert.ToInt32(table.Rows[i]["Length"]);
                                length = "(" + (bytes == -1 ? -1 : bytes / 2) + ")";
                            }
                            else if (table.Rows[i]["Type"].ToString().Equals("datetime2")
                                || table.Rows[i]["Type"].ToString().Equals("datetimeoffset")
                                || table.Rows[i]["Type"].ToString().Equals("time"))
                            {
                                length = "(" + table.Rows[i]["Scale"].ToString().Trim() + ")";
                            }
                            else if (table.Rows[i]["Type"].ToString().Equals("decimal")
                                    || table.Rows[i]["Type"].ToString().Equals("numeric"))
                            {
                                // A decimal with Prec 18 and Scale 2 gives "(18,2)"; Trim strips
                                // any spaces around the numbers.
                                length = "(" + table.Rows[i]["Prec"].ToString().Trim() + "," +
                                               table.Rows[i]["Scale"].ToString().Trim() + ")";
                            }
                            // Only the exact text "no" makes a column NOT NULL; any other value
                            // keeps the default NULL.
                            if (table.Rows[i]["Nullable"].ToString().Equals("no"))
                            {
                                nullable = "NOT NULL";
                            }
                            // A column "Unit Price" of type decimal, precision 18, scale 2, not
                            // nullable, becomes "    Unit_Price DECIMAL(18,2) NOT NULL;".
                            result += "    " + table.Rows[i]["Column_name"].ToString().Replace(" ", "_") + " " +
                                table.Rows[i]["Type"].ToString().ToUpper() + length + " " + nullable + ";\n";
                            i++;
                        }
                    }
                    //END OF  Step 1


                    //Step 2 => identity column
                    if (step == 2)
                    {
                        int i = 0;
                        foreach (DataRow row in table.Rows)
                        {
                            // The Identity value is either a column name or the text "No identity
                            // column defined.", and only a name produces a line, such as "
                            // IDENTITY ON Id;".
                            if (!table.Rows[i]["Identity"].ToString().Equals("No identity column defined."))
                            {
                                result += "    IDENTITY ON " + table.Rows[i]["Identity"].ToString() + ";\n";
                                i++;
                            }
                        }
                    }
                    //END of Step 2


                    //Step 5 => constraint keys
                    if (step == 5)
                    {
                        // If this result set has no constraint_type column, the first lookup
                        // throws and the empty catch skips the set, so whichever of sets 5 and 6
                        // has that column is the one that writes key lines.
                        try{
                            int i = 0;
                            foreach (DataRow row in table.Rows)
                            {
                                // Contains lets any constraint_type that includes the words
                                // "PRIMARY KEY", with other text around them, count as a primary
                                // key, while a foreign key must match exactly.
                                if (table.Rows[i]["constraint_type"].ToString().Contains("PRIMARY KEY"))
                                {

                                    result += "    PRIMARY KEY " + table.Rows[i]["constraint_keys"].ToString() + ";\n";
                                }
                                else if (table.Rows[i]["constraint_type"].ToString().Equals("FOREIGN KEY"))
                                {
                                    // If the next row's constraint_keys is "REFERENCES
                                    // Shop.dbo.Orders (Id)" and the database is Shop, the first
                                    // Replace leaves "dbo.Orders (Id)", the second removes "(Id)"
                                    // from the '(' on, the third drops "dbo.", and Trim leaves
                                    // "Orders", giving "    FOREIGN KEY CustomerId FROM Orders;".
                                    // A next row with no '(' makes Substring throw, which the
                                    // empty catch absorbs.
                                    result += "    FOREIGN KEY " + table.Rows[i]["constraint_keys"].ToString() +
                                              " FROM " + table.Rows[i + 1]["constraint_keys"].ToString()
                                                    .Replace("REFERENCES " + Global.Memory.Database + ".", "")
                                                    .Replace(table.Rows[i + 1]["constraint_keys"].ToString().Substring(table.Rows[i + 1]["constraint_keys"].ToString().IndexOf('(')), "")
                                                    .Replace("dbo.", "").Trim() + ";\n";
                                    i++;
                                }
                                // A foreign key's own row is followed by a row whose
                                // constraint_keys holds the "REFERENCES ..." text, so it takes two
                                // rows; every other constraint takes one. The index runs ahead of
                                // the foreach, so reading past the end throws and the empty catch
                                // ends the loop, keeping whatever was already appended.
                                i++;
                            }
                        }catch(Exception){
                        }
                    }
                    // Runs the same constraint scan as step 5, applied to result set 6.
                    if (step == 6)
                    {
                        try{
                            int i = 0;
                            foreach (DataRow row in table.Rows)
                            {
                                if (table.Rows[i]["constraint_type"].ToString().Contains("PRIMARY KEY"))
                                {

                                    result += "    PRIMARY KEY " + table.Rows[i]["constraint_keys"].ToString() + ";\n";
                                }
                                else if (table.Rows[i]["constraint_type"].ToString().Equals("FOREIGN KEY"))
                                {
                                    result += "    FOREIGN KEY " + table.Rows[i]["constraint_keys"].ToString() +
                                              " FROM " + table.Rows[i + 1]["constraint_keys"].ToString()
                                                    .Replace("REFERENCES " + Global.Memory.Database + ".", "")
                                                    .Replace(table.Rows[i + 1]["constraint_keys"].ToString().Substring(table.Rows[i + 1]["constraint_keys"].ToString().IndexOf('(')), "")
                                                    .Replace("dbo.", "").Trim() + ";\n";
                                    i++;
                                }
                                i++;
                            }
                        }catch(Exception){
                        }
                    }
                    //END of Step 5


                    step++;
                }
                // The closing parenthesis is added only when every step finished without an
                // exception reaching the outer catch.
                return result + ")\n";
            }
            catch (Exception e)
            {
                // On an exception that reaches here, the caller gets the text built so far with
                // the exception message appended in place of the closing ")".
                return result + e.Message;
            }
        }
    }
}
