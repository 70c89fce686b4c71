using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: Guid("FA9AD17E-C0AB-496C-B9F6-0F742F15A698")]

[assembly: InternalsVisibleTo("de.cyteren.integration.uci.net.remoting.commons.tests")]
