using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/XMLSchema.xsd", IsNullable=false)]
public class Registration {
    
    private bool timeregisteredField;
    
    private segs[] segmentsField;
    
    private string expeditionidField;
    
    private navigation[] expeditionnavigationField;
    
    private modificationlist[] modificationsField;
    
    private string expeditiondatumField;
    
    private int expeditionyearField;
    
    private bool schemaChangedField;
    
    private bool schemaChangedFieldSpecified;
    
    [System.Xml.Serialization.XmlElementAttribute("time registered")]
    public bool timeregistered {
        get {
            return this.timeregisteredField;
        }
        set {
            this.timeregisteredField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("segments")]
    public segs[] segments {
        get {
            return this.segmentsField;
        }
        set {
            this.segmentsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("expedition id")]
    public string expeditionid {
        get {
            return this.expeditionidField;
        }
        set {
            this.expeditionidField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("expedition navigation")]
    public navigation[] expeditionnavigation {
        get {
            return this.expeditionnavigationField;
        }
        set {
            this.expeditionnavigationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("modifications")]
    public modificationlist[] modifications {
        get {
            return this.modificationsField;
        }
        set {
            this.modificationsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("expedition datum")]
    public string expeditiondatum {
        get {
            return this.expeditiondatumField;
        }
        set {
            this.expeditiondatumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("expedition year")]
    public int expeditionyear {
        get {
            return this.expeditionyearField;
        }
        set {
            this.expeditionyearField = value;
        }
    }
    
    public bool schemaChanged {
        get {
            return this.schemaChangedField;
        }
        set {
            this.schemaChangedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool schemaChangedSpecified {
        get {
            return this.schemaChangedFieldSpecified;
        }
        set {
            this.schemaChangedFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/XMLSchema.xsd")]
public class segs {
    
    private registrationline[] verticalregistrationlinesField;
    
    private registrationline[] horizontalregistrationlinesField;
    
    private string segmentidentificationField;
    
    private timeshift[] timeshiftsField;
    
    [System.Xml.Serialization.XmlElementAttribute("vertical registration  lines")]
    public registrationline[] verticalregistrationlines {
        get {
            return this.verticalregistrationlinesField;
        }
        set {
            this.verticalregistrationlinesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("horizontal registration lines")]
    public registrationline[] horizontalregistrationlines {
        get {
            return this.horizontalregistrationlinesField;
        }
        set {
            this.horizontalregistrationlinesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("segment identification")]
    public string segmentidentification {
        get {
            return this.segmentidentificationField;
        }
        set {
            this.segmentidentificationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("time shifts")]
    public timeshift[] timeshifts {
        get {
            return this.timeshiftsField;
        }
        set {
            this.timeshiftsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="registration line", Namespace="http://tempuri.org/XMLSchema.xsd")]
public class registrationline {
    
    private System.DateTime daytimeField;
    
    private pick[] picksField;
    
    private double valueField;
    

    public System.DateTime daytime {
        get {
            return this.daytimeField;
        }
        set {
            this.daytimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("picks")]
    public pick[] picks {
        get {
            return this.picksField;
        }
        set {
            this.picksField = value;
        }
    }
    
    public double value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/XMLSchema.xsd")]
public class pick {
    
    private int xField;
    
    private int yField;
    
    public int x {
        get {
            return this.xField;
        }
        set {
            this.xField = value;
        }
    }
    
    public int y {
        get {
            return this.yField;
        }
        set {
            this.yField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="modification list", Namespace="http://tempuri.org/XMLSchema.xsd")]
public class modificationlist {
    
    private string timewrittenField;
    
    private string whoField;
    
    [System.Xml.Serialization.XmlElementAttribute("time written")]
    public string timewritten {
        get {
            return this.timewrittenField;
        }
        set {
            this.timewrittenField = value;
        }
    }
    
    public string who {
        get {
            return this.whoField;
        }
        set {
            this.whoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/XMLSchema.xsd")]
public class navigation {
    
    private string tracenumberField;
    
    private System.DateTime timeField;
    
    private double latitudeField;
    
    private double longitudeField;
    

    [System.Xml.Serialization.XmlElementAttribute("trace number", DataType="integer")]
    public string tracenumber {
        get {
            return this.tracenumberField;
        }
        set {
            this.tracenumberField = value;
        }
    }
    
    public System.DateTime time {
        get {
            return this.timeField;
        }
        set {
            this.timeField = value;
        }
    }
    
    public double latitude {
        get {
            return this.latitudeField;
        }
        set {
            this.latitudeField = value;
        }
    }
    
    public double longitude {
        get {
            return this.longitudeField;
        }
        set {
            this.longitudeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="time shift", Namespace="http://tempuri.org/XMLSchema.xsd")]
public class timeshift {
    
    private double x1Field;
    
    private double y1Field;
    
    private double x2Field;
    
    private double y2Field;
    
    public double x1 {
        get {
            return this.x1Field;
        }
        set {
            this.x1Field = value;
        }
    }
    
    public double y1 {
        get {
            return this.y1Field;
        }
        set {
            this.y1Field = value;
        }
    }
    
    public double x2 {
        get {
            return this.x2Field;
        }
        set {
            this.x2Field = value;
        }
    }
    
    public double y2 {
        get {
            return this.y2Field;
        }
        set {
            this.y2Field = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class JPEG2000_SEGY {
    
    private JPEG2000_SEGYFileInfo fileInfoField;
    
    public JPEG2000_SEGYFileInfo FileInfo {
        get {
            return this.fileInfoField;
        }
        set {
            this.fileInfoField = value;
        }
    }
}
