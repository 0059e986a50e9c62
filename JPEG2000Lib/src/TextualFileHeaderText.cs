using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class TextualFileHeaderText
{

    private string ascii_stringField;

    private ushort line_numberField;

    private bool line_numberFieldSpecified;

    /// <remarks/>
    public string ascii_string
    {
        get
        {
            return this.ascii_stringField;
        }
        set
        {
            this.ascii_stringField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort line_number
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
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool line_numberSpecified
    {
        get
        {
            return this.line_numberFieldSpecified;
        }
        set
        {
            this.line_numberFieldSpecified = value;
        }
    }

    public TextualFileHeaderText()
    {
    }
}
