namespace ChemSpider.ChemSpiderSearchApiService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRecordImage", WrapperNamespace="http://www.chemspider.com/", IsWrapped=true)]
    public partial class GetRecordImageRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=0)]
        public string id;
        
        public GetRecordImageRequest() {
        }
        
        public GetRecordImageRequest(string id) {
            this.id = id;
        }
    }
}
