/*
 * Builds a bindable list of camera entries. The constructor adds one fixed demo stream and then
 * starts a background HTTP GET. If the request succeeds, the JSON array it returns is turned into
 * camera entries and appended. Errors are only logged, so the list may keep just the demo entry.
 */
using Infrastructure.Common;
using Infrastructure.Common.Helpers;
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace BusinessModules.VideoModule
{
    public class PriviLixVideoViewModel : BaseViewModel
    {
        #region Variables
        private const string uriString = "https://api.glasscams.example/cameras";
        #endregion

        #region Ctors
        public PriviLixVideoViewModel()
        {
            Init();
        }
        #endregion

        #region Properties
        public ObservableCollection<GlassCamViewModel> GlassCams { get; } = new ObservableCollection<GlassCamViewModel>();
        #endregion

        #region Private Methods
        /// <summary>
        /// This is async void because the constructor cannot await. Without ConfigureAwait, the
        /// code after each await runs on the captured context, so GlassCams is changed there.
        /// </summary>
        private async void Init()
        {
            GlassCams.Add(new("","BigBuckBunny", "rtsp://184.72.239.149/vod/mp4:BigBuckBunny_115k.mov","demo stream"));

            await GetGlassesAsync();
        }
        private async Task GetGlassesAsync()
        {
            try
            {
                var uri = new Uri(uriString);
                try
                {
                    using HttpClient client = new();
                    var result = await client.GetAsync(uri);
                    if (result.IsSuccessStatusCode)
                    {
                        var json = await result.Content.ReadAsStringAsync();
                        // Only a body that is exactly "[]" skips deserialization. A body such as
                        // "[ ]" is still parsed and gives an empty list.
                        if (json != "[]")// has kameras
                        {
                            var glassCams = JsonConvert.DeserializeObject<System.Collections.Generic.List<GlassCamViewModel>>(json);
                            GlassCams.AddRange(glassCams);
                        }
                    }
                    else
                    {
                        // For a non-success status, the response body and the URI are logged, and
                        // nothing is added.
                        LoggerHelper.Error($"{await result.Content.ReadAsStringAsync().ConfigureAwait(false)} Uri: {uri?.ToString()}", "GetGlassesAsync");
                    }
                }
                catch (Exception err)
                {
                    LoggerHelper.Error("Failed GetGlassesAsync", err, "GetGlassesAsync");
                }
            }
            catch (Exception err)
            {
                // In practice only URI construction can reach this catch, because the inner catch
                // handles every request and parsing failure.
                LoggerHelper.Error("Failed creating URI to GetGlassesAsync", err, "GetGlassesAsync");
            }
        }
        #endregion
    }
}
