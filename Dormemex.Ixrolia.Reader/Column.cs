/*
 * Holds the description of one database column: its name, SQL type text, nullability, identity
 * flag, key flags and referenced table. Setting DataType splits the text at its first parenthesis.
 * The part before it is the type name, which is mapped to a number through
 * DataTypes.GetDataTypeNumber. The numbers inside fill length, or precision and scale. Name swaps
 * spaces for underscores, and both constructors assign through these setters, so the same rules
 * apply on construction.
 */
using System;
using Ixrolia.Dormemex.Globals;

namespace Dormemex.Ixrolia.Reader
{
    public class Column
    {
        private string              _Name;
        private string              _DataType;
        private int                 _DataTypeNumber;
        /// <summary>
        /// -1 means not given: these stay -1 for a type without parentheses or with a non-numeric
        /// argument.
        /// </summary>
        private int                 _DataLength = -1;
        private int                 _DataScale = -1;
        private int                 _DataPrecision = -1;
        private bool                _Nullable;
        private bool                _Identity;
        private bool                _Primary;
        private bool                _Foreign;
        private string              _ForeignTable;

        public Column()
        {
            // Assigning "" through DataType still runs the parser: it finds no parenthesis and
            // maps an empty type name.
            Name = "";
            DataType = "";
            Nullable = false;
            Identity = false;
            Primary = false;
            Foreign = false;
            ForeignTable = "";
        }
        /// <summary>
        /// Arguments pass through the property setters, so Name and DataType must not be null,
        /// since a null reaches a string method and throws.
        /// </summary>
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
        public string Name
        {
            get { return _Name; }
            set
            {
                // For example, "Order Date" is stored as "Order_Date".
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
                string DataTypeName = "Undefined";
                string ParsePart = "";
                try
                {
                    // With no '(' IndexOf gives -1 and Substring throws; the empty catch leaves
                    // ParsePart empty, so the else branch uses the whole value as the type name.
                    ParsePart = value.Substring(value.IndexOf('('));
                }
                catch (ArgumentOutOfRangeException)
                {

                }
                if (!string.IsNullOrEmpty(ParsePart))
                {
                    // For "decimal(10,2)", ParsePart is "(10,2)", so the name becomes "decimal"
                    // and the argument text becomes "10,2".
                    DataTypeName = value.Replace(ParsePart, "");
                    ParsePart = ParsePart.Replace("(", "").Replace(")", "");
                    string[] ParsePartParts = ParsePart.Split(',');
                    // Two numbers are precision then scale, as SQL writes them, else the single one is
                    // the length; a word such as "max" leaves it -1.
                    if (ParsePartParts.Length == 2)
                    {
                        // int.Parse throws FormatException when either of two parts is not a
                        // number, and nothing here catches it.
                        _DataPrecision = int.Parse(ParsePartParts[0].Trim());
                        _DataScale = int.Parse(ParsePartParts[1].Trim());
                    }
                    else if (!int.TryParse(ParsePartParts[0].Trim(), out _DataLength))
                    {
                        // A failed TryParse writes zero, so -1 is restored; "varchar(50)" gives
                        // length 50, while "varchar(max)" keeps -1.
                        _DataLength = -1;
                    }
                }
                else
                {
                    DataTypeName = value;
                }
                // Only the bare name is mapped, while _DataType keeps the full text with its
                // arguments.
                _DataTypeNumber = DataTypes.GetDataTypeNumber(DataTypeName);
                _DataType = value;
            }
        }
        public int DataTypeNumber
        {
            get { return _DataTypeNumber; }
        }
        public int DataLength
        {
            get { return _DataLength; }
        }
        public int DataScale
        {
            get { return _DataScale; }
        }
        public int DataPrecision
        {
            get { return _DataPrecision; }
        }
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
