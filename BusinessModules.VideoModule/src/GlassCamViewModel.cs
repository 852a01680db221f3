/*
 * Models one camera: it holds its id, name, stream URL and status, and its ChangeStatus command
 * refreshes that status from the camera API. The command runs ChangeStatusExe, which GETs the
 * camera record, deserializes the JSON into a temporary instance, passes its status through
 * FixApiBug and stores the result. Each Status assignment raises PropertyChanged so bound views
 * update. Failures are logged rather than thrown.
 */
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using Infrastructure.Common.Helpers;
using Newtonsoft.Json;
using Prism.Commands;
using System.ComponentModel;

namespace BusinessModules.VideoModule
{
    public class GlassCamViewModel : INotifyPropertyChanged
    {
        private readonly string _id;
        private string _status;


        /// <summary>
        /// The JsonProperty on url maps the "out_url" key when Json.NET builds instances through
        /// this constructor, as it does for the deserialized copy in ChangeStatusExe.
        /// </summary>
        public GlassCamViewModel(string id, string name, [JsonProperty("out_url")] string url, string status)
        {
            _id = id;
            Name = name;
            Status = status;
            Url = url;
            ChangeStatus = new DelegateCommand(ChangeStatusExe);
        }

        public string Name { get; set; }

        [JsonProperty("out_url")]
        public string Url { get; set; }

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public string Status
        {
            get => _status;
            set
            {
                _status = value;
                OnPropertyChanged();
            }
        }


        public override string ToString()
        {
            return Url;
        }

        //Command

        public DelegateCommand ChangeStatus { get; }


        /// <summary>
        /// An async void command handler, so every failure has to be caught here. The outer catch
        /// covers building the Uri and the inner one covers the HTTP call and JSON parsing.
        /// </summary>
        private async void ChangeStatusExe()
        {
            try
            {
                var uri = new Uri($"https://api.glasscam.example/camera/{_id}");
                try
                {
                    using (var client = new HttpClient())
                    {
                        var response = await client.GetAsync(uri);
                        if (response.IsSuccessStatusCode)
                        {
                            var result = await response.Content.ReadAsStringAsync();
                            // A body of "[]" leaves the current Status unchanged.
                            if (result == "[]")
                            {
                                LoggerHelper.Error("empty response", "ChangeStatusExe");
                                return;
                            }
                            var glassCamViewModel = JsonConvert.DeserializeObject<GlassCamViewModel>(result);
                            Status = FixApiBug(glassCamViewModel.Status);
                            return;
                        }
                        // A non-success response is logged together with its body and the request
                        // URI, and Status is left as it was.
                        LoggerHelper.Error((await response.Content.ReadAsStringAsync().ConfigureAwait(false) + " Uri: " + uri?.ToString()), "ChangeStatusExe");
                    }
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("Failed ChangeGlassStatusAsync", e, "ChangeStatusExe");
                }

            }
            catch (Exception e)
            {
                LoggerHelper.Error("Failed creating URI to ChangeGlassStatusAsync", e, "ChangeStatusExe");
            }
        }

        /// <summary>
        /// Maps "available" to "streaming", and any other value, null included, to "available".
        /// </summary>
        private string FixApiBug(string status)
        {
            if (status != "available")
                return "available";
            return "streaming";
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
