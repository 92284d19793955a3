/*
 * Tells a sideways scroll apart from an upward pull on a list item. If Lua's operatelock is off, a
 * drag under 16 units up scrolls the list and lifts the item. At 16 units the item hides
 * off-screen and fires starttouch, then movetouch on each drag and endtouch on release. If locked,
 * or no PLua exists, every drag goes to scrollRect.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DorvoVik;
using DorvoVik.Utils;
using UnityEngine.UI;
using SLua;
using UnityEngine.Events;

[CustomLuaClass]
public class HeroheadItem : MonoBehaviour, IBeginDragHandler, IDragHandler , IEndDragHandler
{
    [HideInInspector]
    public ScrollRect scrollRect;

    Vector2 beginpos;
    bool effect;

    public System.Action starttouch;
    public System.Action movetouch;
    public System.Action endtouch;
    public PLua pLua;
    bool bscroll;

    void Awake()
    {
        pLua = PLua.mIns;
    }



    void Update()
    {
        if (effect)
        {
            // If there are no touches, as with a mouse, DragOver runs on the first Update after
            // effect turns on.
            if (Input.touchCount > 0) {
                if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch (0).phase == TouchPhase.Stationary) {
                    return;
                } //mobile way
            }
            DragOver();
        }
    }


    /// <summary>
    /// Fires endtouch only while effect is on, so a second call does not repeat it; position and
    /// effect are always reset.
    /// </summary>
    void DragOver()
    {
        if (effect)
        {
            transform.localPosition = Vector2.zero;
            if (endtouch != null)
            {
                endtouch();
            }
        }
        transform.localPosition = Vector2.zero;
        effect = false;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Fixed for the whole gesture: true routes every event to scrollRect only.
        bscroll = pLua == null || pLua.operatelock;

        if (!bscroll)
        {
           effect = false;
           beginpos = LuaHelper.touchPosition;
        }
       

        if (scrollRect != null)
        {
            scrollRect.OnBeginDrag(eventData);
        }
           
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (bscroll)
        {
            if (scrollRect != null)
            {
                scrollRect.OnDrag(eventData);
            }
            return;
        }

        var pos = LuaHelper.touchPosition;


        float offsetY = pos.y - beginpos.y;

        if (effect)
        {
            if (movetouch != null)
            {
                movetouch();
            }
        }
        else
        {
            // Example: start y 100, now 110 gives offset 10, so the item rises 10 and the list
            // scrolls. At 116 effect starts. Downward offsets clamp to 0.
            if (offsetY >= 16)
            {
                effect = true;
                transform.localPosition = new Vector2(-10000, -10000);

                if (starttouch != null)
                {
                    starttouch();
                }
            }
            else
            {
                if (scrollRect != null)
                {
                    scrollRect.OnDrag(eventData);
                }
                transform.localPosition = new Vector2(0, offsetY >= 0 ? offsetY : 0);

            }
        }
            
    }

    public void OnEndDrag(PointerEventData eventData)
    {

        // scrollRect always gets the end event, because it also got the begin event.
        if (scrollRect != null)
        {
            scrollRect.OnEndDrag(eventData);
        }

        if (bscroll)
        {
            return;
        }


        DragOver();
    }
}
