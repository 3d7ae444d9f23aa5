namespace bratarex.com.telvanor.www1
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ShippingTimeType
    {
        Days2,
        
        Days7,
        
        Days13,
        
        Days14,
    }
}
