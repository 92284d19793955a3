using UnityEngine;
using UnityEngine.UI;
using SLua;

namespace DorvoVik.Utils
{
    // 提供给lua的辅助方法
    [CustomLuaClass]
    public static class LuaHelper
    {
        /// <summary>
        /// The first touch's position, else the mouse position.
        /// </summary>
        public static Vector2 touchPosition
        {
            get { return Input.touchCount > 0 ? Input.GetTouch(0).position : (Vector2)Input.mousePosition; }
        }

        // Puts a sprite of the whole texture on the transform's Image.
        public static void SetSprite(Transform trans, Texture2D tex)
        {
            Image image = trans.GetComponent<Image>();
            if (image == null || tex == null) { return; }
            image.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        }

        public static string RichText(string text, string color)
        {
            return "<color=#" + color + ">" + text + "</color>";
        }
    }
}
