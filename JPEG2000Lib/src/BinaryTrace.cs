using System.Xml.Serialization;

/// <remarks>
/// One trace header of the SEG-Y section. A value may be left out of a trace: its
/// <c>Specified</c> companion then stays false, and JP2SGY takes the first trace's value.
/// </remarks>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class BinaryTrace
{
    /// <remarks/>
    public int trace_in_line { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool trace_in_lineSpecified { get; set; }

    /// <remarks/>
    public int trace_in_file { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool trace_in_fileSpecified { get; set; }

    /// <remarks/>
    public int orig_field_record { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool orig_field_recordSpecified { get; set; }

    /// <remarks/>
    public int trace_in_orig_field_record { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool trace_in_orig_field_recordSpecified { get; set; }

    /// <remarks/>
    public int energy_source_point { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool energy_source_pointSpecified { get; set; }

    /// <remarks/>
    public uint ensemble { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ensembleSpecified { get; set; }

    /// <remarks/>
    public uint trace_in_ensemble { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool trace_in_ensembleSpecified { get; set; }

    /// <remarks/>
    public short trace_id_code { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool trace_id_codeSpecified { get; set; }

    /// <remarks/>
    public ushort vertically_summed_traces { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool vertically_summed_tracesSpecified { get; set; }

    /// <remarks/>
    public ushort horizontally_summed_traces { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool horizontally_summed_tracesSpecified { get; set; }

    /// <remarks/>
    public ushort data_use { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool data_useSpecified { get; set; }

    /// <remarks/>
    public int distance_from_tx_to_rx { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool distance_from_tx_to_rxSpecified { get; set; }

    /// <remarks/>
    public int rx_elevation_ { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool rx_elevation_Specified { get; set; }

    /// <remarks/>
    public int surface_elev_at_tx { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool surface_elev_at_txSpecified { get; set; }

    /// <remarks/>
    public int tx_depth_below_surface { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tx_depth_below_surfaceSpecified { get; set; }

    /// <remarks/>
    public int datum_elev_at_rx { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool datum_elev_at_rxSpecified { get; set; }

    /// <remarks/>
    public int datum_elev_at_tx { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool datum_elev_at_txSpecified { get; set; }

    /// <remarks/>
    public int water_depth_at_tx { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool water_depth_at_txSpecified { get; set; }

    /// <remarks/>
    public int water_depth_at_rx { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool water_depth_at_rxSpecified { get; set; }

    /// <remarks/>
    public short scalar_multiplier_6970 { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool scalar_multiplier_6970Specified { get; set; }

    /// <remarks/>
    public short scalar_multiplier_7172 { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool scalar_multiplier_7172Specified { get; set; }

    /// <remarks/>
    public int tx_x { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tx_xSpecified { get; set; }

    /// <remarks/>
    public int tx_y { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tx_ySpecified { get; set; }

    /// <remarks/>
    public int rx_x { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool rx_xSpecified { get; set; }

    /// <remarks/>
    public int rx_y { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool rx_ySpecified { get; set; }

    /// <remarks/>
    public short coordinate_units { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool coordinate_unitsSpecified { get; set; }

    /// <remarks/>
    public short weathering_velocity { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool weathering_velocitySpecified { get; set; }

    /// <remarks/>
    public short subweathering_velocity { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool subweathering_velocitySpecified { get; set; }

    /// <remarks/>
    public short uphole_time_at_tx { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool uphole_time_at_txSpecified { get; set; }

    /// <remarks/>
    public short uphole_time_at_rx { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool uphole_time_at_rxSpecified { get; set; }

    /// <remarks/>
    public short tx_static_correction_ { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tx_static_correction_Specified { get; set; }

    /// <remarks/>
    public short rx_static_correction_ { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool rx_static_correction_Specified { get; set; }

    /// <remarks/>
    public short total_static_correction_ { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool total_static_correction_Specified { get; set; }

    /// <remarks/>
    public short lag_time_A { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lag_time_ASpecified { get; set; }

    /// <remarks/>
    public short lag_time_B { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lag_time_BSpecified { get; set; }

    /// <remarks/>
    public short delay_record_time { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool delay_record_timeSpecified { get; set; }

    /// <remarks/>
    public short mute_start_time { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool mute_start_timeSpecified { get; set; }

    /// <remarks/>
    public short mute_end_time { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool mute_end_timeSpecified { get; set; }

    /// <remarks/>
    public ushort number_of_samples_in_trace { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool number_of_samples_in_traceSpecified { get; set; }

    /// <remarks/>
    public ushort sample_interval_usec { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sample_interval_usecSpecified { get; set; }

    /// <remarks/>
    public short gain_type_of_field_instruments { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool gain_type_of_field_instrumentsSpecified { get; set; }

    /// <remarks/>
    public short instrument_gain_constant { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool instrument_gain_constantSpecified { get; set; }

    /// <remarks/>
    public short instrument_initial_gain { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool instrument_initial_gainSpecified { get; set; }

    /// <remarks/>
    public short correlated { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool correlatedSpecified { get; set; }

    /// <remarks/>
    public short sweep_freq_start { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sweep_freq_startSpecified { get; set; }

    /// <remarks/>
    public short sweep_freq_end { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sweep_freq_endSpecified { get; set; }

    /// <remarks/>
    public short sweep_length_msec { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sweep_length_msecSpecified { get; set; }

    /// <remarks/>
    public short sweep_type { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sweep_typeSpecified { get; set; }

    /// <remarks/>
    public short sweep_taper_length_start { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sweep_taper_length_startSpecified { get; set; }

    /// <remarks/>
    public short sweep_taper_length_end { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sweep_taper_length_endSpecified { get; set; }

    /// <remarks/>
    public short taper_type { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool taper_typeSpecified { get; set; }

    /// <remarks/>
    public short antialias_filter_frequency { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool antialias_filter_frequencySpecified { get; set; }

    /// <remarks/>
    public short antialias_filter_slope { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool antialias_filter_slopeSpecified { get; set; }

    /// <remarks/>
    public short notch_filter_freq { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool notch_filter_freqSpecified { get; set; }

    /// <remarks/>
    public short notch_filter_slope { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool notch_filter_slopeSpecified { get; set; }

    /// <remarks/>
    public short lowcut_freq { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lowcut_freqSpecified { get; set; }

    /// <remarks/>
    public short high_cut_freq { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool high_cut_freqSpecified { get; set; }

    /// <remarks/>
    public short lowcut_slope { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lowcut_slopeSpecified { get; set; }

    /// <remarks/>
    public short highcut_slope { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool highcut_slopeSpecified { get; set; }

    /// <remarks/>
    public short year_data_recorded { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool year_data_recordedSpecified { get; set; }

    /// <remarks/>
    public short day { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool daySpecified { get; set; }

    /// <remarks/>
    public short hr { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool hrSpecified { get; set; }

    /// <remarks/>
    public short min { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool minSpecified { get; set; }

    /// <remarks/>
    public short sec { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool secSpecified { get; set; }

    /// <remarks/>
    public short time_weighting_factor { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool time_weighting_factorSpecified { get; set; }

    /// <remarks/>
    public short group_number_of_roll_sw_1 { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool group_number_of_roll_sw_1Specified { get; set; }

    /// <remarks/>
    public short group_number_of_tr1 { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool group_number_of_tr1Specified { get; set; }

    /// <remarks/>
    public short group_number_of_last_trace { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool group_number_of_last_traceSpecified { get; set; }

    /// <remarks/>
    public short gap_size { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool gap_sizeSpecified { get; set; }

    /// <remarks/>
    public short over_travel { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool over_travelSpecified { get; set; }

    /// <remarks/>
    public uint in_line_number { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool in_line_numberSpecified { get; set; }

    /// <remarks/>
    public uint cross_line_number { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool cross_line_numberSpecified { get; set; }

    /// <remarks/>
    public uint shotpoint_number { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool shotpoint_numberSpecified { get; set; }

    /// <remarks/>
    public short shotpoint_scalar_multiplier { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool shotpoint_scalar_multiplierSpecified { get; set; }

    /// <remarks/>
    public short trace_value_measurement_unit { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool trace_value_measurement_unitSpecified { get; set; }

    /// <remarks/>
    public int transduction_constant_mantissa { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool transduction_constant_mantissaSpecified { get; set; }

    /// <remarks/>
    public short transduction_constant_exponent { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool transduction_constant_exponentSpecified { get; set; }

    /// <remarks/>
    public short transduction_units { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool transduction_unitsSpecified { get; set; }

    /// <remarks/>
    public short device_id { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool device_idSpecified { get; set; }

    /// <remarks/>
    public short scalar_times { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool scalar_timesSpecified { get; set; }

    /// <remarks/>
    public short source_type { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool source_typeSpecified { get; set; }

    /// <remarks/>
    public int source_energy_direction_mantissa { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool source_energy_direction_mantissaSpecified { get; set; }

    /// <remarks/>
    public short source_energy_direction_exponent { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool source_energy_direction_exponentSpecified { get; set; }

    /// <remarks/>
    public int source_measurement_mantissa { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool source_measurement_mantissaSpecified { get; set; }

    /// <remarks/>
    public short source_measurement_exponent { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool source_measurement_exponentSpecified { get; set; }

    /// <remarks/>
    public short source_measurement_unit { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool source_measurement_unitSpecified { get; set; }
}
