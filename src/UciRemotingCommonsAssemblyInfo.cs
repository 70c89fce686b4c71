using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using de.cyteren.integration.uci.net.v21.remoting.commons;

[assembly: AssemblyVersion(AssemblyConstants.VERSION)]
[assembly: AssemblyFileVersion(AssemblyConstants.VERSION)]
[assembly: AssemblyCompany(AssemblyConstants.COMPANY_NAME)]
[assembly: AssemblyProduct(AssemblyConstants.PRODUCT_NAME)]
[assembly: AssemblyDescription(AssemblyConstants.PRODUCT_DESCRIPTION)]

[assembly: Guid("FA9AD17E-C0AB-496C-B9F6-0F742F15A698")]

[assembly: InternalsVisibleTo("de.cyteren.integration.uci.net.remoting.commons.tests")]
