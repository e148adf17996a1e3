namespace ChemSpider.ChemSpiderMassSpecApiService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.chemspider.com/", ConfigurationName="ChemSpiderMassSpecApiService.MassSpecAPISoap")]
    public interface MassSpecAPISoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetDatabases", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetDatabases();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetDatabases", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetDatabasesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByMass", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] SearchByMass(double mass, double range, string[] dbs);
        
        // Named apart: Mono keeps the Async suffix of a Task method, so this would clash with the SearchByMassAsync
        // operation (and, named SearchByMass, with the SearchByMass one). The plug-in does not call it.
        [System.ServiceModel.OperationContractAttribute(Name="SearchByMassTask", Action="http://www.chemspider.com/SearchByMass", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> SearchByMassAsync(double mass, double range, string[] dbs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByMass2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] SearchByMass2(double mass, double range);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByMass2", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> SearchByMass2Async(double mass, double range);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByFormula", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] SearchByFormula(string formula, string[] dbs);
        
        // Named apart: Mono keeps the Async suffix of a Task method, so this would clash with the SearchByFormulaAsync
        // operation (and, named SearchByFormula, with the SearchByFormula one). The plug-in does not call it.
        [System.ServiceModel.OperationContractAttribute(Name="SearchByFormulaTask", Action="http://www.chemspider.com/SearchByFormula", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> SearchByFormulaAsync(string formula, string[] dbs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByFormula2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] SearchByFormula2(string formula);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByFormula2", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> SearchByFormula2Async(string formula);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetRecordMol", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetRecordMol(string csid, bool calc3d, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetRecordMol", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetRecordMolAsync(string csid, bool calc3d, string token);
        
        // CODEGEN: Generating message contract since the operation GetCompressedRecordsSdf is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetCompressedRecordsSdf", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCompressedRecordsSdfResponse GetCompressedRecordsSdf(GetCompressedRecordsSdfRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetCompressedRecordsSdf", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCompressedRecordsSdfResponse> GetCompressedRecordsSdfAsync(GetCompressedRecordsSdfRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetRecordsSdf", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetRecordsSdf(string rid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetRecordsSdf", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetRecordsSdfAsync(string rid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetExtendedCompoundInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExtendedCompoundInfo GetExtendedCompoundInfo(int CSID, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetExtendedCompoundInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<ExtendedCompoundInfo> GetExtendedCompoundInfoAsync(int CSID, string token);
        
        // CODEGEN: Generating message contract since the operation GetExtendedCompoundInfoArray is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetExtendedCompoundInfoArray", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetExtendedCompoundInfoArrayResponse GetExtendedCompoundInfoArray(GetExtendedCompoundInfoArrayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetExtendedCompoundInfoArray", ReplyAction="*")]
        System.Threading.Tasks.Task<GetExtendedCompoundInfoArrayResponse> GetExtendedCompoundInfoArrayAsync(GetExtendedCompoundInfoArrayRequest request);
        
        // CODEGEN: Generating message contract since the operation GetExtendedMolCompoundInfoArray is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetExtendedMolCompoundInfoArray", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetExtendedMolCompoundInfoArrayResponse GetExtendedMolCompoundInfoArray(GetExtendedMolCompoundInfoArrayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/GetExtendedMolCompoundInfoArray", ReplyAction="*")]
        System.Threading.Tasks.Task<GetExtendedMolCompoundInfoArrayResponse> GetExtendedMolCompoundInfoArrayAsync(GetExtendedMolCompoundInfoArrayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByMassAsync", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SearchByMassAsync(double mass, double range, string[] dbs, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByMassAsync", ReplyAction="*")]
        System.Threading.Tasks.Task<string> SearchByMassAsyncAsync(double mass, double range, string[] dbs, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByMassAsyncOrdered", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SearchByMassAsyncOrdered(double mass, double range, string[] dbs, EOrderBy orderBy, EOrderDirection orderDirection, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByMassAsyncOrdered", ReplyAction="*")]
        System.Threading.Tasks.Task<string> SearchByMassAsyncOrderedAsync(double mass, double range, string[] dbs, EOrderBy orderBy, EOrderDirection orderDirection, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByFormulaAsync", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SearchByFormulaAsync(string formula, string[] dbs, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByFormulaAsync", ReplyAction="*")]
        System.Threading.Tasks.Task<string> SearchByFormulaAsyncAsync(string formula, string[] dbs, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByFormulaAsyncOrdered", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SearchByFormulaAsyncOrdered(string formula, string[] dbs, EOrderBy orderBy, EOrderDirection orderDirection, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.chemspider.com/SearchByFormulaAsyncOrdered", ReplyAction="*")]
        System.Threading.Tasks.Task<string> SearchByFormulaAsyncOrderedAsync(string formula, string[] dbs, EOrderBy orderBy, EOrderDirection orderDirection, string token);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public enum EMolType {
        
        /// <remarks/>
        e2D,
        
        /// <remarks/>
        e3D,
        
        /// <remarks/>
        eBoth,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public enum ECompression {
        
        /// <remarks/>
        eGzip,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public enum EOrderBy {
        
        /// <remarks/>
        eRecordId,
        
        /// <remarks/>
        eMolecularWeight,
        
        /// <remarks/>
        eReferenceCount,
        
        /// <remarks/>
        eDataSourceCount,
        
        /// <remarks/>
        ePubMedCount,
        
        /// <remarks/>
        eRscCount,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public enum EOrderDirection {
        
        /// <remarks/>
        eAscending,
        
        /// <remarks/>
        eDescending,
    }
}
