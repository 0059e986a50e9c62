/*
 * Checks the byte layout that SEGYlib writes. Every file-header and trace-header member must sit
 * at the position and size the SEG-Y standard gives, and a sample must be encoded correctly in
 * each data format the tests name. Fill uses reflection to set each member listed in a layout
 * string to a value unique to it, and returns the bytes expected at each 1-based position. Write
 * builds a file from a header and traces and returns its bytes, which the tests compare position
 * by position.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using SEGYlib;
using Xunit;
using static JP2SGY.Tests.TestFiles;

namespace JP2SGY.Tests
{
    public class SEGYlibTests
    {
        // member:first byte:size, bytes counted from 1 as the SEG-Y standard counts them
        const string FileHeaderLayout =
            "jobIdentificationNumber:3201:4 lineNumber:3205:4 reelNumber:3209:4 " +
            "numberOfDataTracesPerEnsemble:3213:2 numberOfAuxiliaryTracesPerEnsemble:3215:2 " +
            "sampleIntervalInMicroseconds:3217:2 " +
            "sampleIntervalInMicrosecondsInOriginalFieldRecording:3219:2 " +
            "numberOfSamplesPerDataTrace:3221:2 positionOfStartOfDataTraces:3223:2 " +
            "dataSampleFormatCode:3225:2 ensembleFold:3227:2 traceSortingCode:3229:2 " +
            "verticalSumCode:3231:2 sweepFrequencyStart:3233:2 sweepFrequencyEnd:3235:2 " +
            "sweepCode:3239:2 traceNumberSweepChannel:3241:2 taperType:3247:2 " +
            "correlatedDataTraces:3249:2 binaryGainRecovered:3251:2 amplitudeRecoveryMethod:3253:2 " +
            "measurementSystem:3255:2 impulseSignalPolarity:3257:2 vibratoryPolarityCode:3259:2 " +
            "segyFormatRevisionNumber:3501:2 fixedLengthTraceFlag:3503:2";
        const string TraceHeaderLayout =
            "traceSequenceNumberWithinLine:1:4 traceSequenceNumberWithinFile:5:4 " +
            "originalFieldRecordNumber:9:4 traceNumberWithinOriginalFieldRecord:13:4 " +
            "energySourcePointNumber:17:4 ensembleNumber:21:4 traceNumberWithinEnsemble:25:4 " +
            "traceIdentificationCode:29:2 numberOfVerticallySummedTracesYieldingThisTrace:31:2 " +
            "numberOfHorizontallySummedTracesYieldingThisTrace:33:2 dataUse:35:2 " +
            "distanceFromCenterOfSourcePointToCenterOfGroup:37:4 receiverGroupElevation:41:4 " +
            "surfaceElevationAtSource:45:4 sourceDepthBelowSurface:49:4 " +
            "datumElevationAtReceiverGroup:53:4 datumElevationAtSource:57:4 waterDepthAtSource:61:4 " +
            "waterDepthAtGroup:65:4 scalarForAllElevationsAndDepths:69:2 " +
            "scalarToBeAppliedToAllCoordinates:71:2 sourceCoordinateX:73:4 sourceCoordinateY:77:4 " +
            "groupCoordinateX:81:4 groupCoordinateY:85:4 coordinateUnits:89:2 weatheringVelocity:91:2 " +
            "subweatheringVelocity:93:2 upholeTimeAtSourceMsec:95:2 upholeTimeAtGroupMsec:97:2 " +
            "sourceStaticCorrectionMsec:99:2 groupStaticCorrectionMsec:101:2 totalStaticMsec:103:2 " +
            "lagTimeAMsec:105:2 lagTimeBMsec:107:2 delayRecordingTimeMsec:109:2 " +
            "muteTimeStartTimeMsec:111:2 muteTimeEndTimeMsec:113:2 numberOfSamplesInTrace:115:2 " +
            "sampleIntervalUsec:117:2 gainTypeOfFieldInstruments:119:2 instrumentGainConstantDB:121:2 " +
            "instrumentEarlyOrInitialGainDB:123:2 correlated:125:2 sweepFrequencyAtStart:127:2 " +
            "sweepFrequencyAtEnd:129:2 sweepLengthInMsec:131:2 sweepType:133:2 " +
            "sweepTaperLengthAtStartMsec:135:2 sweepTaperLengthAtEndMsec:137:2 taperType:139:2 " +
            "aliasFrequencyHz:141:2 aliasFilterSlopeDBOctave:143:2 notchFrequencyHz:145:2 " +
            "notchFilterSlopeDBOctave:147:2 lowCutFrequencyHz:149:2 highCutFrequencyHz:151:2 " +
            "lowCutSlopeDBOctave:153:2 highCutSlopeDBOctave:155:2 yearDataRecorded:157:2 " +
            "dayOfYear:159:2 hourOfDay:161:2 minuteOfHour:163:2 secondOfMinute:165:2 " +
            "traceWeightingFactor:169:2 geophoneGroupNumberOfRollSwitchPositionOne:171:2 " +
            "geophoneGroupNumberofTraceNumberOneWithinOriginalFieldRecord:173:2 " +
            "geophoneGroupNumberofLastTraceWithinOriginalFieldRecord:175:2 gapSize:177:2 " +
            "overTravel:179:2 inLineNumber3D:189:4 crossLineNumber3D:193:4 shotpointNumber:197:4 " +
            "scalarAppliedToShotPointNumber:201:2 traceValueMeasurementUnit:203:2 " +
            "transductionConstantMantissa:205:4 transductionConstantExponent:209:2 " +
            "transductionUnits:211:2 deviceTraceIdentifier:213:2 " +
            "scalarUsedToScaleTraceHeaderMSecTimes:215:2 sourceType:217:2 " +
            "sourceEnergyDirectionMantissa:219:4 sourceEnergyDirectionExponent:223:2 " +
            "sourceMeasurementMantissa:225:4 sourceMeasurementExponent:229:2 " +
            "sourceMeasurementUnit:231:2";

        /// <summary>
        /// Gives the k-th member of the layout the value k, k*65537 for 4 bytes, and returns
        /// what each byte of the record must hold.
        /// </summary>
        static long[] Fill(object header, string layout, int length)
        {
            // Index 0 is unused so that positions count from 1; positions no member covers stay 0,
            // so every unlisted byte of the record must be written as zero.
            long[] expected = new long[length + 1];
            string[] fields = layout.Split(' ');
            for (int k = 1; k <= fields.Length; k++)
            {
                string[] f = fields[k - 1].Split(':');
                int position = int.Parse(f[1]), size = int.Parse(f[2]);
                // k * 65537 puts k in both 2-byte halves, so a member that is swapped or only half
                // written still shows; k = 3 gives 0x00030003, bytes 00 03 00 03.
                long value = size == 4 ? k * 65537L : k;
                // The value is converted to the member's own type; a layout name that is not a
                // public field makes GetField return null, and the call throws.
                header.GetType().GetField(f[0]).SetValue(header, Convert.ChangeType(value, header.GetType().GetField(f[0]).FieldType));
                for (int b = 0; b < size; b++)
                    expected[position + b] = (byte)(value >> (8 * (size - 1 - b)));
            }
            return expected;
        }

        static byte[] Write(SEGYFileHeader fileHeader, params SEGYTrace[] traces)
        {
            string path = Path.Combine(NewFolder(), "out.sgy");
            SEGYFile file = new SEGYFile();
            // The header is written from the file's own FileHeader once assigned, before any
            // trace, and the file is closed before its bytes are read back.
            file.Open(path);
            file.FileHeader = fileHeader;
            file.Write(file.FileHeader);
            foreach (SEGYTrace trace in traces)
                file.Write(trace);
            file.Close();
            return File.ReadAllBytes(path);
        }

        [Fact]
        public void Write_PutsEveryHeaderValueAtItsPosition()
        {
            SEGYFileHeader fileHeader = new SEGYFileHeader();
            // Forty 80-byte cards, "C1" to "C40", fill exactly the 3200 bytes of the textual
            // header.
            string text = string.Concat(Enumerable.Range(1, 40).Select(z => ("C" + z).PadRight(80)));
            fileHeader.ExtendedTextHeader[0] = Encoding.ASCII.GetBytes(text);
            long[] binary = Fill(fileHeader, FileHeaderLayout, 3600);
            SEGYTrace trace = new SEGYTrace();
            // Format code 2 (4-byte integers), 2 samples, in the header's byte order.
            trace.Initialize(fileHeader.isBigEndian(), 2, 2);
            long[] traceHeader = Fill(trace.TraceHeader, TraceHeaderLayout, 240);
            trace.Data = new double[] { 1, -2 };

            byte[] sgy = Write(fileHeader, trace);

            // A new SEGYFileHeader defaults to big-endian.
            Assert.True(fileHeader.isBigEndian());
            // 3600 header bytes, 240 trace header bytes and 2 samples of 4 bytes.
            Assert.Equal(3600 + 240 + 8, sgy.Length);
            Assert.Equal(text, Encoding.ASCII.GetString(sgy, 0, 3200));
            // Bytes 3201 to 3600 include those the layout skips, which must be zero.
            for (int p = 3201; p <= 3600; p++)
                Assert.True(binary[p] == sgy[p - 1], "file header byte " + p);
            for (int p = 1; p <= 240; p++)
                Assert.True(traceHeader[p] == sgy[3600 + p - 1], "trace header byte " + p);
            Assert.Equal(1, At(sgy, 3841, 4));
            // -2 as a 4-byte two's complement integer is 0xFFFFFFFE.
            Assert.Equal(0xFFFFFFFE, At(sgy, 3845, 4));
        }

        [Theory]
        [InlineData(1, 1.0, true, "41100000")]     // IBM float
        [InlineData(1, -118.625, true, "C276A000")]
        [InlineData(2, -2.0, true, "FFFFFFFE")]    // 4-byte integer
        [InlineData(2, 258.0, false, "02010000")]  // little-endian when asked
        [InlineData(3, -2.0, true, "FFFE")]        // 2-byte integer
        [InlineData(5, 1.5, true, "3FC00000")]     // IEEE float
        [InlineData(8, -2.0, true, "FE")]          // 1-byte integer
        public void Write_WritesSamplesInTheFormatOfTheCode(int code, double value, bool bigEndian, string hex)
        {
            // In IBM float, 1.0 is exponent byte 0x41 (16^1) times the fraction 0x100000 / 2^24 =
            // 1/16. -118.625 sets the sign bit, with exponent 0x42 (256) and fraction 0x76A000 /
            // 2^24 ≈ 0.4634. 258 = 0x0102 written little-endian gives 02 01 00 00, and 1.5 in IEEE
            // single is 0x3FC00000.
            SEGYFileHeader fileHeader = new SEGYFileHeader();
            // A blank 3200-byte textual header; with the 400-byte binary header and the 240-byte
            // trace header, the one sample starts at offset 3840.
            fileHeader.ExtendedTextHeader[0] = new byte[3200];
            SEGYTrace trace = new SEGYTrace();
            trace.Initialize(bigEndian, code, 1);
            trace.Data[0] = value;

            byte[] sgy = Write(fileHeader, trace);

            // The hex covers every byte from 3840 to the end, so the file must end right after the
            // sample: 4 bytes for codes 1, 2 and 5, 2 for code 3 and 1 for code 8.
            Assert.Equal(hex, BitConverter.ToString(sgy, 3840).Replace("-", ""));
        }
    }
}
