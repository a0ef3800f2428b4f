/*
 * Carries one decoded message: its MessageHead plus an optional raw byte array and parsed object.
 * These are exposed both as properties and through Head and ToArray for ICommand.
 */
using System;

namespace Sellelio.Unity.Net.Client
{
	public class ProtobufCommand : IDisposable, ICommand
	{
		protected MessageHead head;

		protected byte[] array;

		protected object obj;

		public ProtobufCommand()
		{
		}

		public ProtobufCommand(MessageHead head)
		{
			this.head = head;
		}

		public ProtobufCommand(MessageHead head, object obj) : this(head)
		{
			this.obj = obj;
		}

		public ProtobufCommand(MessageHead head, byte[] array) : this(head)
		{
			this.array = array;
		}

		public ProtobufCommand(MessageHead head, byte[] array, object obj) : this(head, array)
		{
			this.obj = obj;
		}

		public MessageHead MessageHead
		{
			get
			{
				return this.head;
			}
			set
			{
				this.head = value;
			}
		}

		public object Object
		{
			get
			{
				return this.obj;
			}
			set
			{
				this.obj = value;
			}
		}

		public byte[] Array
		{
			get
			{
				return this.array;
			}
			set
			{
				this.array = value;
			}
		}

		public MessageHead Head()
		{
			return this.head;
		}

		/// <summary>
		/// Returns the stored array itself, not a copy.
		/// </summary>
		public byte[] ToArray()
		{
			return this.array;
		}

		/// <summary>
		/// Drops both references and forces a full garbage collection on every call, while head
		/// stays set.
		/// </summary>
		public void Dispose()
		{
			this.array = null;
			this.obj = null;
			GC.Collect();
		}
	}
}
