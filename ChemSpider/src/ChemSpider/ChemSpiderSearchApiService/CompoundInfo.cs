namespace ChemSpider.ChemSpiderSearchApiService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.chemspider.com/")]
    public partial class CompoundInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int cSIDField;
        
        private string inChIField;
        
        private string inChIKeyField;
        
        private string sMILESField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SMILES {
            get {
                return this.sMILESField;
            }
            set {
                this.sMILESField = value;
                this.RaisePropertyChanged("SMILES");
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
