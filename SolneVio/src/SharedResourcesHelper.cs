/*
 * Creates a new embedded-resource service on each call, bound to the assembly that contains this
 * code.
 */
using EmbeddedResourcesHandler;
using System.Linq;
using System.Reflection;

namespace SolneVio
{
    // Service getting the embedded resources from the SolneVio DLL
    public static class SharedResourcesHelper
    {
        public static EmbeddedResourcesServices GetERS()
        {
            return new EmbeddedResourcesServices(Assembly.GetExecutingAssembly());
        }
    }
}
