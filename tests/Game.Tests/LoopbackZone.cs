using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Display;
using Xunit;

// The client's zone connections, made by TcpConnectionManager, to a loopback listener of the test's own: one stream a
// level, from which a test reads the frames the client wrote.
static class LoopbackZone
{
    public static List<NetworkStream> Connect(TcpListener listener, params Level[] levels)
    {
        listener.Start();
        TcpConnectionManager net = TcpConnectionManager.GetInstance();
        net.ResetAll();
        List<NetworkStream> streams = new List<NetworkStream>();
        foreach (Level level in levels)
        {
            bool? connected = null;
            net.RegisterTcpConnect(level, "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            net.RequestConnect(level, ok => connected = ok);
            for (DateTime end = DateTime.Now.AddSeconds(10); connected == null && DateTime.Now < end; Thread.Sleep(10))
            {
                net.Tick();
            }
            Assert.True(connected == true);
            streams.Add(listener.AcceptTcpClient().GetStream());
        }
        return streams;
    }
}
