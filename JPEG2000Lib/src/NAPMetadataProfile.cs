using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class NAPMetadataProfile
{

    private string tobedefinedField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("to be defined")]
    public string tobedefined
    {
        get
        {
            return this.tobedefinedField;
        }
        set
        {
            this.tobedefinedField = value;
        }
    }

    public NAPMetadataProfile()
    {
    }
}
