/*
 * Writes a value tree to a file and reads it back. Each value is written as a one-byte tag
 * followed by its payload in BinaryWriter's little-endian format, and dictionaries recurse through
 * Write and Read. Reading relies on the same tag numbering as writing, so the Tag enum's member
 * order is part of the file format. Unsupported types throw NotSupportedException on write, and an
 * unknown tag throws InvalidDataException on read.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Talmenix
{
    /// <summary>
    /// 自己的二进制格式（.NET 10没有BinaryFormatter）：每个值前写一个类型标记。
    /// 支持null、基本类型、decimal、string、byte[]和Dictionary&lt;string, object&gt;（可嵌套）
    /// </summary>
    public static class BinaryUtility
    {
        /// <summary>
        /// Each member's value is the byte written: Null is 0, Bool is 1, and so on. Inserting or
        /// reordering members changes how existing files are read.
        /// </summary>
        private enum Tag : byte
        {
            Null, Bool, Byte, SByte, Char, Decimal, Double, Single, Int16, Int32, Int64,
            UInt16, UInt32, UInt64, String, Bytes, Dictionary
        }

        public static void SerializeBinary(string path, object obj)
        {
            // File.Create replaces any existing file, and disposing the writer flushes and closes
            // it even when Write throws.
            using (var writer = new BinaryWriter(File.Create(path)))
                Write(writer, obj);
        }

        public static T DeserializeBinary<T>(string path)
        {
            // The cast throws when the stored root is not a T.
            using (var reader = new BinaryReader(File.OpenRead(path)))
                return (T)Read(reader);
        }

        private static void Write(BinaryWriter w, object value)
        {
            switch (value)
            {
                case null: w.Write((byte)Tag.Null); break;
                case bool v: w.Write((byte)Tag.Bool); w.Write(v); break;
                case byte v: w.Write((byte)Tag.Byte); w.Write(v); break;
                case sbyte v: w.Write((byte)Tag.SByte); w.Write(v); break;
                // Stored as its 16-bit code unit instead of BinaryWriter's char encoding, so Read
                // takes it back with ReadUInt16.
                case char v: w.Write((byte)Tag.Char); w.Write((ushort)v); break;
                case decimal v: w.Write((byte)Tag.Decimal); w.Write(v); break;
                case double v: w.Write((byte)Tag.Double); w.Write(v); break;
                case float v: w.Write((byte)Tag.Single); w.Write(v); break;
                case short v: w.Write((byte)Tag.Int16); w.Write(v); break;
                case int v: w.Write((byte)Tag.Int32); w.Write(v); break;
                case long v: w.Write((byte)Tag.Int64); w.Write(v); break;
                case ushort v: w.Write((byte)Tag.UInt16); w.Write(v); break;
                case uint v: w.Write((byte)Tag.UInt32); w.Write(v); break;
                case ulong v: w.Write((byte)Tag.UInt64); w.Write(v); break;
                // BinaryWriter prefixes the UTF-8 bytes with their length as a 7-bit encoded
                // integer, which ReadString consumes.
                case string v: w.Write((byte)Tag.String); w.Write(v); break;
                // The length is an Int32 prefix. For example, a 3-byte array takes 1 tag byte + 4
                // + 3 = 8 bytes.
                case byte[] v: w.Write((byte)Tag.Bytes); w.Write(v.Length); w.Write(v); break;
                // Only string-to-object dictionaries match; a type such as Dictionary<string, int>
                // falls to the default case.
                case Dictionary<string, object> v:
                    w.Write((byte)Tag.Dictionary);
                    w.Write(v.Count);
                    foreach (var pair in v)
                    {
                        // Keys carry no tag because they are always strings.
                        w.Write(pair.Key);
                        Write(w, pair.Value);
                    }
                    break;
                default: throw new NotSupportedException("BinaryUtility: " + value.GetType());
            }
        }

        private static object Read(BinaryReader r)
        {
            switch ((Tag)r.ReadByte())
            {
                case Tag.Null: return null;
                case Tag.Bool: return r.ReadBoolean();
                case Tag.Byte: return r.ReadByte();
                case Tag.SByte: return r.ReadSByte();
                case Tag.Char: return (char)r.ReadUInt16();
                case Tag.Decimal: return r.ReadDecimal();
                case Tag.Double: return r.ReadDouble();
                case Tag.Single: return r.ReadSingle();
                case Tag.Int16: return r.ReadInt16();
                case Tag.Int32: return r.ReadInt32();
                case Tag.Int64: return r.ReadInt64();
                case Tag.UInt16: return r.ReadUInt16();
                case Tag.UInt32: return r.ReadUInt32();
                case Tag.UInt64: return r.ReadUInt64();
                case Tag.String: return r.ReadString();
                // ReadBytes returns fewer bytes if the stream ends early, rather than throwing.
                case Tag.Bytes: return r.ReadBytes(r.ReadInt32());
                case Tag.Dictionary:
                    var dictionary = new Dictionary<string, object>();
                    // The count is read first, and a negative count gives an empty dictionary. A
                    // duplicate key makes Add throw.
                    for (int i = r.ReadInt32(); i > 0; i--)
                        dictionary.Add(r.ReadString(), Read(r));
                    return dictionary;
                default: throw new InvalidDataException("BinaryUtility: unknown tag");
            }
        }
    }
}
