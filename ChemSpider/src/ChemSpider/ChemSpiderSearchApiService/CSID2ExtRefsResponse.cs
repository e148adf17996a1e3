using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.ComponentModel;
using System.ServiceModel;

namespace ChemSpider.ChemSpiderSearchApiService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CSID2ExtRefsResponse", WrapperNamespace="http://www.chemspider.com/", IsWrapped=true)]
    public class CSID2ExtRefsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtRef[] CSID2ExtRefsResult;

        public CSID2ExtRefsResponse() {
        }
        
        public CSID2ExtRefsResponse(ExtRef[] CSID2ExtRefsResult) {
            this.CSID2ExtRefsResult = CSID2ExtRefsResult;
        }
    }
}
