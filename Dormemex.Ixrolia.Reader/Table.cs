/*
 * Pairs a name with an array of Column objects; the constructor stores the given columns and
 * starts the name empty.
 */
namespace Dormemex.Ixrolia.Reader
{
    public class Table
    {
        private string _Name;
        private Column[] _Columns;
        public Table(Column[] columns)
        {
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
