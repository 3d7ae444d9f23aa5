namespace bratarex.com.telvanor.www1
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ItemConditionType
    {
        NA,
        
        New,
        
        Used,
        
        Collectible,
        
        Refurbished,
        
        Club,
    }
}
