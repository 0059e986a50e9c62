using System;

namespace SEGYlib
{
    /// <summary>
    /// The 3600-byte SEG-Y file header: the 3200-byte textual header, then the 400-byte binary
    /// header. Bytes that no member names are written as zero.
    /// </summary>
    public class SEGYFileHeader
    {
        /// <summary>
        /// Element 0 is the textual header, already encoded (ASCII or EBCDIC) by the caller.
        /// </summary>
        public byte[][] ExtendedTextHeader = new byte[1][];
        /// <summary>
        /// Tells which character set ExtendedTextHeader[0] was encoded in.
        /// </summary>
        public bool isSEGYFileHeaderAscii;

        public uint jobIdentificationNumber;
        public uint lineNumber;
        public uint reelNumber;
        public ushort numberOfDataTracesPerEnsemble;
        public ushort numberOfAuxiliaryTracesPerEnsemble;
        public ushort sampleIntervalInMicroseconds;
        public ushort sampleIntervalInMicrosecondsInOriginalFieldRecording;
        public ushort numberOfSamplesPerDataTrace;
        public ushort positionOfStartOfDataTraces;
        public ushort dataSampleFormatCode;
        public ushort ensembleFold;
        public short traceSortingCode;
        public ushort verticalSumCode;
        public ushort sweepFrequencyStart;
        public ushort sweepFrequencyEnd;
        public ushort sweepCode;
        public ushort traceNumberSweepChannel;
        public ushort taperType;
        public ushort correlatedDataTraces;
        public ushort binaryGainRecovered;
        public ushort amplitudeRecoveryMethod;
        public ushort measurementSystem;
        public ushort impulseSignalPolarity;
        public ushort vibratoryPolarityCode;
        public ushort segyFormatRevisionNumber;
        public ushort fixedLengthTraceFlag;

        /// <summary>
        /// SEG-Y is big-endian: the file header is written in this order, and Form1 hands it on
        /// to its traces.
        /// </summary>
        public bool isBigEndian()
        {
            return true;
        }

        internal byte[] ToBytes()
        {
            FieldWriter w = new FieldWriter(3600, isBigEndian());
            byte[] text = ExtendedTextHeader[0];
            Array.Copy(text, w.Bytes, Math.Min(text.Length, 3200));
            w.Put(3201, 4, jobIdentificationNumber);
            w.Put(3205, 4, lineNumber);
            w.Put(3209, 4, reelNumber);
            w.Put(3213, 2, numberOfDataTracesPerEnsemble);
            w.Put(3215, 2, numberOfAuxiliaryTracesPerEnsemble);
            w.Put(3217, 2, sampleIntervalInMicroseconds);
            w.Put(3219, 2, sampleIntervalInMicrosecondsInOriginalFieldRecording);
            w.Put(3221, 2, numberOfSamplesPerDataTrace);
            w.Put(3223, 2, positionOfStartOfDataTraces);
            w.Put(3225, 2, dataSampleFormatCode);
            w.Put(3227, 2, ensembleFold);
            w.Put(3229, 2, traceSortingCode);
            w.Put(3231, 2, verticalSumCode);
            w.Put(3233, 2, sweepFrequencyStart);
            w.Put(3235, 2, sweepFrequencyEnd);
            w.Put(3239, 2, sweepCode);
            w.Put(3241, 2, traceNumberSweepChannel);
            w.Put(3247, 2, taperType);
            w.Put(3249, 2, correlatedDataTraces);
            w.Put(3251, 2, binaryGainRecovered);
            w.Put(3253, 2, amplitudeRecoveryMethod);
            w.Put(3255, 2, measurementSystem);
            w.Put(3257, 2, impulseSignalPolarity);
            w.Put(3259, 2, vibratoryPolarityCode);
            w.Put(3501, 2, segyFormatRevisionNumber);
            w.Put(3503, 2, fixedLengthTraceFlag);
            return w.Bytes;
        }
    }
}
