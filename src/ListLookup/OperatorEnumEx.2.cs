/*
 * Pairs a display name with an OperatorEnum value and returns that name from ToString, so any code
 * that formats the object as text shows the name. The constructor calls InitializeOperators and
 * InitializeInstance first and only then sets both properties.
 */
using Act.Framework.Lookups;

namespace ListLookup
{
    public partial class OperatorEnumEx
    {
        #region Constructors
        public OperatorEnumEx(string displayname, OperatorEnum operatorIn)
        {
            // The constructor arguments are assigned after both initialization calls, so they are
            // the final values.
            InitializeOperators();
            InitializeInstance(this);
            DisplayName = displayname;
            Operator = operatorIn;
        }
        #endregion
        #region Methods
        public override string ToString()
        {
            // Returns null when DisplayName was set to null.
            return DisplayName;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeOperators()
        {
            Startup.Bootstrapper.Prepare();
        }
        #endregion
        #region Properties
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        public OperatorEnum Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }
        #endregion
        #region Members
        private string _displayName;
        private OperatorEnum _operator;
        #endregion
    }
}
