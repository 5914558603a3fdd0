// Stands in for the two WPF types the business layer's data bindings hold (System.Windows.Visibility
// from PresentationCore, System.Windows.Data.CollectionView from PresentationFramework); WPF does not
// exist under Mono. Install() answers the runtime's request for those two assemblies with this one.
using System;
using System.Collections;
using System.Reflection;

namespace System.Windows
{
    public enum Visibility { Visible, Hidden, Collapsed }
}

namespace System.Windows.Data
{
    public class CollectionView
    {
        public CollectionView(IEnumerable collection) { SourceCollection = collection; }
        public IEnumerable SourceCollection { get; }
    }
}

static class BusinessLayerWpfStandIn
{
    static BusinessLayerWpfStandIn()
    {
        AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            e.Name.StartsWith("PresentationFramework,") || e.Name.StartsWith("PresentationCore,") ? typeof(BusinessLayerWpfStandIn).Assembly : null;
    }

    public static void Install() { }
}
