/*
 * Converts SEG-Y data stored in JPEG 2000 files back into SEG-Y files, one output per file in a
 * list the user builds. For each file, an external decompressor writes the image samples to a raw
 * file, and the embedded "sxml" XML box is deserialized into jp2. openSEGYFile then writes the
 * textual and binary file headers from that metadata. transcribeTraces reads the raw file one row
 * per trace, rebuilds each trace header from the XML (filling unspecified fields from the first
 * trace), and converts the packed integers back into scaled sample values before writing them. The
 * form's fields carry this per-file state from step to step, so the steps must run in the order
 * button3_Click uses.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JPEG2000Lib;
using SEGYlib;

namespace JP2SGY
{
    /// <summary>
    /// The window holds the file list and the Add, Clear and Run buttons; all conversion work runs
    /// on the UI thread inside the Run handler.
    /// </summary>
    public class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handle to the decompressor started by dumpRaw for the current file; it is replaced for
        /// each file, and button3_Click disposes it after dumpRaw returns.
        /// </summary>
        Process process1;
        /// <summary>
        /// dumpRaw sets this when the decompressed file is missing, and button3_Click resets it at
        /// the start of a run and stops the list when it is true; dumpRaw also kills a running
        /// decompressor if it sees the flag set while waiting.
        /// </summary>
        bool cancel_job = false;
        /// <summary>
        /// Path of the decompressed raw file for the current input, set by dumpRaw and read by
        /// transcribeTraces; the name is the same in every input's folder, so the file is deleted
        /// before and after each input.
        /// </summary>
        String raw;
        /// <summary>
        /// Metadata deserialized from the current file's sxml box by readJP2SEGYHeaders; the header
        /// writer, the trace loop and the sample decoder all read it.
        /// </summary>
        JPEG2000_SEGY jp2;
        /// <summary>
        /// Output SEG-Y file, opened by openSEGYFile and closed at the end of transcribeTraces.
        /// </summary>
        SEGYFile s;
        /// <summary>
        /// A single trace object reused for every trace of a file: transcribeTraceHeader overwrites
        /// its header and extractTraceData its data before each write.
        /// </summary>
        SEGYTrace trace;

        private IContainer components = null;
        private Button button1;
        private Button button2;
        private ListBox listBox1;
        private Button button3;
        private ToolStripContainer toolStripContainer1;
        private OpenFileDialog openFileDialog1;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripProgressBar toolStripProgressBar1;

        /// <summary>
        /// Adds only those selected files that JPEG2000M can open and reports as valid JP2; any
        /// other file is skipped without a message.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Select input segy encoded JP2 files";
            openFileDialog1.Filter = "JP2 files (*.jp2)|*.jp2|All files (*.*)|*.*";

            if (!(openFileDialog1.ShowDialog() == DialogResult.OK))
                return;

            JPEG2000M jp = new JPEG2000M();
            // The dialog allows multiple selection (set in InitializeComponent), so FileNames can
            // hold several paths.
            foreach (String file in openFileDialog1.FileNames)
            {
                if (jp.open(file))
                {
                    if (jp.is_valid_jp2())
                        listBox1.Items.Add(file);

                    // Close is called only for files that opened successfully.
                    jp.close();
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
        }
        private void button3_Click(object sender, EventArgs e)
        {
            // The order per file matters. dumpRaw creates the raw file, readJP2SEGYHeaders sets
            // jp2, openSEGYFile uses jp2 and writes the file header, and transcribeTraces needs s,
            // jp2 and raw. When dumpRaw finds no raw file it sets cancel_job, and the list stops.
            // Add, Clear and Run are disabled while the list runs: the messages pumped below would
            // otherwise let them change the list or start a second run.
            cancel_job = false;
            button1.Enabled = button2.Enabled = button3.Enabled = false;
            try
            {
                foreach (String f in listBox1.Items)
                {
                    dumpRaw(f);
                    // By this point the decompressor has exited or been killed, so its handle can
                    // be released before the cancel check.
                    process1.Dispose();
                    if (cancel_job)
                        return;
                    readJP2SEGYHeaders(f);
                    openSEGYFile(f);
                    transcribeTraces();
                    // The raw file name is shared by every input in the same folder, so it is
                    // removed before the next file is decompressed.
                    File.Delete(raw);

                    toolStripProgressBar1.Value = 0;

                    Application.DoEvents();
                }
            }
            finally
            {
                button1.Enabled = button2.Enabled = button3.Enabled = true;
            }

            // Reached only when every file finished; the return on cancel_job leaves through
            // finally and skips this status.
            toolStripLabel1.Text = "Completed";
            Application.DoEvents();
        }

        /// <summary>
        /// Decodes the raw file row by row into traces of s, which must already hold the file
        /// header written by openSEGYFile; the stream, the reader and s are closed in finally even
        /// if a trace fails.
        /// </summary>
        private void transcribeTraces()
        {
            FileStream raw_info = new FileStream(raw, FileMode.Open);
            BinaryReader b_compress = new BinaryReader(raw_info);

            int compression_bits = jp2.FileInfo.jpeg2000_compression_parameters.number_of_significant_bits_in_input_stream;

            int wordlength = 4; // compression gen 4 bytes always

            // Samples use the fewest whole bytes that hold the significant bits: 12 bits gives 2
            // bytes, 20 gives 3 and 8 or fewer gives 1; more than 32 bits keeps the default of 4.
            if (compression_bits <= 8)
                wordlength = 1;
            if (compression_bits > 8 && compression_bits <= 16)
                wordlength = 2;
            if (compression_bits > 16 && compression_bits <= 24)
                wordlength = 3;
            if (compression_bits > 24 && compression_bits <= 32)
                wordlength = 4;

            // Bytes per row of the raw file, since every trace occupies padded_trace_length
            // samples; for example, 1024 samples at 2 bytes makes 2048 bytes.
            int nout = Convert.ToInt32(jp2.FileInfo.jpeg2000_compression_parameters.padded_trace_length * wordlength);

            // Scratch buffer that assembles 3-byte samples into a 4-byte integer; it is reused for
            // every sample.
            byte[] unpacked_compress = new byte[4];

            BinaryTrace[] bt = jp2.FileInfo.input_file_contents.segy_contents.binary_trace;
            trace = new SEGYTrace();
            // Byte order, sample format and sample count come from the file header and the first
            // trace, and they apply to every trace written.
            trace.Initialize(s.FileHeader.isBigEndian(), s.FileHeader.dataSampleFormatCode, bt[0].number_of_samples_in_trace);

            toolStripProgressBar1.Value = 0;
            try
            {
                // Traces are read in order, so row i of the raw file belongs to trace i; the
                // reader advances by one row on each call to extractTraceData.
                for (int i = 0;i < jp2.FileInfo.bounding_box.number_of_traces;i++)
                {
                    transcribeTraceHeader(i);
                    extractTraceData(b_compress, wordlength, nout, unpacked_compress);
                    s.Write(trace);
                    // The bar moves only when 100*i is a multiple of the trace count: with 200
                    // traces it moves on every second trace (value i/2), with 1000 on every tenth,
                    // and with 7 only at i=0.
                    if(100*i%jp2.FileInfo.bounding_box.number_of_traces==0)
                    {
                        toolStripProgressBar1.Value = Convert.ToInt32(100*i / jp2.FileInfo.bounding_box.number_of_traces);
                        Application.DoEvents();
                    }
                }
            }
            finally
            {
                // Closing s finishes the output for this input.
                s.Close();
                b_compress.Close();
                raw_info.Close();
            }
        }

        /// <summary>
        /// Reads one row of nout bytes and turns it into trace.Data, so transcribeTraceHeader must
        /// already have filled trace.TraceHeader for this trace; samples are taken from the end of
        /// the row backwards and shifted by the trace's delay beyond the minimum delay.
        /// </summary>
        private byte[] extractTraceData(BinaryReader b_compress, int wordlength, int nout, byte[] unpacked_compress)
        {
            byte[] row;
            // Shift in samples from the trace's delay beyond the smallest delay: a delay of 8 ms,
            // a minimum of 0 ms and a 4000 us interval give round(8*1000/4000)=2.
            int force_zero_time_index = (int)Math.Round((trace.TraceHeader.delayRecordingTimeMsec - jp2.FileInfo.jpeg2000_compression_parameters.minimum_trace_delaymsec) * 1000 / trace.TraceHeader.sampleIntervalUsec);

            row = b_compress.ReadBytes(nout);

            int j;
            // Largest positive value for the significant bit count, used as the zero level of
            // unsigned data; 16 bits gives 32767.
            int max_pos = (int)(Math.Pow(2, jp2.FileInfo.jpeg2000_compression_parameters.number_of_significant_bits_in_input_stream - 1) - 1);
            double d;
            double[] data = new double[trace.TraceHeader.numberOfSamplesInTrace];

            for (int i = 0; i < trace.TraceHeader.numberOfSamplesInTrace; i++)
            {
                // Row positions run backwards: with a padded length of 1024 and a shift of 2,
                // sample 0 reads position 1021 and sample 1 reads 1020.
                int time_vec = (int)jp2.FileInfo.jpeg2000_compression_parameters.padded_trace_length - 1 - (i + force_zero_time_index);
                // Samples that would fall before the start of the row become 0.
                if (time_vec < 0)
                {
                    data[i] = 0.0;
                    continue;
                }


                // Byte offset of the sample within the row.
                j = wordlength * time_vec;

                d = 0;
                // The bipolar flag chooses a signed or unsigned read, and BitConverter reads in
                // the machine's byte order.
                switch (wordlength)
                {
                    case 1:
                        {
                            if (jp2.FileInfo.jpeg2000_compression_parameters.input_trace_bipolar)
                                d = (sbyte)row[j];
                            else
                                d = Convert.ToUInt32(row[j]);
                            break;
                        }
                    case 2:
                        {
                            if (jp2.FileInfo.jpeg2000_compression_parameters.input_trace_bipolar)
                                d = BitConverter.ToInt16(row, j);
                            else
                                d = BitConverter.ToUInt16(row, j);
                            break;
                        }
                    case 3:
                        {
                            for (int k = 0; k < 3; k++)
                                unpacked_compress[k] = row[j + k];

                            // Sign-extends a signed 3-byte value into the fourth byte: bytes 00 00
                            // 80 become 00 00 80 FF, which reads as -8388608 on a little-endian
                            // machine; unsigned data gets a 00 top byte.
                            if (unpacked_compress[2] >= 128 && jp2.FileInfo.jpeg2000_compression_parameters.input_trace_bipolar)
                                unpacked_compress[3] = 0xff;
                            else
                                unpacked_compress[3] = 0x00;

                            if (jp2.FileInfo.jpeg2000_compression_parameters.input_trace_bipolar)
                                d = BitConverter.ToInt32(unpacked_compress, 0);
                            else
                                d = BitConverter.ToUInt32(unpacked_compress, 0);
                        break;
                        }
                    case 4:
                        {
                            if (jp2.FileInfo.jpeg2000_compression_parameters.input_trace_bipolar)
                                d = BitConverter.ToInt32(row, j);
                            else
                                d = BitConverter.ToUInt32(row, j);
                            break;
                        }
                }

                // For unsigned 16-bit data, the next step maps 0 to 32767, 32767 to 0 and 65535 to
                // -32768, and then every value is divided by transform_gain.
                data[i] = d;
                
                // rebuild sign. transform data to 0 mean
                if (!jp2.FileInfo.jpeg2000_compression_parameters.input_trace_bipolar)  
                    data[i] = max_pos - data[i];

                // When jpeg2000_compression_parameters.transform_gain=1, transform_gain has no impact
                data[i] = data[i] / jp2.FileInfo.jpeg2000_compression_parameters.transform_gain;
            }

            // This replaces the trace's samples; the length is the header's sample count, not the
            // padded row length.
            trace.Data = data;
            return row;

        }

        /// <summary>
        /// Copies the XML header of trace i into the shared trace header field by field, with
        /// numeric conversions where the types differ.
        /// </summary>
        private void transcribeTraceHeader(int i)
        {
            BinaryTrace[] bt = jp2.FileInfo.input_file_contents.segy_contents.binary_trace;
            // For i = 0, the fallback values come from the trace itself.
            BinaryTrace bt_sample = bt[0];
            BinaryTrace b = bt[i];
            // Properties follow the XmlSerializer "Specified" pattern. A property whose companion
            // flag is false takes the first trace's value. This changes b in place, and the
            // fill must happen before the header copy below.
            foreach (PropertyInfo p in b.GetType().GetProperties())
            { 
                if(!p.Name.Contains("Specified")) //exclude properties of the type propertyname + "Specified"
                {
                    String specName = p.Name + "Specified";
                    PropertyInfo specProp = b.GetType().GetProperty(specName);
                    if (specProp != null)  // The current property has a [propertyname]Specified property, look for changes between current value and first trace's value (which inherit defaults for non-specified)
                    {
                        if ((bool)specProp.GetValue(b)==false)
                        {
                            Object defaultValue = p.GetValue(bt_sample);
                            p.SetValue(b, defaultValue);
                        }
                    }
                }
            }

            // h is the shared header object, so each assignment overwrites the previous trace's
            // value.
            SEGYTraceHeader h = trace.TraceHeader;

            // Convert.ToInt16 and the other Convert calls throw OverflowException when a value
            // does not fit, for example a negative cross-line number converted to UInt16.
            h.aliasFilterSlopeDBOctave = Convert.ToInt16(b.antialias_filter_slope);
            h.aliasFrequencyHz = b.antialias_filter_frequency;
            h.coordinateUnits = b.coordinate_units;
            h.correlated = b.correlated;
            h.crossLineNumber3D = Convert.ToUInt16(b.cross_line_number);
            h.dataUse = Convert.ToUInt16(b.data_use);
            h.datumElevationAtReceiverGroup = b.datum_elev_at_rx;
            h.datumElevationAtSource = b.datum_elev_at_tx;
            h.dayOfYear = b.day;
            h.delayRecordingTimeMsec = b.delay_record_time;
            h.deviceTraceIdentifier = b.device_id;
            h.distanceFromCenterOfSourcePointToCenterOfGroup = b.distance_from_tx_to_rx;
            h.energySourcePointNumber = b.energy_source_point;
            h.ensembleNumber = Convert.ToUInt32(b.ensemble);
            h.gainTypeOfFieldInstruments = b.gain_type_of_field_instruments;
            h.gapSize = b.gap_size;
            h.geophoneGroupNumberofLastTraceWithinOriginalFieldRecord = b.group_number_of_last_trace;
            h.geophoneGroupNumberOfRollSwitchPositionOne = b.group_number_of_roll_sw_1;
            h.geophoneGroupNumberofTraceNumberOneWithinOriginalFieldRecord = b.group_number_of_tr1;
            h.groupCoordinateX = b.rx_x;
            h.groupCoordinateY = b.rx_y;
            h.groupStaticCorrectionMsec = b.rx_static_correction_;
            h.highCutFrequencyHz = b.high_cut_freq;
            h.highCutSlopeDBOctave = Convert.ToInt16(b.highcut_slope);
            h.hourOfDay = b.hr;
            h.inLineNumber3D = Convert.ToUInt16(b.in_line_number);
            h.instrumentEarlyOrInitialGainDB = Convert.ToInt16(b.instrument_initial_gain);
            h.instrumentGainConstantDB = Convert.ToInt16(b.instrument_gain_constant);
            h.lagTimeAMsec = Convert.ToInt16(b.lag_time_A);
            h.lagTimeBMsec = Convert.ToInt16(b.lag_time_B);
            h.lowCutFrequencyHz = b.lowcut_freq;
            h.lowCutSlopeDBOctave = Convert.ToInt16(b.lowcut_slope);
            h.minuteOfHour = b.min;
            h.muteTimeEndTimeMsec = b.mute_end_time;
            h.muteTimeStartTimeMsec = b.mute_start_time;
            h.notchFilterSlopeDBOctave = Convert.ToInt16(b.notch_filter_slope);
            h.notchFrequencyHz = b.notch_filter_freq;
            h.numberOfHorizontallySummedTracesYieldingThisTrace = Convert.ToUInt16(b.horizontally_summed_traces);
            // The sample count set here fixes the size of the data array in extractTraceData.
            h.numberOfSamplesInTrace = b.number_of_samples_in_trace;
            h.numberOfVerticallySummedTracesYieldingThisTrace = Convert.ToUInt16(b.vertically_summed_traces);
            h.originalFieldRecordNumber = b.orig_field_record;
            h.overTravel = b.over_travel;
            h.receiverGroupElevation = b.rx_elevation_;
            // sampleIntervalUsec and delayRecordingTimeMsec, set here, feed the sample shift
            // computed in extractTraceData.
            h.sampleIntervalUsec = b.sample_interval_usec;
            h.scalarAppliedToShotPointNumber = b.shotpoint_scalar_multiplier;
            h.scalarForAllElevationsAndDepths = b.scalar_multiplier_6970;
            h.scalarToBeAppliedToAllCoordinates = b.scalar_multiplier_7172;
            h.scalarUsedToScaleTraceHeaderMSecTimes = b.scalar_times;
            h.secondOfMinute = b.sec;
            h.shotpointNumber = Convert.ToUInt32(b.shotpoint_number);
            h.sourceStaticCorrectionMsec = b.tx_static_correction_;
            h.sourceCoordinateX = b.tx_x;
            h.sourceCoordinateY = b.tx_y;
            h.sourceDepthBelowSurface = b.tx_depth_below_surface;
            h.sourceEnergyDirectionExponent = b.source_energy_direction_exponent;
            h.sourceEnergyDirectionMantissa = b.source_energy_direction_mantissa;
            h.sourceMeasurementExponent = b.source_measurement_exponent;
            h.sourceMeasurementMantissa = b.source_measurement_mantissa;
            h.sourceMeasurementUnit = b.source_measurement_unit;
            h.sourceType = b.source_type;
            h.subweatheringVelocity = b.subweathering_velocity;
            h.surfaceElevationAtSource = b.surface_elev_at_tx;
            h.sweepFrequencyAtEnd = b.sweep_freq_end;
            h.sweepFrequencyAtStart = b.sweep_freq_start;
            h.sweepLengthInMsec = b.sweep_length_msec;
            h.sweepTaperLengthAtEndMsec = b.sweep_taper_length_end;
            h.sweepTaperLengthAtStartMsec = b.sweep_taper_length_start;
            h.sweepType = b.sweep_type;
            h.taperType = b.taper_type;
            h.totalStaticMsec = Convert.ToInt16(b.total_static_correction_);
            h.traceIdentificationCode = b.trace_id_code;
            h.traceNumberWithinEnsemble = Convert.ToUInt32(b.trace_in_ensemble);
            h.traceNumberWithinOriginalFieldRecord = b.trace_in_orig_field_record;
            h.traceSequenceNumberWithinFile = b.trace_in_file;
            h.traceSequenceNumberWithinLine = b.trace_in_line;
            h.traceValueMeasurementUnit = b.trace_value_measurement_unit;
            h.traceWeightingFactor = b.time_weighting_factor;
            h.transductionConstantExponent = b.transduction_constant_exponent;
            h.transductionConstantMantissa = b.transduction_constant_mantissa;
            h.transductionUnits = b.transduction_units;
            h.upholeTimeAtGroupMsec = b.uphole_time_at_rx;
            h.upholeTimeAtSourceMsec = b.uphole_time_at_tx;
            h.waterDepthAtGroup = b.water_depth_at_rx;
            h.waterDepthAtSource = b.water_depth_at_tx;
            h.weatheringVelocity = b.weathering_velocity;
            h.yearDataRecorded = b.year_data_recorded;
        }

        /// <summary>
        /// Creates the output beside the input (C:\d\line1.jp2 becomes C:\d\line1_jp2.sgy) and
        /// writes its file header; it needs jp2 from readJP2SEGYHeaders.
        /// </summary>
        private void openSEGYFile(String f)
        {
            String folder = Path.GetDirectoryName(f);
            String output = folder + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(f) + "_jp2.sgy";
            s = new SEGYFile();
            s.Open(output);
            
            s.FileHeader = new SEGYFileHeader();

            SEGYFileHeader fh = s.FileHeader;

            BinaryFileHeader binaryInfo = jp2.FileInfo.input_file_contents.segy_contents.binary_file_header;
            TextualFileHeader textualHeader = jp2.FileInfo.input_file_contents.segy_contents.text_file_header;

            // The textual header is 40 lines of 80 characters, filled with spaces first.
            char[] header = new char[3200];
            for (int z = 0; z < 3200; z++)
                header[z] = ' ';


            for(int z = 0;z<40;z++)
            {
                char[] line = textualHeader.text[z].ascii_string.ToCharArray();

                // Each line is right-aligned in its 80 columns, and a shorter line also gets 'C'
                // in the first column: a 78-character line gives C, a space, then the text in
                // columns 2 to 79, while an 80-character line fills the row with no C.
                int nzero_pad = 80 - line.Length;

                if (nzero_pad > 0)
                    header[z * 80] = 'C';

                Array.Copy(line, 0, header, z * 80 + nzero_pad, line.Length);

            }

            fh.isSEGYFileHeaderAscii = !textualHeader.is_EBCDIC;

            byte[] header_b = System.Text.Encoding.UTF8.GetBytes(header);

            // Characters are first encoded as UTF-8; for EBCDIC headers those bytes are then
            // converted to code page 037.
            if (textualHeader.is_EBCDIC)
            {
                Encoding sourceEncode = System.Text.Encoding.UTF8;
                Encoding targetEncode = System.Text.Encoding.GetEncoding("IBM037"); 
                header_b = Encoding.Convert(sourceEncode, targetEncode, header_b);
            }

            // The encoded 3200 bytes are stored as element 0 of ExtendedTextHeader.
            fh.ExtendedTextHeader[0] = header_b;
            // Binary header fields are copied one to one, and the Convert calls throw
            // OverflowException if a value does not fit the target type.
            fh.amplitudeRecoveryMethod = binaryInfo.amplitude_recovery_method;
            fh.binaryGainRecovered = binaryInfo.binary_gain_recovered;
            fh.correlatedDataTraces = binaryInfo.correlated_data_traces;
            fh.dataSampleFormatCode = binaryInfo.data_sample_format_code;
            fh.ensembleFold = binaryInfo.ensemble_fold;
            fh.fixedLengthTraceFlag = binaryInfo.fixed_length_trace_flag;
            fh.impulseSignalPolarity = binaryInfo.impulse_signal_polarity;
            fh.jobIdentificationNumber = Convert.ToUInt32(binaryInfo.job_identification_number);
            fh.lineNumber = Convert.ToUInt32(binaryInfo.line_number);
            fh.measurementSystem = binaryInfo.measurement_system;
            fh.numberOfAuxiliaryTracesPerEnsemble = Convert.ToUInt16(binaryInfo.number_of_auxiliary_traces_per_ensemble);
            fh.numberOfDataTracesPerEnsemble = Convert.ToUInt16(binaryInfo.number_of_data_traces_per_ensemble);
            fh.numberOfSamplesPerDataTrace = binaryInfo.number_of_samples_per_data_trace;
            fh.positionOfStartOfDataTraces = binaryInfo.number_of_samples_per_data_trace_for_original_field_recording;
            fh.reelNumber = Convert.ToUInt32(binaryInfo.reel_number);
            fh.sampleIntervalInMicroseconds = binaryInfo.sample_interval_in_microseconds;
            fh.sampleIntervalInMicrosecondsInOriginalFieldRecording = binaryInfo.sample_interval_in_usec_of_original_field_recording;
            fh.segyFormatRevisionNumber = binaryInfo.SEG_Y_Format_Revision_Number;
            fh.sweepCode = binaryInfo.sweep_type_code;
            fh.sweepFrequencyEnd = binaryInfo.sweep_frequency_at_end_Hz;
            fh.sweepFrequencyStart = binaryInfo.sweep_frequency_at_start_Hz;
            fh.taperType = binaryInfo.taper_type;
            fh.traceNumberSweepChannel = binaryInfo.trace_number_of_sweep_channel;
            fh.traceSortingCode = binaryInfo.trace_sorting_code;
            fh.verticalSumCode = Convert.ToUInt16(binaryInfo.vertical_sum_code);
            fh.vibratoryPolarityCode = binaryInfo.vibratory_polarity_code;
            // The file header is written before any trace, which transcribeTraces relies on.
            s.Write(s.FileHeader);
        } 

        /// <summary>
        /// Deserializes the file's sxml XML box into jp2, replacing the previous file's metadata.
        /// </summary>
        private void readJP2SEGYHeaders(String f)
        {
            JPEG2000M jp = new JPEG2000M();

            jp.open(f);

            jp2 = (JPEG2000_SEGY)jp.read_xml_box(typeof(JPEG2000_SEGY), "sxml", jp.filestream);
            jp.close();
        }

        private void dumpRaw(String f)
        {

            process1 = new Process();
            process1.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // The decompressor is expected next to the application's executable.
            process1.StartInfo.FileName = Application.StartupPath + Path.DirectorySeparatorChar + "kdu_expand.exe";
            process1.StartInfo.UseShellExecute = true;
            process1.StartInfo.WorkingDirectory = Application.StartupPath;
            process1.StartInfo.CreateNoWindow = true;
            raw = Path.GetDirectoryName(f) + Path.DirectorySeparatorChar + "exp.rawl";

            // Any old file of this name is deleted so that the existence check after the process
            // exits sees only new output.
            if (File.Exists(raw))
                File.Delete(raw);
            // Paths are quoted so that spaces in folder or file names survive.
            process1.StartInfo.Arguments = "-i \"" + f + "\" -o \"" + raw + "\" -rotate 90 -precise";

            toolStripLabel1.Text = "Dumping raw data from  " + f;
            this.Cursor = Cursors.WaitCursor;
            process1.Start();

            // Polls every half second while pumping messages so the window keeps repainting; if
            // cancel_job turns true meanwhile, the process is killed and the method returns
            // without checking for output.
            while (!process1.HasExited)
            {
                Thread.Sleep(500);
                Application.DoEvents();
                if (cancel_job)
                {
                    process1.Kill();
                    return;
                }
            }

            // A missing output sets cancel_job, which makes button3_Click stop the whole list, not
            // only this file.
            if (!File.Exists(raw))
            {
                MessageBox.Show("Couldn't find the decompressed image file");
                toolStripLabel1.Text = "Couldn't find the decompressed image file";
                cancel_job = true;
                return;
            }

            toolStripLabel1.Text = "Decompressed image file";
            this.Cursor = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// Releases the designer components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires up the three button handlers; the dialog's
        /// multiple selection, set here, is what button1_Click relies on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.button1 = new Button();
            this.button2 = new Button();
            this.listBox1 = new ListBox();
            this.button3 = new Button();
            this.toolStripContainer1 = new ToolStripContainer();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.openFileDialog1 = new OpenFileDialog();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(25, 24);
            this.button1.Name = "button1";
            this.button1.Size = new Size(330, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Add SEGY-encoded JP2000 files to process list";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button2.Location = new Point(396, 523);
            this.button2.Name = "button2";
            this.button2.Size = new Size(330, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Clear SEGY-encoded JP2000 process list";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // listBox1
            // 
            this.listBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new Point(29, 68);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(755, 436);
            this.listBox1.TabIndex = 2;
            // 
            // button3
            // 
            this.button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button3.Location = new Point(29, 523);
            this.button3.Name = "button3";
            this.button3.Size = new Size(330, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = "Run SEGY-encoded JP2000 process list";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            this.toolStripContainer1.ContentPanel.AutoScroll = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.button3);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.listBox1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.button2);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.button1);
            this.toolStripContainer1.ContentPanel.Size = new Size(822, 623);
            this.toolStripContainer1.Dock = DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new Size(822, 623);
            this.toolStripContainer1.TabIndex = 5;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanelVisible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripProgressBar1});
            this.toolStrip1.Location = new Point(9, 587);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(127, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(12, 22);
            this.toolStripLabel1.Text = ".";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Multiselect = true;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(100, 22);
            this.toolStripProgressBar1.Step = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(822, 623);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "JP2SGY";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
