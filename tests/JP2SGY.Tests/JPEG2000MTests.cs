/*
 * Exercises JPEG2000M on real opj_compress files: opening and validating a file, and listing its
 * boxes. It reads an sxml box stored plain, gzip-compressed or with an extended length. It writes
 * box files and compresses an existing box into a copy. Xml serializes any object through
 * JPEG2000M itself, and documents are compared by comparing two such strings. A JPEG2000M is
 * opened on a path, queried through its own filestream, and closed before it is opened again.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using JPEG2000Lib;
using Xunit;
using static JP2SGY.Tests.TestFiles;

namespace JP2SGY.Tests
{
    public class JPEG2000MTests
    {
        /// <summary>
        /// A JP2 from opj_compress with an sxml box whose first trace alone gives water_depth_at_tx.
        /// </summary>
        static string Jp2(bool compressed, out JPEG2000_SEGY segy)
        {
            // A 4 × 3 zero image with 8 unsigned bits, matching 3 traces of 4 samples with no
            // padding.
            string jp2 = Encode(NewFolder(), new long[4, 3], 8, false);
            segy = Segy(3, 4, 4, 8, false);
            segy.FileInfo.input_file_contents.segy_contents.binary_trace[0].water_depth_at_tx = 55;
            segy.FileInfo.input_file_contents.segy_contents.binary_trace[0].water_depth_at_txSpecified = true;
            AddSxml(jp2, segy, compressed);
            return jp2;
        }

        static string Xml(object o)
        {
            MemoryStream ms = new MemoryStream();
            // Decoding as UTF-8 lets the string match the box text that read_box_contents returns.
            new JPEG2000M().write_object_to_xml_stream(o, ms);
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        static JPEG2000_SEGY ReadBox(string file)
        {
            using (FileStream s = File.OpenRead(file))
                return (JPEG2000_SEGY)new JPEG2000M().read_xml_box(typeof(JPEG2000_SEGY), "sxml", s);
        }

        [Fact]
        public void Check_AcceptsAJp2AndListsItsBoxes()
        {
            JPEG2000_SEGY segy;
            string jp2 = Jp2(false, out segy);
            byte[] bytes = File.ReadAllBytes(jp2);
            JPEG2000M jp = new JPEG2000M();
            Assert.True(jp.open(jp2));
            Assert.True(jp.is_valid_jp2());
            Assert.True(jp.has_sxml_content());
            Assert.False(jp.has_rxml_content());

            // The list is taken before close and is still used after it.
            ArrayList boxes = jp.get_box_data();
            jp.close();
            // The first four boxes are what opj_compress writes; AddSxml appended sxml last.
            Assert.Equal(new[] { "jP  ", "ftyp", "jp2h", "jp2c", "sxml" }, boxes.Cast<jp2_box_data>().Select(b => b.box_label));
            // Each box must start where the previous one ended and report the length held in its
            // own first four bytes, and the lengths must add up to the file size, so no byte is
            // skipped or left over.
            long position = 0;
            foreach (jp2_box_data box in boxes)
            {
                Assert.Equal(position, box.position);
                Assert.Equal(At(bytes, (int)position + 1, 4), box.box_length);
                position += box.box_length;
            }
            Assert.Equal(bytes.Length, position);
        }

        [Fact]
        public void Check_RejectsAShortFileAndOneWithoutTheSignature()
        {
            JPEG2000_SEGY segy;
            string jp2 = Jp2(false, out segy);
            byte[] bytes = File.ReadAllBytes(jp2);
            string folder = Path.GetDirectoryName(jp2);
            // 999 bytes keep the signature but cut the file short.
            File.WriteAllBytes(Path.Combine(folder, "short.jp2"), bytes.Take(999).ToArray());
            // Byte 4 is the first letter of the signature box's type, so the file no longer starts
            // with a JP2 signature.
            bytes[4] = (byte)'x';
            File.WriteAllBytes(Path.Combine(folder, "unsigned.jp2"), bytes);

            JPEG2000M jp = new JPEG2000M();
            Assert.False(jp.open(Path.Combine(folder, "missing.jp2")));
            foreach (string name in new[] { "short.jp2", "unsigned.jp2" })
            {
                // open succeeds on any existing file; validity is a separate check, and the one
                // instance is reopened after each close.
                Assert.True(jp.open(Path.Combine(folder, name)));
                Assert.False(jp.is_valid_jp2());
                Assert.False(jp.has_sxml_content());
                jp.close();
            }
        }

        [Fact]
        public void Check_ReadsABoxWithAnExtendedLength()
        {
            JPEG2000_SEGY segy = Segy(3, 4, 4, 8, false);
            string jp2 = Encode(NewFolder(), new long[4, 3], 8, false);
            byte[] xml = Encoding.UTF8.GetBytes(Xml(segy));
            // The sxml box is written by hand in the extended form, and an rxml box follows it on
            // the same stream.
            using (FileStream file = new FileStream(jp2, FileMode.Append))
            {
                // length 1, the type, then the length in 8 bytes, big-endian
                byte[] header = { 0, 0, 0, 1, (byte)'s', (byte)'x', (byte)'m', (byte)'l', 0, 0, 0, 0, 0, 0, 0, 0 };
                // Only the low four of the eight length bytes are filled, and the value includes
                // the 16-byte header; for 1000 bytes of XML, 1016 = 0x3F8 gives header[14] = 0x03
                // and header[15] = 0xF8.
                for (int k = 0; k < 4; k++)
                    header[15 - k] = (byte)((xml.Length + 16) >> (8 * k));
                file.Write(header, 0, 16);
                file.Write(xml, 0, xml.Length);
                new JPEG2000M().write_xml_box(segy, "rxml", file);
            }

            JPEG2000M jp = new JPEG2000M();
            jp.open(jp2);
            jp2_box_data sxml = (jp2_box_data)jp.get_box_data()[4];
            Assert.True(sxml.xl_box);
            Assert.Equal(xml.Length + 16L, sxml.box_length);
            // Finding the rxml box shows that the reader stepped over the extended box by its
            // 8-byte length.
            Assert.True(jp.has_rxml_content());
            Assert.Equal(Xml(segy), Xml(jp.read_sxml_box()));
            jp.close();
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ReadSxml_ReadsThePlainOrCompressedBox(bool compressed)
        {
            JPEG2000_SEGY segy;
            string jp2 = Jp2(compressed, out segy);
            JPEG2000M jp = new JPEG2000M();
            jp.open(jp2);
            Assert.Equal(compressed, jp.has_compressed_sxml_content());
            // Reads through the JPEG2000M's own open stream.
            JPEG2000_SEGY read = (JPEG2000_SEGY)jp.read_xml_box(typeof(JPEG2000_SEGY), "sxml", jp.filestream);
            Assert.Equal(Xml(segy), Xml(read));
            Assert.Equal(Xml(segy), Xml(jp.read_sxml_box()));
            // The shared stream is rewound before read_box_contents looks for the box.
            jp.go_to_top_of_file();
            // Even for a compressed box, read_box_contents gives the XML text, so it matches the
            // plain serialization.
            Assert.Equal(Xml(segy), Encoding.UTF8.GetString(jp.read_box_contents("sxml", jp.filestream).ToArray()));
            jp.close();

            BinaryTrace[] traces = read.FileInfo.input_file_contents.segy_contents.binary_trace;
            // Only trace 0 was given water_depth_at_tx; Specified being false on trace 1 and a
            // single element in the XML show that unspecified members are left out.
            Assert.True(traces[0].water_depth_at_txSpecified);
            Assert.False(traces[1].water_depth_at_txSpecified);
            Assert.Equal(1, Xml(read).Split(new[] { "<water_depth_at_tx>" }, StringSplitOptions.None).Length - 1);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WriteXmlBox_WritesABoxFileThatReadsBack(bool compressed)
        {
            JPEG2000_SEGY segy = Segy(2, 4, 4, 8, false);
            string box = Path.Combine(NewFolder(), "sxml.box");
            JPEG2000M jp = new JPEG2000M();
            if (compressed)
                jp.write_compressed_xml_box(segy, "sxml", box);
            else
                jp.write_xml_box(segy, "sxml", box);

            byte[] bytes = File.ReadAllBytes(box);
            // The box file is one box: its length field equals the file's size, and its type
            // follows at bytes 4 to 7.
            Assert.Equal(bytes.Length, At(bytes, 1, 4));
            Assert.Equal("sxml", Encoding.ASCII.GetString(bytes, 4, 4));
            // A gzip stream starts with 0x1f 0x8b, so a compressed body must begin with those
            // bytes right after the 8-byte header.
            Assert.Equal(compressed, bytes[8] == 0x1f && bytes[9] == 0x8b);
            Assert.Equal(Xml(segy), Xml(ReadBox(box)));
        }

        [Fact]
        public void CompressExistingSxmlBox_KeepsTheOtherBoxesAndCompressesTheSxml()
        {
            JPEG2000_SEGY segy;
            string jp2 = Jp2(false, out segy);
            string copy = Path.Combine(Path.GetDirectoryName(jp2), "compressed.jp2");
            JPEG2000M jp = new JPEG2000M();
            jp.open(jp2);
            // Index 4 is the sxml box, the last in the file.
            long sxml = ((jp2_box_data)jp.get_box_data()[4]).position;
            Assert.True(jp.compress_existing_sxml_box(copy));
            jp.close();

            byte[] before = File.ReadAllBytes(jp2), after = File.ReadAllBytes(copy);
            // Every byte before the sxml box is copied unchanged.
            Assert.Equal(before.Take((int)sxml), after.Take((int)sxml));
            // The compressed box makes the copy smaller than the original.
            Assert.True(after.Length < before.Length);
            jp.open(copy);
            Assert.True(jp.has_compressed_sxml_content());
            jp.close();
            Assert.Equal(Xml(segy), Xml(ReadBox(copy)));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ObjectFiles_RoundTripAsXmlOrGzipXml(bool gzip)
        {
            JPEG2000_SEGY segy = Segy(2, 4, 4, 8, false);
            segy.FileInfo.bounding_box.maximum_trace_time = 12;
            string file = Path.Combine(NewFolder(), "segy.xml");
            JPEG2000M jp = new JPEG2000M();
            object read;
            if (gzip)
            {
                Assert.True(jp.write_object_to_xml_gzip_file(segy, file));
                read = jp.read_object_from_xml_gzip_file(typeof(JPEG2000_SEGY), file);
                // This overload fills an object it is given rather than creating one.
                JPEG2000_SEGY filled = new JPEG2000_SEGY();
                jp.read_object_from_xml_gzip_file(filled, file);
                Assert.Equal(Xml(segy), Xml(filled));
            }
            else
            {
                Assert.True(jp.write_object_to_xml_text_file(segy, file));
                read = jp.read_object_from_xml_text_file(typeof(JPEG2000_SEGY), file);
            }
            // Only the gzip file begins with the gzip magic byte 0x1f.
            Assert.Equal(gzip, File.ReadAllBytes(file)[0] == 0x1f);
            Assert.Equal(Xml(segy), Xml(read));
            Assert.Contains("<maximum_trace_time>12</maximum_trace_time>", Xml(read));
        }
    }
}
