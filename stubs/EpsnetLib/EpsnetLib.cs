// Stand-in for the controller's driver (the type library EpsnetLib) and for the controller behind it,
// neither of which can be had here. Each memory area of a station is one file in the working folder,
// PORT-STATION-AREA.bin: area 1 of station 1 on COM1 is COM1-1-1.bin. Bytes that were never written read as zero.
using System;
using System.IO;

namespace EpsnetLib
{
	public interface Epsnet
	{
		void SetConnection(string connection);
		void SetCurrentStationAddress(byte address);
		object Read(int area, int offset, int length);
		void Write(int area, int offset, object value);
	}

	public class EpsnetClass : Epsnet
	{
		private string port;
		private byte station;

		/// <summary>
		/// Takes the port from a connection text such as "serialPort:COM1/38400/8/2".
		/// </summary>
		public void SetConnection(string connection)
		{
			port = connection.Substring(connection.IndexOf(':') + 1).Split('/')[0];
		}

		public void SetCurrentStationAddress(byte address)
		{
			station = address;
		}

		private string AreaFile(int area)
		{
			return port + "-" + station + "-" + area + ".bin";
		}

		public object Read(int area, int offset, int length)
		{
			byte[] bytes = new byte[length];
			if (File.Exists(AreaFile(area)))
			{
				byte[] stored = File.ReadAllBytes(AreaFile(area));
				if (offset < stored.Length)
					Array.Copy(stored, offset, bytes, 0, Math.Min(length, stored.Length - offset));
			}
			return bytes;
		}

		/// <summary>
		/// Puts a float, or an int[] as 4 bytes a value, at the offset; the file grows as needed.
		/// </summary>
		public void Write(int area, int offset, object value)
		{
			byte[] bytes;
			if (value is float)
				bytes = BitConverter.GetBytes((float)value);
			else
			{
				int[] values = (int[])value;
				bytes = new byte[values.Length * 4];
				for (int i = 0; i < values.Length; i++)
					BitConverter.GetBytes(values[i]).CopyTo(bytes, i * 4);
			}
			using (FileStream stream = new FileStream(AreaFile(area), FileMode.OpenOrCreate))
			{
				stream.Position = offset;
				stream.Write(bytes, 0, bytes.Length);
			}
		}
	}
}
