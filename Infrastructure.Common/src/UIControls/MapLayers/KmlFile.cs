/*
 * Pairs a string id with an XDocument in two settable properties.
 */
using System.Xml.Linq;

namespace Infrastructure.Common.UIControls.MapLayers
{
    public class KmlFile
    {
        public KmlFile(string id, XDocument xDocument)
        {
            Id = id;
            Xdocument = xDocument;
        }

        public string Id { get; set; }
        public XDocument Xdocument { get; set; }
    }
}
