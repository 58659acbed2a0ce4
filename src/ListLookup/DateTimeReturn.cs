using System;

namespace ListLookup
{
    /// <summary>
    /// Checks to see if a value is a valid DateTime value, if so
    /// IsValidDateTime will be true and the DateTimeValue will contain the value.
    /// </summary>
    public class DateTimeReturn
    {
        /// <summary>
        /// A new instance reports invalid, because the flag defaults to false until it is set.
        /// </summary>
        bool m_IsValidDateTime;
        public bool IsValidDateTime
        {
            get { return m_IsValidDateTime; }
            set { m_IsValidDateTime = value; }
        }
        /// <summary>
        /// This holds DateTime.MinValue until it is assigned, so it is meaningful only when
        /// IsValidDateTime is true.
        /// </summary>
        DateTime m_DateTimeValue;
        public DateTime DateTimeValue
        {
            get { return m_DateTimeValue; }
            set { m_DateTimeValue = value; }
        }
    }
}
