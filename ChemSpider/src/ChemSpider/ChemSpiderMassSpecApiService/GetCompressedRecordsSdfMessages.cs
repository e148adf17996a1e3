namespace ChemSpider.ChemSpiderMassSpecApiService {
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCompressedRecordsSdf", WrapperNamespace="http://www.chemspider.com/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetCompressedRecordsSdfRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=0)]
        public string rid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=1)]
        public string token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=2)]
        public ECompression eComp;

        public GetCompressedRecordsSdfRequest() {
        }

        public GetCompressedRecordsSdfRequest(string rid, string token, ECompression eComp)
        {
            this.rid = rid;
            this.token = token;
            this.eComp = eComp;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCompressedRecordsSdfResponse", WrapperNamespace="http://www.chemspider.com/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class GetCompressedRecordsSdfResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[]? GetCompressedRecordsSdfResult;

        public GetCompressedRecordsSdfResponse() {
        }

        public GetCompressedRecordsSdfResponse(byte[]? GetCompressedRecordsSdfResult)
        {
            this.GetCompressedRecordsSdfResult = GetCompressedRecordsSdfResult;
        }
    }
}
