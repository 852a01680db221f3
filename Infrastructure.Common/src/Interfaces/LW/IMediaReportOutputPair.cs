/*
 * Lists media kinds and describes one media attachment of a report; only Document maps to an
 * explicit EnumMember string.
 */
using System.Runtime.Serialization;

namespace Infrastructure.Common.Interfaces.LW
{
    public enum MediaType
    {
        audioMpeg,

        imageJpeg,

        audioWave,

        applicationPdf,

        [EnumMember(Value = "document")]
        Document,

        videoMp4,

        textPlain,

        audioOgg,

        audioXwav
    }

    public interface IMediaReportOutputPair
    {
        string MediaId { get; set; }

        /// <summary>
        /// A plain string, not the MediaType enum.
        /// </summary>
        string MediaType { get; set; }

        string Name { get; set; }
    }
}
