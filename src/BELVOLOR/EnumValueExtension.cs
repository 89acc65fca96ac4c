using System;

namespace BELVOLOR
{
    public static class EnumValueExtension
    {
        /// <summary>
        /// The enum member's number, as the event system casts it.
        /// </summary>
        public static int GetEnumValue(this Enum value)
        {
            return Convert.ToInt32(value);
        }
    }
}
