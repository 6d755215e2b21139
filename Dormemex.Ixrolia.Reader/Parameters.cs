using System;

namespace Dormemex.Ixrolia.Reader
{
    /// <summary>
    /// Settings written by SET statements in ReadIxrolia. They keep their values between calls unless
    /// a script sets them again.
    /// </summary>
    public class Parameters
    {
        public static String OUTPUT_DBMS = "";
        public static String OUTPUT_PLAT = "";
        public static String DB_SERVER = "";
        public static String DB_USER = "";
        public static String DB_USER_PASS = "";
        public static String DATABASE = "";
    }
}
