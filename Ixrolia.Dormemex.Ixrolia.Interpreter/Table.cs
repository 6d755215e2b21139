/*
 * Groups an array of Column objects under a table name that starts empty.
 */
namespace Ixrolia.Dormemex.Ixrolia.Interpreter
{
    public class Table
    {
        private string _Name;
        private Column[] _Columns;

        public Table(Column[] columns)
        {
            // The caller's array is kept by reference, not copied.
            Columns = columns;
            Name = "";
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public Column[] Columns
        {
            get { return _Columns; }
            set { _Columns = value; }
        }
    }
}
