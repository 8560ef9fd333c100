/*
 * Reads the embedded (manifest) resources of one assembly: lists their full manifest names and
 * returns one of them, named in full, as text or as lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace EmbeddedResourcesHandler
{
    public class EmbeddedResourcesServices
    {
        private readonly Assembly assembly;

        public EmbeddedResourcesServices(Assembly assembly)
        {
            this.assembly = assembly;
        }

        public IEnumerable<string> GetResourcesPaths()
        {
            return assembly.GetManifestResourceNames();
        }

        public string GetFileString(string resourceName)
        {
            var stream = assembly.GetManifestResourceStream(resourceName)
                ?? throw new FileNotFoundException($"Resource {resourceName} isn't embedded in {assembly.GetName().Name}.");
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        public IEnumerable<string> GetFileLines(string resourceName)
        {
            return GetFileString(resourceName).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
        }
    }
}
