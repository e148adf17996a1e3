using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.ServiceModel;

namespace ChemSpider.ChemSpiderSearchApiService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CSID2ExtRefs", WrapperNamespace="http://www.chemspider.com/", IsWrapped=true)]
    public class CSID2ExtRefsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=0)]
        public int CSID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=1)]
        public string[] datasources;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=2)]
        public string token;
        
        public CSID2ExtRefsRequest() {
        }
        
        public CSID2ExtRefsRequest(int CSID, string[] datasources, string token) {
            this.CSID = CSID;
            this.datasources = datasources;
            this.token = token;
        }
    }
}
