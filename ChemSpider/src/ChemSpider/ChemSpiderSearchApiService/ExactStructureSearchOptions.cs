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
    public class ExactStructureSearchOptions : StructureSearchOptions {
        
        private EMatchType matchTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EMatchType MatchType {
            get {
                return this.matchTypeField;
            }
            set {
                this.matchTypeField = value;
                this.RaisePropertyChanged("MatchType");
            }
        }
    }
}
