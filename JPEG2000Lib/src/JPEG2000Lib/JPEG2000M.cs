/*
 * Reads and writes JPEG 2000 box structures, where each box is a big-endian 4-byte length, a
 * 4-character type, an optional 8-byte extended length and a payload. An instance opens one file
 * and walks it box by box: get_next_box_header leaves the box's length and flags in fields, and
 * skip_box_contents, read_xml_box or copy_box then use those fields to move past or read that same
 * box. XML helpers serialize objects with XmlSerializer to plain or gzip files, streams and
 * labelled boxes, and the box readers recognise gzip payloads by their first two bytes 1F 8B.
 * compress_existing_sxml_box joins these steps: it copies every box into a new file, rewrites
 * "sxml" boxes compressed, then patches a zero length field left in the output.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using System.IO.Compression;
using System.Reflection;

namespace JPEG2000Lib
{
	/// <summary>
	/// Header state is shared across calls, so a header read must be followed by the call that
	/// consumes that same box before another header is read on this instance.
	/// </summary>
	public class JPEG2000M
	{
		/// <summary>
		/// Chunk size in bytes that copy_box moves per read and write.
		/// </summary>
		private int IO_BUFFER_LENGTH=5000000;
		public string filename;
		/// <summary>
		/// Length of the last box read, header included; for a zero length field it is computed to
		/// the stream end, and for an extended box it holds only the low 32 bits.
		/// </summary>
		private uint box_length;
		/// <summary>
		/// Set when the last header used the 8-byte extended length, making that header 16 bytes
		/// instead of 8.
		/// </summary>
		private bool xl_box;
		/// <summary>
		/// Set when the last header's length field was zero, meaning the box runs to the end of the
		/// stream.
		/// </summary>
		private bool zero_length_box;
		public System.IO.FileStream filestream;
		public System.IO.BinaryReader binaryreader;
		public System.IO.BinaryWriter binarywriter;
		/// <summary>
		/// Follows the file's read-only attribute in open(); when set, no binarywriter is created.
		/// </summary>
		public bool read_only;
		public bool input_file_is_open;
		private byte[] box_type;
		private byte[] box_XL;

		public JPEG2000M()
		{
			filestream=null;
			binaryreader=null;
			filename=null;
			input_file_is_open=false;
			box_length=0;
		}
		/// <summary>
		/// BinaryReader reads little-endian, so a big-endian field arrives byte-reversed: bytes 00
		/// 00 00 0C read as 0x0C000000, and this returns 12.
		/// </summary>
		private uint swap(uint x)
		{
			// swaps the endian-ness of a 32 bit unsigned integer
			byte[] b=System.BitConverter.GetBytes(x);
			byte temp=b[0];
			b[0]=b[3];
			b[3]=temp;
			temp=b[1];
			b[1]=b[2];
			b[2]=temp;
			return System.BitConverter.ToUInt32(b,0);
		}
		private ushort swap(ushort x)
		{
			// swaps the endian-ness of a 16 bit unsigned integer
			byte[] b=System.BitConverter.GetBytes(x);
			byte temp=b[0];
			b[0]=b[1];
			b[1]=temp;
			return System.BitConverter.ToUInt16(b,0);
		}
		private short swap(short x)
		{
			// swaps the endian-ness of a 16 bit signed integer
			byte[] b=System.BitConverter.GetBytes(x);
			byte temp=b[0];
			b[0]=b[1];
			b[1]=temp;
			return System.BitConverter.ToInt16(b,0);
		}

		/// <summary>
		/// True when a top-level box typed "sxml" exists; find_box rewinds the stream when it finds
		/// one.
		/// </summary>
		public bool has_sxml_content()
		{
			return(find_box("sxml"));
		}
		public bool has_rxml_content()
		{
			return(find_box("rxml"));
		}
		// open
		public bool open()
		{
			// Returns false without opening anything when no name is set or the file is missing; a
			// read-only file is opened for reading only, any other for reading and writing.
			if(filename==null)return(false);
			input_file_is_open=false;
			FileInfo finfo=new FileInfo(filename);
			if(!finfo.Exists)
			{
				return(false);
			}
			if(finfo.IsReadOnly)
			{
				try
				{
					filestream=finfo.OpenRead();
				}
				catch(Exception e)
				{
					System.Windows.Forms.MessageBox.Show(e.Message);
					return(false);
				}
				read_only=true;
			}
			else
			{
				try
				{
					filestream=finfo.Open(FileMode.Open);
					read_only=false;
				}
				catch(Exception e)
				{
					return(false);
				}
			}

			try
			{
				binaryreader=new BinaryReader(filestream);
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
				return(false);
			}

			if(!read_only)
			{
				try
				{
					binarywriter=new BinaryWriter(filestream);
				}
				catch(Exception e)
				{
					System.Windows.Forms.MessageBox.Show(e.Message);
					return(false);
				}
			}
			input_file_is_open=true;
			return(true);
		}
		public bool open(string input_name)
		{
			filename=string.Copy(input_name);
			return(open());
		}
		public bool open(System.IO.Stream s)
		{
			// The cast throws for any stream that is not a FileStream; input_file_is_open is left
			// as it was, and go_to_top_of_file only seeks while that flag is set.
			filestream=(System.IO.FileStream)s;

			try
			{
				binaryreader=new BinaryReader(filestream);
			}
			catch(Exception e)
			{
				return(false);
			}

			try
			{
				binarywriter=new BinaryWriter(filestream);
			}
			catch(Exception e)
			{
				return(false);
			}

			filename="Stream input";
			return(true);
		}
		public string get_next_box_header()
		{
			return(get_next_box_header(filestream));
		}
		public string get_next_box_header(System.IO.Stream s)
		{
			// Returns null at the stream end; otherwise it consumes 8 or 16 header bytes and
			// leaves the position at the payload start.
			if(s.Position>= s.Length)return(null);

			BinaryReader bstream=new BinaryReader(s);
			box_length=swap(bstream.ReadUInt32());
			zero_length_box=false;
			// The position is now just past the 4-byte length field, so adding 4 gives the full
			// box size: a box at 900 in a 1000-byte file gives 1000-904+4 = 100.
			if(box_length==0)
			{
				zero_length_box=true;
				box_length=Convert.ToUInt32(s.Length-s.Position+4);
			}
			box_type=bstream.ReadBytes(4);
			xl_box=false;
			// Length 1 means an 8-byte length follows the type; only its low 4 bytes are kept, and
			// a nonzero high word makes the method return null.
			if(box_length==1)
			{
				xl_box=true;
				box_XL=bstream.ReadBytes(8);
				// The extended length is big-endian. A box of 4 GB or more does not fit box_length.
				for (int i=0;i<4;i++)
				{
					if(box_XL[i]!=0)return(null);
				}
				box_length=swap(BitConverter.ToUInt32(box_XL,4));
			}
			return(System.Text.Encoding.ASCII.GetString(box_type));
		}

		// close
		public bool close()
		{
			// Closing the FileStream also ends use of binaryreader and binarywriter, which wrap
			// it.
			if(filestream!=null)filestream.Close();
			input_file_is_open=false;
			return(true);
		}

		public bool is_valid_jp2()
		{
			if(filestream==null)return(false);
			// Files under 1000 bytes are rejected before any read; beyond that only the first box
			// type, "jP  ", is checked, and the position is left at the top.
			if (filestream.Length < 1000)return false;

			//scan through the file quickly and verify the existence of the necessary header blocks
			go_to_top_of_file();
			if(string.Compare(get_next_box_header(),"jP  ")==0)
			{
				go_to_top_of_file();
				return(true);
			}
			else return(false);

		}

		// section: returns to starting location
		public void go_to_top_of_file()
		{
			if (input_file_is_open) filestream.Seek(0,System.IO.SeekOrigin.Begin);
		}

		public bool skip_box_contents()
		{
			return(skip_box_contents(filestream));
		}
		public bool skip_box_contents(System.IO.Stream s)   // assumes that the file position is immediately after the header
		{
			// New position = position + box_length - header size: a 12-byte box at 0 has its
			// header read up to 8, so 8+12-8 = 12, the start of the next box.
			if(box_length!=0)
			{
				uint new_position=Convert.ToUInt32(s.Position+box_length-8);
				if(xl_box) new_position-=8;
				// A box that reaches or passes the end, including a last box ending exactly at the
				// end, leaves the position at the end and returns false.
				if(new_position>=s.Length)
				{
					s.Position=s.Length;
					return(false);
				}
				s.Position = new_position;
				return(true);
			}
			else
			{
				// scan to the end of file
				int start=Convert.ToInt32(s.Position-8);
				s.Position=s.Length;
				// The length is measured from the header's start, 8 bytes before the position, to
				// the stream end.
				box_length=Convert.ToUInt32(s.Position-start);
				return(true);
			}
		}

		public bool fix_zero_length_box()
		{
			// The file must hold at least one box, because an empty list makes the index -1 throw.
			// If the last box had a zero length field, its computed length is written over that
			// field in big-endian order.
			ArrayList box_dta=get_box_data();
			filestream.Position=((jp2_box_data)box_dta[box_dta.Count-1]).position;
			if(((jp2_box_data)box_dta[box_dta.Count-1]).zero_length_box)
			{
				uint length=swap(((jp2_box_data)box_dta[box_dta.Count-1]).box_length);
				System.IO.BinaryWriter wr=new BinaryWriter(filestream);
				wr.Write(length);
			}
			return(true);
		}
		public bool find_box(string boxname)
		{
			string box;
			if(!input_file_is_open)return(false);
			// is_valid_jp2 rewinds, so the walk restarts at the signature box. Labels match
			// exactly and case-sensitively, and a match rewinds the stream.
			if(!is_valid_jp2()) return(false);

			while((box=get_next_box_header())!=null)
			{
				if(string.Compare(box,boxname)==0)
				{
					go_to_top_of_file();
					return(true);
				}

				// skip over the box contens and continue searching
				skip_box_contents();
				if(filestream.Position==filestream.Length-1)
				{
					go_to_top_of_file();
					return(false);
				}
			}
			// not located
			return(false);
		}

		public bool write_object_to_xml_text_file(System.Object input_object, string xml_text_file_name)
		{
			// The runtime type is used, so a derived object writes its own fields; the output is
			// UTF-8.
			XmlSerializer x=new XmlSerializer(input_object.GetType());
			XmlTextWriter writer=new XmlTextWriter(xml_text_file_name,System.Text.Encoding.UTF8);
			x.Serialize(writer,input_object);
			writer.Close();
			return(true);
		}
		public object read_object_from_xml_text_file(System.Type input_object_type, string xml_text_file_name)
		{
			object output_object=null;
			XmlSerializer x=new XmlSerializer(input_object_type);
			XmlTextReader reader=new XmlTextReader(xml_text_file_name);
			// With no resolver set, external references in the document are not fetched.
			reader.XmlResolver=null;
			output_object=x.Deserialize(reader);
			reader.Close();
			return(output_object);
		}

		// gzip/xml objects
		public object read_object_from_xml_gzip_file(Type output_object_type, string xml_gzip_file_name)
		{
			object output_object=null;
			FileStream instream=new FileStream(xml_gzip_file_name,FileMode.Open);
			XmlSerializer x=new XmlSerializer(output_object_type);
			
			// uncompress
			GZipStream s=new GZipStream(instream,CompressionMode.Decompress);
			// finally closes both streams whether or not deserialization throws.
			try
			{
				output_object=x.Deserialize(s);
			}
			finally
			{
				s.Close();
				instream.Close();
			}
			return(output_object);
		}
		public void read_object_from_xml_gzip_file(object output_object, string xml_gzip_file_name)
		{
			FileStream instream=new FileStream(xml_gzip_file_name,FileMode.Open);
			XmlSerializer x=new XmlSerializer(output_object.GetType());
			// uncompress
			GZipStream s=new GZipStream(instream,CompressionMode.Decompress);
			try
			{
				// The caller's object is filled field by field from the one read.
				object read_object=x.Deserialize(s);
				// Every public and private instance field that GetFields returns is overwritten,
				// so the caller keeps the same object reference with the new values.
				foreach(FieldInfo field in output_object.GetType().GetFields(BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic))
					field.SetValue(output_object,field.GetValue(read_object));
			}
			finally
			{
				s.Close();
				instream.Close();
			}
		}
		public bool write_object_to_xml_gzip_file(object input_object, string xml_gzip_file_name)
		{
			FileStream outstream=null;
			try
			{
				outstream=new FileStream(xml_gzip_file_name,FileMode.Create);
			}
			catch(Exception e)
			{
				// Only a failure to create the file returns false; serialization errors propagate.
				return(false);
			}
			
			// compress this stream
			GZipStream s=new GZipStream(outstream,CompressionMode.Compress,true);
			XmlSerializer x=new XmlSerializer(input_object.GetType());
			XmlTextWriter xwriter=new XmlTextWriter(s,System.Text.Encoding.UTF8);
			x.Serialize(xwriter,input_object);
			xwriter.Close();
			s.Close();
			outstream.Close();
			return(true);
		}
		public bool write_object_to_xml_gzip_stream(object input_object, System.IO.Stream ms)
		{
			// compress this stream
			GZipStream s=new GZipStream(ms,CompressionMode.Compress,true);
			this.write_object_to_xml_stream(input_object,s);
			s.Close();
			return(true);
		}
		public bool write_object_to_xml_stream(object input_object, System.IO.Stream ms)
		{
			XmlSerializer x=new XmlSerializer(input_object.GetType());
			// The writer is not closed, because closing it would close ms for the caller.
			XmlTextWriter xwriter=new XmlTextWriter(ms,System.Text.Encoding.UTF8);
			x.Serialize(xwriter,input_object);
			return(true);
		}
		public bool write_compressed_xml_box(System.Object input_object, string box_label, string gzip_xml_box_file_name)
		{
			// NOTE: xml box only supports "sxml" or "rxml" labels
			FileStream outstream=new FileStream(gzip_xml_box_file_name,FileMode.Create);
			BinaryWriter bwriter=new BinaryWriter(outstream);
			bwriter.Write(0); // placeholder until we determine the length (now we have to buffer all this just to find our the length
			byte[] label=System.Text.Encoding.ASCII.GetBytes(box_label);
			// Only the first four characters of box_label are written; a shorter label throws
			// IndexOutOfRangeException.
			for (int i=0;i<4;i++)bwriter.Write(label[i]);
			this.write_object_to_xml_gzip_stream(input_object,outstream);
			// The length counts the 8-byte header plus the payload, so 100 payload bytes give 108;
			// it is written big-endian over the placeholder.
			uint len=Convert.ToUInt32(outstream.Length);
			outstream.Position=0;
			bwriter.Write(swap(len));
			bwriter.Close();
			return(true);
		}
		public bool write_xml_box(System.Object input_object, string box_label, string xml_box_file_name)
		{
			// NOTE: xml box only supports "sxml" or "rxml" labels
			FileStream outstream=new FileStream(xml_box_file_name,FileMode.Create);
			BinaryWriter bwriter=new BinaryWriter(outstream);
			bwriter.Write(0); // placeholder until we determine the length (now we have to buffer all this just to find our the length
			byte[] label=System.Text.Encoding.ASCII.GetBytes(box_label);
			for (int i=0;i<4;i++)bwriter.Write(label[i]);
			this.write_object_to_xml_stream(input_object,outstream);
			uint len=Convert.ToUInt32(outstream.Length);
			outstream.Position=0;
			bwriter.Write(swap(len));
			bwriter.Close();
			return(true);
		}
		/// <summary>
		/// The length covers the payload already in ms plus the 8-byte header; the header goes to
		/// bw's stream, not to ms.
		/// </summary>
		public void Write_Box_Header_to_MemoryStream(string box_label,BinaryWriter  bw,MemoryStream ms)
		{
			// writes box header information to specified memory stream
			bw.Write(swap(Convert.ToUInt32(ms.Length+8)));
			byte[] label=System.Text.Encoding.ASCII.GetBytes(box_label);
			for (int i=0;i<4;i++)bw.Write(label[i]);
		}
		public bool write_xml_box(System.Object input_object, string box_label, System.IO.Stream s)
		{
			BinaryWriter bws=new BinaryWriter(s);
			MemoryStream ms=new MemoryStream();
			// The payload is built in memory first so its length is known before the header is
			// written ahead of it on s.
			this.write_object_to_xml_stream(input_object,ms);
			this.Write_Box_Header_to_MemoryStream(box_label,bws,ms);
			ms.WriteTo(s);
			return(true);
		}
		public bool write_compressed_xml_box(System.Object input_object, string box_label, System.IO.Stream s)
		{
			BinaryWriter bws=new BinaryWriter(s);
			MemoryStream ms=new MemoryStream();
			this.write_object_to_xml_gzip_stream(input_object,ms);
			this.Write_Box_Header_to_MemoryStream(box_label,bws,ms);
			ms.WriteTo(s);
			return(true);
		}
		public ArrayList get_box_data()
		{
			// Each box's offset, label, length and flags are recorded while payloads are skipped;
			// the position ends at the end of the file.
			ArrayList box_data=new ArrayList();
			go_to_top_of_file();
			// recall all the box data
			while(filestream.Position<filestream.Length)
			{
				jp2_box_data item=new jp2_box_data();
				item.position=Convert.ToUInt32(filestream.Position);
				item.box_label=get_next_box_header();
				item.box_length=box_length;
				item.xl_box=xl_box;
				item.zero_length_box=zero_length_box;
				box_data.Add(item);
				this.skip_box_contents();
			}
			return(box_data);
		}
		public object read_xml_box(System.Type input_object_type, string box_label, System.IO.Stream s)
		{
			// scans stream for box containing label.  If found, the object is read and returned
			object output_object=null;
			// Scanning starts at the current position of s, not the top, so earlier boxes are not
			// found; a missing label returns null once the stream ends.
			while(string.Compare(get_next_box_header(s),box_label)!=0)
			{
				skip_box_contents(s);
                if (s.Position >= s.Length) return null;	// end of file without locating the info
			}
			// A box shorter than its own header, or one running past the stream end, returns null
			// before any payload is read.
			if(!box_length_fits(s)) return null;
			
			BinaryReader br=new BinaryReader(s);
			// The first two payload bytes are peeked and then stepped back over; 1F 8B is the gzip
			// signature that selects decompression below.
			byte b=br.ReadByte();
			byte b2=br.ReadByte();
			s.Position-=2;
			// read box contents
			MemoryStream ms;
			if(xl_box)
			{
				ms=new MemoryStream(br.ReadBytes(Convert.ToInt32(box_length-16)));
			}
			else
			{
				ms=new MemoryStream(br.ReadBytes(Convert.ToInt32(box_length-8)));
			}
			XmlSerializer x=new XmlSerializer(input_object_type);

			// test for compressed xml
			if (b==0x1f && b2==0x8b)
			{
				GZipStream s2=new GZipStream(ms,CompressionMode.Decompress);
				output_object=x.Deserialize(s2);
			}
			else
			{
				output_object=x.Deserialize(ms);
			}
			return(output_object);
		}
		/// <summary>
		/// The payload comes back decompressed if gzip, in a new stream positioned at its end, so
		/// callers must rewind it before reading.
		/// </summary>
		public MemoryStream read_box_contents(string box_label, System.IO.Stream s)
		{
			// locates the specified box
			while(string.Compare(get_next_box_header(s),box_label)!=0)
			{
				skip_box_contents(s);
                if (s.Position >= s.Length) return null;	// end of file without locating the info
			}
			if(!box_length_fits(s)) return null;
			
			BinaryReader br=new BinaryReader(s);
			byte b=br.ReadByte();
			byte b2=br.ReadByte();
			s.Position-=2;
			MemoryStream outstream=new MemoryStream();
			// read box contents
			MemoryStream ms;
			if(xl_box)
			{
				ms=new MemoryStream(br.ReadBytes(Convert.ToInt32(box_length-16)));
			}
			else
			{
				ms=new MemoryStream(br.ReadBytes(Convert.ToInt32(box_length-8)));
			}

			// test for compressed xml
			if (b==0x1f && b2==0x8b)
			{
				GZipStream s2=new GZipStream(ms,CompressionMode.Decompress);
				// copy s2 to output memory stream
				int count=0;
				int buffer_length=1024;
				byte[] buffer=new byte[buffer_length];
				while ((count=s2.Read(buffer,0,buffer_length))>0)
				{
					outstream.Write(buffer,0,count);
				}
			}
			else
			{
				ms.WriteTo(outstream);
			}
			return(outstream);
		}
		/// <summary>
		/// Example: a plain box of length 8 has an empty payload and fits; length 5 fails; length
		/// 20 needs 12 bytes left after the header.
		/// </summary>
		private bool box_length_fits(System.IO.Stream s)
		{
			// the box header must be covered by the box length and the contents must lie within the stream
			long header_size=xl_box ? 16 : 8;
			if(box_length<header_size) return(false);
			return((long)box_length-header_size<=s.Length-s.Position);
		}
		public bool copy_box(System.IO.Stream iss, System.IO.Stream os)
		{
			// reads the contents of the box at the specified input stream and copies the contents to the specified output stream (stream position is placed at front of box)
			string box_name=get_next_box_header(iss);
			if(box_name==null)return(false);
			if(xl_box)
			{
				iss.Position-=16;
			}
			else
			{
				iss.Position-=8;
			}
			uint length=this.box_length;
			if(box_length==0)
			{
				length=Convert.ToUInt32(iss.Length-iss.Position);
			}
			// read as a series of buffers
			uint IO_buffer_length=Convert.ToUInt32(this.IO_BUFFER_LENGTH);
			if(IO_buffer_length>length)IO_buffer_length=length;
			byte[] buffer=new byte[IO_buffer_length];
			// Whole chunks are copied, then the remainder: a 12,000,000-byte box gives two
			// 5,000,000-byte cycles and 2,000,000 remaining bytes.
			uint cycles=length/IO_buffer_length;
			for (int i=0; i<cycles;i++)
			{
				iss.Read(buffer,0,Convert.ToInt32(IO_buffer_length));
				os.Write(buffer,0,Convert.ToInt32(IO_buffer_length));
			}
			// now read the remaining bytes
			int remaining_bytes=Convert.ToInt32(length%IO_buffer_length);
			if(remaining_bytes>0)
			{
				iss.Read(buffer,0,remaining_bytes);
				os.Write(buffer,0,remaining_bytes);
			}
			return(true);
		}
		public bool has_compressed_sxml_content()
		{
			// The caller's position is restored; the result is true at the first sxml box whose
			// payload starts with 1F 8B.
			long current_position=filestream.Position;
			ArrayList box_dta=this.get_box_data();
			for (int i=0; i<box_dta.Count;i++)
			{
				jp2_box_data jb=(jp2_box_data)box_dta[i];
				if(string.Compare(jb.box_label,"sxml")==0)
				{
					filestream.Position=jb.position+8;
					if(jb.xl_box)filestream.Position+=8;
					byte b1=binaryreader.ReadByte();
					byte b2=binaryreader.ReadByte();
					if(b1==0x1f && b2==0x8b)
					{
						filestream.Position=current_position;
						return(true);
					}
				}
			}
			filestream.Position=current_position;
			return(false);
		}
		public JPEG2000_SEGY get_sxml_box_content(string new_file_name)
		{
			// An empty JPEG2000_SEGY is returned when no sxml box exists, and null on any
			// exception.
			JPEG2000_SEGY sk=new JPEG2000_SEGY();
			try
			{
				JPEG2000M outj=new JPEG2000M();
				outj.open(new_file_name);
				ArrayList box_dta=this.get_box_data();
				// get_box_data leaves the position at the end, so it is rewound; each read_xml_box
				// call resumes where the last stopped, so with several sxml boxes the last one's
				// object is kept.
				this.go_to_top_of_file();
				for (int i=0; i<box_dta.Count;i++)
				{
					jp2_box_data jb=(jp2_box_data)box_dta[i];
					if(string.Compare(jb.box_label,"sxml")==0)
					{
						sk=(JPEG2000_SEGY)read_xml_box(sk.GetType(),"sxml",filestream);
					}
				}
				outj.close();
			}
			catch(Exception e)
			{
				return(null);
			}
			return(sk);
		}
		public JPEG2000_SEGY read_sxml_box()
		{
			// Same walk as get_sxml_box_content, without the second file; exceptions propagate to
			// the caller.
			JPEG2000_SEGY sk=new JPEG2000_SEGY();
			ArrayList box_dta=this.get_box_data();
			this.go_to_top_of_file();
			for (int i=0; i<box_dta.Count;i++)
			{
				jp2_box_data jb=(jp2_box_data)box_dta[i];
				if(string.Compare(jb.box_label,"sxml")==0)
				{
					sk=(JPEG2000_SEGY)read_xml_box(sk.GetType(),"sxml",filestream);
				}
			}
			return(sk);
		}
		public bool compress_existing_sxml_box(string new_file_name)
		{
			JPEG2000M outj=new JPEG2000M();
			try
			{
				// open() takes only a file that exists, so a new file is made first, and an old one is
				// emptied once it is open.
				if(!File.Exists(new_file_name))new FileStream(new_file_name,FileMode.CreateNew).Close();
				if(!outj.open(new_file_name))return(false);
				// An existing file is truncated so no old bytes remain past the new boxes.
				outj.filestream.SetLength(0);
				ArrayList box_dta=this.get_box_data();
				this.go_to_top_of_file();
				// The stream advances in the same order as the list, so each step consumes exactly
				// the current box, either re-read and rewritten compressed or copied as it is.
				for (int i=0; i<box_dta.Count;i++)
				{
					jp2_box_data jb=(jp2_box_data)box_dta[i];
					if(string.Compare(jb.box_label,"sxml")==0)
					{
						JPEG2000_SEGY sk=(JPEG2000_SEGY)read_xml_box(typeof(JPEG2000_SEGY),"sxml",filestream);
						write_compressed_xml_box(sk,"sxml",outj.filestream);

					}
					else
					{
						copy_box(filestream,outj.filestream);
					}
				}
				// Copied boxes keep their header bytes, so a zero length field copied into the
				// output is replaced here by its computed length.
				outj.fix_zero_length_box();
				outj.close();
			}
			catch(Exception e)
			{
				// The output is closed but keeps whatever was written before the failure.
				outj.close();
				return(false);
			}
			return(true);
		}
	}
}
