namespace ChemSpider.ChemSpiderMassSpecApiService
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute]
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.chemspider.com/")]
    public partial class ExtendedCompoundInfo : object, INotifyPropertyChanged
    {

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
        [XmlElementAttribute(Order = 0)]
        public int CSID
        {
            get
            {
                return cSIDField;
            }
            set
            {
                cSIDField = value;
                RaisePropertyChanged("CSID");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 1)]
        public string MF
        {
            get
            {
                return mfField;
            }
            set
            {
                mfField = value;
                RaisePropertyChanged("MF");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 2)]
        public string SMILES
        {
            get
            {
                return sMILESField;
            }
            set
            {
                sMILESField = value;
                RaisePropertyChanged("SMILES");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 3)]
        public string InChI
        {
            get
            {
                return inChIField;
            }
            set
            {
                inChIField = value;
                RaisePropertyChanged("InChI");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 4)]
        public string InChIKey
        {
            get
            {
                return inChIKeyField;
            }
            set
            {
                inChIKeyField = value;
                RaisePropertyChanged("InChIKey");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 5)]
        public double AverageMass
        {
            get
            {
                return averageMassField;
            }
            set
            {
                averageMassField = value;
                RaisePropertyChanged("AverageMass");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 6)]
        public double MolecularWeight
        {
            get
            {
                return molecularWeightField;
            }
            set
            {
                molecularWeightField = value;
                RaisePropertyChanged("MolecularWeight");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 7)]
        public double MonoisotopicMass
        {
            get
            {
                return monoisotopicMassField;
            }
            set
            {
                monoisotopicMassField = value;
                RaisePropertyChanged("MonoisotopicMass");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 8)]
        public double NominalMass
        {
            get
            {
                return nominalMassField;
            }
            set
            {
                nominalMassField = value;
                RaisePropertyChanged("NominalMass");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 9)]
        public double ALogP
        {
            get
            {
                return aLogPField;
            }
            set
            {
                aLogPField = value;
                RaisePropertyChanged("ALogP");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 10)]
        public double XLogP
        {
            get
            {
                return xLogPField;
            }
            set
            {
                xLogPField = value;
                RaisePropertyChanged("XLogP");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 11)]
        public string CommonName
        {
            get
            {
                return commonNameField;
            }
            set
            {
                commonNameField = value;
                RaisePropertyChanged("CommonName");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute]
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.chemspider.com/")]
    public partial class ExtRef : object, INotifyPropertyChanged
    {

        private int cSIDField;

        private string ds_nameField;

        private string ds_urlField;

        private string ext_idField;
        
        private string ext_urlField;
        /// <remarks/>
        [XmlElementAttribute(Order = 0)]
        public int CSID
        {
            get
            {
                return cSIDField;
            }
            set
            {
                cSIDField = value;
                RaisePropertyChanged("CSID");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 1)]
        public string ds_name
        {
            get
            {
                return ds_nameField;
            }
            set
            {
                ds_nameField = value;
                RaisePropertyChanged("ds_name");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 2)]
        public string ds_url
        {
            get
            {
                return ds_urlField;
            }
            set
            {
                ds_urlField = value;
                RaisePropertyChanged("ds_url");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 3)]
        public string ext_id
        {
            get
            {
                return ext_idField;
            }
            set
            {
                ext_idField = value;
                RaisePropertyChanged("ext_id");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 4)]
        public string ext_url
        {
            get
            {
                return ext_urlField;
            }
            set
            {
                ext_urlField = value;
                RaisePropertyChanged("ext_url");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [SerializableAttribute]
    [DebuggerStepThroughAttribute]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.chemspider.com/")]
    public partial class ExtendedMolCompoundInfo : object, INotifyPropertyChanged
    {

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
        [XmlElementAttribute(Order = 0)]
        public int CSID
        {
            get
            {
                return cSIDField;
            }
            set
            {
                cSIDField = value;
                RaisePropertyChanged("CSID");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 1)]
        public string MOL2d
        {
            get
            {
                return mOL2dField;
            }
            set
            {
                mOL2dField = value;
                RaisePropertyChanged("MOL2d");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 2)]
        public string MOL3d
        {
            get
            {
                return mOL3dField;
            }
            set
            {
                mOL3dField = value;
                RaisePropertyChanged("MOL3d");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 3)]
        public int ReferenceCount
        {
            get
            {
                return referenceCountField;
            }
            set
            {
                referenceCountField = value;
                RaisePropertyChanged("ReferenceCount");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 4)]
        public int DataSourceCount
        {
            get
            {
                return dataSourceCountField;
            }
            set
            {
                dataSourceCountField = value;
                RaisePropertyChanged("DataSourceCount");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 5)]
        public int PubMedCount
        {
            get
            {
                return pubMedCountField;
            }
            set
            {
                pubMedCountField = value;
                RaisePropertyChanged("PubMedCount");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 6)]
        public int RSCCount
        {
            get
            {
                return rSCCountField;
            }
            set
            {
                rSCCountField = value;
                RaisePropertyChanged("RSCCount");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 7)]
        public string MF
        {
            get
            {
                return mfField;
            }
            set
            {
                mfField = value;
                RaisePropertyChanged("MF");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 8)]
        public string SMILES
        {
            get
            {
                return sMILESField;
            }
            set
            {
                sMILESField = value;
                RaisePropertyChanged("SMILES");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 9)]
        public string InChI
        {
            get
            {
                return inChIField;
            }
            set
            {
                inChIField = value;
                RaisePropertyChanged("InChI");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 10)]
        public string InChIKey
        {
            get
            {
                return inChIKeyField;
            }
            set
            {
                inChIKeyField = value;
                RaisePropertyChanged("InChIKey");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 11)]
        public double AverageMass
        {
            get
            {
                return averageMassField;
            }
            set
            {
                averageMassField = value;
                RaisePropertyChanged("AverageMass");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 12)]
        public double MolecularWeight
        {
            get
            {
                return molecularWeightField;
            }
            set
            {
                molecularWeightField = value;
                RaisePropertyChanged("MolecularWeight");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 13)]
        public double MonoisotopicMass
        {
            get
            {
                return monoisotopicMassField;
            }
            set
            {
                monoisotopicMassField = value;
                RaisePropertyChanged("MonoisotopicMass");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 14)]
        public double NominalMass
        {
            get
            {
                return nominalMassField;
            }
            set
            {
                nominalMassField = value;
                RaisePropertyChanged("NominalMass");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 15)]
        public double ALogP
        {
            get
            {
                return aLogPField;
            }
            set
            {
                aLogPField = value;
                RaisePropertyChanged("ALogP");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 16)]
        public double XLogP
        {
            get
            {
                return xLogPField;
            }
            set
            {
                xLogPField = value;
                RaisePropertyChanged("XLogP");
            }
        }
        /// <remarks/>
        [XmlElementAttribute(Order = 17)]
        public string CommonName
        {
            get
            {
                return commonNameField;
            }
            set
            {
                commonNameField = value;
                RaisePropertyChanged("CommonName");
            }
        }
        /// <remarks/>
        [XmlArrayAttribute(Order = 18)]
        [XmlArrayItemAttribute(IsNullable = false)]
        public ExtRef[] ExternalReferences
        {
            get
            {
                return externalReferencesField;
            }
            set
            {
                externalReferencesField = value;
                RaisePropertyChanged("ExternalReferences");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
