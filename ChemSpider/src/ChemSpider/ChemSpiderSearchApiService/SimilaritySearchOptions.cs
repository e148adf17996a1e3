using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.ComponentModel;
using System.ServiceModel;

namespace ChemSpider.ChemSpiderSearchApiService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public class SimilaritySearchOptions : StructureSearchOptions {
        
        private ESimilarityType similarityTypeField;
        
        private float thresholdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ESimilarityType SimilarityType {
            get {
                return this.similarityTypeField;
            }
            set {
                this.similarityTypeField = value;
                this.RaisePropertyChanged("SimilarityType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float Threshold {
            get {
                return this.thresholdField;
            }
            set {
                this.thresholdField = value;
                this.RaisePropertyChanged("Threshold");
            }
        }
    }
}
