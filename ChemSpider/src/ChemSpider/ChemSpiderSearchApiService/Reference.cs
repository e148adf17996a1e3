namespace ChemSpider.ChemSpiderSearchApiService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.chemspider.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExactStructureSearchOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimilaritySearchOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubstructureSearchOptions))]
    public class StructureSearchOptions : SearchOptions {
        
        private string moleculeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Molecule {
            get {
                return this.moleculeField;
            }
            set {
                this.moleculeField = value;
                this.RaisePropertyChanged("Molecule");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.chemspider.com/")]
    public class CommonSearchOptions : SearchOptions {
        
        private EComplexity complexityField;
        
        private EIsotopic isotopicField;
        
        private bool hasSpectraField;
        
        private bool hasPatentsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EComplexity Complexity {
            get {
                return this.complexityField;
            }
            set {
                this.complexityField = value;
                this.RaisePropertyChanged("Complexity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public EIsotopic Isotopic {
            get {
                return this.isotopicField;
            }
            set {
                this.isotopicField = value;
                this.RaisePropertyChanged("Isotopic");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool HasSpectra {
            get {
                return this.hasSpectraField;
            }
            set {
                this.hasSpectraField = value;
                this.RaisePropertyChanged("HasSpectra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool HasPatents {
            get {
                return this.hasPatentsField;
            }
            set {
                this.hasPatentsField = value;
                this.RaisePropertyChanged("HasPatents");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.chemspider.com/")]
    public class IntrinsicPropertiesSearchOptions : SearchOptions {
        
        private string empiricalFormulaField;
        
        private System.Nullable<double> molWeightMinField;
        
        private System.Nullable<double> molWeightMaxField;
        
        private System.Nullable<double> nominalMassMinField;
        
        private System.Nullable<double> nominalMassMaxField;
        
        private System.Nullable<double> averageMassMinField;
        
        private System.Nullable<double> averageMassMaxField;
        
        private System.Nullable<double> monoisotopicMassMinField;
        
        private System.Nullable<double> monoisotopicMassMaxField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EmpiricalFormula {
            get {
                return this.empiricalFormulaField;
            }
            set {
                this.empiricalFormulaField = value;
                this.RaisePropertyChanged("EmpiricalFormula");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<double> MolWeightMin {
            get {
                return this.molWeightMinField;
            }
            set {
                this.molWeightMinField = value;
                this.RaisePropertyChanged("MolWeightMin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<double> MolWeightMax {
            get {
                return this.molWeightMaxField;
            }
            set {
                this.molWeightMaxField = value;
                this.RaisePropertyChanged("MolWeightMax");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<double> NominalMassMin {
            get {
                return this.nominalMassMinField;
            }
            set {
                this.nominalMassMinField = value;
                this.RaisePropertyChanged("NominalMassMin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<double> NominalMassMax {
            get {
                return this.nominalMassMaxField;
            }
            set {
                this.nominalMassMaxField = value;
                this.RaisePropertyChanged("NominalMassMax");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<double> AverageMassMin {
            get {
                return this.averageMassMinField;
            }
            set {
                this.averageMassMinField = value;
                this.RaisePropertyChanged("AverageMassMin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<double> AverageMassMax {
            get {
                return this.averageMassMaxField;
            }
            set {
                this.averageMassMaxField = value;
                this.RaisePropertyChanged("AverageMassMax");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<double> MonoisotopicMassMin {
            get {
                return this.monoisotopicMassMinField;
            }
            set {
                this.monoisotopicMassMinField = value;
                this.RaisePropertyChanged("MonoisotopicMassMin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<double> MonoisotopicMassMax {
            get {
                return this.monoisotopicMassMaxField;
            }
            set {
                this.monoisotopicMassMaxField = value;
                this.RaisePropertyChanged("MonoisotopicMassMax");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.chemspider.com/")]
    public class ElementsSearchOptions : SearchOptions {
        
        private bool includeAllField;
        
        private string[] includeElementsField;
        
        private string[] excludeElementsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool IncludeAll {
            get {
                return this.includeAllField;
            }
            set {
                this.includeAllField = value;
                this.RaisePropertyChanged("IncludeAll");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public string[] IncludeElements {
            get {
                return this.includeElementsField;
            }
            set {
                this.includeElementsField = value;
                this.RaisePropertyChanged("IncludeElements");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public string[] ExcludeElements {
            get {
                return this.excludeElementsField;
            }
            set {
                this.excludeElementsField = value;
                this.RaisePropertyChanged("ExcludeElements");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.chemspider.com/")]
    public class LassoSearchOptions : SearchOptions {
        
        private double thresholdMinField;
        
        private string familyMinField;
        
        private double thresholdMaxField;
        
        private string[] familyMaxField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double ThresholdMin {
            get {
                return this.thresholdMinField;
            }
            set {
                this.thresholdMinField = value;
                this.RaisePropertyChanged("ThresholdMin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FamilyMin {
            get {
                return this.familyMinField;
            }
            set {
                this.familyMinField = value;
                this.RaisePropertyChanged("FamilyMin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double ThresholdMax {
            get {
                return this.thresholdMaxField;
            }
            set {
                this.thresholdMaxField = value;
                this.RaisePropertyChanged("ThresholdMax");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public string[] FamilyMax {
            get {
                return this.familyMaxField;
            }
            set {
                this.familyMaxField = value;
                this.RaisePropertyChanged("FamilyMax");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRecordImageResponse", WrapperNamespace="http://www.chemspider.com/", IsWrapped=true)]
    public class GetRecordImageResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.chemspider.com/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetRecordImageResult;
        
        public GetRecordImageResponse() {
        }
        
        public GetRecordImageResponse(byte[] GetRecordImageResult) {
            this.GetRecordImageResult = GetRecordImageResult;
        }
    }
}
