using System.Collections;

namespace LitJson
{
    /// <summary>
    /// The members of JsonData that Lua calls. A value that is not a JsonData is wrapped in one.
    /// </summary>
    public static class JsonDataLua
    {
        extension(JsonData)
        {
            // An empty JSON object.
            public static JsonData New()
            {
                JsonData data = new JsonData();
                data.SetJsonType(JsonType.Object);
                return data;
            }
        }

        private static JsonData Wrap(object value)
        {
            return value as JsonData ?? new JsonData(value);
        }

        // The keyed Add that the binding calls, as IDictionary.Add.
        public static void Add(this JsonData self, string key, object value)
        {
            ((IDictionary)self).Add(key, Wrap(value));
        }

        public static void LuaAddList(this JsonData self, object value)
        {
            self.Add(Wrap(value));
        }

        public static void LuaAddElement(this JsonData self, string key, object value)
        {
            self[key] = Wrap(value);
        }

        // null when the index is out of range.
        public static JsonData LuaGetIndex(this JsonData self, int index)
        {
            return self.IsArray && index >= 0 && index < self.Count ? self[index] : null;
        }

        // null when the key is absent.
        public static JsonData LuaGetJson(this JsonData self, string key)
        {
            return self.IsObject && self.ContainsKey(key) ? self[key] : null;
        }

        public static void LuaSetJson(this JsonData self, string key, string value)
        {
            self[key] = value;
        }

        // The JSON indented for a file.
        public static string ToJsonFile(this JsonData self)
        {
            JsonWriter writer = new JsonWriter();
            writer.PrettyPrint = true;
            self.ToJson(writer);
            return writer.ToString();
        }
    }
}
