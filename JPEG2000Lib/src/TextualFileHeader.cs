using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class TextualFileHeader
{

    private TextualFileHeaderText[] textField;

    private bool is_EBCDICField;

    private byte extended_header_numberField;

    private bool extended_header_numberFieldSpecified;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("text")]
    public TextualFileHeaderText[] text
    {
        get
        {
            return this.textField;
        }
        set
        {
            this.textField = value;
        }
    }

    /// <remarks/>
    public bool is_EBCDIC
    {
        get
        {
            return this.is_EBCDICField;
        }
        set
        {
            this.is_EBCDICField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte extended_header_number
    {
        get
        {
            return this.extended_header_numberField;
        }
        set
        {
            this.extended_header_numberField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool extended_header_numberSpecified
    {
        get
        {
            return this.extended_header_numberFieldSpecified;
        }
        set
        {
            this.extended_header_numberFieldSpecified = value;
        }
    }

    public TextualFileHeader()
    {
    }
}
