// Stand-in for 32feet.NET Bluetooth (InTheHand.Net.Personal, a device stack), written for this project: it
// reports that the machine has no Bluetooth radio, so the external PTT button search stops at its first check.
using System;
using System.Net.Sockets;

namespace InTheHand.Net
{
    /// <summary>The 48-bit address of a Bluetooth device.</summary>
    public sealed class BluetoothAddress
    {
        // Addresses come only from discovered devices, and none are discovered here.
        private BluetoothAddress()
        {
        }
    }
}

namespace InTheHand.Net.Bluetooth
{
    public enum RadioMode
    {
        PowerOff,
        Connectable,
        Discoverable
    }

    public sealed class BluetoothRadio
    {
        private BluetoothRadio()
        {
        }

        /// <summary>Whether a Bluetooth stack and radio are present: never here.</summary>
        public static bool IsSupported => false;

        /// <summary>The machine's first radio, or null where there is none.</summary>
        public static BluetoothRadio PrimaryRadio => null;

        public RadioMode Mode => RadioMode.PowerOff;
    }

    public static class BluetoothService
    {
        /// <summary>The Serial Port Profile service class (the Bluetooth SIG's standard UUID).</summary>
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }
}

namespace InTheHand.Net.Sockets
{
    using InTheHand.Net;

    public class BluetoothDeviceInfo
    {
        // Device infos come only from DiscoverDevices, which finds none here.
        private BluetoothDeviceInfo()
        {
        }

        public BluetoothAddress DeviceAddress { get; }

        public string DeviceName { get; }

        public void SetServiceState(Guid service, bool state) =>
            throw new PlatformNotSupportedException("This machine has no Bluetooth radio.");
    }

    /// <summary>A Bluetooth connection; with no radio there is nothing to open, so making one fails.</summary>
    public class BluetoothClient : IDisposable
    {
        public BluetoothClient()
        {
            throw new PlatformNotSupportedException("This machine has no Bluetooth radio.");
        }

        public TimeSpan InquiryLength { get; set; }

        public BluetoothDeviceInfo[] DiscoverDevices(int maxDevices, bool authenticated, bool remembered, bool unknown) =>
            throw new PlatformNotSupportedException("This machine has no Bluetooth radio.");

        public void Connect(BluetoothAddress address, Guid service) =>
            throw new PlatformNotSupportedException("This machine has no Bluetooth radio.");

        public NetworkStream GetStream() =>
            throw new PlatformNotSupportedException("This machine has no Bluetooth radio.");

        public void Close()
        {
        }

        public void Dispose() => Close();
    }
}
