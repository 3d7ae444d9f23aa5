namespace bratarex.com.jaltaza
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    // The data types that service1 names; the program reads none of their members.

    [System.Serializable]
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class data_file_type {
    }

    [System.Serializable]
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class book_info {
    }
}
