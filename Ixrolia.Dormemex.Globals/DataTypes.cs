/*
 * Keeps a process-wide table that maps a fixed set of type keys to per-level type strings. Row 0
 * of Types holds the key names, and rows 1 to 5 hold strings stored by SetDataType. Those strings
 * are read back by GetDataType, or by GetDataTypeWithNumber after GetDataTypeNumber turns a key
 * into its column. All methods share the static Types array and the same key-to-column numbering,
 * 1 through 29. A new key must therefore sit at the same column in every switch and in the
 * constructor's row.
 */
using System;
using System.Linq;

namespace Ixrolia.Dormemex.Globals {
    public class DataTypes {
        /// <summary>
        /// Static and publicly writable, so every caller reads and writes the same 6 by 30 table,
        /// indexed as [level row, type column].
        /// </summary>
        public static String[,] Types;

        static DataTypes() {
            // Six rows (the header plus five levels) and 30 columns (a label plus 29 type
            // columns).
            Types = new String[6, 30];
            // Thirty entries, so each name lands at the column the switches below use for its key.
            // "SCINTILLA" is the key for column 1, which holds "mssql" here.
            String[] ixroliaRow = {
                "IXROLIA", "mssql", "BIGINT", "BINARY", "BIT", "CHAR", "DATE", "DATETIME", "DATETIME2",
                "DATETIMEOFFSET", "DECIMAL", "FLOAT", "IMAGE", "INT", "MONEY", "NCHAR", "NTEXT",
                "NVARCHAR", "REAL", "SMALLDATETIME", "SMALLINT", "SMALLMONEY", "TEXT", "TIME",
                "TIMESTAMP", "TINYINT", "UNIQUEIDENTIFIER", "VARBINARY", "VARCHAR", "XML"
            };
            for (int col = 0; col < ixroliaRow.Length; col++) {
                Types[0, col] = ixroliaRow[col];
            }
            // Rows 1 to 5 get labels "LEVEL0" to "LEVEL4" in column 0, so row r is labelled
            // LEVEL(r-1). Their other cells start as empty strings rather than null.
            for (int level = 1; level < 6; level++) {
                Types[level, 0] = "LEVEL" + (level - 1);
                for (int col = 1; col < 30; col++) {
                    Types[level, col] = "";
                }
            }
        }

