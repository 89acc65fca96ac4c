/*
 * Frames a protobuf message for sending. The message id and the serialized bytes go into a
 * ByteBuffer, and its output is written after an Int32 length prefix.
 */
using Google.Protobuf;
using MMLib.Network;
using System.IO;

namespace BELVOLOR.BattleServer
{
    class MessageHelper
    {
        public static byte[] GetPackedData(int msgId, IMessage protoData, MemoryStream ms)
        {
            byte[] data = protoData.ToByteArray();

            #region 
            ByteBuffer buffer = new ByteBuffer();
            buffer.WriteInt(msgId);
            buffer.WriteBytes(data);
            byte[] sendData = buffer.ToBytes();

            BinaryWriter writer = new BinaryWriter(ms);
            int length = sendData.Length;
            writer.Write(length);
            writer.Write(sendData);
            writer.Flush();
            #endregion

            // ToArray returns the stream's entire contents, so the caller must empty the stream
            // first, as RemoteClient.Send does.
            return ms.ToArray();
        }
    }
}
