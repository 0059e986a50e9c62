/*
 * Drives the application's main window the way a user would: each test builds a Form1, shows it,
 * fills its private list through reflection and clicks its buttons with PerformClick. It then
 * checks the status label, the list and the SEG-Y files written beside each input. Modal windows
 * that a click opens are answered by a polling timer from Answer. RunList starts a second timer so
 * that Clear is clicked while a run is under way. Inputs come from TestFiles, so every JP2 is a
 * real opj_compress encoding that carries an sxml box.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static JP2SGY.Tests.TestFiles;

namespace JP2SGY.Tests
{
    /// <summary>
    /// The window's jobs, run through Form1 as Program.Main creates it, shown under Xvfb, its
    /// buttons clicked.
    /// </summary>
    public class Form1Tests
    {
        /// <summary>
        /// Both calls are process-wide and must come before the first window is created; a static
        /// constructor runs before any of this class's tests builds a Form1.
        /// </summary>
        static Form1Tests()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }

        static T Control<T>(Form1 form, string name)
        {
            // The designer's controls are private instance fields, so they are fetched by field
            // name; a misspelt name makes GetField return null, and GetValue then throws.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Runs the process list, with Clear clicked while it runs, and returns each file's SEG-Y
        /// output.
        /// </summary>
        static byte[][] RunList(params string[] files)
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                ListBox list = Control<ListBox>(form, "listBox1");
                list.Items.AddRange(files);
                // A Windows Forms timer only ticks while messages are pumped, and PerformClick
                // below does not return until the run ends, so this tick can only fire if the run
                // pumps messages while it works.
                Timer clear = new Timer { Interval = 100 };
                clear.Tick += (sender, e) =>
                {
                    // Stopped first, so Clear is clicked once however long the run lasts.
                    clear.Stop();
                    Control<Button>(form, "button2").PerformClick();
                };
                clear.Start();
                Control<Button>(form, "button3").PerformClick();
                // A still-enabled timer would mean the tick never came, so Clear was never clicked
                // during the run.
                Assert.False(clear.Enabled);
                // Clicking Clear mid-run must leave the list as it was, in the same order.
                Assert.Equal(files, list.Items.Cast<string>());
                Assert.Equal("Completed", Control<ToolStripLabel>(form, "toolStripLabel1").Text);
            }
            // The output name drops the extension and adds _jp2.sgy, so /tmp/x/section.jp2 is
            // expected at /tmp/x/section_jp2.sgy.
            return Array.ConvertAll(files, f => File.ReadAllBytes(Path.ChangeExtension(f, null) + "_jp2.sgy"));
        }

        /// <summary>
        /// Starts a timer that answers the first window, other than form, that opens.
        /// </summary>
        static Timer Answer(Form form, Action<Form> answer)
        {
            // Polling is needed because a modal window opened by a click blocks that click until
            // the window closes; the modal window's message loop still runs this timer's ticks.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                // If nothing but form is open, the tick does nothing and the timer keeps polling.
                foreach (Form dialog in Application.OpenForms)
                {
                    if (dialog == form)
                        continue;
                    // Stopped before answering, so a slow answer cannot be run a second time by
                    // the next tick.
                    timer.Stop();
                    answer(dialog);
                    // The answer may close the window and so change Application.OpenForms, so the
                    // loop must not go on enumerating it.
                    break;
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void Start_ShowsTheMainWindowWithItsIcon()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.True(form.Visible);
                Assert.Equal("JP2SGY", form.Text);
                // The window must carry an icon, at 16 pixels wide.
                Assert.Equal(16, form.Icon.Width);
            }
        }

        [Fact]
        public void AddFiles_TakesTheValidJp2FilesChosenInTheDialog()
        {
            string folder = NewFolder();
            // A 4-row by 3-column 8-bit unsigned image, which Segy below describes as 3 traces of
            // 4 samples.
            string jp2 = Encode(folder, new long[4, 3], 8, false);
            AddSxml(jp2, Segy(3, 4, 4, 8, false), false);
            string other = Path.Combine(folder, "other.jp2");
            // 2000 zero bytes have the .jp2 extension but no JP2 signature, so the window must
            // refuse this file.
            File.WriteAllBytes(other, new byte[2000]);

            using (Form1 form = new Form1())
            {
                form.Show();
                using (Answer(form, dialog =>
                {
                    // The file-name box is found as a combo box with the DropDown style; two
                    // quoted paths separated by a space select both files at once.
                    foreach (Control c in dialog.Controls)
                        if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                            c.Text = "\"" + jp2 + "\" \"" + other + "\"";
                    dialog.AcceptButton.PerformClick();
                }))
                    Control<Button>(form, "button1").PerformClick();

                // Only the valid file reaches the list.
                Assert.Equal(new object[] { jp2 }, Control<ListBox>(form, "listBox1").Items.Cast<object>());
            }
        }

        [Fact]
        public void Clear_EmptiesTheList()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                ListBox list = Control<ListBox>(form, "listBox1");
                list.Items.AddRange(new object[] { "a.jp2", "b.jp2" });
                Control<Button>(form, "button2").PerformClick();
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void Run_WritesEachFileAsSegyBesideIt()
        {
            // 3 traces of 6 samples, padded to 8, as image columns: sample i of trace t is row i
            long[,] image = new long[8, 3];
            // Values run from 3000 (row 0, trace 2) down to -3900 (row 7, trace 0), so signed
            // 16-bit samples are needed; row 5 of trace 0 is 1000 - 3500 = -2500.
            for (int row = 0; row < 8; row++)
                for (int t = 0; t < 3; t++)
                    image[row, t] = (t + 1) * 1000 - row * 700;
            string folder = NewFolder(), other = NewFolder();
            string first = Encode(folder, image, 16, true);
            JPEG2000_SEGY segy = Segy(3, 6, 8, 16, true);
            // given on the first trace only: the others take it from there
            BinaryTrace given = segy.FileInfo.input_file_contents.segy_contents.binary_trace[0];
            given.water_depth_at_tx = 55;
            given.water_depth_at_txSpecified = true;
            given.weathering_velocity = 1500;
            given.subweathering_velocity = 2500;
            given.notch_filter_freq = 50;
            given.notch_filter_slope = 12;
            given.min = 17;
            given.sec = 42;
            given.weathering_velocitySpecified = given.subweathering_velocitySpecified = given.notch_filter_freqSpecified = true;
            given.notch_filter_slopeSpecified = given.minSpecified = given.secSpecified = true;
            BinaryFileHeader binary = segy.FileInfo.input_file_contents.segy_contents.binary_file_header;
            binary.sweep_frequency_at_start_Hz = 8;
            binary.sweep_frequency_at_end_Hz = 80;
            binary.sweep_trace_taper_length_in_milliseconds_at_start = 300;
            binary.sweep_trace_taper_length_in_milliseconds_at_end = 400;
            AddSxml(first, segy, false);
            string second = Path.Combine(other, "second.jp2");
            // The same bytes in a second folder check that each output lands beside its own input.
            File.Copy(first, second);

            byte[][] outputs = RunList(first, second);

            // No exp.rawl may be left in either input folder after the run.
            Assert.False(File.Exists(Path.Combine(folder, "exp.rawl")));
            Assert.False(File.Exists(Path.Combine(other, "exp.rawl")));
            foreach (byte[] sgy in outputs)
            {
                // 3600 header bytes, then per trace 240 header bytes and 6 samples of 4 bytes:
                // 3600 + 3 × 264 = 4392, so the two padding rows are dropped.
                Assert.Equal(3600 + 3 * (240 + 6 * 4), sgy.Length);
                Assert.Equal("C".PadRight(73) + " 1 LINE", Encoding.ASCII.GetString(sgy, 0, 80));
                Assert.Equal("C".PadRight(73) + "40 LINE", Encoding.ASCII.GetString(sgy, 3120, 80));
                Assert.Equal(7, At(sgy, 3201, 4));
                Assert.Equal(2000, At(sgy, 3217, 2));
                Assert.Equal(6, At(sgy, 3221, 2));
                Assert.Equal(5, At(sgy, 3225, 2));
                // trace_sorting_code -1 is written as its 2-byte two's complement, 0xFFFF.
                Assert.Equal(0xFFFF, At(sgy, 3229, 2));
                Assert.Equal(8, At(sgy, 3233, 2));
                Assert.Equal(80, At(sgy, 3235, 2));
                Assert.Equal(0x0100, At(sgy, 3501, 2));
                for (int t = 0; t < 3; t++)
                {
                    // Traces are 264 bytes apart, so trace 1 starts at 3600 + 264 = 3864.
                    int trace = 3600 + t * (240 + 6 * 4);
                    Assert.Equal(100 + t, At(sgy, trace + 1, 4));
                    // Water depth, velocities, notch filter and time of day are trace 0's values,
                    // even on traces 1 and 2.
                    Assert.Equal(55, At(sgy, trace + 61, 4));
                    Assert.Equal(1500, At(sgy, trace + 91, 2));
                    Assert.Equal(2500, At(sgy, trace + 93, 2));
                    Assert.Equal(50, At(sgy, trace + 145, 2));
                    Assert.Equal(12, At(sgy, trace + 147, 2));
                    Assert.Equal(17, At(sgy, trace + 163, 2));
                    Assert.Equal(42, At(sgy, trace + 165, 2));
                    Assert.Equal(6, At(sgy, trace + 115, 2));
                    Assert.Equal(2000, At(sgy, trace + 117, 2));
                    // Sample i of trace t is image row i, written as an IEEE float (format 5) at
                    // byte 241 + 4i of the trace.
                    for (int i = 0; i < 6; i++)
                        Assert.Equal(image[i, t], FloatAt(sgy, trace + 241 + 4 * i));
                }
            }
        }

        [Fact]
        public void Run_StopsTheListAtAJp2ThatCannotBeDecoded()
        {
            string folder = NewFolder();
            string good = Encode(folder, new long[4, 3], 8, false);
            AddSxml(good, Segy(3, 4, 4, 8, false), false);
            // the JP2 signature box and the sxml box, but no image in it
            string damaged = Path.Combine(folder, "damaged.jp2");
            File.WriteAllBytes(damaged, new byte[] { 0, 0, 0, 12, (byte)'j', (byte)'P', 32, 32, 13, 10, 0x87, 10 });
            AddSxml(damaged, Segy(3, 4, 4, 8, false), false);

            using (Form1 form = new Form1())
            {
                form.Show();
                ListBox list = Control<ListBox>(form, "listBox1");
                ToolStripLabel label = Control<ToolStripLabel>(form, "toolStripLabel1");
                // damaged is listed first, so the run reaches it before good.
                list.Items.AddRange(new object[] { damaged, good });
                // The failure opens a message box, which the Answer timer closes; without that,
                // the click would not return.
                using (Answer(form, message => message.Close()))
                    Control<Button>(form, "button3").PerformClick();

                // The window stays open and names the failure in the status label.
                Assert.True(form.Visible);
                Assert.Equal("Couldn't find the decompressed image file", label.Text);
                // The run stopped at the first file, so good was not converted either.
                Assert.Empty(Directory.GetFiles(folder, "*_jp2.sgy"));

                // The same form then completes a run of good alone, so a failed run leaves the
                // window usable.
                list.Items.Clear();
                list.Items.Add(good);
                Control<Button>(form, "button3").PerformClick();

                Assert.Equal("Completed", label.Text);
                // Encode always names its output section.jp2, which gives section_jp2.sgy here.
                Assert.True(File.Exists(Path.Combine(folder, "section_jp2.sgy")));
            }
        }

        /// <summary>
        /// The reading rules: bits and sign of a sample, the delay shift, transform_gain, an
        /// EBCDIC textual header and a compressed sxml box. Two traces of 6 samples padded to 8.
        /// </summary>
        [Theory]
        [InlineData(16, false, 1, 0, false, false)] // unipolar: 2^(bits-1)-1 less the stored number
        [InlineData(24, true, 1, 0, false, false)]  // three bytes a sample, with its sign
        [InlineData(8, true, 1, 6, false, false)]   // trace 1 delayed 6 ms: three rows later, zeros past the end
        [InlineData(16, true, 4, 0, false, false)]  // every value divided by the gain
        [InlineData(8, true, 1, 0, true, true)]     // EBCDIC textual header, gzip sxml box
        public void Run_FollowsTheReadingRules(int bits, bool bipolar, double gain, short delay, bool ebcdic, bool gzip)
        {
            // For 8 bits, bipolar values run from -63 (row 0, trace 1) to 59 (row 7, trace 0), and
            // unipolar ones from 0 to 141; both are shifted left by bits - 8, so 16 unipolar bits
            // give at most 141 << 8 = 36096.
            long[,] image = new long[8, 2];
            for (int row = 0; row < 8; row++)
                for (int t = 0; t < 2; t++)
                    image[row, t] = bipolar ? (row * 17 - 60 - t * 3) << (bits - 8) : (row * 20 + t) << (bits - 8);
            // Row 7 of trace 0 lies past its 6 samples with no delay, so this value never reaches
            // the output.
            if (bits == 24)
                image[7, 0] = 1 << 23; // a padding row that sets the precision to 24
            string folder = NewFolder();
            string jp2 = Encode(folder, image, bits, bipolar);
            JPEG2000_SEGY segy = Segy(2, 6, 8, bits, bipolar);
            segy.FileInfo.jpeg2000_compression_parameters.transform_gain = gain;
            segy.FileInfo.input_file_contents.segy_contents.text_file_header.is_EBCDIC = ebcdic;
            segy.FileInfo.input_file_contents.segy_contents.binary_trace[1].delay_record_time = delay;
            segy.FileInfo.input_file_contents.segy_contents.binary_trace[1].delay_record_timeSpecified = true;
            AddSxml(jp2, segy, gzip);

            byte[] sgy = RunList(jp2)[0];

            // The textual header is decoded with code page 037 when is_EBCDIC is set.
            Encoding text = ebcdic ? Encoding.GetEncoding("IBM037") : Encoding.ASCII;
            Assert.Equal("C".PadRight(73) + " 1 LINE", text.GetString(sgy, 0, 80));
            for (int t = 0; t < 2; t++)
            {
                // delay is in ms and the interval is 2000 us, so a 6 ms delay shifts trace 1 by 6
                // × 1000 / 2000 = 3 rows, making its sample i image row i + 3.
                int shift = t == 1 ? delay * 1000 / 2000 : 0;
                for (int i = 0; i < 6; i++)
                {
                    // For 16 unipolar bits, row 2 of trace 0 stores 40 << 8 = 10240 and must read
                    // back as (32767 - 10240) / gain = 22527 / gain.
                    double expected = 0;
                    // Rows 8 and beyond are past the padded trace and read as 0; with the 3-row
                    // shift, that is sample 5.
                    if (i + shift < 8)
                        expected = (bipolar ? image[i + shift, t] : (1 << (bits - 1)) - 1 - image[i + shift, t]) / gain;
                    // Two traces of 6 four-byte samples put trace t at 3600 + 264t.
                    Assert.Equal(expected, FloatAt(sgy, 3600 + t * 264 + 241 + 4 * i));
                }
            }
        }
    }
}
