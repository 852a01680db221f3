using System.Collections.Generic;
using BusinessModules.VideoModule;
using Newtonsoft.Json;
using Xunit;

namespace MDC2000.Tests
{
    public class ModulesLwMapSosVideoTests
    {
        // The camera panel lists the cameras the camera service returns: each JSON entry becomes a
        // GlassCamViewModel whose stream address comes from "out_url" and is what the combo shows.
        [Fact]
        public void CameraListReadsStreamAddressFromOutUrl()
        {
            var cams = JsonConvert.DeserializeObject<List<GlassCamViewModel>>(
                "[{\"id\":\"7\",\"name\":\"Gate\",\"out_url\":\"rtsp://127.0.0.1/cam7\",\"status\":\"available\"}]");
            var cam = Assert.Single(cams);
            Assert.Equal("Gate", cam.Name);
            Assert.Equal("available", cam.Status);
            Assert.Equal("rtsp://127.0.0.1/cam7", cam.ToString());
        }
    }
}
