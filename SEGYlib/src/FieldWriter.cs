namespace SEGYlib
{
    /// <summary>
    /// Lays integer values out in a record of fixed length, at 1-based byte positions as the
    /// SEG-Y standard counts them, in the byte order given.
    /// </summary>
    internal class FieldWriter
    {
        public readonly byte[] Bytes;
        private readonly bool bigEndian;

        public FieldWriter(int length, bool bigEndian)
        {
            Bytes = new byte[length];
            this.bigEndian = bigEndian;
        }

        /// <summary>
        /// Writes the low size bytes of value (two's complement for a negative one) at position.
        /// </summary>
        public void Put(int position, int size, long value)
        {
            for (int k = 0; k < size; k++)
            {
                int shift = 8 * (bigEndian ? size - 1 - k : k);
                Bytes[position - 1 + k] = (byte)(value >> shift);
            }
        }
    }
}
