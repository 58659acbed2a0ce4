/*
 * Pairs a display label with an Act search OperatorEnum value, so the object reads as its label
 * when formatted as text while keeping the operator for searches.
 */
using Act.Framework.Lookups;
using Act.Framework.Searches;

namespace ListLookup
{
    public class OperatorEnumEx
    {
        string _DisplayName;
        public string DisplayName { get { return _DisplayName;  } set { _DisplayName = value;  } } // for GUI display

        OperatorEnum _Operator;
        public OperatorEnum Operator { get { return _Operator; } set { _Operator = value; } } // for underlying translation
        public OperatorEnumEx(string displayname, OperatorEnum operatorIn)
        {
            DisplayName = displayname;
            Operator = operatorIn;
        }



        /// <summary>
        /// Returns the label instead of the type name; a null label gives null.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
