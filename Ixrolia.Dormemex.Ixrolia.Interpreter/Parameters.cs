namespace Ixrolia.Dormemex.Ixrolia.Interpreter
{
    public class Parameters
    {
    	
		/// <summary>
		/// Filled only by SET statements in Database.ReadIxrolia; the value is the fourth token, so it
		/// cannot contain spaces.
		/// </summary>
		public static string OUTPUT_DBMS = "";
		public static string OUTPUT_PLAT = "";
		public static string DB_SERVER = "";
		public static string DB_USER = "";
		public static string DB_USER_PASS = "";
		public static string DATABASE = "";
		
    }
}
