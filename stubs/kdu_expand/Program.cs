// Stand-in for kdu_expand.exe, the outside JPEG 2000 decoder that JP2SGY starts from its own
// folder and that can't be had here. It takes only the arguments JP2SGY passes,
//   -i "<file>.jp2" -o "<folder>/exp.rawl" -rotate 90 -precise
// hands the decoding on to OpenJPEG's opj_decompress, and writes the image turned 90 degrees
// clockwise as raw samples: one output row per image column, the sample of image row y at
// position height-1-y of that row, ceil(precision/8) bytes a sample, little-endian, two's
// complement when the component is signed. -precise changes nothing. When decoding fails no
// output file is written.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace kdu_expand
{
    static class Program
    {
        static int Main(string[] args)
        {
            string input = null, output = null;
            for (int a = 0; a + 1 < args.Length; a++)
            {
                if (args[a] == "-i") input = args[a + 1];
                if (args[a] == "-o") output = args[a + 1];
            }
            if (input == null || output == null)
            {
                Console.Error.WriteLine("usage: kdu_expand -i <file>.jp2 -o <file>.rawl -rotate 90 -precise");
                return 2;
            }

            string folder = Path.Combine(Path.GetTempPath(), "kdu_expand_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                ProcessStartInfo start = new ProcessStartInfo("opj_decompress",
                    "-i \"" + input + "\" -o \"" + Path.Combine(folder, "image.pgx") + "\"");
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                using (Process decoder = Process.Start(start))
                {
                    decoder.StandardOutput.ReadToEnd();
                    decoder.WaitForExit();
                }
                // for one component OpenJPEG may name the file image_0.pgx
                string[] decoded = Directory.GetFiles(folder, "*.pgx");
                if (decoded.Length == 0)
                {
                    Console.Error.WriteLine("kdu_expand: opj_decompress decoded nothing from " + input);
                    return 1;
                }
                byte[] raw = RotatedRaw(File.ReadAllBytes(decoded[0]));
                File.WriteAllBytes(output, raw);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("kdu_expand: " + e.Message);
                return 1;
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Reads a PGX image, "PG ML &lt;+|-&gt; &lt;precision&gt; &lt;width&gt; &lt;height&gt;" and
        /// then big-endian samples of 1, 2 or 4 bytes, and returns it turned as the file header
        /// comment says. A signed sample is already two's complement, so its low bytes are kept.
        /// </summary>
        static byte[] RotatedRaw(byte[] pgx)
        {
            int end = Array.IndexOf(pgx, (byte)'\n');
            string[] header = Encoding.ASCII.GetString(pgx, 0, end)
                .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (header.Length != 6 || header[0] != "PG" || header[1] != "ML")
                throw new InvalidDataException("not a big-endian PGX image");
            int precision = int.Parse(header[3]);
            int width = int.Parse(header[4]);
            int height = int.Parse(header[5]);

            int inSize = precision <= 8 ? 1 : precision <= 16 ? 2 : 4;
            int outSize = (precision + 7) / 8;
            byte[] raw = new byte[width * height * outSize];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int at = end + 1 + (y * width + x) * inSize;
                    long value = 0;
                    for (int k = 0; k < inSize; k++)
                        value = value << 8 | pgx[at + k];

                    int to = (x * height + height - 1 - y) * outSize;
                    for (int k = 0; k < outSize; k++)
                        raw[to + k] = (byte)(value >> (8 * k));
                }
            }
            return raw;
        }
    }
}
