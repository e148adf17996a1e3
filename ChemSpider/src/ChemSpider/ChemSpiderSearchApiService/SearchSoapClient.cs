using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.ServiceModel;

namespace ChemSpider.ChemSpiderSearchApiService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SearchSoapClient : System.ServiceModel.ClientBase<SearchSoap>, SearchSoap {

        public SearchSoapClient() {
        }
        
        public SearchSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SearchSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SearchSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SearchSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int[] SimpleSearch2IdList(string query) {
            return base.Channel.SimpleSearch2IdList(query);
        }
        
        public System.Threading.Tasks.Task<int[]> SimpleSearch2IdListAsync(string query) {
            return base.Channel.SimpleSearch2IdListAsync(query);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRecordImageResponse SearchSoap.GetRecordImage(GetRecordImageRequest request) {
            return base.Channel.GetRecordImage(request);
        }
        
        public byte[] GetRecordImage(string id) {
            GetRecordImageRequest inValue = new GetRecordImageRequest();
            inValue.id = id;
            GetRecordImageResponse retVal = ((SearchSoap)(this)).GetRecordImage(inValue);
            return retVal.GetRecordImageResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetRecordImageResponse> SearchSoap.GetRecordImageAsync(GetRecordImageRequest request) {
            return base.Channel.GetRecordImageAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetRecordImageResponse> GetRecordImageAsync(string id) {
            GetRecordImageRequest inValue = new GetRecordImageRequest();
            inValue.id = id;
            return ((SearchSoap)(this)).GetRecordImageAsync(inValue);
        }
        
        public object[] GetRecordDetails(string id) {
            return base.Channel.GetRecordDetails(id);
        }
        
        public System.Threading.Tasks.Task<object[]> GetRecordDetailsAsync(string id) {
            return base.Channel.GetRecordDetailsAsync(id);
        }
        
        public int[] SimpleSearch(string query, string token) {
            return base.Channel.SimpleSearch(query, token);
        }
        
        public System.Threading.Tasks.Task<int[]> SimpleSearchAsync(string query, string token) {
            return base.Channel.SimpleSearchAsync(query, token);
        }
        
        public string AsyncSimpleSearch(string query, string token) {
            return base.Channel.AsyncSimpleSearch(query, token);
        }
        
        public System.Threading.Tasks.Task<string> AsyncSimpleSearchAsync(string query, string token) {
            return base.Channel.AsyncSimpleSearchAsync(query, token);
        }
        
        public string AsyncSimpleSearchOrdered(string query, EOrderBy orderBy, EOrderDirection orderDirection, string token) {
            return base.Channel.AsyncSimpleSearchOrdered(query, orderBy, orderDirection, token);
        }
        
        public System.Threading.Tasks.Task<string> AsyncSimpleSearchOrderedAsync(string query, EOrderBy orderBy, EOrderDirection orderDirection, string token) {
            return base.Channel.AsyncSimpleSearchOrderedAsync(query, orderBy, orderDirection, token);
        }
        
        public string StructureSearch(ExactStructureSearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.StructureSearch(options, commonOptions, token);
        }
        
        public System.Threading.Tasks.Task<string> StructureSearchAsync(ExactStructureSearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.StructureSearchAsync(options, commonOptions, token);
        }
        
        public string SubstructureSearch(SubstructureSearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.SubstructureSearch(options, commonOptions, token);
        }
        
        public System.Threading.Tasks.Task<string> SubstructureSearchAsync(SubstructureSearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.SubstructureSearchAsync(options, commonOptions, token);
        }
        
        public string SimilaritySearch(SimilaritySearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.SimilaritySearch(options, commonOptions, token);
        }
        
        public System.Threading.Tasks.Task<string> SimilaritySearchAsync(SimilaritySearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.SimilaritySearchAsync(options, commonOptions, token);
        }
        
        public string IntrinsicPropertiesSearch(IntrinsicPropertiesSearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.IntrinsicPropertiesSearch(options, commonOptions, token);
        }
        
        public System.Threading.Tasks.Task<string> IntrinsicPropertiesSearchAsync(IntrinsicPropertiesSearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.IntrinsicPropertiesSearchAsync(options, commonOptions, token);
        }
        
        public string IntrinsicPropertiesSearchOrdered(IntrinsicPropertiesSearchOptions options, CommonSearchOptions commonOptions, EOrderBy orderBy, EOrderDirection orderDirection, string token) {
            return base.Channel.IntrinsicPropertiesSearchOrdered(options, commonOptions, orderBy, orderDirection, token);
        }
        
        public System.Threading.Tasks.Task<string> IntrinsicPropertiesSearchOrderedAsync(IntrinsicPropertiesSearchOptions options, CommonSearchOptions commonOptions, EOrderBy orderBy, EOrderDirection orderDirection, string token) {
            return base.Channel.IntrinsicPropertiesSearchOrderedAsync(options, commonOptions, orderBy, orderDirection, token);
        }
        
        public string ElementsSearch(ElementsSearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.ElementsSearch(options, commonOptions, token);
        }
        
        public System.Threading.Tasks.Task<string> ElementsSearchAsync(ElementsSearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.ElementsSearchAsync(options, commonOptions, token);
        }
        
        public string ElementsSearchOrdered(ElementsSearchOptions options, CommonSearchOptions commonOptions, EOrderBy orderBy, EOrderDirection orderDirection, string token) {
            return base.Channel.ElementsSearchOrdered(options, commonOptions, orderBy, orderDirection, token);
        }
        
        public System.Threading.Tasks.Task<string> ElementsSearchOrderedAsync(ElementsSearchOptions options, CommonSearchOptions commonOptions, EOrderBy orderBy, EOrderDirection orderDirection, string token) {
            return base.Channel.ElementsSearchOrderedAsync(options, commonOptions, orderBy, orderDirection, token);
        }
        
        public string PredictedPropertiesSearch(PredictedPropertiesSearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.PredictedPropertiesSearch(options, commonOptions, token);
        }
        
        public System.Threading.Tasks.Task<string> PredictedPropertiesSearchAsync(PredictedPropertiesSearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.PredictedPropertiesSearchAsync(options, commonOptions, token);
        }
        
        public string PredictedPropertiesSearchOrdered(PredictedPropertiesSearchOptions options, CommonSearchOptions commonOptions, EOrderBy orderBy, EOrderDirection orderDirection, string token) {
            return base.Channel.PredictedPropertiesSearchOrdered(options, commonOptions, orderBy, orderDirection, token);
        }
        
        public System.Threading.Tasks.Task<string> PredictedPropertiesSearchOrderedAsync(PredictedPropertiesSearchOptions options, CommonSearchOptions commonOptions, EOrderBy orderBy, EOrderDirection orderDirection, string token) {
            return base.Channel.PredictedPropertiesSearchOrderedAsync(options, commonOptions, orderBy, orderDirection, token);
        }
        
        public string LassoSearch(LassoSearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.LassoSearch(options, commonOptions, token);
        }
        
        public System.Threading.Tasks.Task<string> LassoSearchAsync(LassoSearchOptions options, CommonSearchOptions commonOptions, string token) {
            return base.Channel.LassoSearchAsync(options, commonOptions, token);
        }
        
        public ERequestStatus GetAsyncSearchStatus(string rid, string token) {
            return base.Channel.GetAsyncSearchStatus(rid, token);
        }
        
        public System.Threading.Tasks.Task<ERequestStatus> GetAsyncSearchStatusAsync(string rid, string token) {
            return base.Channel.GetAsyncSearchStatusAsync(rid, token);
        }

        public RequestStatus GetAsyncSearchStatusAndCount(string rid, string token) {
            return base.Channel.GetAsyncSearchStatusAndCount(rid, token);
        }
        
        public System.Threading.Tasks.Task<RequestStatus> GetAsyncSearchStatusAndCountAsync(string rid, string token) {
            return base.Channel.GetAsyncSearchStatusAndCountAsync(rid, token);
        }
        
        public int[] GetAsyncSearchResult(string rid, string token) {
            return base.Channel.GetAsyncSearchResult(rid, token);
        }
        
        public System.Threading.Tasks.Task<int[]> GetAsyncSearchResultAsync(string rid, string token) {
            return base.Channel.GetAsyncSearchResultAsync(rid, token);
        }
        
        public int[] GetAsyncSearchResultPart(string rid, string token, int start, int count) {
            return base.Channel.GetAsyncSearchResultPart(rid, token, start, count);
        }
        
        public System.Threading.Tasks.Task<int[]> GetAsyncSearchResultPartAsync(string rid, string token, int start, int count) {
            return base.Channel.GetAsyncSearchResultPartAsync(rid, token, start, count);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCompoundThumbnailResponse SearchSoap.GetCompoundThumbnail(GetCompoundThumbnailRequest request) {
            return base.Channel.GetCompoundThumbnail(request);
        }
        
        public byte[] GetCompoundThumbnail(string id, string token) {
            GetCompoundThumbnailRequest inValue = new GetCompoundThumbnailRequest();
            inValue.id = id;
            inValue.token = token;
            GetCompoundThumbnailResponse retVal = ((SearchSoap)(this)).GetCompoundThumbnail(inValue);
            return retVal.GetCompoundThumbnailResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCompoundThumbnailResponse> SearchSoap.GetCompoundThumbnailAsync(GetCompoundThumbnailRequest request) {
            return base.Channel.GetCompoundThumbnailAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCompoundThumbnailResponse> GetCompoundThumbnailAsync(string id, string token) {
            GetCompoundThumbnailRequest inValue = new GetCompoundThumbnailRequest();
            inValue.id = id;
            inValue.token = token;
            return ((SearchSoap)(this)).GetCompoundThumbnailAsync(inValue);
        }
        
        public CompoundInfo GetCompoundInfo(int CSID, string token) {
            return base.Channel.GetCompoundInfo(CSID, token);
        }
        
        public System.Threading.Tasks.Task<CompoundInfo> GetCompoundInfoAsync(int CSID, string token) {
            return base.Channel.GetCompoundInfoAsync(CSID, token);
        }
        
        public int[] Mol2CSID(string mol, ExactSearchOptions options, string token) {
            return base.Channel.Mol2CSID(mol, options, token);
        }
        
        public System.Threading.Tasks.Task<int[]> Mol2CSIDAsync(string mol, ExactSearchOptions options, string token) {
            return base.Channel.Mol2CSIDAsync(mol, options, token);
        }
        
        public int[] MolAndDS2CSID(string mol, ExactSearchOptions options, string[] datasources, string token) {
            return base.Channel.MolAndDS2CSID(mol, options, datasources, token);
        }
        
        public System.Threading.Tasks.Task<int[]> MolAndDS2CSIDAsync(string mol, ExactSearchOptions options, string[] datasources, string token) {
            return base.Channel.MolAndDS2CSIDAsync(mol, options, datasources, token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CSID2ExtRefsResponse SearchSoap.CSID2ExtRefs(CSID2ExtRefsRequest request) {
            return base.Channel.CSID2ExtRefs(request);
        }
        
        public ExtRef[] CSID2ExtRefs(int CSID, string[] datasources, string token) {
            CSID2ExtRefsRequest inValue = new CSID2ExtRefsRequest();
            inValue.CSID = CSID;
            inValue.datasources = datasources;
            inValue.token = token;
            CSID2ExtRefsResponse retVal = ((SearchSoap)(this)).CSID2ExtRefs(inValue);
            return retVal.CSID2ExtRefsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CSID2ExtRefsResponse> SearchSoap.CSID2ExtRefsAsync(CSID2ExtRefsRequest request) {
            return base.Channel.CSID2ExtRefsAsync(request);
        }
        
        public System.Threading.Tasks.Task<CSID2ExtRefsResponse> CSID2ExtRefsAsync(int CSID, string[] datasources, string token) {
            CSID2ExtRefsRequest inValue = new CSID2ExtRefsRequest();
            inValue.CSID = CSID;
            inValue.datasources = datasources;
            inValue.token = token;
            return ((SearchSoap)(this)).CSID2ExtRefsAsync(inValue);
        }
        
        public int[] GetDataSliceCompounds(string name, string token) {
            return base.Channel.GetDataSliceCompounds(name, token);
        }
        
        public System.Threading.Tasks.Task<int[]> GetDataSliceCompoundsAsync(string name, string token) {
            return base.Channel.GetDataSliceCompoundsAsync(name, token);
        }
    }
}
