// Stand-in for the CRM host's contact database and lookups (Act.Framework), not the host itself:
// only the types and members that the ListLookup plug-in calls, filled by whoever starts it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Act.Framework.Contacts;
using Act.Framework.Database;
using Act.Framework.Lookups;
using Act.Framework.Searches;

namespace Act.Framework
{
    public class ActFramework
    {
        public ActFramework(IEnumerable<ContactFieldDescriptor> fields, IEnumerable<Contact> contacts)
        {
            Contacts = new ContactManager(fields, contacts);
            Lookups = new LookupManager(Contacts);
        }

        public ContactManager Contacts { get; }
        public LookupManager Lookups { get; }
    }
}

namespace Act.Framework.Database
{
    public enum FieldDataType
    {
        Character = 1, InitialCaps = 2, Uppercase = 3, Email = 4, URL = 5, Phone = 6, Number = 7,
        Currency = 8, Decimal = 9, Date = 10, Time = 11, DateTime = 12, AnnualEvent = 13,
        Guid = 16, YesNo = 17, Integer = 102
    }
}

namespace Act.Framework.Contacts
{
    public class ContactFieldDescriptor
    {
        public ContactFieldDescriptor(string displayName, string columnName, FieldDataType type)
        {
            DisplayName = displayName;
            ColumnName = columnName;
            ACTFieldType = type;
        }

        public string DisplayName { get; }
        public string ColumnName { get; }
        public FieldDataType ACTFieldType { get; }

        public override string ToString() => DisplayName;
    }

    /// <summary>A contact: its name and one value per column.</summary>
    public class Contact
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Contact(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }

        public object this[string column]
        {
            get { return values.TryGetValue(column, out object value) ? value : null; }
            set { values[column] = value; }
        }

        public override string ToString() => FullName;
    }

    public class ContactList : IEnumerable<Contact>
    {
        private readonly List<Contact> contacts;

        internal ContactList(IEnumerable<Contact> contacts)
        {
            this.contacts = contacts.ToList();
        }

        public int Count => contacts.Count;

        public IEnumerator<Contact> GetEnumerator() => contacts.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ContactManager
    {
        private readonly ContactFieldDescriptor[] fields;

        internal ContactManager(IEnumerable<ContactFieldDescriptor> fields, IEnumerable<Contact> contacts)
        {
            this.fields = fields.ToArray();
            All = contacts.ToList();
        }

        internal List<Contact> All { get; }

        public ContactFieldDescriptor[] GetContactFieldDescriptors() => fields;
    }
}

namespace Act.Framework.Searches
{
    /// <summary>The contacts that a lookup found.</summary>
    public class ContactLookup
    {
        private readonly List<Contact> found;

        internal ContactLookup(List<Contact> found)
        {
            this.found = found;
        }

        public ContactList GetContacts(SortCriteria[] sort) => new ContactList(found);
    }
}

namespace Act.Framework.Lookups
{
    public enum OperatorEnum
    {
        Contains = 0, StartsWith = 1, EndsWith = 2, EqualTo = 3, NotEqualTo = 4, DoesNotContain = 14,
        MonthEquals = 17, DayEquals = 18, YearEquals = 19, Like = 20
    }

    /// <summary>Joins a criterion to the next one; 0 ends the chain.</summary>
    public enum LogicalOperator
    {
        And = 1, Or = 2
    }

    public class SortCriteria
    {
    }

    public class CriteriaColumn
    {
        internal CriteriaColumn(ContactFieldDescriptor field)
        {
            Field = field;
        }

        internal ContactFieldDescriptor Field { get; }
    }

    /// <summary>
    /// Compares a contact's value in its column with its own value by its operator. The two
    /// numbers are kept as given; the plug-in always passes 0 and the stand-in does not use them.
    /// </summary>
    public class Criteria
    {
        private readonly CriteriaColumn column;
        private readonly OperatorEnum op;
        private readonly object value;

        public Criteria(LogicalOperator logicalOperator, int level, int group, CriteriaColumn column, OperatorEnum op, string value)
            : this(logicalOperator, column, op, (object)value)
        {
        }

