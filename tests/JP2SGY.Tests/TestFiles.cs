/*
 * Builds the inputs the tests share: a fresh temporary folder per test, a lossless JP2 made by
 * running opj_compress, an sxml box appended through JPEG2000M, and an sxml document describing
 * the section. Segy's values (a 2000 us interval, format 5, job 7 and trace_in_line 100 + t) are
 * the ones Form1Tests expects in the SEG-Y output. At and FloatAt read that output back using the
 * standard's 1-based byte positions.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using JPEG2000Lib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JP2SGY.Tests
{
    /// <summary>
    /// Makes the tests' input: JP2 images encoded by opj_compress, with an sxml box that
    /// JPEG2000M writes, each in a folder of its own.
    /// </summary>
    static class TestFiles
    {
        public static string NewFolder()
        {
            // A GUID in "N" form makes the name unique, so each caller gets an empty folder.
            string folder = Path.Combine(Path.GetTempPath(), "jp2sgy_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Encodes image[row, column] losslessly: up to 16 bits from raw samples, more through PGX.
        /// </summary>
        public static string Encode(string folder, long[,] image, int bits, bool signed)
        {
            int height = image.GetLength(0), width = image.GetLength(1);
            // Bytes per sample: 1 up to 8 bits, 2 up to 16, otherwise 4.
            int size = bits <= 8 ? 1 : bits <= 16 ? 2 : 4;
            string input = Path.Combine(folder, bits <= 16 ? "image.raw" : "image.pgx");
            // PGX carries its own header: ML declares big-endian samples, followed by sign, bit
            // depth, width and height, as in "PG ML -24 2 8\n" for a signed 24-bit image 2 wide
            // and 8 high. Raw input has no header; its shape is passed with -F instead.
            string header = bits <= 16 ? "" : "PG ML " + (signed ? "-" : "+") + bits + " " + width + " " + height + "\n";
            MemoryStream bytes = new MemoryStream();
            // ASCII gives one byte per character, so header.Length is the byte count.
            bytes.Write(Encoding.ASCII.GetBytes(header), 0, header.Length);
            // foreach over a 2-D array varies the last index fastest, so samples go out row by
            // row, left to right. Each is written big-endian in size bytes, and a negative one as
            // the low bytes of its two's complement.
            foreach (long sample in image)
                for (int k = size - 1; k >= 0; k--)
                    bytes.WriteByte((byte)(sample >> (8 * k)));
            File.WriteAllBytes(input, bytes.ToArray());

            // The output is always section.jp2, so a folder holds one encoded image.
            string jp2 = Path.Combine(folder, "section.jp2");
            // For raw input, -F gives width, height, one component, bit depth, and s or u; -n 1
            // asks for a single resolution level.
            string format = bits <= 16 ? " -F " + width + "," + height + ",1," + bits + "," + (signed ? "s" : "u") : "";
            Run("opj_compress", "-i \"" + input + "\" -o \"" + jp2 + "\" -n 1" + format);
            // The raw or PGX input is removed, leaving only the JP2 in the folder.
            File.Delete(input);
            return jp2;
        }

        public static void Run(string program, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process p = Process.Start(start))
            {
                // Standard output is read to the end before waiting, so a full output pipe cannot
                // block the encoder; a nonzero exit code fails the test.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>
        /// Appends the sxml box to the JP2, plain or gzip-compressed.
        /// </summary>
        public static void AddSxml(string jp2, JPEG2000_SEGY segy, bool compressed)
        {
            // Append mode puts the box after the last existing box, at the end of the file.
            using (FileStream file = new FileStream(jp2, FileMode.Append))
            {
                if (compressed)
                    new JPEG2000M().write_compressed_xml_box(segy, "sxml", file);
                else
                    new JPEG2000M().write_xml_box(segy, "sxml", file);
            }
        }

        /// <summary>
        /// An sxml document for a section of traces x samples, padded to paddedLength, in IEEE
        /// floats (format 5). Trace t has trace_in_line 100+t, delay 0 and interval 2000 us.
        /// </summary>
        public static JPEG2000_SEGY Segy(int traces, int samples, uint paddedLength, int bits, bool bipolar)
        {
            TextualFileHeaderText[] text = new TextualFileHeaderText[40];
            for (int z = 0; z < 40; z++)
                text[z] = new TextualFileHeaderText { ascii_string = z + 1 < 10 ? " " + (z + 1) + " LINE" : (z + 1) + " LINE" };
            BinaryTrace[] trace = new BinaryTrace[traces];
            for (int t = 0; t < traces; t++)
                trace[t] = new BinaryTrace
                {
                    trace_in_line = 100 + t, trace_in_lineSpecified = true,
                    number_of_samples_in_trace = (ushort)samples, number_of_samples_in_traceSpecified = true,
                    sample_interval_usec = 2000, sample_interval_usecSpecified = true,
                };
            return new JPEG2000_SEGY
            {
                FileInfo = new JPEG2000_SEGYFileInfo
                {
                    jpeg2000_compression_parameters = new JPEG2000_SEGYFileInfoJpeg2000_compression_parameters
                    {
                        number_of_significant_bits_in_input_stream = bits,
                        padded_trace_length = paddedLength,
                        input_trace_bipolar = bipolar,
                        transform_gain = 1,
                    },
                    input_file_contents = new FileContents
                    {
                        segy_contents = new SegyContents
                        {
                            text_file_header = new TextualFileHeader { text = text },
                            binary_file_header = new BinaryFileHeader
                            {
                                job_identification_number = 7,
                                sample_interval_in_microseconds = 2000,
                                number_of_samples_per_data_trace = (ushort)samples,
                                data_sample_format_code = 5,
                                trace_sorting_code = -1,
                                SEG_Y_Format_Revision_Number = 0x0100,
                            },
                            binary_trace = trace,
                        },
                    },
                    bounding_box = new BoundingBox { number_of_traces = (uint)traces },
                },
            };
        }

        /// <summary>
        /// Reads a big-endian integer at a 1-based position, as the SEG-Y standard counts bytes.
        /// </summary>
        public static long At(byte[] file, int position, int size)
        {
            long value = 0;
            for (int k = 0; k < size; k++)
                value = value << 8 | file[position - 1 + k];
            return value;
        }

        public static float FloatAt(byte[] file, int position)
        {
            // The cast to int keeps the 32-bit pattern, and GetBytes and ToSingle use the same
            // machine byte order, so the bits are reinterpreted unchanged: 0x3FC00000 gives 1.5.
            return BitConverter.ToSingle(BitConverter.GetBytes((int)At(file, position, 4)), 0);
        }
    }
}
