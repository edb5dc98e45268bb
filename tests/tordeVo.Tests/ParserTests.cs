/*
 * Unit tests of the information element parser, the DRI parser and the WLAN error mapping. They
 * load no world and sit outside the World collection.
 */
using System.Collections.Generic;
using System.Linq;
using tordeVo;
using wclDri;
using Xunit;

namespace tordeVo.Tests
{
    public class ParserTests
    {
        [Fact]
        public void InformationElementsSplitAndFilter()
        {
            // SSID "abc", an empty supported rates element, a vendor element and a truncated one.
            byte[] Raw = { 0x00, 3, (byte)'a', (byte)'b', (byte)'c', 0x01, 0, 0xDD, 2, 0x11, 0x22, 0x00, 5, 0x01 };
            var Parser = new tordeVoInformationElementParser();

            // Each element is id, length, data. The last one claims 5 bytes with only 1 left and
            // is dropped, and the zero-length element comes back with null Data instead of an
            // empty array.
            Assert.Equal(0, Parser.ExtractInformationElements(Raw, out tordeVoInformationElement[] All));
            Assert.Equal(new[] { tordeVoInformationElementId.eidSsid, tordeVoInformationElementId.eidSuppRates,
                tordeVoInformationElementId.eidVendorSpecific }, All.Select(e => e.Id));
            Assert.Equal("abc", System.Text.Encoding.ASCII.GetString(All[0].Data));
            Assert.Null(All[1].Data);
            Assert.Equal(new byte[] { 0x11, 0x22 }, All[2].Data);

            Assert.Equal(0, Parser.ExtractInformationElements(tordeVoInformationElementId.eidSsid, Raw, out tordeVoInformationElement[] Ssids));
            Assert.Single(Ssids);
            // Filtering by an id that is not present still returns 0, with a null array rather
            // than an empty one.
            Assert.Equal(0, Parser.ExtractInformationElements(tordeVoInformationElementId.eidTim, Raw, out tordeVoInformationElement[] None));
            Assert.Null(None);
        }

        // A vendor element of the ASD OUI (FA:0B:BC, type 0x0D): message counter, then a message
        // pack of Count 25-byte messages.
        private static byte[] DriElement(byte Oui0, int Count)
        {
            // The length byte after 0xDD is filled in below, and the first OUI byte is the
            // caller's choice. Each message starts with a byte whose high nibble is its index and
            // low nibble is 2, followed by 24 zero bytes.
            var Ie = new List<byte> { 0xDD, 0, Oui0, 0x0B, 0xBC, 0x0D, 0x07, 0xF2, 25, (byte)Count };
            for (int i = 0; i < Count; i++)
            {
                Ie.Add((byte)((i << 4) | 2));
                Ie.AddRange(new byte[24]);
            }
            // The length counts every byte after the first two: for 3 messages that is 10 + 75 − 2
            // = 83.
            Ie[1] = (byte)(Ie.Count - 2);
            return Ie.ToArray();
        }

        [Fact]
        public void DriParserSplitsTheAsdMessagePack()
        {
            var Parser = new tordeVoDriParser();
            var Messages = new List<wclDriMessage>();

            Assert.Equal(0, Parser.ParseDriMessages(DriElement(0xFA, 3), Messages));
            // The message types 0, 1 and 2 match the high nibbles written by DriElement.
            Assert.Equal(new byte[] { 0, 1, 2 }, Messages.Select(m => m.MessageType));
            Assert.All(Messages, m => Assert.Equal(25, m.Raw.Length));

            // Another OUI is no remote ID element: the earlier messages are cleared, none added.
            Assert.Equal(0, Parser.ParseDriMessages(DriElement(0xFB, 3), Messages));
            Assert.Empty(Messages);
            // A null list gives a nonzero code rather than an exception.
            Assert.Equal(0x00010000, Parser.ParseDriMessages(DriElement(0xFA, 1), null));
        }

        [Fact]
        public void DecodeWlanErrorMapsWin32Codes()
        {
            // 0 stays 0, while each Win32 or WLAN code maps to its own library code.
            Assert.Equal(0, Converter.DecodeWlanError(0));
            Assert.Equal(0x00021004, Converter.DecodeWlanError(5));
            Assert.Equal(0x00021009, Converter.DecodeWlanError(87));
            Assert.Equal(135424, Converter.DecodeWlanError(0x40420110));
            Assert.Equal(0x0002100E, Converter.DecodeWlanError(0x40420010));
        }
    }
}
