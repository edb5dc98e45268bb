// Stand-in for the vendor drone remote ID library (wclDri): the ASD (ASTM F3411) decoder splits
// the payload of a remote ID information element into its 25-byte messages.
using System;
using System.Collections.Generic;

namespace wclDri
{
    // One remote ID message: its type (high nibble of the first byte), protocol version (low
    // nibble) and the 25 bytes as sent.
    public class wclDriMessage
    {
        public wclDriMessage(byte[] Raw)
        {
            this.Raw = Raw;
        }

        public byte MessageType { get { return (byte)(Raw[0] >> 4); } }
        public byte ProtocolVersion { get { return (byte)(Raw[0] & 0x0F); } }
        public byte[] Raw { get; }
    }

    public class wclDriAsdParser
    {
        public const int MESSAGE_SIZE = 25;
        public const byte MESSAGE_PACK = 0x0F;

        // Data starts with the message counter, then either one message or a message pack: a
        // header byte of type 0xF, the message size, the message count and the messages.
        public int Parse(byte[] Data, List<wclDriMessage> Messages)
        {
            if (Data == null || Messages == null)
                return wclCommon.wclErrors.WCL_E_INVALIDARG;
            if (Data.Length < 1 + MESSAGE_SIZE)
                return wclCommon.wclErrors.WCL_E_INVALIDARG;

            int Pos = 1;
            if (Data[Pos] >> 4 != MESSAGE_PACK)
            {
                Messages.Add(new wclDriMessage(Slice(Data, Pos)));
                return wclCommon.wclErrors.WCL_E_SUCCESS;
            }

            if (Data.Length < Pos + 3 || Data[Pos + 1] != MESSAGE_SIZE)
                return wclCommon.wclErrors.WCL_E_INVALIDARG;
            int Count = Data[Pos + 2];
            Pos += 3;
            for (int i = 0; i < Count && Pos + MESSAGE_SIZE <= Data.Length; i++, Pos += MESSAGE_SIZE)
                Messages.Add(new wclDriMessage(Slice(Data, Pos)));
            return wclCommon.wclErrors.WCL_E_SUCCESS;
        }

        private static byte[] Slice(byte[] Data, int Pos)
        {
            byte[] Message = new byte[MESSAGE_SIZE];
            Array.Copy(Data, Pos, Message, 0, MESSAGE_SIZE);
            return Message;
        }
    }
}
