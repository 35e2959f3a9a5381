// Stand-in for OpenNETCF.Net: the Windows CE dial-up service (RAS), a host service that is not
// rebuilt here, and OpenNETCF.Net.NetworkInformation.Ping, which hands on to
// System.Net.NetworkInformation. The RAS part keeps its phonebook in memory, lists one modem
// device, and its Dial/Hangup only move the entry's state and raise RasStatus: no call is made.
using System;
using System.Collections.Generic;

namespace OpenNETCF.Net
{
    public enum RasConnState { OpenPort = 0, PortOpened = 1, ConnectDevice = 2, DeviceConnected = 3, Authenticate = 4, Connected = 0x2000, Disconnected = 0x2001 }
    public enum RasConnectionState { OpenPort = 0, PortOpened = 1, ConnectDevice = 2, DeviceConnected = 3, Authenticate = 4, Connected = 0x2000, Disconnected = 0x2001 }
    public enum RasError { Success = 0 }

    public delegate void RasNotificationHandler(int hConn, RasConnState State, RasError ErrorCode);

    public class DeviceInfo
    {
        public DeviceInfo(string name, string type) { DeviceName = name; DeviceType = type; }
        public string DeviceName { get; private set; }
        public string DeviceType { get; private set; }
    }

    public class RasDialParams
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class RasStatusInfo
    {
        public RasConnState State { get; internal set; } = RasConnState.Disconnected;
    }

    public class RasEntry
    {
        private static int handles;

        public string Name { get; set; }
        public string PhoneNumber { get; set; }
        public string DeviceName { get; set; }
        public string DeviceType { get; set; }
        public int Options { get; set; }
        public RasStatusInfo Status { get; } = new RasStatusInfo();
        public event RasNotificationHandler RasStatus;

        public void Dial(bool asynchronous)
        {
            int handle = ++handles;
            foreach (RasConnState s in new[] { RasConnState.OpenPort, RasConnState.PortOpened, RasConnState.ConnectDevice, RasConnState.DeviceConnected, RasConnState.Authenticate, RasConnState.Connected })
                Raise(handle, s);
        }

        public void Hangup() { Raise(handles, RasConnState.Disconnected); }

        private void Raise(int handle, RasConnState state)
        {
            Status.State = state;
            RasNotificationHandler h = RasStatus;
            if (h != null) h(handle, state, RasError.Success);
        }
    }

    public class RasEntryCollection
    {
        private readonly List<RasEntry> entries;
        internal RasEntryCollection(List<RasEntry> entries) { this.entries = entries; }
        public int Count { get { return entries.Count; } }
        public RasEntry this[int index] { get { return entries[index]; } }
    }

    public class Ras
    {
        private static readonly List<RasEntry> phonebook = new List<RasEntry>();

        public static DeviceInfo[] Devices
        {
            get { return new[] { new DeviceInfo("Unimodem on COM2:", "modem") }; }
        }

        public static RasEntryCollection Entries
        {
            get { lock (phonebook) return new RasEntryCollection(new List<RasEntry>(phonebook)); }
        }

        public static void CreateEntry(RasEntry entry, RasDialParams dialParams)
        {
            lock (phonebook)
            {
                phonebook.RemoveAll(e => e.Name == entry.Name);
                phonebook.Add(entry);
            }
        }
    }
}

namespace OpenNETCF.Net.NetworkInformation
{
    public enum IPStatus { Success = 0, Unknown = -1 }

    public class PingReply
    {
        internal PingReply(IPStatus status) { Status = status; }
        public IPStatus Status { get; private set; }
    }

    public class Ping : IDisposable
    {
        private readonly System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();

        public PingReply Send(string hostNameOrAddress)
        {
            System.Net.NetworkInformation.PingReply r = ping.Send(hostNameOrAddress);
            return new PingReply(r.Status == System.Net.NetworkInformation.IPStatus.Success ? IPStatus.Success : IPStatus.Unknown);
        }

        public void Dispose() { ping.Dispose(); }
    }
}