        public Criteria(LogicalOperator logicalOperator, int level, int group, CriteriaColumn column, OperatorEnum op, DateTime value)
            : this(logicalOperator, column, op, (object)value)
        {
        }

        private Criteria(LogicalOperator logicalOperator, CriteriaColumn column, OperatorEnum op, object value)
        {
            LogicalOperator = logicalOperator;
            this.column = column;
            this.op = op;
            this.value = value;
        }

        public LogicalOperator LogicalOperator { get; set; }

        internal bool Matches(Contact contact)
        {
            object own = contact[column.Field.ColumnName];
            string ownText = Text(own), valueText = Text(value);
            switch (op)
            {
                case OperatorEnum.Contains:
                    return ownText.IndexOf(valueText, StringComparison.OrdinalIgnoreCase) >= 0;
                case OperatorEnum.DoesNotContain:
                    return ownText.IndexOf(valueText, StringComparison.OrdinalIgnoreCase) < 0;
                case OperatorEnum.StartsWith:
                    return ownText.StartsWith(valueText, StringComparison.OrdinalIgnoreCase);
                case OperatorEnum.EndsWith:
                    return ownText.EndsWith(valueText, StringComparison.OrdinalIgnoreCase);
                case OperatorEnum.EqualTo:
                case OperatorEnum.NotEqualTo:
                    object a = Comparable(own), b = Comparable(value);
                    if (a == null || b == null) return false;
                    return a.Equals(b) == (op == OperatorEnum.EqualTo);
                case OperatorEnum.DayEquals:
                case OperatorEnum.MonthEquals:
                case OperatorEnum.YearEquals:
                    if (!(Date(own) is DateTime date) || !int.TryParse(valueText, out int number)) return false;
                    int part = op == OperatorEnum.DayEquals ? date.Day : op == OperatorEnum.MonthEquals ? date.Month : date.Year;
                    return part == number;
                default:
                    return false;
            }
        }

        private static string Text(object v) => Convert.ToString(v, CultureInfo.CurrentCulture) ?? "";

        private static DateTime? Date(object v)
        {
            if (v is DateTime d) return d;
            return DateTime.TryParse(Text(v), CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? d : (DateTime?)null;
        }

        /// <summary>The value as the field's type compares it, or null when it can't be read.</summary>
        private object Comparable(object v)
        {
            switch (column.Field.ACTFieldType)
            {
                case FieldDataType.Date:
                case FieldDataType.DateTime:
                case FieldDataType.AnnualEvent:
                    return Date(v)?.Date;
                case FieldDataType.Time:
                    return Date(v)?.TimeOfDay;
                case FieldDataType.Number:
                case FieldDataType.Currency:
                case FieldDataType.Decimal:
                case FieldDataType.Integer:
                    if (v is IConvertible && !(v is string)) return Convert.ToDecimal(v);
                    return decimal.TryParse(Text(v), NumberStyles.Number, CultureInfo.CurrentCulture, out decimal n) ? n : (decimal?)null;
                default:
                    return Text(v).ToUpperInvariant();
            }
        }
    }

    public class LookupManager
    {
        private readonly ContactManager contacts;

        internal LookupManager(ContactManager contacts)
        {
            this.contacts = contacts;
        }

        /// <summary>The lookup that LookupContactsReplace made last.</summary>
        public ContactLookup CurrentLookup { get; private set; }

        public CriteriaColumn GetCriteriaColumn(ContactFieldDescriptor field) => new CriteriaColumn(field);

        /// <summary>
        /// Evaluates the criteria against every contact, left to right, each joined to the next by
        /// its logical operator, and makes the matches the current lookup.
        /// </summary>
        public ContactLookup LookupContactsReplace(Criteria[] criteria, bool replace, bool show)
        {
            var found = contacts.All.Where(contact =>
            {
                bool result = criteria[0].Matches(contact);
                for (int i = 1; i < criteria.Length; i++)
                {
                    result = criteria[i - 1].LogicalOperator == LogicalOperator.And
                        ? result && criteria[i].Matches(contact)
                        : result || criteria[i].Matches(contact);
                }
                return result;
            }).ToList();
            CurrentLookup = new ContactLookup(found);
            return CurrentLookup;
        }
    }
}
