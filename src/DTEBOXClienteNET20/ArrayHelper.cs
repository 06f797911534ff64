/*
 * Wraps an array to answer membership questions; Create is the only way to build one because the
 * constructor is private.
 */
using System;

namespace DTEBoxCliente
{
    public class ArrayHelper<T>
    {
        private T[] values;
        private ArrayHelper(T[] values)
        {
            this.values = values;
        }

        public static ArrayHelper<T> Create(T[] values)
        {
            return new ArrayHelper<T>(values);
        }

        public bool Contains(T value)
        {
            int i = this.values.Length;
            bool encontrado = false;
            // Scans from the last index to the first and stops at the first match. An empty array
            // returns false, and every element must be non-null because Equals is called on it.
            while (i-- > 0 && !encontrado)
            {
                encontrado = this.values[i].Equals(value);
            }
            return encontrado;
        }
    }
}
