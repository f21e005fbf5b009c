using System.Web.Compilation;

namespace Resources
{
    /// <summary>
    /// Gives the host's GetGlobalResourceObject("Common", key) (and &lt;%$ Resources:Common, key %&gt;)
    /// the texts embedded in App.dll, the same ones the strongly typed classes read. The .resx files
    /// cannot sit in App_GlobalResources: Mono compiles that folder into classes named like the ones
    /// in App.dll and stops on the clash (CS0436 as an error), so every request would fail.
    /// Named in Web.config by globalization/@resourceProviderFactoryType.
    /// </summary>
    public class GlobalResourceProviderFactory : ResourceProviderFactory
    {
        public override IResourceProvider CreateGlobalResourceProvider(string classKey)
        {
            return new GlobalResourceProvider(classKey);
        }

        public override IResourceProvider CreateLocalResourceProvider(string virtualPath)
        {
            // The site has no page resources (App_LocalResources): null leaves them to the host.
            return null;
        }
    }
}
