// Stand-in for FastReport (a report renderer), written for this project: the report and PDF export types the
// export helper names. The report keeps the template it loads, the data sets and the parameter values it is
// given; there is no renderer here, so exporting fails with NotSupportedException, which the export helper logs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace FastReport
{
    using FastReport.Export.Pdf;

    public class Report
    {
        private string _template;
        private readonly Dictionary<string, IEnumerable> _data = new Dictionary<string, IEnumerable>();
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();

        /// <summary>Loads the report template (.frx) from the stream.</summary>
        public void Load(Stream stream) => _template = new StreamReader(stream).ReadToEnd();

        /// <summary>Registers a data set under the name the template's data bands use.</summary>
        public void RegisterData(IEnumerable data, string name) => _data[name] = data;

        public void SetParameterValue(string name, object value) => _parameters[name] = value;

        /// <summary>Renders the report into the named file through the given export.</summary>
        public void Export(PDFExport export, string fileName)
        {
            if (export == null) throw new ArgumentNullException(nameof(export));
            if (fileName == null) throw new ArgumentNullException(nameof(fileName));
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
