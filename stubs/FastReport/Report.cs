// Stand-in for FastReport (a report renderer), written for this project: the report and PDF export types the
// export helper names. The report keeps the template it loads, the data sets and the parameter values it is
// given; Prepare checks them against the template (.frx): each data band's data source must be a registered data
// set and each parameter the template declares must be set. Exporting a report that was not prepared fails with
// InvalidOperationException; there is no renderer here, so exporting a prepared one fails with
// NotSupportedException. The export helper logs either.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace FastReport
{
    using FastReport.Export.Pdf;

    public class Report
    {
        private string _template;
        private readonly Dictionary<string, IEnumerable> _data = new Dictionary<string, IEnumerable>();
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();
        private bool _prepared;

        /// <summary>Loads the report template (.frx) from the stream.</summary>
        public void Load(Stream stream) => _template = new StreamReader(stream).ReadToEnd();

        /// <summary>Registers a data set under the name the template's data bands use.</summary>
        public void RegisterData(IEnumerable data, string name) => _data[name] = data;

        public void SetParameterValue(string name, object value) => _parameters[name] = value;

        /// <summary>
        /// Binds the template to the registered data sets and parameters; a data band reads the data set registered
        /// under its data source's reference name.
        /// </summary>
        public void Prepare()
        {
            var frx = XDocument.Parse(_template);
            var sources = frx.Root.Elements("Dictionary").Elements().Where(e => e.Name != "Parameter");
            foreach (var band in frx.Descendants("DataBand"))
            {
                var name = (string)band.Attribute("DataSource");
                var source = sources.FirstOrDefault(e => (string)e.Attribute("Name") == name);
                if (source == null || !_data.ContainsKey((string)source.Attribute("ReferenceName") ?? name))
                    throw new InvalidOperationException($"Data band {(string)band.Attribute("Name")} reads {name}, which no registered data set provides.");
            }

            var unset = frx.Descendants("Parameter").Select(p => (string)p.Attribute("Name")).FirstOrDefault(p => !_parameters.ContainsKey(p));
            if (unset != null)
                throw new InvalidOperationException($"Report parameter {unset} is not set.");
            _prepared = true;
        }

        /// <summary>Renders the report into the named file through the given export.</summary>
        public void Export(PDFExport export, string fileName)
        {
            if (export == null) throw new ArgumentNullException(nameof(export));
            if (fileName == null) throw new ArgumentNullException(nameof(fileName));
            if (!_prepared) throw new InvalidOperationException("The report was not prepared.");
            throw new NotSupportedException($"Cannot write {fileName}: this build has no report renderer.");
        }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport
    {
    }
}
