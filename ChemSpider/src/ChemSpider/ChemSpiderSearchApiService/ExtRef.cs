namespace ChemSpider.ChemSpiderSearchApiService {
    
    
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
}
