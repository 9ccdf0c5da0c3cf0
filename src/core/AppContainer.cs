/*
 * Keeps one static MEF CompositionContainer. Bind builds it from a catalog and satisfies the root
 * object's imports. GetExportedValues then queries that same container for parts, and Dispose
 * releases it. The field is null until Bind runs, so both other calls need Bind first.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;

namespace draterex.core
{
    /// <summary>
    /// The app's one MEF container; event emitters reach the composed exports through it.
    /// </summary>
    public static class AppContainer
    {
        static CompositionContainer _container;

        public static void Bind(object root, ComposablePartCatalog catalog)
        {
            _container = new CompositionContainer(catalog);
            _container.ComposeParts(root);
        }

        public static IEnumerable<T> GetExportedValues<T>()
        {
            return _container.GetExportedValues<T>();
        }

        public static void Dispose()
        {
            _container.Dispose();
        }
    }
}
