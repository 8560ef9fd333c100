using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace EmbeddedResourcesHandler
{
    public static class EmbeddedResourcesExtensions
    {
        /// <summary>
        /// Opens the embedded file whose manifest name is <paramref name="name"/>, or ends with it, with or
        /// without its extension (e.g. "CMS_QR_code" finds "CMS_QR_code.png"); null when there is none.
        /// </summary>
        public static Stream GetFileStream(this Assembly assembly, string name)
        {
            string resource = assembly.GetManifestResourceNames().FirstOrDefault(r =>
                r.Equals(name, StringComparison.OrdinalIgnoreCase) ||
                r.EndsWith("." + name, StringComparison.OrdinalIgnoreCase) ||
                Path.GetFileNameWithoutExtension(r).Equals(name, StringComparison.OrdinalIgnoreCase) ||
                Path.GetFileNameWithoutExtension(r).EndsWith("." + name, StringComparison.OrdinalIgnoreCase));
            return resource == null ? null : assembly.GetManifestResourceStream(resource);
        }
    }
}
