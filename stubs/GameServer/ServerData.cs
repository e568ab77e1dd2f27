// Stand-in for the game's servers: its data file. Plain JSON:
//   "web":    path -> body of the answer
//   "policy": the socket policy (optional, allows every port when missing)
//   "game":   request message number -> list of replies { "msg": number, "args": [ { type: value } ] }
// A type is byte, short, ushort, int, long or string, or the name of a protocol type (a record,
// list or enum), written with that type's METHODS writer; a record is a JSON object by field name,
// a list a JSON array, an enum its member name. Missing fields take their empty value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using VirtualWorld;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Load parses the JSON once and encodes every reply into its final byte array at that point,
    /// so an unknown type or a missing writer throws during Load, not while serving. Encode writes
    /// the Int16 message number, then each arg object's properties in order, so one object may hold
    /// several typed values. Names other than the six plain types are resolved as protocol types.
    /// Their _Write method on METHODS is found by reflection and given a value that Convert builds
    /// recursively: records field by field, and lists by the element type ItemType picks. Replies
    /// hands back a new empty list for message numbers the file lacks.
    /// </summary>
    public class ServerData
    {
        const string DefaultPolicy = "<?xml version=\"1.0\"?><cross-domain-policy><allow-access-from domain=\"*\" to-ports=\"*\"/></cross-domain-policy>";

        static readonly Assembly protocolTypes = typeof(METHODS).Assembly;

        public Dictionary<string, string> Web = new Dictionary<string, string>();
        public string Policy = DefaultPolicy;
        Dictionary<short, List<byte[]>> replies = new Dictionary<short, List<byte[]>>();

        public static ServerData Load(string file)
        {
            ServerData data = new ServerData();
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
            {
                JsonElement root = doc.RootElement;
                JsonElement e;
                if (root.TryGetProperty("web", out e))
                {
                    foreach (JsonProperty p in e.EnumerateObject())
                    {
                        data.Web[p.Name] = p.Value.GetString();
                    }
                }
                if (root.TryGetProperty("policy", out e))
                {
                    data.Policy = e.GetString();
                }
                if (root.TryGetProperty("game", out e))
                {
                    foreach (JsonProperty p in e.EnumerateObject())
                    {
                        List<byte[]> list = new List<byte[]>();
                        foreach (JsonElement reply in p.Value.EnumerateArray())
                        {
                            list.Add(Encode(reply));
                        }
                        data.replies[short.Parse(p.Name)] = list;
                    }
                }
            }
            return data;
        }

        // 回复的消息 (没有时为空表)
        public List<byte[]> Replies(short msgNO)
        {
            List<byte[]> list;
            return replies.TryGetValue(msgNO, out list) ? list : new List<byte[]>();
        }

        static byte[] Encode(JsonElement reply)
        {
            InStream Is = new InStream();
            Is.WriteShort(reply.GetProperty("msg").GetInt16());
            JsonElement args;
            if (reply.TryGetProperty("args", out args))
            {
                foreach (JsonElement arg in args.EnumerateArray())
                {
                    foreach (JsonProperty p in arg.EnumerateObject())
                    {
                        Write(Is, p.Name, p.Value);
                    }
                }
            }
            return Is.GetByteStream();
        }

        static void Write(InStream Is, string type, JsonElement v)
        {
            switch (type)
            {
                case "byte": Is.WriteByte(v.GetByte()); return;
                case "short": Is.WriteShort(v.GetInt16()); return;
                case "ushort": Is.WriteUShort(v.GetUInt16()); return;
                case "int": Is.WriteInt(v.GetInt32()); return;
                case "long": Is.WriteLong(v.GetInt64()); return;
                case "string": Is.WriteString(v.GetString()); return;
            }
            Type t = protocolTypes.GetType("protocol." + type);
            if (t == null)
            {
                throw new InvalidDataException("unknown type " + type);
            }
            MethodInfo writer = typeof(METHODS).GetMethod(type + "_Write", new Type[] { typeof(InStream), t });
            if (writer == null)
            {
                throw new InvalidDataException("no writer for " + type);
            }
            writer.Invoke(null, new object[] { Is, Convert(v, t) });
        }

        // JSON 值 -> 协议类型的值; 缺少的 (null) 取空值, 列表为空表
        static object Convert(JsonElement? v, Type t)
        {
            bool has = v.HasValue && v.Value.ValueKind != JsonValueKind.Null;
            if (t == typeof(string))
            {
                return has ? v.Value.GetString() : string.Empty;
            }
            if (t.IsEnum)
            {
                if (!has) return Activator.CreateInstance(t);
                return v.Value.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.Value.GetString()) : Enum.ToObject(t, v.Value.GetInt32());
            }
            if (t.IsPrimitive)
            {
                if (!has) return Activator.CreateInstance(t);
                if (t == typeof(bool)) return v.Value.GetBoolean();
                if (t == typeof(float) || t == typeof(double)) return System.Convert.ChangeType(v.Value.GetDouble(), t);
                return System.Convert.ChangeType(v.Value.GetInt64(), t);
            }
            if (typeof(IList).IsAssignableFrom(t))
            {
                IList list = (IList)Activator.CreateInstance(t);
                if (has)
                {
                    Type item = ItemType(t);
                    foreach (JsonElement e in v.Value.EnumerateArray())
                    {
                        list.Add(Convert(e, item));
                    }
                }
                return list;
            }
            object obj = Activator.CreateInstance(t);
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                JsonElement fv = default(JsonElement);
                bool hasfield = has && v.Value.TryGetProperty(f.Name, out fv);
                f.SetValue(obj, Convert(hasfield ? fv : (JsonElement?)null, f.FieldType));
            }
            return obj;
        }

        // 列表的元素类型: 带类型的索引器, 或 XxxList 对应的 XxxInfo, 或基本类型的列表 (PtAdList 的元素是 PtKeyValueInfo)
        static Type ItemType(Type list)
        {
            PropertyInfo indexer = list.GetProperty("Item", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (indexer != null && indexer.PropertyType != typeof(object))
            {
                return indexer.PropertyType;
            }
            string name = list.Name;
            Type info = protocolTypes.GetType("protocol." + name.Substring(0, name.Length - 4) + "Info");
            if (info != null)
            {
                return info;
            }
            switch (name)
            {
                case "PtByteList": return typeof(byte);
                case "PtStringList": return typeof(string);
                case "PtLongList": return typeof(long);
                case "PtAdList": return typeof(PtKeyValueInfo);
                default: return typeof(int);
            }
        }
    }
}
