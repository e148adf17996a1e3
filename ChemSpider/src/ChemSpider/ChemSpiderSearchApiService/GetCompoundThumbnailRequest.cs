using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.ServiceModel;

namespace ChemSpider.ChemSpiderSearchApiService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCompoundThumbnail", WrapperNamespace="http://www.chemspider.com/", IsWrapped=true)]
    public class GetCompoundThumbnailRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=0)]
        public string id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=1)]
        public string token;
        
        public GetCompoundThumbnailRequest() {
        }
        
        public GetCompoundThumbnailRequest(string id, string token) {
            this.id = id;
            this.token = token;
        }
    }
}
