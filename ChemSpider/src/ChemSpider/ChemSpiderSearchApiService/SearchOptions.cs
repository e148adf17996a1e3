namespace ChemSpider.ChemSpiderSearchApiService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PredictedPropertiesSearchOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LassoSearchOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ElementsSearchOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntrinsicPropertiesSearchOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CommonSearchOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StructureSearchOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExactStructureSearchOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimilaritySearchOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubstructureSearchOptions))]
    public abstract partial class SearchOptions : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public partial class PredictedPropertiesSearchOptions : SearchOptions {
    }
}
