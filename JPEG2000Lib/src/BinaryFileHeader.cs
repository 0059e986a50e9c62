using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class BinaryFileHeader
{

    private int job_identification_numberField;

    private int line_numberField;

    private int reel_numberField;

    private short number_of_data_traces_per_ensembleField;

    private short number_of_auxiliary_traces_per_ensembleField;

    private ushort sample_interval_in_microsecondsField;

    private ushort sample_interval_in_usec_of_original_field_recordingField;

    private ushort number_of_samples_per_data_traceField;

    private ushort number_of_samples_per_data_trace_for_original_field_recordingField;

    private ushort data_sample_format_codeField;

    private ushort ensemble_foldField;

    private short trace_sorting_codeField;

    private short vertical_sum_codeField;

    private ushort sweep_frequency_at_start_HzField;

    private ushort sweep_frequency_at_end_HzField;

    private ushort sweep_length_msField;

    private ushort sweep_type_codeField;

    private ushort trace_number_of_sweep_channelField;

    private ushort sweep_trace_taper_length_in_milliseconds_at_startField;

    private ushort sweep_trace_taper_length_in_milliseconds_at_endField;

    private ushort taper_typeField;

    private ushort correlated_data_tracesField;

    private ushort binary_gain_recoveredField;

    private ushort amplitude_recovery_methodField;

    private ushort measurement_systemField;

    private ushort impulse_signal_polarityField;

    private ushort vibratory_polarity_codeField;

    private byte[] unassigned_3261_3500Field;

    private ushort sEG_Y_Format_Revision_NumberField;

    private ushort fixed_length_trace_flagField;

    private short number_of_extended_Textual_filesField;

    private byte[] reserveredField;

    public BinaryFileHeader()
    {
        this.sEG_Y_Format_Revision_NumberField = ((ushort)(0));
        this.fixed_length_trace_flagField = ((ushort)(0));
        this.number_of_extended_Textual_filesField = ((short)(0));
    }

    /// <remarks/>
    public int job_identification_number
    {
        get
        {
            return this.job_identification_numberField;
        }
        set
        {
            this.job_identification_numberField = value;
        }
    }

    /// <remarks/>
    public int line_number
    {
        get
        {
            return this.line_numberField;
        }
        set
        {
            this.line_numberField = value;
        }
    }

    /// <remarks/>
    public int reel_number
    {
        get
        {
            return this.reel_numberField;
        }
        set
        {
            this.reel_numberField = value;
        }
    }

    /// <remarks/>
    public short number_of_data_traces_per_ensemble
    {
        get
        {
            return this.number_of_data_traces_per_ensembleField;
        }
        set
        {
            this.number_of_data_traces_per_ensembleField = value;
        }
    }

    /// <remarks/>
    public short number_of_auxiliary_traces_per_ensemble
    {
        get
        {
            return this.number_of_auxiliary_traces_per_ensembleField;
        }
        set
        {
            this.number_of_auxiliary_traces_per_ensembleField = value;
        }
    }

    /// <remarks/>
    public ushort sample_interval_in_microseconds
    {
        get
        {
            return this.sample_interval_in_microsecondsField;
        }
        set
        {
            this.sample_interval_in_microsecondsField = value;
        }
    }

    /// <remarks/>
    public ushort sample_interval_in_usec_of_original_field_recording
    {
        get
        {
            return this.sample_interval_in_usec_of_original_field_recordingField;
        }
        set
        {
            this.sample_interval_in_usec_of_original_field_recordingField = value;
        }
    }

    /// <remarks/>
    public ushort number_of_samples_per_data_trace
    {
        get
        {
            return this.number_of_samples_per_data_traceField;
        }
        set
        {
            this.number_of_samples_per_data_traceField = value;
        }
    }

    /// <remarks/>
    public ushort number_of_samples_per_data_trace_for_original_field_recording
    {
        get
        {
            return this.number_of_samples_per_data_trace_for_original_field_recordingField;
        }
        set
        {
            this.number_of_samples_per_data_trace_for_original_field_recordingField = value;
        }
    }

    /// <remarks/>
    public ushort data_sample_format_code
    {
        get
        {
            return this.data_sample_format_codeField;
        }
        set
        {
            this.data_sample_format_codeField = value;
        }
    }

    /// <remarks/>
    public ushort ensemble_fold
    {
        get
        {
            return this.ensemble_foldField;
        }
        set
        {
            this.ensemble_foldField = value;
        }
    }

    /// <remarks/>
    public short trace_sorting_code
    {
        get
        {
            return this.trace_sorting_codeField;
        }
        set
        {
            this.trace_sorting_codeField = value;
        }
    }

    /// <remarks/>
    public short vertical_sum_code
    {
        get
        {
            return this.vertical_sum_codeField;
        }
        set
        {
            this.vertical_sum_codeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sweep_frequency_at_start_(Hz)")]
    public ushort sweep_frequency_at_start_Hz
    {
        get
        {
            return this.sweep_frequency_at_start_HzField;
        }
        set
        {
            this.sweep_frequency_at_start_HzField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sweep_frequency_at_end_(Hz)")]
    public ushort sweep_frequency_at_end_Hz
    {
        get
        {
            return this.sweep_frequency_at_end_HzField;
        }
        set
        {
            this.sweep_frequency_at_end_HzField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("sweep_length_(ms)")]
    public ushort sweep_length_ms
    {
        get
        {
            return this.sweep_length_msField;
        }
        set
        {
            this.sweep_length_msField = value;
        }
    }

    /// <remarks/>
    public ushort sweep_type_code
    {
        get
        {
            return this.sweep_type_codeField;
        }
        set
        {
            this.sweep_type_codeField = value;
        }
    }

    /// <remarks/>
    public ushort trace_number_of_sweep_channel
    {
        get
        {
            return this.trace_number_of_sweep_channelField;
        }
        set
        {
            this.trace_number_of_sweep_channelField = value;
        }
    }

    /// <remarks/>
    public ushort sweep_trace_taper_length_in_milliseconds_at_start
    {
        get
        {
            return this.sweep_trace_taper_length_in_milliseconds_at_startField;
        }
        set
        {
            this.sweep_trace_taper_length_in_milliseconds_at_startField = value;
        }
    }

    /// <remarks/>
    public ushort sweep_trace_taper_length_in_milliseconds_at_end
    {
        get
        {
            return this.sweep_trace_taper_length_in_milliseconds_at_endField;
        }
        set
        {
            this.sweep_trace_taper_length_in_milliseconds_at_endField = value;
        }
    }

    /// <remarks/>
    public ushort taper_type
    {
        get
        {
            return this.taper_typeField;
        }
        set
        {
            this.taper_typeField = value;
        }
    }

    /// <remarks/>
    public ushort correlated_data_traces
    {
        get
        {
            return this.correlated_data_tracesField;
        }
        set
        {
            this.correlated_data_tracesField = value;
        }
    }

    /// <remarks/>
    public ushort binary_gain_recovered
    {
        get
        {
            return this.binary_gain_recoveredField;
        }
        set
        {
            this.binary_gain_recoveredField = value;
        }
    }

    /// <remarks/>
    public ushort amplitude_recovery_method
    {
        get
        {
            return this.amplitude_recovery_methodField;
        }
        set
        {
            this.amplitude_recovery_methodField = value;
        }
    }

    /// <remarks/>
    public ushort measurement_system
    {
        get
        {
            return this.measurement_systemField;
        }
        set
        {
            this.measurement_systemField = value;
        }
    }

    /// <remarks/>
    public ushort impulse_signal_polarity
    {
        get
        {
            return this.impulse_signal_polarityField;
        }
        set
        {
            this.impulse_signal_polarityField = value;
        }
    }

    /// <remarks/>
    public ushort vibratory_polarity_code
    {
        get
        {
            return this.vibratory_polarity_codeField;
        }
        set
        {
            this.vibratory_polarity_codeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
    public byte[] unassigned_3261_3500
    {
        get
        {
            return this.unassigned_3261_3500Field;
        }
        set
        {
            this.unassigned_3261_3500Field = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(typeof(ushort), "0")]
    public ushort SEG_Y_Format_Revision_Number
    {
        get
        {
            return this.sEG_Y_Format_Revision_NumberField;
        }
        set
        {
            this.sEG_Y_Format_Revision_NumberField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(typeof(ushort), "0")]
    public ushort fixed_length_trace_flag
    {
        get
        {
            return this.fixed_length_trace_flagField;
        }
        set
        {
            this.fixed_length_trace_flagField = value;
        }
    }

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(typeof(short), "0")]
    public short number_of_extended_Textual_files
    {
        get
        {
            return this.number_of_extended_Textual_filesField;
        }
        set
        {
            this.number_of_extended_Textual_filesField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
    public byte[] reservered
    {
        get
        {
            return this.reserveredField;
        }
        set
        {
            this.reserveredField = value;
        }
    }
}
