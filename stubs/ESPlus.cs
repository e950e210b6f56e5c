// Stand-in for the ESPlus framework: see README.md.
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ESPlus.Application.CustomizeInfo;

namespace ESPlus.Application.CustomizeInfo
{
    public interface ICustomizeHandler
    {
        void HandleInformation(string sourceUserID, int informationType, byte[] info);
    }
}

namespace ESPlus.Rapid
{
    public interface IRapidServerEngine
    {
        RapidServerEngine CustomizeController { get; }
        void Initialize(int port, ICustomizeHandler handler);
    }

    public static class RapidEngineFactory
    {
        public static IRapidServerEngine CreateServerEngine()
        {
            return new RapidServerEngine();
        }
    }

    public class RapidServerEngine : IRapidServerEngine
    {
        private Hashtable writers = Hashtable.Synchronized(new Hashtable());

        public RapidServerEngine CustomizeController => this;

        public void Initialize(int port, ICustomizeHandler handler)
        {
            TcpListener listener = TcpListener.Create(port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client, handler)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private void Serve(TcpClient client, ICustomizeHandler handler)
        {
            string userID = client.Client.RemoteEndPoint.ToString();
            BinaryReader reader = new BinaryReader(client.GetStream());
            writers[userID] = new BinaryWriter(client.GetStream());
            try
            {
                while (true)
                {
                    handler.HandleInformation(userID, reader.ReadInt32(), reader.ReadBytes(reader.ReadInt32()));
                }
            }
            catch
            {
                client.Close();
                writers.Remove(userID);
            }
        }

        public void Send(string userID, int informationType, byte[] info)
        {
            BinaryWriter writer = (BinaryWriter)writers[userID];
            writer.Write(informationType);
            writer.Write(info.Length);
            writer.Write(info);
        }
    }
}
