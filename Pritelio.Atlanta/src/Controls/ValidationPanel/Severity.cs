namespace Pritelio.Atlanta.Controls.ValidationPanel {
    
    
    /// <summary>
    /// Severity of the message. 
    /// </summary>
	public enum Severity {
        /// <summary>
        /// Indicate the critical error that needs to be fixed by users prior to moving forward. 
        /// </summary>
		Error = 0,
        /// <summary>
        /// Informs the users about message requiring the attention prior to move forward. 
        /// </summary>
		Warning = 1,
        /// <summary>
        /// Purely information. Application can move forward. This is only informal message. 
        /// </summary>
		Information = 2,
	}
}
