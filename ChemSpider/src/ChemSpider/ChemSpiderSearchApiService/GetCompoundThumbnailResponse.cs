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
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCompoundThumbnailResponse", WrapperNamespace="http://www.chemspider.com/", IsWrapped=true)]
    public class GetCompoundThumbnailResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=0)]
        public byte[] GetCompoundThumbnailResult;
        
        public GetCompoundThumbnailResponse() {
        }
        
        public GetCompoundThumbnailResponse(byte[] GetCompoundThumbnailResult) {
            this.GetCompoundThumbnailResult = GetCompoundThumbnailResult;
        }
    }
}
