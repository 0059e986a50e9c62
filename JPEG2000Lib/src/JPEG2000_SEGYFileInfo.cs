using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class JPEG2000_SEGYFileInfo
{
    /// <remarks/>
    public JPEG2000_SEGYFileInfoJpeg2000_compression_parameters jpeg2000_compression_parameters { get; set; }

    /// <remarks/>
    public FileContents input_file_contents { get; set; }

    /// <remarks/>
    public BoundingBox bounding_box { get; set; }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class JPEG2000_SEGYFileInfoJpeg2000_compression_parameters
{
    /// <remarks/>
    public int number_of_significant_bits_in_input_stream { get; set; }

    /// <remarks/>
    public uint padded_trace_length { get; set; }

    /// <remarks/>
    public double minimum_trace_delaymsec { get; set; }

    /// <remarks/>
    public bool input_trace_bipolar { get; set; }

    /// <remarks/>
    public double transform_gain { get; set; }
}
