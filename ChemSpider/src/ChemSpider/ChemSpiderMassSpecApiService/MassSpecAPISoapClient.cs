namespace ChemSpider.ChemSpiderMassSpecApiService {
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetExtendedCompoundInfoArray", WrapperNamespace="http://www.chemspider.com/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetExtendedCompoundInfoArrayRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=0)]
        public int[] CSIDs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=1)]
        public string token;

        public GetExtendedCompoundInfoArrayRequest() {
        }
        
        public GetExtendedCompoundInfoArrayRequest(int[] CSIDs, string token) {
            this.CSIDs = CSIDs;
            this.token = token;
        }
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetExtendedCompoundInfoArrayResponse", WrapperNamespace="http://www.chemspider.com/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetExtendedCompoundInfoArrayResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedCompoundInfo[] GetExtendedCompoundInfoArrayResult;

        public GetExtendedCompoundInfoArrayResponse() {
        }
        
        public GetExtendedCompoundInfoArrayResponse(ExtendedCompoundInfo[] GetExtendedCompoundInfoArrayResult) {
            this.GetExtendedCompoundInfoArrayResult = GetExtendedCompoundInfoArrayResult;
        }
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetExtendedMolCompoundInfoArray", WrapperNamespace="http://www.chemspider.com/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetExtendedMolCompoundInfoArrayRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=0)]
        public int[] CSIDs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=1)]
        public EMolType eMolType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=2)]
        public bool includeReferenceCounts;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=3)]
        public bool includeExternalReferences;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=4)]
        public string token;
        
        public GetExtendedMolCompoundInfoArrayRequest() {
        }
        
        public GetExtendedMolCompoundInfoArrayRequest(int[] CSIDs, EMolType eMolType, bool includeReferenceCounts, bool includeExternalReferences, string token) {
            this.CSIDs = CSIDs;
            this.eMolType = eMolType;
            this.includeReferenceCounts = includeReferenceCounts;
            this.includeExternalReferences = includeExternalReferences;
            this.token = token;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetExtendedMolCompoundInfoArrayResponse", WrapperNamespace="http://www.chemspider.com/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetExtendedMolCompoundInfoArrayResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedMolCompoundInfo[] GetExtendedMolCompoundInfoArrayResult;
        
        public GetExtendedMolCompoundInfoArrayResponse() {
        }
        
        public GetExtendedMolCompoundInfoArrayResponse(ExtendedMolCompoundInfo[] GetExtendedMolCompoundInfoArrayResult) {
            this.GetExtendedMolCompoundInfoArrayResult = GetExtendedMolCompoundInfoArrayResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MassSpecAPISoapClient : System.ServiceModel.ClientBase<MassSpecAPISoap>, MassSpecAPISoap {
        
        public MassSpecAPISoapClient() {
        }
        
        public MassSpecAPISoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MassSpecAPISoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MassSpecAPISoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MassSpecAPISoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string[] GetDatabases() {
            return base.Channel.GetDatabases();
        }
        
        public System.Threading.Tasks.Task<string[]> GetDatabasesAsync() {
            return base.Channel.GetDatabasesAsync();
        }
        
        public string[] SearchByMass(double mass, double range, string[] dbs) {
            return base.Channel.SearchByMass(mass, range, dbs);
        }
        
        public System.Threading.Tasks.Task<string[]> SearchByMassAsync(double mass, double range, string[] dbs) {
            return base.Channel.SearchByMassAsync(mass, range, dbs);
        }
        
        public string[] SearchByMass2(double mass, double range) {
            return base.Channel.SearchByMass2(mass, range);
        }
        
        public System.Threading.Tasks.Task<string[]> SearchByMass2Async(double mass, double range) {
            return base.Channel.SearchByMass2Async(mass, range);
        }
        
        public string[] SearchByFormula(string formula, string[] dbs) {
            return base.Channel.SearchByFormula(formula, dbs);
        }
        
        public System.Threading.Tasks.Task<string[]> SearchByFormulaAsync(string formula, string[] dbs) {
            return base.Channel.SearchByFormulaAsync(formula, dbs);
        }
        
        public string[] SearchByFormula2(string formula) {
            return base.Channel.SearchByFormula2(formula);
        }
        
        public System.Threading.Tasks.Task<string[]> SearchByFormula2Async(string formula) {
            return base.Channel.SearchByFormula2Async(formula);
        }
        
        public string GetRecordMol(string csid, bool calc3d, string token) {
            return base.Channel.GetRecordMol(csid, calc3d, token);
        }
        
        public System.Threading.Tasks.Task<string> GetRecordMolAsync(string csid, bool calc3d, string token) {
            return base.Channel.GetRecordMolAsync(csid, calc3d, token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCompressedRecordsSdfResponse ChemSpider.ChemSpiderMassSpecApiService.MassSpecAPISoap.GetCompressedRecordsSdf(GetCompressedRecordsSdfRequest request) {
            return base.Channel.GetCompressedRecordsSdf(request);
        }
        
        public byte[] GetCompressedRecordsSdf(string rid, string token, ECompression eComp) {
            GetCompressedRecordsSdfRequest inValue = new GetCompressedRecordsSdfRequest();
            inValue.rid = rid;
            inValue.token = token;
            inValue.eComp = eComp;
            GetCompressedRecordsSdfResponse retVal = ((ChemSpider.ChemSpiderMassSpecApiService.MassSpecAPISoap)(this)).GetCompressedRecordsSdf(inValue);
            return retVal.GetCompressedRecordsSdfResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCompressedRecordsSdfResponse> ChemSpider.ChemSpiderMassSpecApiService.MassSpecAPISoap.GetCompressedRecordsSdfAsync(GetCompressedRecordsSdfRequest request) {
            return base.Channel.GetCompressedRecordsSdfAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCompressedRecordsSdfResponse> GetCompressedRecordsSdfAsync(string rid, string token, ECompression eComp) {
            GetCompressedRecordsSdfRequest inValue = new GetCompressedRecordsSdfRequest();
            inValue.rid = rid;
            inValue.token = token;
            inValue.eComp = eComp;
            return ((ChemSpider.ChemSpiderMassSpecApiService.MassSpecAPISoap)(this)).GetCompressedRecordsSdfAsync(inValue);
        }
        
        public string GetRecordsSdf(string rid, string token) {
            return base.Channel.GetRecordsSdf(rid, token);
        }
        
        public System.Threading.Tasks.Task<string> GetRecordsSdfAsync(string rid, string token) {
            return base.Channel.GetRecordsSdfAsync(rid, token);
        }
        
        public ExtendedCompoundInfo GetExtendedCompoundInfo(int CSID, string token) {
            return base.Channel.GetExtendedCompoundInfo(CSID, token);
        }
        
        public System.Threading.Tasks.Task<ExtendedCompoundInfo> GetExtendedCompoundInfoAsync(int CSID, string token) {
            return base.Channel.GetExtendedCompoundInfoAsync(CSID, token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExtendedCompoundInfoArrayResponse ChemSpider.ChemSpiderMassSpecApiService.MassSpecAPISoap.GetExtendedCompoundInfoArray(GetExtendedCompoundInfoArrayRequest request) {
            return base.Channel.GetExtendedCompoundInfoArray(request);
        }
        
        public ExtendedCompoundInfo[] GetExtendedCompoundInfoArray(int[] CSIDs, string token) {
            GetExtendedCompoundInfoArrayRequest inValue = new GetExtendedCompoundInfoArrayRequest();
            inValue.CSIDs = CSIDs;
            inValue.token = token;
            GetExtendedCompoundInfoArrayResponse retVal = ((ChemSpider.ChemSpiderMassSpecApiService.MassSpecAPISoap)(this)).GetExtendedCompoundInfoArray(inValue);
            return retVal.GetExtendedCompoundInfoArrayResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetExtendedCompoundInfoArrayResponse> ChemSpider.ChemSpiderMassSpecApiService.MassSpecAPISoap.GetExtendedCompoundInfoArrayAsync(GetExtendedCompoundInfoArrayRequest request) {
            return base.Channel.GetExtendedCompoundInfoArrayAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetExtendedCompoundInfoArrayResponse> GetExtendedCompoundInfoArrayAsync(int[] CSIDs, string token) {
            GetExtendedCompoundInfoArrayRequest inValue = new GetExtendedCompoundInfoArrayRequest();
            inValue.CSIDs = CSIDs;
            inValue.token = token;
            return ((ChemSpider.ChemSpiderMassSpecApiService.MassSpecAPISoap)(this)).GetExtendedCompoundInfoArrayAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetExtendedMolCompoundInfoArrayResponse ChemSpider.ChemSpiderMassSpecApiService.MassSpecAPISoap.GetExtendedMolCompoundInfoArray(GetExtendedMolCompoundInfoArrayRequest request) {
            return base.Channel.GetExtendedMolCompoundInfoArray(request);
        }
        
        public ExtendedMolCompoundInfo[] GetExtendedMolCompoundInfoArray(int[] CSIDs, EMolType eMolType, bool includeReferenceCounts, bool includeExternalReferences, string token) {
            GetExtendedMolCompoundInfoArrayRequest inValue = new GetExtendedMolCompoundInfoArrayRequest();
            inValue.CSIDs = CSIDs;
            inValue.eMolType = eMolType;
            inValue.includeReferenceCounts = includeReferenceCounts;
            inValue.includeExternalReferences = includeExternalReferences;
            inValue.token = token;
            GetExtendedMolCompoundInfoArrayResponse retVal = ((ChemSpider.ChemSpiderMassSpecApiService.MassSpecAPISoap)(this)).GetExtendedMolCompoundInfoArray(inValue);
            return retVal.GetExtendedMolCompoundInfoArrayResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetExtendedMolCompoundInfoArrayResponse> ChemSpider.ChemSpiderMassSpecApiService.MassSpecAPISoap.GetExtendedMolCompoundInfoArrayAsync(GetExtendedMolCompoundInfoArrayRequest request) {
            return base.Channel.GetExtendedMolCompoundInfoArrayAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetExtendedMolCompoundInfoArrayResponse> GetExtendedMolCompoundInfoArrayAsync(int[] CSIDs, EMolType eMolType, bool includeReferenceCounts, bool includeExternalReferences, string token) {
            GetExtendedMolCompoundInfoArrayRequest inValue = new GetExtendedMolCompoundInfoArrayRequest();
            inValue.CSIDs = CSIDs;
            inValue.eMolType = eMolType;
            inValue.includeReferenceCounts = includeReferenceCounts;
            inValue.includeExternalReferences = includeExternalReferences;
            inValue.token = token;
            return ((ChemSpider.ChemSpiderMassSpecApiService.MassSpecAPISoap)(this)).GetExtendedMolCompoundInfoArrayAsync(inValue);
        }
        
        public string SearchByMassAsync(double mass, double range, string[] dbs, string token) {
            return base.Channel.SearchByMassAsync(mass, range, dbs, token);
        }
        
        public System.Threading.Tasks.Task<string> SearchByMassAsyncAsync(double mass, double range, string[] dbs, string token) {
            return base.Channel.SearchByMassAsyncAsync(mass, range, dbs, token);
        }
        
        public string SearchByMassAsyncOrdered(double mass, double range, string[] dbs, EOrderBy orderBy, EOrderDirection orderDirection, string token) {
            return base.Channel.SearchByMassAsyncOrdered(mass, range, dbs, orderBy, orderDirection, token);
        }
        
        public System.Threading.Tasks.Task<string> SearchByMassAsyncOrderedAsync(double mass, double range, string[] dbs, EOrderBy orderBy, EOrderDirection orderDirection, string token) {
            return base.Channel.SearchByMassAsyncOrderedAsync(mass, range, dbs, orderBy, orderDirection, token);
        }
        
        public string SearchByFormulaAsync(string formula, string[] dbs, string token) {
            return base.Channel.SearchByFormulaAsync(formula, dbs, token);
        }
        
        public System.Threading.Tasks.Task<string> SearchByFormulaAsyncAsync(string formula, string[] dbs, string token) {
            return base.Channel.SearchByFormulaAsyncAsync(formula, dbs, token);
        }
        
        public string SearchByFormulaAsyncOrdered(string formula, string[] dbs, EOrderBy orderBy, EOrderDirection orderDirection, string token) {
            return base.Channel.SearchByFormulaAsyncOrdered(formula, dbs, orderBy, orderDirection, token);
        }
        
        public System.Threading.Tasks.Task<string> SearchByFormulaAsyncOrderedAsync(string formula, string[] dbs, EOrderBy orderBy, EOrderDirection orderDirection, string token) {
            return base.Channel.SearchByFormulaAsyncOrderedAsync(formula, dbs, orderBy, orderDirection, token);
        }
    }
}
