using System;

namespace Enum.Extensions
{
    /// <summary>
    /// Contains extension methods for different types of enums.
    /// </summary>
    public static class EnumerationExtensions
    {
        /// <summary>
        /// Checks to see if the flags are set.
        /// </summary>
        /// <typeparam name="T">Type to check for.</typeparam>
        /// <param name="type">Current flag value.</param>
        /// <param name="value">Value to check for.</param>
        /// <returns>A boolean value indicating whether or not the flags are set.</returns>
        public static bool Has<T>(this System.Enum type, T value)
        {
            try
            {
                // Both values are widened to 64 bits, so enums of any integral underlying type
                // are compared; values that don't convert throw and the method returns false.
                long bits = Convert.ToInt64(value);
                return ((Convert.ToInt64(type) & bits) == bits);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks to see if the value is equal to the current enum value.
        /// </summary>
        /// <typeparam name="T">Type to check for.</typeparam>
        /// <param name="type">Current flag value.</param>
        /// <param name="value">Value to check for.</param>
        /// <returns>A boolean value indicating whether or not the values are equal.</returns>
        public static bool Is<T>(this System.Enum type, T value)
        {
            try
            {
                // Unboxing to int works only for int-backed enums; a byte or long enum makes this
                // return false even when the values match.
                return (int)(object)type == (int)(object)value;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the flags to the current enum value.
        /// </summary>
        /// <typeparam name="T">Type to check for.</typeparam>
        /// <param name="type">Current flag value.</param>
        /// <param name="value">Value to check for.</param>
        /// <returns>Existing flag with new flag appended.</returns>
        public static T Add<T>(this System.Enum type, T value)
        {
            try
            {
                // Example: 0b0001 | 0b0100 gives 0b0101. The cast back to T only succeeds when T
                // is the boxed int's own type, which an enum T is not, so enum callers get the
                // ArgumentException.
                return (T)(object)((int)(object)type | (int)(object)value);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(
                    string.Format(
                        "Could not append value from enumerated type '{0}'.",
                        typeof(T).Name
                        ), ex);
            }
        }

        /// <summary>
        /// Removes the flags from the existing enum value.
        /// </summary>
        /// <typeparam name="T">Type to check for.</typeparam>
        /// <param name="type">Current flag value.</param>
        /// <param name="value">Value to check for.</param>
        /// <returns>Existing flag with flag removed.</returns>
        public static T Remove<T>(this System.Enum type, T value)
        {
            try
            {
                // Clears every bit of value: 0b0111 & ~0b0010 gives 0b0101. The same unboxing
                // rules as in Add apply.
                return (T)(object)((int)(object)type & ~(int)(object)value);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(
                    string.Format(
                        "Could not remove value from enumerated type '{0}'.",
                        typeof(T).Name
                        ), ex);
            }
        }
    }
}
