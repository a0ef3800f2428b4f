/*
 * Builds packets the way the server sends them, using PacketBuilder with encryption on, module 23
 * and command 2. It feeds them to the package handler split across calls, in pairs, and mixed with
 * broken packets. Each test checks that Put returns exactly one decoded command for each whole,
 * valid packet. Music unwraps a command's UpdateInstallStoC to read the value its packet carried.
 */
using System.Collections.Generic;
using System.Linq;
using HeroEraProto;
using Sellelio.Unity.Net.Client;
using Xunit;

namespace Tests.Net
{
    /// <summary>
    /// The receive side of the packet layer: the package handler frames what arrives and decodes each
    /// whole packet with the module's decoder, in the packing the server sends.
    /// </summary>
    public class FramingTests
    {
        const ushort MainSystem = 23;
        const ushort Install = 2; // the main system decoder reads UpdateInstallStoC under this id

        static GoogleProtobufNetPackageHandlerA Handler()
        {
            var handler = GoogleProtobufNetPackageHandlerA.GetInstance();
            handler.Add(MainSystem, new CProtoBufferDecode_MainSystem());
            return handler;
        }

        static byte[] Packet(int music, ushort module = MainSystem)
        {
            var builder = new PacketBuilder { Encryption = true };
            // Music reads back only game_music; beijing_music carries music + 1.
            return builder.Build(module, Install, new UpdateInstallStoC { game_music = music, beijing_music = music + 1 });
        }

        static int Music(ICommand command)
        {
            return ((UpdateInstallStoC)((ProtobufCommand)command).Object).game_music;
        }

        [Fact]
        public void A_packet_split_across_two_receives_decodes_whole()
        {
            var handler = Handler();
            var packet = Packet(7);
            // Five bytes are not a whole packet, so Put returns nothing and must hold them until
            // the rest arrives from offset 5.
            Assert.Empty(handler.Put(packet, 0, 5));
            var commands = handler.Put(packet, 5, packet.Length - 5);
            Assert.Single(commands);
            Assert.Equal(MainSystem, commands[0].Head().ModuleID);
            Assert.Equal(Install, commands[0].Head().CommandId);
            Assert.Equal(7, Music(commands[0]));
        }

        [Fact]
        public void Two_packets_in_one_receive_both_decode()
        {
            var handler = Handler();
            var both = Packet(3).Concat(Packet(4)).ToArray();
            var commands = handler.Put(both, 0, both.Length);
            // Order is kept: the packet carrying 3 decodes before the one carrying 4.
            Assert.Equal(new[] { 3, 4 }, commands.Select(Music).ToArray());
        }

        [Fact]
        public void A_bad_checksum_or_an_unknown_module_is_dropped_and_the_next_packet_still_decodes()
        {
            var handler = Handler();
            var bad = Packet(1);
            bad[18] ^= 0x5a; // the checksum byte
            var unknown = Packet(2, 99);
            var all = bad.Concat(unknown).Concat(Packet(5)).ToArray();
            var commands = handler.Put(all, 0, all.Length);
            // Only 5 comes out: the corrupted packet and the one for unregistered module 99 give
            // no command, yet framing stays in step for the packet after them.
            Assert.Equal(new[] { 5 }, commands.Select(Music).ToArray());
        }
    }
}
