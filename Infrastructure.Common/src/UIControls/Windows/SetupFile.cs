using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Infrastructure.Common.UIControls.Windows
{
    public class SetupFile
    {
        public SetupFile(string path, string name, ClientType type)
        {
            Path = path;
            Name = name;
            Product = type;
            Version = new Version(0, 0, 0, 0);
            Init().RunInBackground();

        }

        private async Task Init()
        {
            await SetVersionFromUri();
        }

        public string Path { get; }

        public Version Version { get; private set; }

        public ClientType Product { get; }

        public string Name { get; }

        private async Task SetVersionFromUri()
        {
            string uri = $"{Path}/ver";
            var httpClient = new HttpClient();
            HttpResponseMessage response = null;
            Exception ex = null;
            try
            {
                response = await httpClient.GetAsync(uri);
                if (!response.IsSuccessStatusCode)
                {
                    LoggerHelper.Error($"failed to download sites at first trial. {response.StatusCode}");
                    // If the first request fails, retries in a loop for at most about one second.
                    // Whichever of the delay or the loop finishes first ends the wait, and the
                    // cancel that follows stops any request still running.
                    var cts = new CancellationTokenSource();
                    var timeouttask = Task.Delay(TimeSpan.FromSeconds(1), cts.Token);
                    var servicecall = Task.Run(async () =>
                  {
                      while (!response.IsSuccessStatusCode && !cts.IsCancellationRequested)
                      {
                          //allow the full timeout for that item
                          response = await httpClient.GetAsync(uri, cts.Token);
                      }
                  }, cts.Token);

                    await Task.WhenAny(timeouttask, servicecall).ConfigureAwait(true);

                    cts.Cancel();
                }

                if (response.IsSuccessStatusCode)
                {
                    var source = await response.Content.ReadAsStringAsync().ConfigureAwait(true);

                    if (Product.Equals(ClientType.PC))
                    {
                        Version = new Version(source.Split('[', ']')[1]);
                    }
                    else
                    {

                        if (int.TryParse(source.Split('[', ']')[1], out int ver))
                        {
                            Version = new Version(0, 0, 0, ver);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ex = e;
            }
            finally
            {
                // Logs both an unsuccessful status and a request that threw before any response
                // arrived, attaching the caught exception if there is one.
                if (response is null || !response.IsSuccessStatusCode)
                {
                    LoggerHelper.Error($"GetVersionFromUri failed. Status code: {response?.StatusCode} ", ex);
                }

                httpClient?.Dispose();
            }
        }
    }
}
