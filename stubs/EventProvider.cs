// Stand-in for the operating system's event tracing provider (System.Diagnostics.Eventing), which
// .NET on Linux lacks. Called members only: it writes each event it gets, with its decoded data,
// to System.Diagnostics.Trace.
using System;
using System.Text;

namespace System.Diagnostics.Eventing
{
	/// <summary>Describes an event; of its values only the id is read.</summary>
	public struct EventDescriptor
	{
		public EventDescriptor(int id, byte version, byte channel, byte level, byte opcode, int task, long keywords)
		{
			EventId = id;
		}

		public int EventId { get; }
	}

	/// <summary>An event provider that writes its events to System.Diagnostics.Trace.</summary>
	public class EventProvider
	{
		public EventProvider(Guid providerGuid)
		{
			ProviderId = providerGuid;
		}

		public Guid ProviderId { get; }

		public bool IsEnabled()
		{
			return true;
		}

		/// <summary>
		/// Writes the event; data points at dataCount entries of 16 bytes: a pointer to the value,
		/// its size in bytes, and a reserved field. Each value is decoded as a UTF-16 string.
		/// </summary>
		protected unsafe bool WriteEvent(ref EventDescriptor eventDescriptor, int dataCount, IntPtr data)
		{
			var text = new StringBuilder();
			text.Append("Event ").Append(eventDescriptor.EventId).Append(" of ").Append(ProviderId);
			byte* entry = (byte*)data;
			for (int i = 0; i < dataCount; i++, entry += 16)
			{
				char* value = (char*)*(ulong*)entry;
				int size = *(int*)(entry + 8);
				int length = size / 2;
				if (length > 0 && value[length - 1] == '\0')
					length--;
				text.Append(i == 0 ? ": " : ", ").Append(new string(value, 0, length));
			}
			Trace.WriteLine(text.ToString());
			return true;
		}
	}
}
