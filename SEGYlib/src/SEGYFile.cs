using System.IO;

namespace SEGYlib
{
    /// <summary>
    /// A SEG-Y file being written: the file header first, then one trace after another.
    /// </summary>
    public class SEGYFile
    {
        private FileStream stream;

        public SEGYFileHeader FileHeader { get; set; }

        /// <summary>
        /// Creates the file at path, replacing one that is there.
        /// </summary>
        public void Open(string path)
        {
            stream = new FileStream(path, FileMode.Create);
        }

        public void Write(SEGYFileHeader header)
        {
            WriteBytes(header.ToBytes());
        }

        public void Write(SEGYTrace trace)
        {
            WriteBytes(trace.ToBytes());
        }

        public void Close()
        {
            stream.Close();
        }

        private void WriteBytes(byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
