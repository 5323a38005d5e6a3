using System;
using System.Collections.Generic;
using System.Windows;

namespace BaseElementos;

/// <summary>
/// ResourceDictionary que evita cargar más de una vez el mismo archivo de recursos
/// </summary>
public class ResourceDictionaryCompartido : ResourceDictionary
{
    /// <summary>
    /// The cache is static, so the first dictionary loaded for a URI is shared by every later
    /// instance in the process.
    /// </summary>
    static readonly Dictionary<Uri, ResourceDictionary> Cache =
        new Dictionary<Uri, ResourceDictionary>();

    Uri? _sourceUri;

    public new Uri? Source
    {
        get => _sourceUri;
        set
        {
            _sourceUri = value;
            if (_sourceUri == null)
                base.Source = null;
            else if (Cache.TryGetValue(_sourceUri, out var rd))
                MergedDictionaries.Add(rd);
            else
            {
                // this will trigger a synchronous load
                base.Source = _sourceUri;
                // This instance itself becomes the cached copy, so the resources loaded into it
                // are shared with later users.
                Cache[_sourceUri] = this;
            }
        }
    }
}
