namespace bratarex.com.telvanor.www1 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    [Serializable]
    [DebuggerStepThrough]
    [XmlInclude(typeof(LoginToken2))]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class LoginToken {
        public string TokenValue { get; set; }
        public int NumberOfRequestsAllowed { get; set; }
        public string[] LiveUrls { get; set; }
    }
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class OfferType  {
        public bool IsFBA { get; set; }
        public string Condition { get; set; }
        public decimal Price { get; set; }
        public decimal ShippingCost { get; set; }
        public bool MultipleOffersAtThisPrice { get; set; }
        public decimal NumberOfOffersConsidered { get; set; }
    }
    [Serializable]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class MediaInfoType  {
        public string InputBarCode { get; set; }
        public string ASIN { get; set; }
        public string Title { get; set; }
        public OfferType[] UsedPrice { get; set; }
        public OfferType[] NewPrice { get; set; }
        public int TotalUsed { get; set; }
        public int TotalNew { get; set; }
        public ulong SalesRank { get; set; }
        public string ImageURL { get; set; }
        public string Weight { get; set; }
        public string Category { get; set; }
        public float ShippingCost { get; set; }
        public float FBACost { get; set; }
        public float CommissionRate { get; set; }
        public string AmazonPrice { get; set; }
    }
        
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    public class ErrorCodeValueType  {
        
        public string ErrorType { get; set; }
        
        public string ErrorCode { get; set; }
        
        public string Message { get; set; }
        
        public HttpStatusCode StatusCode { get; set; }
        
        public string RequestId { get; set; }
        
        public string XML { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    public class SalesRankValueType  {
        
        public string ProductCategoryId { get; set; }
        
        public decimal Rank { get; set; }
    }
    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class CompetitiveOfferType  {
        public string Condition { get; set; }
        public bool BelongsToRequester { get; set; }
        public string CompetitivePriceId { get; set; }
        public PriceValueType LandedPrice { get; set; }
        public PriceValueType ListingPrice { get; set; }
        public PriceValueType ShippingCost { get; set; }
    }

    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class PriceValueType  {
        public string CurrencyCode { get; set; }
        public decimal Amount { get; set; }
    }

    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.6.1586.0")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class LowestOfferType  {
        public string ItemCondition { get; set; }
        public string ItemSubcondition { get; set; }
        public string FulfillmentChannel { get; set; }
        public ShippingTimeType ShippingTime { get; set; }
        public string SellerPositiveFeedbackRating { get; set; }
        public string ShipsDomestically { get; set; }
        public string MaxShippingTime { get; set; }
        public decimal NumberOfOfferListingsConsidered { get; set; }
        public decimal SellerFeedbackCount { get; set; }
        public PriceValueType LandedPrice { get; set; }
        public PriceValueType ListingPrice { get; set; }
        public PriceValueType ShippingCost { get; set; }
        public string MultipleOffersAtLowestPrice { get; set; }
    }
    
    
}
