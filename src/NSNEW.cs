using System;
using System.IO;
using System.Linq;
using System.Reflection;

/// <summary>
/// Base of the packets a client sends: the packet's own instance fields are written in
/// declaration order, little-endian, with no padding.
/// </summary>
public class NSNEW
{
	public byte[] GetBytes()
	{
		var stream = new MemoryStream();
		var writer = new BinaryWriter(stream);
		var fields = GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).OrderBy(f => f.MetadataToken);
		foreach (var field in fields)
		{
			switch (Type.GetTypeCode(field.FieldType))
			{
			case TypeCode.Byte: writer.Write((byte)field.GetValue(this)); break;
			case TypeCode.UInt16: writer.Write((ushort)field.GetValue(this)); break;
			case TypeCode.UInt32: writer.Write((uint)field.GetValue(this)); break;
			case TypeCode.UInt64: writer.Write((ulong)field.GetValue(this)); break;
			default: throw new NotSupportedException(field.FieldType.Name);
			}
		}
		return stream.ToArray();
	}
}
