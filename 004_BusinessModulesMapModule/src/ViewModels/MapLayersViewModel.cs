using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Infrastructure.Common.UIControls.MapLayers;

namespace BusinessModules.MapModule.ViewModels
{
    /// <summary>
    /// The KML files of the map-layer service as layers, one per file, each with one folder per
    /// KML Folder element that holds no Folder, or the Document as one folder when it holds none
    /// (the folder parses its shapes when expanded, so no shape is listed twice).
    /// </summary>
    public class MapLayersViewModel
    {
        public MapLayersViewModel(List<KmlFile> files)
        {
            Layers = files.Select(f => new KmlMapLayer(f.Id, f.Id,
                f.Xdocument.Descendants().Where(e => (e.Name.LocalName == "Folder" || e.Name.LocalName == "Document")
                                                     && !e.Descendants().Any(d => d.Name.LocalName == "Folder"))
                    .Select(e => new Folder((string)e.Elements().FirstOrDefault(n => n.Name.LocalName == "name"), e)).ToList())).ToList();
        }

        public List<KmlMapLayer> Layers { get; }
    }
}
