using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class FileContents
{

    private string file_typeField;

    private SegyContents segy_contentsField;

    private FileContentsXtf_contents xtf_contentsField;

    private FileContentsGsf_contents gsf_contentsField;

    /// <remarks/>
    public string file_type
    {
        get
        {
            return this.file_typeField;
        }
        set
        {
            this.file_typeField = value;
        }
    }

    /// <remarks/>
    public SegyContents segy_contents
    {
        get
        {
            return this.segy_contentsField;
        }
        set
        {
            this.segy_contentsField = value;
        }
    }

    /// <remarks/>
    public FileContentsXtf_contents xtf_contents
    {
        get
        {
            return this.xtf_contentsField;
        }
        set
        {
            this.xtf_contentsField = value;
        }
    }

    /// <remarks/>
    public FileContentsGsf_contents gsf_contents
    {
        get
        {
            return this.gsf_contentsField;
        }
        set
        {
            this.gsf_contentsField = value;
        }
    }

    public FileContents()
    {
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class FileContentsXtf_contents
{
    public FileContentsXtf_contents()
    {
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class FileContentsGsf_contents
{
    public FileContentsGsf_contents()
    {
    }
}
