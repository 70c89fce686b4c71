namespace de.cyteren.integration.uci.net.v21.remoting.commons
{
    /// <summary>
    /// Some constants used throughout the CYTEREN .NET-UCI library.
    /// Also includes assembly versions and other global constants.
    /// </summary>
    internal struct AssemblyConstants
    {
        // --- general constants --- //

        internal const string VERSION = "2.1.0.0";

        /// <summary>
        /// Text constants for the product's company, name and description, declared internal so
        /// only this assembly and its friend test assembly can see them.
        /// </summary>
        internal const string COMPANY_NAME = "CYTEREN GmbH";

        internal const string PRODUCT_NAME = "UCI.NET.Remoting Commons";

        internal const string PRODUCT_DESCRIPTION = "CYTEREN UCI.NET.Remoting implementation parts shared between client and server";
    }
}
