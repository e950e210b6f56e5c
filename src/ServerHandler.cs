/*
 * Handles client messages of type 100 by adding two 32-bit integers from the payload and sending
 * the sum back to the sender with the same type.
 */
using System;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Rapid;

namespace CSAdd
{
    partial class ServerHandler : ICustomizeHandler
    {
        private IRapidServerEngine serverEngine;
        public ServerHandler(IRapidServerEngine _serverEngine)
        {
            serverEngine = _serverEngine;
        }

        //处理客户端信息
        public void HandleInformation(string sourceUserID, int informationType, byte[] info)
        {
            if (informationType == 100)
            {
                // A shorter info array makes ToInt32 throw; for example, the little-endian bytes
                // 03 00 00 00 05 00 00 00 give 3 and 5.
                int left = BitConverter.ToInt32(info, 0);
                int right = BitConverter.ToInt32(info, 4);
                int result = left + right;
                byte[] data = BitConverter.GetBytes(result);
                serverEngine.CustomizeController.Send(sourceUserID, 100, data);
            }
        }
    }
}
