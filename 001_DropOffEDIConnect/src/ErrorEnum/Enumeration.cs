/*
 * Base for typed text constants that pair an integer value with a name; equality and hashing use
 * only the concrete type and the value.
 */
using System;

namespace DropOff_EDI_Connect.ErrorEnum
{
    public abstract class Enumeration<TEnum> : IEquatable<Enumeration<TEnum>>
    where TEnum : Enumeration<TEnum>
    {
        public string Name { get; protected set; } = string.Empty;
        protected Enumeration(int value, string name)
        {
            Value = value;
            Name = name;
        }

        public int Value { get; protected set; }

        public static TEnum FromValue(int value)
        {
            return default;
        }

        public static TEnum FromName(string Name)
        {
            return default;
        }

        public bool Equals(Enumeration<TEnum> other)
        {
            if (other == null)
            {
                return false;
            }

            // Name is ignored, so two instances of the same type with different text but the same
            // value are equal.
            return GetType() == other?.GetType() && Value == other?.Value;
        }

        /// <summary>
        /// The == operator is not overloaded, so it still compares references.
        /// </summary>
        public override bool Equals(object obj) => obj is Enumeration<TEnum> other && Equals(other);

        public override int GetHashCode() => Value.GetHashCode();
    }
}
