/*
 * Turns an Ixrolia script into the static DataMatrix of tables and columns, and copies SET values
 * into the static Parameters fields. ReadIxrolia first cleans the text and splits it into
 * statements at each ';'. A first pass strips block comments in place and counts a slot per
 * column-like statement for each table. A second pass over the same stripped statements fills
 * those slots, marks primary, foreign and identity columns, and applies SET statements. On failure
 * it writes a message to S.ERROR and returns false; DataMatrix is replaced only once the first
 * pass succeeds, so a later failure leaves it partly filled.
 */
using System;
using S = Ixrolia.Dormemex.Globals.Memory;

namespace Dormemex.Ixrolia.Reader
{
    /// <summary>
    /// Parses a Ixrolia script in two passes. The first pass sizes the arrays and the second fills
    /// them, so both must agree on which statements are tables and columns.
    /// </summary>
    public class Database
    {
        #region datamatrix
        /// <summary>
        /// TablesMatrix se usa para guardar la estructura y cantidad de tablas de una base de datos,
        /// además contiene todos los datos de los campos de la base de datos.
        /// </summary>
        public static Table[] DataMatrix;
        #endregion
        /// <summary>
        /// Convierte un archivo tipo string que contenga la codificación Ixrolia en
        /// una matriz de datos de tipo Database.DataMatrix.
        /// </summary>
        /// <param name="Code">String que contiene la codificación Ixrolia</param>
        /// <returns></returns>
        public static bool ReadIxrolia(string Code)
        {
            // Only OverflowException is caught at this level; it is reported with the same ERROR
            // 002 text used below for a SET statement that is too short.
            try
            {
                // '](' becomes ']' so a header like 'TABLE [A]( Id int NULL' splits into TABLE,
                // [A], Id, and so on, with the first column in the same statement. Line breaks and
                // tabs are deleted, not turned into spaces, so words separated only by them fuse
                // into one token; a table's ')' glued so to the next 'TABLE' is dropped.
                string ClearedCode = Code.Replace("](", "]").Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace(")T", "T");

                // Each ';' ends a statement. A ';' inside a comment splits the comment in two, and
                // each half then gives ERROR 001.
                string[] Codelines = (ClearedCode.Split(';'));
                // TableCount starts at -1 so the first header raises it to 0, that table's index;
                // after the pass, TableCount + 1 is the number of headers seen, or 0 if there were
                // none.
                int TableCount = -1;
                int CurrentColumns = 0;
                // DataString collects each finished table's slot count followed by a comma. A
                // table's count is appended when the next header arrives, and the last table's
                // count is appended after the loop.
                String DataString = "";
                bool Recording = false;
                //Analiza la cantidad de columnas que tiene cada tabla.
                for (int Analysis = 0; Analysis < Codelines.Length; Analysis++)
                {
                    // A statement that is exactly ')' is neither stripped of comments nor counted.
                    if (!Codelines[Analysis].Equals(")"))
                    {
                        if (!(Codelines[Analysis].IndexOf("/*") == -1))
                        {
                            try
                            {
                                while (Codelines[Analysis].IndexOf("/*") < Codelines[Analysis].IndexOf("*/"))
                                {
                                    // Writing back into Codelines is what lets the second pass
                                    // read this statement without its comments. ')T' is merged
                                    // again in case a removed comment sat between a ')' and
                                    // 'TABLE'.
                                    Codelines[Analysis] = Codelines[Analysis].Replace(Codelines[Analysis].Substring(Codelines[Analysis].IndexOf("/*"), (Codelines[Analysis].IndexOf("*/") + 2) - Codelines[Analysis].IndexOf("/*")), "").Replace(")T", "T");
                                }
                                if (Codelines[Analysis].IndexOf("/*") != -1)
                                    throw new ArgumentOutOfRangeException();
                            }
                            catch (ArgumentOutOfRangeException)
                            {
                                S.ERROR = "ERROR 001: Illegal Commentary found around\n\n'" + Codelines[Analysis] + "'";
                                // Returning here leaves DataMatrix exactly as the previous call
                                // left it, because it is only replaced after this pass.
                                return false;
                            }
                        }

                        // The match is case-insensitive and can fall anywhere in the statement,
                        // but it needs the space before '['.
                        if (Codelines[Analysis].ToUpper().Contains("TABLE ["))
                        {
                            TableCount++;
                            // Before the first header, CurrentColumns is still 0, since nothing is
                            // counted while Recording is false, so nothing is appended for it.
                            // Every later header finds at least the previous header's own slot.
                            if (CurrentColumns != 0)
                            {
                                DataString = DataString + CurrentColumns + ",";
                                CurrentColumns = 0;
                            }
                            Recording = true;
                        }
                        // The header statement counts as a column because it carries the first
                        // one. Recording never turns off, so later SET statements count too; the
                        // count is an upper bound and spare slots stay null. Blank statements and
                        // those whose first word is IDENTITY, FOREIGN or PRIMARY, as the second
                        // pass reads them, take no slot.
                        if (Recording)
                        {
                            // ToUpper makes the IDENTITY, FOREIGN and PRIMARY checks
                            // case-insensitive, as they are in the second pass.
                            string Orden = Codelines[Analysis].Trim().Split(' ')[0].ToUpper();
                            if (Orden != "" && Orden != "IDENTITY" && Orden != "FOREIGN" && Orden != "PRIMARY")
                            CurrentColumns++;
                        }

                    }
                }

                //Carga los datos del string anterior y los guarda en un arreglo de enteros.
                DataString = DataString + CurrentColumns + ",";
                // TableCount + 1 is the number of headers, so a script with none yields an empty
                // array and the fill loop below does nothing.
                DataMatrix = new Table[TableCount + 1];
                // Example: the first table has a header with Id, then a Name line and a PRIMARY
                // line; the second has only a header. DataString is '2,1,' and splits into '2',
                // '1' and ''. The trailing empty entry is never parsed, since the loop reads one
                // count per table.
                String[] Maxcolumnlist = DataString.Split(',');
                for (int A = 0; A < DataMatrix.Length; A++)
                {
                    // Each Table gets a Column array of its counted size. The slots stay null
                    // until the second pass fills them in order.
                    DataMatrix[A] = new Table(new Column[int.Parse(Maxcolumnlist[A])]);
                }
                //Lee el archivo de instrucciones.
                
                bool CodeRead = false;
                // The counters restart so the second pass walks tables and slots in the same order
                // the first pass counted them.
                TableCount = -1;
                CurrentColumns = 0;
                for (int ReadingCode = 0; ReadingCode < Codelines.Length; ReadingCode++)
                {
                    // Splits on spaces only. A blank statement gives an empty array and is
                    // skipped, as the first pass did not count it.
                    string[] Restrictions = Codelines[ReadingCode].Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    try
                    {
                        if (Restrictions.Length > 0 && !Restrictions[0].Equals(")"))
                        {
                            // Only this inner try maps index errors to ERROR 002. A SET statement
                            // too short to reach its value therefore reports 'No tables found'.
                            try
                            {
                                //Comandos
                                if (Restrictions[0].ToUpper().Equals("TABLE"))
                                    CodeRead = false;
                               
                                // SET turns CodeRead off, so column lines after it are ignored
                                // until the next TABLE header. SET may also appear before the
                                // first table.
                                if (Restrictions[0].ToUpper().Equals("SET"))
                                {
                                    CodeRead = false;
                                    if (Restrictions[2].ToUpper().Equals("AS"))
                                    {
                                        // Parameter names match case-sensitively, while SET and AS
                                        // match in any case. Only the fourth token is stored, so a
                                        // value containing spaces keeps just its first word.
                                        switch (Restrictions[1])
                                        {
                                            case "OUTPUT_DBMS": Parameters.OUTPUT_DBMS = Restrictions[3];
                                                break;
                                            case "OUTPUT_PLAT": Parameters.OUTPUT_PLAT = Restrictions[3];
                                                break;
                                            case "DB_SERVER": Parameters.DB_SERVER = Restrictions[3];
                                                break;
                                            case "DB_USER": Parameters.DB_USER = Restrictions[3];
                                                break;
                                            case "DB_USER_PASS": Parameters.DB_USER_PASS = Restrictions[3];
                                                break;
                                            case "DATABASE": Parameters.DATABASE = Restrictions[3];
                                                break;
                                            default: S.ERROR = "ERROR 003: SET instruction uses unrecognized parameter.";
                                                return false;
                                        }
                                    }
                                    else
                                    {
                                        S.ERROR = "ERROR 004: SET instruction missing 'AS'.";
                                        return false;
                                    }
                                   
                                }
                            }
                            catch (IndexOutOfRangeException)
                            {
                                S.ERROR = "ERROR 002: No tables found in code";
                                return false;
                            }
                            // CodeRead is false before the first header, on header and SET
                            // statements, and after a SET. Only statements that follow a header
                            // are read as PRIMARY, FOREIGN, IDENTITY or column lines; any other
                            // statement is dropped without an error.
                            if (CodeRead)
                            {
                                if (Restrictions[0].ToUpper().Equals("PRIMARY"))
                                {
                                    for (int I = 0; I < DataMatrix[TableCount].Columns.Length; I++)
                                        if (DataMatrix[TableCount].Columns[I] != null && DataMatrix[TableCount].Columns[I].Name.Equals(Restrictions[2]))
                                        {
                                            DataMatrix[TableCount].Columns[I].Primary = true;
                                            I = DataMatrix[TableCount].Columns.Length;
                                        }
                                }
                                else if (Restrictions[0].ToUpper().Equals("FOREIGN"))
                                {
                                    try
                                    {
                                        // The expected shape is 'FOREIGN KEY Col FROM Table', with
                                        // FROM in any case. The referenced table name is stored as
                                        // written and is not matched against the parsed tables.
                                        if (Restrictions[3].ToUpper().Equals("FROM"))
                                        {
                                            for (int I = 0; I < DataMatrix[TableCount].Columns.Length; I++)
                                                if (DataMatrix[TableCount].Columns[I] != null && DataMatrix[TableCount].Columns[I].Name.Equals(Restrictions[2]))
                                                {
                                                    DataMatrix[TableCount].Columns[I].Foreign = true;
                                                    DataMatrix[TableCount].Columns[I].ForeignTable = Restrictions[4];
                                                    I = DataMatrix[TableCount].Columns.Length;
                                                }
                                        }
                                        else
                                        {
                                            S.ERROR = "ERROR 006: Foreign key definition missing 'FROM':\n\n" + Codelines[ReadingCode];
                                            return false;
                                        }
                                    }
                                    catch (IndexOutOfRangeException)
                                    {
                                        S.ERROR = "ERROR 007: Foreign key definition have wrong syntax:\n\n" + Codelines[ReadingCode];
                                        return false;
                                    }
                                }
                                else if (Restrictions[0].ToUpper().Equals("IDENTITY"))
                                {
                                    // Same lookup as PRIMARY, on the third token, setting Identity
                                    // instead.
                                    for (int I = 0; I < DataMatrix[TableCount].Columns.Length; I++)
                                        if (DataMatrix[TableCount].Columns[I] != null && DataMatrix[TableCount].Columns[I].Name.Equals(Restrictions[2]))
                                        {
                                            DataMatrix[TableCount].Columns[I].Identity = true;
                                            I = DataMatrix[TableCount].Columns.Length;
                                        }
                                }
                                else
                                {
                                    // Any other statement is a column: the next unused slot takes
                                    // the first token as its name and the second as its type. An
                                    // index past the counted slots, or a missing type token, ends
                                    // in ERROR GEN through the outer catch.
                                    DataMatrix[TableCount].Columns[CurrentColumns] = new Column();
                                    DataMatrix[TableCount].Columns[CurrentColumns].Name = Restrictions[0];
                                    DataMatrix[TableCount].Columns[CurrentColumns].DataType = Restrictions[1];
                                    try 
                                    {
                                        // The third token must be NULL, or the third and fourth
                                        // must read NOT NULL, in any case; tokens after these are
                                        // ignored. 'Age int NOT' lacks the fourth token and gives
                                        // ERROR 005 through the catch.
                                        if (Restrictions[2].ToUpper().Equals("NULL"))
                                        {
                                            DataMatrix[TableCount].Columns[CurrentColumns].Nullable = true;
                                            
                                        }
                                        else if ((Restrictions[2] + " " + Restrictions[3]).ToUpper().Equals("NOT NULL"))
                                        {
                                            DataMatrix[TableCount].Columns[CurrentColumns].Nullable = false;
                                        }
                                        else
                                        {
                                            S.ERROR = "ERROR 005: Table Field definition have wrong sintax around:\n\n" + Codelines[ReadingCode];
                                            return false;
                                        }
                                    }
                                    catch (IndexOutOfRangeException)
                                    {
                                        S.ERROR = "ERROR 005: Table Field definition have wrong sintax around:\n\n" + Codelines[ReadingCode];
                                        return false;
                                    }
                                    CurrentColumns++;
                                }
                            }

                            // This runs after the CodeRead block, and CodeRead was set false above
                            // for this header. That order keeps the header from also being taken
                            // as a column; CodeRead turns on only for the statements that follow.
                            if (Restrictions[0].ToUpper().Equals("TABLE"))
                            {
                                if (CurrentColumns != 0)
                                {
                                    CurrentColumns = 0;
                                }
                                CodeRead = true;
                                TableCount++;
                                // Example: 'TABLE [A] Id int NOT NULL' names the table A and fills
                                // slot 0 with Id, int, not nullable. The header's column tokens
                                // sit two indexes later than those of an ordinary column line.
                                DataMatrix[TableCount].Name = Restrictions[1].Replace("[", "").Replace("]", "");
                                DataMatrix[TableCount].Columns[CurrentColumns] = new Column();
                                DataMatrix[TableCount].Columns[CurrentColumns].Name = Restrictions[2];
                                DataMatrix[TableCount].Columns[CurrentColumns].DataType = Restrictions[3];
                                try
                                {
                                    if (Restrictions[4].ToUpper().Equals("NULL"))
                                    {
                                        DataMatrix[TableCount].Columns[CurrentColumns].Nullable = true;

                                    }
                                    else if ((Restrictions[4] + " " + Restrictions[5]).ToUpper().Equals("NOT NULL"))
                                    {
                                        DataMatrix[TableCount].Columns[CurrentColumns].Nullable = false;
                                    }
                                    else
                                    {
                                        S.ERROR = "ERROR 005: Table Field definition have wrong sintax around:\n\n" + Codelines[ReadingCode];
                                        return false;
                                    }
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    S.ERROR = "ERROR 005: Table Field definition have wrong sintax around:\n\n" + Codelines[ReadingCode];
                                    return false;
                                }
                                // Leaves CurrentColumns at 1, so the next column line fills slot
                                // 1.
                                CurrentColumns++;
                            }
                        }
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // Catches index errors not handled above, such as too few tokens in
                        // PRIMARY, IDENTITY or column statements.
                        S.ERROR = "ERROR GEN: Dario's Ixrolia Akairo ha fallado al ejecutar este código Ixrolia.\n Puede intente correrlo de tabla en tabla.";
                        return false;
                    }
                }
                // S.ERROR is not reset on success, so a message from an earlier failed call may
                // still be there.
                return true;
            }
            catch (OverflowException)
            {
                // Any OverflowException raised during either pass ends here with the same text as
                // a SET statement that is too short.
                S.ERROR = "ERROR 002: No tables found in code";
                return false;
            }
        }
    }
}
