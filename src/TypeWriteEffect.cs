using System;
using UnityEngine;
using UnityEngine.UI;
using SLua;

/// <summary>
/// Shows a text on this object's Text one more character at a time.
/// </summary>
[CustomLuaClass]
public class TypeWriteEffect : MonoBehaviour
{
    private Text _text;
    private string _content = string.Empty;
    private int _speed;
    private float _elapsed;
    private bool _showing;
    private Action _onComplete;

    // speed 为每秒显示的字数，小于等于0时直接全部显示
    public void StartShow(string text, int speed, Action onComplete)
    {
        _text = GetComponent<Text>();
        _content = text ?? string.Empty;
        _speed = speed;
        _elapsed = 0;
        _onComplete = onComplete;
        _showing = true;
        _text.text = string.Empty;
        if (speed <= 0)
        {
            CompeleteShow();
        }
    }

    /// <summary>
    /// Shows the whole text at once; onComplete runs once, here or from Update.
    /// </summary>
    public void CompeleteShow()
    {
        if (!_showing) { return; }
        _showing = false;
        _text.text = _content;
        Action callback = _onComplete;
        _onComplete = null;
        if (callback != null)
        {
            callback();
        }
    }

    void Update()
    {
        if (!_showing) { return; }
        _elapsed += Time.deltaTime;
        int count = Math.Min((int)(_elapsed * _speed), _content.Length);
        _text.text = _content.Substring(0, count);
        if (count >= _content.Length)
        {
            CompeleteShow();
        }
    }
}
