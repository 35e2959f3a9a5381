// Stand-in for FS.NetDCU.CanPort, the CAN driver of the Windows CE board (a device, not rebuilt).
// Only the members the charger program uses. The frames cross this machine's loopback as UDP:
//
//   port "CIDn:" receives on 127.0.0.1:(BASE + 10*n) and sends to 127.0.0.1:(BASE + 10*n + 1),
//   BASE = 47000, or the environment variable CANSTUB_BASE.
//   CID1: (power board) receives on 47010, sends to 47011; CID2: (vehicle) 47020 / 47021.
//
//   Datagram: id (4 bytes, little endian), flags (1 byte: bit 0 = extended 29-bit frame),
//   length (1 byte, 0..8), then the data bytes.
//
// Another process (a test, or a person playing the vehicle or the power board) sends frames to
// the receive port and reads what the program transmits on the send port. All CanPort objects
// of one port name share one socket and one event queue, like handles of one device.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace FS.NetDCU
{
    public class CanPortException : Exception
    {
        public CanPortException(string message, int reason) : base(message) { Reason = reason; }
        public int Reason { get; private set; }
    }

    public class CanPort
    {
        public const int ERROR_FILE_NOT_FOUND = 2;
        public const int ERROR_ACCESS_DENIED = 5;
        public const int ERROR_INVALID_HANDLE = 6;
        public const int ERROR_NOT_READY = 21;
        public const int ERROR_WRITE_FAULT = 29;
        public const int ERROR_INVALID_PARAMETER = 87;
        public const int ERROR_INVALID_NAME = 123;
        private const int ERROR_NO_MORE_ITEMS = 259;
        private const int QueueLimit = 1024;

        public enum ErrorCode
        {
            ERROR_FILE_NOT_FOUND = CanPort.ERROR_FILE_NOT_FOUND,
            ERROR_ACCESS_DENIED = CanPort.ERROR_ACCESS_DENIED,
            ERROR_INVALID_HANDLE = CanPort.ERROR_INVALID_HANDLE,
            ERROR_NOT_READY = CanPort.ERROR_NOT_READY,
            ERROR_WRITE_FAULT = CanPort.ERROR_WRITE_FAULT,
            ERROR_INVALID_PARAMETER = CanPort.ERROR_INVALID_PARAMETER,
            ERROR_INVALID_NAME = CanPort.ERROR_INVALID_NAME,
        }

        public static class Error { public const int NONE = 0; }

        [Flags]
        public enum CanAccess : uint { READ = 0x80000000, WRITE = 0x40000000 }

        public enum CanMode { NORMAL = 0, CONFIGURATION = 1 }
        public enum CAN_MODE { Normal = 0, Configuration = 1 }

        public enum CanTransmitFormat { Std = 0, STANDARD_FORMAT = 0, StandardData = 0, EXTENDED_FORMAT = 1, Spec2_0BFrame = 1, ValtarexCanExtend = 1 }
        public enum CAN_TRANSMIT_FORMAT { Std = 0, Ext = 1 }

        [Flags]
        public enum CanEventFlags : uint
        {
            EV_RECEIVE = 0x001, EV_TRANSMIT = 0x002, EV_WARNING = 0x004, EV_ERROR = 0x008,
            EV_ARBIT_LOST = 0x010, EV_OVERRUN = 0x020, EV_DEVICE_CHANGED = 0x040, EV_PASSIVE = 0x080,
            EV_ENTERING_STANDBY = 0x100, EV_LEAVING_STANDBY = 0x200, ReceiveBufferFull = 0x400, EV_ALL = 0x7FF,
            CAN_DATA = EV_RECEIVE, CAN_TX = EV_TRANSMIT, CAN_WARN = EV_WARNING, CAN_ERR = EV_ERROR,
            CAN_LOST = EV_ARBIT_LOST, CAN_OVR = EV_OVERRUN, CAN_DEVCHG = EV_DEVICE_CHANGED, CAN_STOP = EV_PASSIVE,
            CAN_STANDBY_ON = EV_ENTERING_STANDBY, CAN_STANDBY_OFF = EV_LEAVING_STANDBY,
        }

        public enum CAN_EVENT_FLAGS : uint { Rx1OK = 0x001, Tx0OK = 0x002, Warning = 0x004, Errors = 0x008, RxOverload = 0x020 }

        public enum CanCommand { ResetAllChannels = 1 }

        public struct CanProperties { public uint version; public string name; }
        public struct CanAcceptanceFilter { public uint code; public uint mask; }
        public struct CanData { public uint id; public byte[] msg; }
        public struct CanEvent { public CanEventFlags event_type; public int lost; public CanData data; }

        private class Device
        {
            public string Name;
            public UdpClient Socket;
            public IPEndPoint Peer;
            public readonly Queue<CanEvent> Events = new Queue<CanEvent>();
            public CanEventFlags Mask = CanEventFlags.EV_ALL;
            public CanAcceptanceFilter Filter;
            public uint Baudrate;
            public int Lost;
            public Thread Reader;
        }

        private static readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
        private readonly Device dev;

        public CanPort(string port, CanAccess access)
        {
            string name = port.ToUpperInvariant();
            int n;
            if (!name.StartsWith("CID") || !name.EndsWith(":") || !int.TryParse(name.Substring(3, name.Length - 4), out n))
                throw new CanPortException("No such CAN port: " + port, ERROR_FILE_NOT_FOUND);
            lock (devices)
            {
                if (!devices.TryGetValue(name, out dev))
                {
                    int basePort = 47000;
                    int.TryParse(Environment.GetEnvironmentVariable("CANSTUB_BASE"), out basePort);
                    if (basePort == 0) basePort = 47000;
                    UdpClient socket;
                    try { socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, basePort + 10 * n)); }
                    catch (SocketException) { throw new CanPortException("CAN port busy: " + port, ERROR_ACCESS_DENIED); }
                    dev = new Device { Name = name, Socket = socket, Peer = new IPEndPoint(IPAddress.Loopback, basePort + 10 * n + 1) };
                    devices[name] = dev;
                }
            }
        }

        public void ReadProperties(ref CanProperties properties)
        {
            properties.version = 1;
            properties.name = dev.Name + " " + dev.Baudrate / 1000 + " kbit/s (loopback stand-in)";
        }

        public void SetCanMode(CanMode mode) { }
        public void SetBaudrate(uint baudrate) { dev.Baudrate = baudrate; }
        public void SetDefaultFrameFormat(CanTransmitFormat format) { }
        public void HandleErrorsViaReturn(bool viaReturn) { }
        public void ReadAcceptanceFilter(ref CanAcceptanceFilter filter) { filter = dev.Filter; }
        public void WriteAcceptanceFilter(ref CanAcceptanceFilter filter) { dev.Filter = filter; }
        public void GetCommMask(ref CanEventFlags mask) { mask = dev.Mask; }
        public void SetCommMask(CanEventFlags mask) { dev.Mask = mask; }

        public void Init()
        {
            lock (dev)
            {
                if (dev.Reader != null) return;
                dev.Reader = new Thread(Receive) { IsBackground = true, Name = dev.Name };
                dev.Reader.Start();
            }
        }

        public void SetCommand(CanCommand command)
        {
            lock (dev) { dev.Events.Clear(); dev.Lost = 0; }
        }

        public int WriteTransmitData(CanTransmitFormat format, uint id, int remote, int length, byte[] data)
        {
            if (length < 0 || length > 8 || data == null || data.Length < length) return ERROR_INVALID_PARAMETER;
            byte[] datagram = new byte[6 + length];
            BitConverter.GetBytes(id).CopyTo(datagram, 0);
            datagram[4] = (byte)(format == CanTransmitFormat.EXTENDED_FORMAT ? 1 : 0);
            datagram[5] = (byte)length;
            Array.Copy(data, 0, datagram, 6, length);
            try { dev.Socket.Send(datagram, datagram.Length, dev.Peer); }
            catch (SocketException) { return ERROR_WRITE_FAULT; }
            return Error.NONE;
        }

        public int ReadEventData(ref CanEvent canEvent)
        {
            lock (dev)
            {
                if (dev.Events.Count == 0) return ERROR_NO_MORE_ITEMS;
                canEvent = dev.Events.Dequeue();
                return Error.NONE;
            }
        }

        public int WaitCommEvent(ref CanEventFlags mask)
        {
            lock (dev)
            {
                while (dev.Events.Count == 0) Monitor.Wait(dev);
                mask = dev.Events.Peek().event_type;
            }
            return Error.NONE;
        }

        private void Receive()
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] d;
                try { d = dev.Socket.Receive(ref from); }
                catch (SocketException) { continue; }
                if (d.Length < 6 || d[5] > 8 || d.Length < 6 + d[5]) continue;
                CanEvent ev = new CanEvent { event_type = CanEventFlags.EV_RECEIVE, data = new CanData { id = BitConverter.ToUInt32(d, 0), msg = new byte[8] } };
                Array.Copy(d, 6, ev.data.msg, 0, d[5]);
                lock (dev)
                {
                    if ((dev.Mask & CanEventFlags.EV_RECEIVE) == 0) continue;
                    if (dev.Events.Count >= QueueLimit) { dev.Lost++; continue; }
                    ev.lost = dev.Lost;
                    dev.Lost = 0;
                    dev.Events.Enqueue(ev);
                    Monitor.PulseAll(dev);
                }
            }
        }
    }
}
