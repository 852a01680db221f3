using System;

namespace IprsHandler
{
    /// <summary>
    /// Brings up the native engine: hands it the callback table built from the remote UI, gets
    /// its core table and gives the core to the UI. The RemoteUi (and with it every callback
    /// delegate) lives as long as this handler.
    /// </summary>
    public class NewIprsDllHandler : IDisposable
    {
        private readonly RemoteUi _remoteUi;
        private readonly RemoteUiRaw _remoteUiRaw;
        private readonly IntPtr _client;
        private readonly IIprsCore _core;

        public unsafe NewIprsDllHandler(IRemoteUi ui)
        {
            _remoteUi = new RemoteUi(ui);
            var raw = _remoteUi.GetRawRemoteUi();
            _remoteUiRaw = raw;
            IntPtr client;
            if (IprsDll.DllStartup(&raw, (IntPtr)sizeof(RemoteUiRaw), &client) != CoreInitErrors.OK)
            {
                return;
            }
            _client = client;
            var core = IprsDll.DllGetCore(client, (IntPtr)sizeof(IIprsCoreRaw));
            if (core == null)
            {
                return;
            }
            _core = new IprsCore(*core);
            ui.Init(_core);
        }

        /// <summary>
        /// The engine core, or null when the engine did not start.
        /// </summary>
        public IIprsCore GetCore()
        {
            return _core;
        }

        public void Dispose()
        {
            if (_client != IntPtr.Zero)
            {
                IprsDll.DllShutdown(_client);
            }
        }
    }
}
