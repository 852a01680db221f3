using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using Infrastructure.Common.UIControls.MapLayers;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.MapModule.ViewModels
{
    /// <summary>
    /// The KML files of the map-layer service as layers, one per file, each with one folder per
    /// KML Folder or Document element that holds neither, one per such element holding them beside
    /// its own placemarks (built without them), and the whole file as one folder when it has none
    /// (the folder parses its shapes when expanded, so no shape is listed twice).
    /// </summary>
    public class MapLayersViewModel
    {
        public MapLayersViewModel(List<KmlFile> files)
        {
            Layers = files.Select(f => new KmlMapLayer(f.Id, f.Id,
                f.Xdocument.Descendants().Where(e => (e.Parent == null || IsContainer(e))
                                                     && (!e.Descendants().Any(IsContainer) || e.Elements().Any(p => p.Name.LocalName == "Placemark")))
                    .Select(e => new Folder((string)e.Elements().FirstOrDefault(n => n.Name.LocalName == "name"),
                        e.Descendants().Any(IsContainer) ? new XElement(e.Name, e.Elements().Where(c => !IsContainer(c))) : e)).ToList())).ToList();
        }

        private static bool IsContainer(XElement e) => e.Name.LocalName == "Folder" || e.Name.LocalName == "Document";

        public List<KmlMapLayer> Layers { get; }

        /// <summary>
        /// A checked KML folder's shapes (read from its KML on first use) are drawn on the map's
        /// layer; unchecked, they are taken off. The live and history maps share this.
        /// </summary>
        public static void ShowFolder(object folderCheckBox, InformationLayer layer, bool show)
        {
            var folder = (Folder)((FrameworkElement)folderCheckBox).DataContext;
            if (show) folder.ExpandedCommand.Execute();
            folder.MapShapesList?.ForEach(shape => { if (show) layer.Items.Add(shape); else layer.Items.Remove(shape); });
        }
    }
}
