// Stand-in for the radio on its programming cable. It keeps one parameter block per
// ParameterType as a radio's memory would and answers reads and writes from it. Every reply is
// 6 header bytes of this stand-in's own framing followed by the payload.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SerialTool
{
    public class UserDevice
    {
        private readonly Dictionary<ParameterType, SortedDictionary<byte, byte[]>> memory = new Dictionary<ParameterType, SortedDictionary<byte, byte[]>>();

        public UserDevice()
        {
            // A fresh radio holds only its serial number, so no password has been set.
            byte[] sn = new byte[Cps.CommonBaseInfoLenTable[(int)CommonBaseInfo_Enum.RADIO_SN]];
            byte[] text = Encoding.ASCII.GetBytes("ST2026000001");
            sn[0] = (byte)text.Length;
            Array.Copy(text, 0, sn, 1, text.Length);
            Block(ParameterType.COMMONBASE_TYPE).Add((byte)CommonBaseInfo_Enum.RADIO_SN, sn);
        }

        private SortedDictionary<byte, byte[]> Block(ParameterType ptype)
        {
            if (!memory.ContainsKey(ptype))
                memory.Add(ptype, new SortedDictionary<byte, byte[]>());
            return memory[ptype];
        }

        private static byte[] Reply(byte command, List<byte> payload)
        {
            byte[] header = { 0x5a, 0xa5, command, 0x00, (byte)(payload.Count >> 8), (byte)payload.Count };
            return header.Concat(payload).ToArray();
        }

        /// <summary>
        /// Payload: the type and channel, then each stored entry as its id and its bytes, in id
        /// order.
        /// </summary>
        public byte[] FW_READ(ParameterType ptype, byte ch)
        {
            List<byte> payload = new List<byte> { (byte)ptype, ch };
            foreach (KeyValuePair<byte, byte[]> entry in Block(ptype))
            {
                payload.Add(entry.Key);
                payload.AddRange(entry.Value);
            }
            return Reply(0x01, payload);
        }

        /// <summary>
        /// frame is the type, the channel, then entries of an id and as many bytes as the id's
        /// length in CommonBaseInfoLenTable. All entries are stored and the answer is RSP_TYPE,
        /// RSP_OK; a frame that does not parse changes nothing and gets no answer.
        /// </summary>
        public byte[] FW_WRITE(byte[] frame)
        {
            if (frame == null || frame.Length < 2)
                return null;
            Dictionary<byte, byte[]> entries = new Dictionary<byte, byte[]>();
            int ptr = 2;
            while (ptr < frame.Length)
            {
                byte id = frame[ptr];
                if (id >= Cps.CommonBaseInfoLenTable.Length || ptr + 1 + Cps.CommonBaseInfoLenTable[id] > frame.Length)
                    return null;
                entries[id] = frame.Skip(ptr + 1).Take(Cps.CommonBaseInfoLenTable[id]).ToArray();
                ptr += 1 + Cps.CommonBaseInfoLenTable[id];
            }
            SortedDictionary<byte, byte[]> block = Block((ParameterType)frame[0]);
            foreach (KeyValuePair<byte, byte[]> entry in entries)
            {
                block[entry.Key] = entry.Value;
            }
            return Reply(0x02, new List<byte> { (byte)ParameterType.RSP_TYPE, (byte)RespResult_Enum.RSP_OK });
        }
    }
}
