/*
 * Holds application-wide settings as public static fields that any code can read or overwrite,
 * with no per-instance state. Each value starts at the initialiser shown and lasts for the whole
 * process.
 */
using System;

namespace Ixrolia.Dormemex.Globals {
    public class Memory {
        /// <summary>
        /// Version shown in the main window's title and output panel.
        /// </summary>
        public static String VERSION = "v1.0.1";
        /// <summary>
        /// Starts as null, unlike the string fields below that start as "".
        /// </summary>
        public static String[] DB_TABLES;
        public static String DB_TABLE_SINGLE;
        public static String Server = "";
        public static String User = "";
        public static String Pass = "";
        public static String Database = "";
        public static String OutputDBMS = "";
        public static String OutputPlatform = "";
        public static String ERROR = "";
        public static String AUTHOR = "Sample Author";
        public static bool GENERATING_IXROLIA = false;
        public static bool ALL_TABLES = false;

        public static int INPUT_DBMS = 0;       
        public static String IXROLIATAB = "";
        public static String CODGENTAB = "";
        public static String BRALAROTAB = "";
        public static String TYPESTAB = "";
        public static int START_SELECTION = 0;
        /// <summary>
        /// Built once at type initialisation from the current user's Personal folder plus a
        /// backslash-joined subfolder, so it uses Windows path syntax.
        /// </summary>
        public static String WORKSPACE = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Ixrolia Dormemex";

        public enum STARTOPT { NewIxrolia, NewBralaro, NewDataType, Open, Database, Nothing};
    }
}
