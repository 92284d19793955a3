using LitJson;
using UnityEngine;
using SLua;

namespace DorvoVik
{
    // 版本信息，资源部分由LocalResCheck设置
    [CustomLuaClass]
    public class CodeVersion
    {
        public static bool RELEASE;
        public static bool Is_Split;
        public static string StrPlat;
        public static bool RES_UP;
        public static int RES_NUMBER;
        public static JsonData RES_JSON;

        public static string APP_VERSION
        {
            get { return Application.version; }
        }

        /// <summary>
        /// The app version as one number, two digits a part: 1.2.3 gives 10203.
        /// </summary>
        public static int APP_NUMBER
        {
            get
            {
                int number = 0;
                foreach (int part in SplitVersion(APP_VERSION))
                {
                    number = number * 100 + part;
                }
                return number;
            }
        }

        /// <summary>
        /// "1.2.3" gives {1,2,3}; a part that is no number gives 0, null or empty an empty array.
        /// </summary>
        public static int[] SplitVersion(string version)
        {
            if (string.IsNullOrEmpty(version)) { return new int[0]; }
            string[] parts = version.Split('.');
            int[] numbers = new int[parts.Length];
            for (int i = 0; i < parts.Length; ++i)
            {
                int.TryParse(parts[i], out numbers[i]);
            }
            return numbers;
        }

        /// <summary>
        /// a minus b at the first part where they differ, missing parts counting 0; 0 when equal.
        /// </summary>
        public static int Subtract(string a, string b)
        {
            int[] va = SplitVersion(a);
            int[] vb = SplitVersion(b);
            for (int i = 0; i < va.Length || i < vb.Length; ++i)
            {
                int x = i < va.Length ? va[i] : 0;
                int y = i < vb.Length ? vb[i] : 0;
                if (x != y) { return x - y; }
            }
            return 0;
        }
    }
}
