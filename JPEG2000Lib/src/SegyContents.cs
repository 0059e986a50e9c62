using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SegyContents
{

    private TextualFileHeader text_file_headerField;

    private BinaryFileHeader binary_file_headerField;

    private BinaryTrace[] binary_traceField;

    private bool original_trace_converted_to_envelopeField;

    private double envelope_exponentField;

    private bool time_lines_embedded_in_trace_dataField;

    private double horizontal_time_line_separation_msecField;

    private double vertical_time_line_separation_secField;

    private bool original_trace_converted_to_half_waveField;

    public SegyContents()
    {
        this.original_trace_converted_to_envelopeField = false;
        this.envelope_exponentField = ((double)(1));
        this.time_lines_embedded_in_trace_dataField = false;
        this.horizontal_time_line_separation_msecField = ((double)(250));
        this.vertical_time_line_separation_secField = ((double)(600));
        this.original_trace_converted_to_half_waveField = false;
    }

    /// <remarks/>
    public TextualFileHeader text_file_header
    {
        get
        {
            return this.text_file_headerField;
        }
        set
        {
            this.text_file_headerField = value;
        }
    }

    /// <remarks/>
    public BinaryFileHeader binary_file_header
    {
        get
        {
            return this.binary_file_headerField;
        }
        set
        {
            this.binary_file_headerField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("binary_trace")]
    public BinaryTrace[] binary_trace
    {
        get
        {
            return this.binary_traceField;
        }
        set
        {
            this.binary_traceField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool original_trace_converted_to_envelope
    {
        get
        {
            return this.original_trace_converted_to_envelopeField;
        }
        set
        {
            this.original_trace_converted_to_envelopeField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(1D)]
    public double envelope_exponent
    {
        get
        {
            return this.envelope_exponentField;
        }
        set
        {
            this.envelope_exponentField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool time_lines_embedded_in_trace_data
    {
        get
        {
            return this.time_lines_embedded_in_trace_dataField;
        }
        set
        {
            this.time_lines_embedded_in_trace_dataField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(250D)]
    public double horizontal_time_line_separation_msec
    {
        get
        {
            return this.horizontal_time_line_separation_msecField;
        }
        set
        {
            this.horizontal_time_line_separation_msecField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(600D)]
    public double vertical_time_line_separation_sec
    {
        get
        {
            return this.vertical_time_line_separation_secField;
        }
        set
        {
            this.vertical_time_line_separation_secField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool original_trace_converted_to_half_wave
    {
        get
        {
            return this.original_trace_converted_to_half_waveField;
        }
        set
        {
            this.original_trace_converted_to_half_waveField = value;
        }
    }
}
