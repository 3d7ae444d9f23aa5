namespace bratarex.com.telvanor.www1
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    // The data types that LiveService names and Reference.cs does not hold; the program reads none
    // of their members.

    [System.Serializable]
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class LoginToken2 : LoginToken {
    }

    [System.Serializable]
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class CheckItem {
    }

    [System.Serializable]
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public enum HttpStatusCode {
    }
}
