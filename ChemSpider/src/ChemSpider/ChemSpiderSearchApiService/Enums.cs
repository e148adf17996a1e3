namespace ChemSpider.ChemSpiderSearchApiService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public enum ERequestStatus {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Created,
        
        /// <remarks/>
        Scheduled,
        
        /// <remarks/>
        Processing,
        
        /// <remarks/>
        Suspended,
        
        /// <remarks/>
        PartialResultReady,
        
        /// <remarks/>
        ResultReady,
        
        /// <remarks/>
        Failed,
        
        /// <remarks/>
        TooManyRecords,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public enum EOrderBy {
        
        /// <remarks/>
        eRecordId,
        
        /// <remarks/>
        eMolecularWeight,
        
        /// <remarks/>
        eReferenceCount,
        
        /// <remarks/>
        eDataSourceCount,
        
        /// <remarks/>
        ePubMedCount,
        
        /// <remarks/>
        eRscCount,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public enum EOrderDirection {
        
        /// <remarks/>
        eAscending,
        
        /// <remarks/>
        eDescending,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public enum EComplexity {
        
        /// <remarks/>
        Any,
        
        /// <remarks/>
        Single,
        
        /// <remarks/>
        Multiple,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public enum EIsotopic {
        
        /// <remarks/>
        Any,
        
        /// <remarks/>
        Labeled,
        
        /// <remarks/>
        NotLabeled,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public enum EMatchType {
        
        /// <remarks/>
        ExactMatch,
        
        /// <remarks/>
        AllTautomers,
        
        /// <remarks/>
        SameSkeletonIncludingH,
        
        /// <remarks/>
        SameSkeletonExcludingH,
        
        /// <remarks/>
        AllIsomers,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public enum ESimilarityType {
        
        /// <remarks/>
        Tanimoto,
        
        /// <remarks/>
        Tversky,
        
        /// <remarks/>
        Euclidian,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public enum ExactSearchOptions {
        
        /// <remarks/>
        eExactMatch,
        
        /// <remarks/>
        eAllTautomers,
        
        /// <remarks/>
        eSameSkeletonIncludingH,
        
        /// <remarks/>
        eSameSkeletonExcludingH,
        
        /// <remarks/>
        eAllIsomers,
    }
}
