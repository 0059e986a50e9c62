using System;

namespace SEGYlib
{
    /// <summary>
    /// One trace: its header and its samples, written in the sample format and byte order given
    /// to Initialize.
    /// </summary>
    public class SEGYTrace
    {
        private bool bigEndian;
        private int dataSampleFormatCode;

        public SEGYTraceHeader TraceHeader { get; set; }
        public double[] Data { get; set; }

        public void Initialize(bool isBigEndian, int dataSampleFormatCode, int numberOfSamples)
        {
            this.bigEndian = isBigEndian;
            this.dataSampleFormatCode = dataSampleFormatCode;
            TraceHeader = new SEGYTraceHeader();
            Data = new double[numberOfSamples];
        }

        /// <summary>
        /// Bytes a sample takes in a data sample format (SEG-Y rev 1 codes 1, 2, 3, 5 and 8).
        /// </summary>
        private static int SampleSize(int dataSampleFormatCode)
        {
            switch (dataSampleFormatCode)
            {
                case 1:
                case 2:
                case 5:
                    return 4;
                case 3:
                    return 2;
                case 8:
                    return 1;
            }
            throw new NotSupportedException("SEG-Y data sample format code " + dataSampleFormatCode);
        }

        /// <summary>
        /// The trace header followed by every sample of Data.
        /// </summary>
        internal byte[] ToBytes()
        {
            int size = SampleSize(dataSampleFormatCode);
            FieldWriter w = new FieldWriter(240 + Data.Length * size, bigEndian);
            Array.Copy(TraceHeader.ToBytes(bigEndian), w.Bytes, 240);
            for (int i = 0; i < Data.Length; i++)
            {
                long sample;
                if (dataSampleFormatCode == 1)
                    sample = ToIbmFloat(Data[i]);
                else if (dataSampleFormatCode == 5)
                    sample = BitConverter.ToInt32(BitConverter.GetBytes((float)Data[i]), 0);
                else
                    sample = (long)Math.Round(Data[i]);
                w.Put(241 + i * size, size, sample);
            }
            return w.Bytes;
        }

        /// <summary>
        /// IBM System/360 single precision: sign bit, 7-bit exponent of 16 biased by 64 and a
        /// 24-bit fraction, value = (-1)^s * 0.f * 16^(e-64). For example 1.0 is 0x41100000.
        /// </summary>
        private static uint ToIbmFloat(double value)
        {
            if (value == 0)
                return 0;
            uint sign = value < 0 ? 0x80000000u : 0u;
            double fraction = Math.Abs(value);
            int exponent = 64;
            while (fraction >= 1)
            {
                fraction /= 16;
                exponent++;
            }
            while (fraction < 1.0 / 16)
            {
                fraction *= 16;
                exponent--;
            }
            uint mantissa = (uint)Math.Round(fraction * 0x1000000);
            // rounding up can carry into a 25th bit: one more hexadecimal digit of exponent
            if (mantissa == 0x1000000)
            {
                mantissa >>= 4;
                exponent++;
            }
            return sign | (uint)exponent << 24 | mantissa;
        }
    }
}
