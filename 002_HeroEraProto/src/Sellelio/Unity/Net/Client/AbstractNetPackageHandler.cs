using System;
using System.Collections.Generic;

// The game server's stand-in (stubs/GameServer) reads and writes the same frames with this packing.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GameServer")]

namespace Sellelio.Unity.Net.Client
{
    /// <summary>
    /// Frames what the socket receives: each packet starts with its content length (two bytes), and
    /// DoDecode reads one whole packet's content from the buffer. A packet split across receives
    /// waits in the buffer for the rest; several packets in one receive are all decoded.
    /// </summary>
    public abstract class AbstractNetPackageHandler : NetPackageHandler
    {
        protected NetBuffer buffer = new NetBuffer();

        private readonly object bufferLock = new object();

        public List<ICommand> Put(byte[] data, int offset, int count)
        {
            lock (bufferLock)
            {
                buffer.Write(data, offset, count);
                return Decode();
            }
        }

        /// <summary>Drops what an earlier connection left in the buffer (a packet cut off as it closed).</summary>
        public void Clear()
        {
            lock (bufferLock)
            {
                buffer = new NetBuffer();
            }
        }

        public List<ICommand> Decode()
        {
            List<ICommand> commands = new List<ICommand>();
            lock (bufferLock)
            {
                while (buffer.Available >= GlobalData.NET_PACKAGE_LEN)
                {
                    int contentLength = buffer.PeekUInt16();
                    if (buffer.Available < GlobalData.NET_PACKAGE_LEN + contentLength)
                    {
                        break;
                    }
                    buffer.ReadUInt16();
                    int end = buffer.Position + contentLength;
                    ICommand command = DoDecode(contentLength);
                    // A packet that DoDecode drops part way is still skipped whole.
                    buffer.Position = end;
                    if (command != null)
                    {
                        commands.Add(command);
                    }
                }
                buffer.Compact();
            }
            return commands;
        }

        /// <summary>Reads one packet's content (contentLength bytes) from the buffer.</summary>
        protected abstract ICommand DoDecode(int contentLength);

        /// <summary>The receive buffer, read in the byte order the packets are written in.</summary>
        public class NetBuffer
        {
            private byte[] data = new byte[GlobalData.NET_BUFFER_RECEIVE_LEN];
            private int position;
            private int length;

            public int Position
            {
                get { return position; }
                set { position = value; }
            }

            public int Available
            {
                get { return length - position; }
            }

            public void Write(byte[] bytes, int offset, int count)
            {
                if (length + count > data.Length)
                {
                    Array.Resize(ref data, Math.Max(data.Length * 2, length + count));
                }
                Array.Copy(bytes, offset, data, length, count);
                length += count;
            }

            /// <summary>Drops what has been read.</summary>
            public void Compact()
            {
                int left = Math.Max(0, length - position);
                Array.Copy(data, Math.Min(position, length), data, 0, left);
                length = left;
                position = 0;
            }

            public ushort PeekUInt16()
            {
                return BitConverter.ToUInt16(data, position);
            }

            public byte ReadByte()
            {
                return data[position++];
            }

            public ushort ReadUInt16()
            {
                ushort value = BitConverter.ToUInt16(data, position);
                position += 2;
                return value;
            }

            public uint ReadUInt32()
            {
                uint value = BitConverter.ToUInt32(data, position);
                position += 4;
                return value;
            }

            public byte[] ReadBytes(int count)
            {
                byte[] bytes = new byte[count];
                Array.Copy(data, position, bytes, 0, count);
                position += count;
                return bytes;
            }

            public uint[] ReadXXTeaKeyArray()
            {
                uint[] keys = new uint[GlobalData.XXTEA_KEY_ARRAY_LEN];
                for (int i = 0; i < keys.Length; i++)
                {
                    keys[i] = ReadUInt32();
                }
                return keys;
            }
        }
    }
}
