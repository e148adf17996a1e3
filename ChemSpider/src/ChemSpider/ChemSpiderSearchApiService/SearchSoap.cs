namespace ChemSpider.ChemSpiderSearchApiService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.chemspider.com/", ConfigurationName="ChemSpiderSearchApiService.SearchSoap")]
    public interface SearchSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SimpleSearch2IdList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int[] SimpleSearch2IdList(string query);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SimpleSearch2IdList", ReplyAction="*")]
        System.Threading.Tasks.Task<int[]> SimpleSearch2IdListAsync(string query);
        
        // CODEGEN: Generating message contract since the operation GetRecordImage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetRecordImage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRecordImageResponse GetRecordImage(GetRecordImageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetRecordImage", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRecordImageResponse> GetRecordImageAsync(GetRecordImageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetRecordDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object[] GetRecordDetails(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetRecordDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<object[]> GetRecordDetailsAsync(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SimpleSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int[] SimpleSearch(string query, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SimpleSearch", ReplyAction="*")]
        System.Threading.Tasks.Task<int[]> SimpleSearchAsync(string query, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/AsyncSimpleSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string AsyncSimpleSearch(string query, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/AsyncSimpleSearch", ReplyAction="*")]
        System.Threading.Tasks.Task<string> AsyncSimpleSearchAsync(string query, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/AsyncSimpleSearchOrdered", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string AsyncSimpleSearchOrdered(string query, EOrderBy orderBy, EOrderDirection orderDirection, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/AsyncSimpleSearchOrdered", ReplyAction="*")]
        System.Threading.Tasks.Task<string> AsyncSimpleSearchOrderedAsync(string query, EOrderBy orderBy, EOrderDirection orderDirection, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/StructureSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string StructureSearch(ExactStructureSearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/StructureSearch", ReplyAction="*")]
        System.Threading.Tasks.Task<string> StructureSearchAsync(ExactStructureSearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SubstructureSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string SubstructureSearch(SubstructureSearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SubstructureSearch", ReplyAction="*")]
        System.Threading.Tasks.Task<string> SubstructureSearchAsync(SubstructureSearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SimilaritySearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string SimilaritySearch(SimilaritySearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SimilaritySearch", ReplyAction="*")]
        System.Threading.Tasks.Task<string> SimilaritySearchAsync(SimilaritySearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/IntrinsicPropertiesSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string IntrinsicPropertiesSearch(IntrinsicPropertiesSearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/IntrinsicPropertiesSearch", ReplyAction="*")]
        System.Threading.Tasks.Task<string> IntrinsicPropertiesSearchAsync(IntrinsicPropertiesSearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/IntrinsicPropertiesSearchOrdered", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string IntrinsicPropertiesSearchOrdered(IntrinsicPropertiesSearchOptions options, CommonSearchOptions commonOptions, EOrderBy orderBy, EOrderDirection orderDirection, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/IntrinsicPropertiesSearchOrdered", ReplyAction="*")]
        System.Threading.Tasks.Task<string> IntrinsicPropertiesSearchOrderedAsync(IntrinsicPropertiesSearchOptions options, CommonSearchOptions commonOptions, EOrderBy orderBy, EOrderDirection orderDirection, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/ElementsSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string ElementsSearch(ElementsSearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/ElementsSearch", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ElementsSearchAsync(ElementsSearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/ElementsSearchOrdered", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string ElementsSearchOrdered(ElementsSearchOptions options, CommonSearchOptions commonOptions, EOrderBy orderBy, EOrderDirection orderDirection, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/ElementsSearchOrdered", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ElementsSearchOrderedAsync(ElementsSearchOptions options, CommonSearchOptions commonOptions, EOrderBy orderBy, EOrderDirection orderDirection, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/PredictedPropertiesSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string PredictedPropertiesSearch(PredictedPropertiesSearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/PredictedPropertiesSearch", ReplyAction="*")]
        System.Threading.Tasks.Task<string> PredictedPropertiesSearchAsync(PredictedPropertiesSearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/PredictedPropertiesSearchOrdered", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string PredictedPropertiesSearchOrdered(PredictedPropertiesSearchOptions options, CommonSearchOptions commonOptions, EOrderBy orderBy, EOrderDirection orderDirection, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/PredictedPropertiesSearchOrdered", ReplyAction="*")]
        System.Threading.Tasks.Task<string> PredictedPropertiesSearchOrderedAsync(PredictedPropertiesSearchOptions options, CommonSearchOptions commonOptions, EOrderBy orderBy, EOrderDirection orderDirection, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/LassoSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string LassoSearch(LassoSearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/LassoSearch", ReplyAction="*")]
        System.Threading.Tasks.Task<string> LassoSearchAsync(LassoSearchOptions options, CommonSearchOptions commonOptions, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetAsyncSearchStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ERequestStatus GetAsyncSearchStatus(string rid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetAsyncSearchStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<ERequestStatus> GetAsyncSearchStatusAsync(string rid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetAsyncSearchStatusAndCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        RequestStatus GetAsyncSearchStatusAndCount(string rid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetAsyncSearchStatusAndCount", ReplyAction="*")]
        System.Threading.Tasks.Task<RequestStatus> GetAsyncSearchStatusAndCountAsync(string rid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetAsyncSearchResult", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int[] GetAsyncSearchResult(string rid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetAsyncSearchResult", ReplyAction="*")]
        System.Threading.Tasks.Task<int[]> GetAsyncSearchResultAsync(string rid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetAsyncSearchResultPart", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int[] GetAsyncSearchResultPart(string rid, string token, int start, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetAsyncSearchResultPart", ReplyAction="*")]
        System.Threading.Tasks.Task<int[]> GetAsyncSearchResultPartAsync(string rid, string token, int start, int count);
        
        // CODEGEN: Generating message contract since the operation GetCompoundThumbnail is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetCompoundThumbnail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetCompoundThumbnailResponse GetCompoundThumbnail(GetCompoundThumbnailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetCompoundThumbnail", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCompoundThumbnailResponse> GetCompoundThumbnailAsync(GetCompoundThumbnailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetCompoundInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        CompoundInfo GetCompoundInfo(int CSID, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetCompoundInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<CompoundInfo> GetCompoundInfoAsync(int CSID, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/Mol2CSID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int[] Mol2CSID(string mol, ExactSearchOptions options, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/Mol2CSID", ReplyAction="*")]
        System.Threading.Tasks.Task<int[]> Mol2CSIDAsync(string mol, ExactSearchOptions options, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/MolAndDS2CSID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int[] MolAndDS2CSID(string mol, ExactSearchOptions options, string[] datasources, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/MolAndDS2CSID", ReplyAction="*")]
        System.Threading.Tasks.Task<int[]> MolAndDS2CSIDAsync(string mol, ExactSearchOptions options, string[] datasources, string token);
        
        // CODEGEN: Generating message contract since the operation CSID2ExtRefs is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/CSID2ExtRefs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        CSID2ExtRefsResponse CSID2ExtRefs(CSID2ExtRefsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/CSID2ExtRefs", ReplyAction="*")]
        System.Threading.Tasks.Task<CSID2ExtRefsResponse> CSID2ExtRefsAsync(CSID2ExtRefsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetDataSliceCompounds", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SearchOptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int[] GetDataSliceCompounds(string name, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetDataSliceCompounds", ReplyAction="*")]
        System.Threading.Tasks.Task<int[]> GetDataSliceCompoundsAsync(string name, string token);
    }
}