        /// <summary>
        /// Level is used directly as a row index, so only 0 to 5 work and anything else throws
        /// IndexOutOfRangeException. Level 0 overwrites the header row. An unrecognised key leaves
        /// the table unchanged and raises no error.
        /// </summary>
        public static void SetDataType(int Level, String IxroliaDT, String DT) {
            // Trim runs before the switch, so a null DT throws even when IxroliaDT is unknown.
            DT = DT.Trim();
            #region Data Types
            // Keys match case-insensitively through ToUpper, so "varchar" and "VarChar" reach the
            // same column. A null IxroliaDT throws here.
            switch (IxroliaDT.ToUpper()) {
                #region IXROLIA, Types
                case "SCINTILLA":
                    Types[Level, 1] = DT;
                    break;
                case "BIGINT":
                    Types[Level, 2] = DT;
                    break;
                case "BINARY":
                    Types[Level, 3] = DT;
                    break;
                case "BIT":
                    Types[Level, 4] = DT;
                    break;
                case "CHAR":
                    Types[Level, 5] = DT;
                    break;
                case "DATE":
                    Types[Level, 6] = DT;
                    break;
                case "DATETIME":
                    Types[Level, 7] = DT;
                    break;
                case "DATETIME2":
                    Types[Level, 8] = DT;
                    break;
                case "DATETIMEOFFSET":
                    Types[Level, 9] = DT;
                    break;
                case "DECIMAL":
                    Types[Level, 10] = DT;
                    break;
                case "FLOAT":
                    Types[Level, 11] = DT;
                    break;
                case "IMAGE":
                    Types[Level, 12] = DT;
                    break;
                case "INT":
                    Types[Level, 13] = DT;
                    break;
                case "MONEY":
                    Types[Level, 14] = DT;
                    break;
                case "NCHAR":
                    Types[Level, 15] = DT;
                    break;
                case "NTEXT":
                    Types[Level, 16] = DT;
                    break;
                case "NVARCHAR":
                    Types[Level, 17] = DT;
                    break;
                case "REAL":
                    Types[Level, 18] = DT;
                    break;
                case "SMALLDATETIME":
                    Types[Level, 19] = DT;
                    break;
                case "SMALLINT":
                    Types[Level, 20] = DT;
                    break;
                case "SMALLMONEY":
                    Types[Level, 21] = DT;
                    break;
                case "TEXT":
                    Types[Level, 22] = DT;
                    break;
                case "TIME":
                    Types[Level, 23] = DT;
                    break;
                case "TIMESTAMP":
                    Types[Level, 24] = DT;
                    break;
                case "TINYINT":
                    Types[Level, 25] = DT;
                    break;
                case "UNIQUEIDENTIFIER":
                    Types[Level, 26] = DT;
                    break;
                case "VARBINARY":
                    Types[Level, 27] = DT;
                    break;
                case "VARCHAR":
                    Types[Level, 28] = DT;
                    break;
                case "XML":
                    Types[Level, 29] = DT;
                    break;
                    #endregion
            }
            #endregion
        }
        /// <summary>
        /// A recognised key whose cell was never set returns the empty string from the constructor,
        /// not the key. For example, GetDataType(1, "int") gives "" until SetDataType(1, "INT", "
        /// integer ") stores "integer" at [1, 13]. Level 0 returns the header text, so
        /// GetDataType(0, "scintilla") returns "mssql" and GetDataType(0, "bigint") returns
        /// "BIGINT".
        /// </summary>
        public static String GetDataType(int Level, String IxroliaDT) {
            // If Is Not A Ixrolia Datatype
            String Result = IxroliaDT;
            #region Type from IXROLIA to datatype DBMS

            // Uses the same case-insensitive key-to-column numbering as SetDataType and
            // GetDataTypeNumber. A null key throws before any lookup.
            switch (IxroliaDT.ToUpper()) {
                #region IXROLIA, Types
                case "SCINTILLA":
                    Result = Types[Level, 1];
                    break;
                case "BIGINT":
                    Result = Types[Level, 2];
                    break;
                case "BINARY":
                    Result = Types[Level, 3];
                    break;
                case "BIT":
                    Result = Types[Level, 4];
                    break;
                case "CHAR":
                    Result = Types[Level, 5];
                    break;
                case "DATE":
                    Result = Types[Level, 6];
                    break;
                case "DATETIME":
                    Result = Types[Level, 7];
                    break;
                case "DATETIME2":
                    Result = Types[Level, 8];
                    break;
                case "DATETIMEOFFSET":
                    Result = Types[Level, 9];
                    break;
                case "DECIMAL":
                    Result = Types[Level, 10];
                    break;
                case "FLOAT":
                    Result = Types[Level, 11];
                    break;
                case "IMAGE":
                    Result = Types[Level, 12];
                    break;
                case "INT":
                    Result = Types[Level, 13];
                    break;
                case "MONEY":
                    Result = Types[Level, 14];
                    break;
                case "NCHAR":
                    Result = Types[Level, 15];
                    break;
                case "NTEXT":
                    Result = Types[Level, 16];
                    break;
                case "NVARCHAR":
                    Result = Types[Level, 17];
                    break;
                case "REAL":
                    Result = Types[Level, 18];
                    break;
                case "SMALLDATETIME":
                    Result = Types[Level, 19];
                    break;
                case "SMALLINT":
                    Result = Types[Level, 20];
                    break;
                case "SMALLMONEY":
                    Result = Types[Level, 21];
                    break;
                case "TEXT":
                    Result = Types[Level, 22];
                    break;
                case "TIME":
                    Result = Types[Level, 23];
                    break;
                case "TIMESTAMP":
                    Result = Types[Level, 24];
                    break;
                case "TINYINT":
                    Result = Types[Level, 25];
                    break;
                case "UNIQUEIDENTIFIER":
                    Result = Types[Level, 26];
                    break;
                case "VARBINARY":
                    Result = Types[Level, 27];
                    break;
                case "VARCHAR":
                    Result = Types[Level, 28];
                    break;
                case "XML":
                    Result = Types[Level, 29];
                    break;
                    #endregion
            }
            #endregion
            return Result;
        }
        /// <summary>
        /// Returns the column that SetDataType and GetDataType use for the key, 1 to 29, or 0 when
        /// the key is unknown. Matching is case-insensitive, so "datetime2" returns 8.
        /// </summary>
        public static int GetDataTypeNumber(String IxroliaDT) {
            #region Number Data Type

            switch (IxroliaDT.ToUpper()) {
                #region IXROLIA, Types
                case "SCINTILLA":
                    return 1;
                case "BIGINT":
                    return 2;
                case "BINARY":
                    return 3;
                case "BIT":
                    return 4;
                case "CHAR":
                    return 5;
                case "DATE":
                    return 6;
                case "DATETIME":
                    return 7;
                case "DATETIME2":
                    return 8;
                case "DATETIMEOFFSET":
                    return 9;
                case "DECIMAL":
                    return 10;
                case "FLOAT":
                    return 11;
                case "IMAGE":
                    return 12;
                case "INT":
                    return 13;
                case "MONEY":
                    return 14;
                case "NCHAR":
                    return 15;
                case "NTEXT":
                    return 16;
                case "NVARCHAR":
                    return 17;
                case "REAL":
                    return 18;
                case "SMALLDATETIME":
                    return 19;
                case "SMALLINT":
                    return 20;
                case "SMALLMONEY":
                    return 21;
                case "TEXT":
                    return 22;
                case "TIME":
                    return 23;
                case "TIMESTAMP":
                    return 24;
                case "TINYINT":
                    return 25;
                case "UNIQUEIDENTIFIER":
                    return 26;
                case "VARBINARY":
                    return 27;
                case "VARCHAR":
                    return 28;
                case "XML":
                    return 29;
                    #endregion
            }
            #endregion
            // Zero is also the column of the row label. Passing it on to GetDataTypeWithNumber
            // yields a label such as "LEVEL0" for level 1, not a type string.
            return 0;
        }
        /// <summary>
        /// Reads the cell directly with no key lookup or range check, so Level must be 0 to 5 and
        /// DataTypeNumber 0 to 29, or IndexOutOfRangeException is thrown. For any known key k,
        /// GetDataTypeWithNumber(l, GetDataTypeNumber(k)) returns the same string as GetDataType(l,
        /// k).
        /// </summary>
        public static String GetDataTypeWithNumber(int Level, int DataTypeNumber) {
            return Types[Level, DataTypeNumber];
        }
    }

}
