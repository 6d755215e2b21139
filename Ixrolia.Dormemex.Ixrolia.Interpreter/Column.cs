/*
 * Describes one table column parsed from a SQL-style type string. The name setter turns spaces
 * into underscores, and the DataType setter splits text such as "decimal(10, 2)" into a base type,
 * whose number comes from DataTypes, plus precision, scale or length. Length, precision and scale
 * stay -1 until a type with parameters sets them. The remaining flags and the foreign table name
 * are stored as given.
 */
using Ixrolia.Dormemex.Globals;

namespace Ixrolia.Dormemex.Ixrolia.Interpreter
{
    public class Column
    {
        private string _Name;
        private string _DataType;
        private int _DataTypeNumber;
        /// <summary>
        /// -1 marks a size that the type string did not give.
        /// </summary>
        private int _DataLength = -1;
        private int _DataScale = -1;
        private int _DataPrecision = -1;
        private bool _Nullable;
        private bool _Identity;
        private bool _Primary;
        private bool _Foreign;
        private string _ForeignTable;

        #region Constructors

        /// <summary>
        /// Assigns through the property setters, so even the empty data type goes through parsing
        /// and gets a type number.
        /// </summary>
        public Column()
        {
            this.Name = "";
            this.DataType = "";
            this.Nullable = false;
            this.Identity = false;
            this.Primary = false;
            this.Foreign = false;
            this.ForeignTable = "";
        }

        public Column(string Name, string DataType, bool Nullable, bool Identity, bool Primary, bool Foreign, string ForeignTable)
        {
            this.Name = Name;
            this.DataType = DataType;
            this.Nullable = Nullable;
            this.Identity = Identity;
            this.Primary = Primary;
            this.Foreign = Foreign;
            this.ForeignTable = ForeignTable;
        }

        #endregion

        public string Name
        {
            get { return _Name; }
            set
            {
                // Spaces become underscores, so "order date" is stored as "order_date".
                if (value.Contains(" "))
                {
                    value = value.Replace(" ", "_");
                }
                _Name = value;
            }
        }

        public string DataType
        {
            get { return _DataType; }
            set
            {
                string Type = "Undefined";
                string Params = "";
                try
                {
                    // With no '(' IndexOf returns -1 and Substring throws
                    // ArgumentOutOfRangeException, which is caught so Params stays empty.
                    Params = value.Substring(value.IndexOf('('));
                }
                catch (System.ArgumentOutOfRangeException) { } // there are no params
                if (!string.IsNullOrEmpty(Params))
                {
                    // Removing the parameter text leaves the base name, e.g. "decimal(10, 2)"
                    // becomes "decimal".
                    Type = value.Replace(Params, "");

                    Params = Params.Replace("(", "").Replace(")", "");
                    string[] Split = Params.Split(',');

                    // Two numbers are precision, then scale, as SQL writes them, so "(10, 2)" sets 10
                    // and 2; one number is a length, as "varchar(50)" gives 50, and a word such as
                    // "max" leaves it -1. Non-numeric precision or scale makes int.Parse throw.
                    if (Split.Length == 2)
                    {
                        _DataPrecision = int.Parse(Split[0].Trim());
                        _DataScale = int.Parse(Split[1].Trim());
                    }
                    else if (!int.TryParse(Split[0].Trim(), out _DataLength))
                    {
                        // TryParse writes 0 on failure, so this resets a word such as "max" back
                        // to -1.
                        _DataLength = -1;
                    }
                }
                else
                {
                    Type = value;
                }
                // Only the base name is looked up, while the full text, parameters included, is
                // kept as DataType; sizes not set by this value keep what an earlier assignment
                // left.
                this._DataTypeNumber = DataTypes.GetDataTypeNumber(Type);
                _DataType = value;
            }
        }

        public int DataTypeNumber { get { return _DataTypeNumber; } }

        public int DataLength { get { return _DataLength; } }

        public int DataScale { get { return _DataScale; } }

        public int DataPrecision { get { return _DataPrecision; } }


        public bool Nullable
        {
            get { return _Nullable; }
            set { _Nullable = value; }
        }

        public bool Identity
        {
            get { return _Identity; }
            set { _Identity = value; }
        }

        public bool Primary
        {
            get { return _Primary; }
            set { _Primary = value; }
        }

        public bool Foreign
        {
            get { return _Foreign; }
            set { _Foreign = value; }
        }

        public string ForeignTable
        {
            get { return _ForeignTable; }
            set { _ForeignTable = value; }
        }
    }
}
