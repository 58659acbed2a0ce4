/*
 * Holds a DateTime together with a flag saying whether it is valid; both properties only store and
 * return their backing fields, with no checks.
 */
namespace ListLookup;

using System;

public class DateTimeReturn
{
    private bool isValidDateTime;
    private DateTime dateTimeValue;

    /// <summary>
    /// Nothing here ties this flag to DateTimeValue, so validity is known only from it; an unset
    /// DateTimeValue stays default(DateTime), midnight of 0001-01-01.
    /// </summary>
    public bool IsValidDateTime
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return this.isValidDateTime;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
            this.isValidDateTime = value;
        }
    }

    public DateTime DateTimeValue
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            return this.dateTimeValue;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
            this.dateTimeValue = value;
        }
    }
}
