namespace bratarex.com.telvanor.www
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    // The data types that DownloadService names, with only the members that the program reads.

    /// <summary>One data file that the server lists: its name, address and size in bytes.</summary>
    [System.Serializable]
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class data_file_type {
        public string file_name { get; set; }
        public string file_url { get; set; }
        public long file_size { get; set; }
    }

    [System.Serializable]
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class ServerUrl2 {
    }

    [System.Serializable]
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class AppMessage {
    }

    // A class, not an enum: the serializer refuses an enum that has no members.
    [System.Serializable]
    [GeneratedCode("System.Xml", "4.6.1586.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class AppMessageType {
    }
}
