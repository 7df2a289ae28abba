// Stand-in for the Unity engine: the members that the plug-in calls, and a call that runs a frame.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class Object
    {
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }

    public static class Resources
    {
        // this stand-in holds no assets
        public static Object Load(string path)
        {
            return null;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }

    public class Texture2D : Object
    {
        private readonly int width;
        private readonly int height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        // a PNG image of the texture's size, its pixels blank (RGBA 0)
        public byte[] EncodeToPNG()
        {
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
            {
                // each row: filter type 0, then 4 bytes a pixel
                zlib.Write(new byte[height * (1 + width * 4)]);
            }
            byte[] header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8;
            header[9] = 6;
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            WriteChunk(png, "IHDR", header);
            WriteChunk(png, "IDAT", pixels.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void WriteChunk(Stream png, string type, byte[] data)
        {
            byte[] chunk = new byte[data.Length + 12];
            BinaryPrimitives.WriteInt32BigEndian(chunk, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, chunk, 4);
            data.CopyTo(chunk, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < chunk.Length - 4; i++)
            {
                crc ^= chunk[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            BinaryPrimitives.WriteUInt32BigEndian(chunk.AsSpan(chunk.Length - 4), ~crc);
            png.Write(chunk);
        }
    }

    public class MonoBehaviour : Object
    {
        private static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();

        public MonoBehaviour()
        {
            live.Add(this);
        }

        // runs one frame as Unity's player loop does: Update on each live MonoBehaviour
        public static void RunFrame()
        {
            // Every MonoBehaviour ever constructed gets Update here, unlike Unity, which skips
            // disabled or destroyed components.
            foreach (MonoBehaviour behaviour in live.ToArray())
            {
                MethodInfo update = behaviour.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (update != null)
                {
                    update.Invoke(behaviour, null);
                }
            }
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// The name is ignored in this stub, unlike Unity, which gives the new GameObject that
        /// name.
        /// </summary>
        public GameObject(string name)
        {
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            // This stub builds the component on its own, attached to no GameObject, unlike Unity,
            // which adds it to this object.
            return new T();
        }
    }
}
