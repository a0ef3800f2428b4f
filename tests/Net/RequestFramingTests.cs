/*
 * Frames a client request as the client socket does and passes it to the package handler's receive
 * side. It checks that module 23, command 2 and the serialized value come back as a single
 * command. The body is written starting SEND_BUFFER_NOENCRYPT_HEAD_EXT_LEN bytes into the buffer,
 * leaving that room at the front of the buffer handed to TO_buffer.
 */
using System.IO;
using HeroEraProto;
using ProtoBuf;
using Sellelio.Unity.Net.Client;
using Xunit;

namespace Tests.Net
{
    public class RequestFramingTests
    {
        [Fact]
        public void A_request_framed_by_the_client_socket_decodes_whole_through_DoDecode()
        {
            var handler = GoogleProtobufNetPackageHandlerA.GetInstance();
            handler.Add(23, new CProtoBufferDecode_MainSystem());
            var client = new AsyncUnitySocketClient("127.0.0.1", true);
            var buffer = new byte[GlobalData.NET_BUFFER_SEND_LEN];
            var output = new MemoryStream(buffer, GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_EXT_LEN, buffer.Length - GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_EXT_LEN);
            Serializer.Serialize(output, new UpdateInstallCtoS { game_music = 9, beijing_music = 1 });
            var packet = client.TO_buffer(output, new MessageHead(23, 2), buffer);
            client.Dispose();

            var commands = handler.Put(packet, 0, packet.Length);
            Assert.Single(commands);
            Assert.Equal(23, commands[0].Head().ModuleID);
            Assert.Equal(2, commands[0].Head().CommandId);
            // The request is serialized as UpdateInstallCtoS but decoded under this id as
            // UpdateInstallStoC, so game_music 9 is read through that type.
            Assert.Equal(9, ((UpdateInstallStoC)((ProtobufCommand)commands[0]).Object).game_music);
        }
    }
}
