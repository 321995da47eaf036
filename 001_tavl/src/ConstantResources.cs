namespace tavl
{
    /// <summary>
    /// Fixed names used to build application and company strings in resources; they are constants
    /// and never change at run time.
    /// </summary>
    class ConstantResources
    {
        private const string _ApplicationName = "TAVL.NET";
        
        // Short name for resources
        private const string _ApplicationNameShort = "TAVL";
        
        // Full name for resources
        private const string _ApplicationNameFull = "Northwind TAVL.NET";
        
        // Company name
        private const string _CompanyName = "Northwind";

        /// <summary>
        /// Product name without the company prefix; the full name adds the company name before it.
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                return _ApplicationName;
            }
        }

        /// <summary>
        /// Short form of application name, used in TAVL name resources
        /// </summary>
        public static string ApplicationNameShort
        {
            get
            {
                return _ApplicationNameShort;
            }
        }

        /// <summary>
        /// FUll name of application, used in TAVL name resources
        /// </summary>
        public static string ApplicationNameFull
        {
            get
            {
                return _ApplicationNameFull;
            }
        }

        /// <summary>
        /// Name of the company
        /// </summary>
        public static string CompanyName
        {
            get
            {
                return _CompanyName;
            }
        }
    }
}
