namespace JPEG2000Lib
{
    public class jp2_box_data
    {
        public uint position;               // Offset of the Box
        public uint box_length;             // Length of the Box
        public string box_label;            // Label of the Box
        public bool xl_box;                 // Does the box has an Extended Length?
        /// <summary>
        /// In JPEG 2000, a zero length means the box runs to end of file.
        /// </summary>
        public bool zero_length_box;        // Is the box a Zero Length Box
    }
}
