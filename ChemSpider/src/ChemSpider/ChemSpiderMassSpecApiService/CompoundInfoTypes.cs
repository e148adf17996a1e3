namespace ChemSpider.ChemSpiderMassSpecApiService
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public partial class ExtendedCompoundInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int cSIDField;

        private string mfField;

        private string sMILESField;

        private string inChIField;

        private string inChIKeyField;

        private double averageMassField;

        private double molecularWeightField;

        private double monoisotopicMassField;

        private double nominalMassField;

        private double aLogPField;

        private double xLogPField;

        private string commonNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int CSID {
            get {
                return this.cSIDField;
            }
            set {
                this.cSIDField = value;
                this.RaisePropertyChanged("CSID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string MF {
            get {
                return this.mfField;
            }
            set {
                this.mfField = value;
                this.RaisePropertyChanged("MF");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SMILES {
            get {
                return this.sMILESField;
            }
            set {
                this.sMILESField = value;
                this.RaisePropertyChanged("SMILES");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string InChI {
            get {
                return this.inChIField;
            }
            set {
                this.inChIField = value;
                this.RaisePropertyChanged("InChI");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string InChIKey {
            get {
                return this.inChIKeyField;
            }
            set {
                this.inChIKeyField = value;
                this.RaisePropertyChanged("InChIKey");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double AverageMass {
            get {
                return this.averageMassField;
            }
            set {
                this.averageMassField = value;
                this.RaisePropertyChanged("AverageMass");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public double MolecularWeight {
            get {
                return this.molecularWeightField;
            }
            set {
                this.molecularWeightField = value;
                this.RaisePropertyChanged("MolecularWeight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public double MonoisotopicMass {
            get {
                return this.monoisotopicMassField;
            }
            set {
                this.monoisotopicMassField = value;
                this.RaisePropertyChanged("MonoisotopicMass");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double NominalMass {
            get {
                return this.nominalMassField;
            }
            set {
                this.nominalMassField = value;
                this.RaisePropertyChanged("NominalMass");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public double ALogP {
            get {
                return this.aLogPField;
            }
            set {
                this.aLogPField = value;
                this.RaisePropertyChanged("ALogP");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public double XLogP {
            get {
                return this.xLogPField;
            }
            set {
                this.xLogPField = value;
                this.RaisePropertyChanged("XLogP");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string CommonName {
            get {
                return this.commonNameField;
            }
            set {
                this.commonNameField = value;
                this.RaisePropertyChanged("CommonName");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public partial class ExtRef : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int cSIDField;

        private string ds_nameField;

        private string ds_urlField;

        private string ext_idField;

        private string ext_urlField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int CSID {
            get {
                return this.cSIDField;
            }
            set {
                this.cSIDField = value;
                this.RaisePropertyChanged("CSID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ds_name {
            get {
                return this.ds_nameField;
            }
            set {
                this.ds_nameField = value;
                this.RaisePropertyChanged("ds_name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ds_url {
            get {
                return this.ds_urlField;
            }
            set {
                this.ds_urlField = value;
                this.RaisePropertyChanged("ds_url");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ext_id {
            get {
                return this.ext_idField;
            }
            set {
                this.ext_idField = value;
                this.RaisePropertyChanged("ext_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ext_url {
            get {
                return this.ext_urlField;
            }
            set {
                this.ext_urlField = value;
                this.RaisePropertyChanged("ext_url");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public partial class ExtendedMolCompoundInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int cSIDField;

        private string mOL2dField;

        private string mOL3dField;

        private int referenceCountField;

        private int dataSourceCountField;

        private int pubMedCountField;

        private int rSCCountField;

        private string mfField;

        private string sMILESField;

        private string inChIField;

        private string inChIKeyField;

        private double averageMassField;

        private double molecularWeightField;

        private double monoisotopicMassField;

        private double nominalMassField;

        private double aLogPField;

        private double xLogPField;

        private string commonNameField;

        private ExtRef[] externalReferencesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int CSID {
            get {
                return this.cSIDField;
            }
            set {
                this.cSIDField = value;
                this.RaisePropertyChanged("CSID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string MOL2d {
            get {
                return this.mOL2dField;
            }
            set {
                this.mOL2dField = value;
                this.RaisePropertyChanged("MOL2d");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MOL3d {
            get {
                return this.mOL3dField;
            }
            set {
                this.mOL3dField = value;
                this.RaisePropertyChanged("MOL3d");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ReferenceCount {
            get {
                return this.referenceCountField;
            }
            set {
                this.referenceCountField = value;
                this.RaisePropertyChanged("ReferenceCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int DataSourceCount {
            get {
                return this.dataSourceCountField;
            }
            set {
                this.dataSourceCountField = value;
                this.RaisePropertyChanged("DataSourceCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int PubMedCount {
            get {
                return this.pubMedCountField;
            }
            set {
                this.pubMedCountField = value;
                this.RaisePropertyChanged("PubMedCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int RSCCount {
            get {
                return this.rSCCountField;
            }
            set {
                this.rSCCountField = value;
                this.RaisePropertyChanged("RSCCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string MF {
            get {
                return this.mfField;
            }
            set {
                this.mfField = value;
                this.RaisePropertyChanged("MF");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string SMILES {
            get {
                return this.sMILESField;
            }
            set {
                this.sMILESField = value;
                this.RaisePropertyChanged("SMILES");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string InChI {
            get {
                return this.inChIField;
            }
            set {
                this.inChIField = value;
                this.RaisePropertyChanged("InChI");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string InChIKey {
            get {
                return this.inChIKeyField;
            }
            set {
                this.inChIKeyField = value;
                this.RaisePropertyChanged("InChIKey");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public double AverageMass {
            get {
                return this.averageMassField;
            }
            set {
                this.averageMassField = value;
                this.RaisePropertyChanged("AverageMass");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public double MolecularWeight {
            get {
                return this.molecularWeightField;
            }
            set {
                this.molecularWeightField = value;
                this.RaisePropertyChanged("MolecularWeight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public double MonoisotopicMass {
            get {
                return this.monoisotopicMassField;
            }
            set {
                this.monoisotopicMassField = value;
                this.RaisePropertyChanged("MonoisotopicMass");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public double NominalMass {
            get {
                return this.nominalMassField;
            }
            set {
                this.nominalMassField = value;
                this.RaisePropertyChanged("NominalMass");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public double ALogP {
            get {
                return this.aLogPField;
            }
            set {
                this.aLogPField = value;
                this.RaisePropertyChanged("ALogP");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public double XLogP {
            get {
                return this.xLogPField;
            }
            set {
                this.xLogPField = value;
                this.RaisePropertyChanged("XLogP");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string CommonName {
            get {
                return this.commonNameField;
            }
            set {
                this.commonNameField = value;
                this.RaisePropertyChanged("CommonName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=18)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtRef[] ExternalReferences {
            get {
                return this.externalReferencesField;
            }
            set {
                this.externalReferencesField = value;
                this.RaisePropertyChanged("ExternalReferences");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
