using System.Globalization;
using System.Resources;
using System.Web.Compilation;

namespace Resources
{
    /// <summary>
    /// One resource class's texts (Resources.&lt;Name&gt;.resources embedded in App.dll) for the host.
    /// </summary>
    public class GlobalResourceProvider : IResourceProvider
    {
        private readonly string baseName;

        private readonly ResourceManager resourceManager;

        public GlobalResourceProvider(string classKey)
        {
            // Mono passes the class key as "Resources.Common", .NET as "Common".
            baseName = classKey.StartsWith("Resources.") ? classKey : "Resources." + classKey;
            resourceManager = new ResourceManager(baseName, typeof(GlobalResourceProvider).Assembly);
        }

        public object GetObject(string resourceKey, CultureInfo culture)
        {
            return resourceManager.GetObject(resourceKey, culture);
        }

        public IResourceReader ResourceReader
        {
            get
            {
                return new ResourceReader(typeof(GlobalResourceProvider).Assembly.GetManifestResourceStream(baseName + ".resources"));
            }
        }
    }
}
