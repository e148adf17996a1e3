/*
 * Declares a settings contract with a writable search profile name, a read-only default, and Save.
 */
namespace ChemSpider.Properties {
    
    
    public interface ISettings {
        
        string SearchProfileName {
            get;
            set;
        }
        
        string SearchProfileNameDefault {
            get;
        }
        
        void Save();
    }
}
