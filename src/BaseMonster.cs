/*
 * Two Lua-exposed components pass animation events, by integer index, to a callback that Lua
 * assigns, and clear it on destroy. BaseHero also creates two non-looping AudioSources in Awake,
 * hands one out by type, and switches its skinned mesh between a gray shader and the material's
 * own shader. Use ChangeModleShader to swap materials, so that the restore shader stays current.
 */
using System;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class BaseHero : MonoBehaviour
{
    public GameObject[] _skillPoints;
    public ParticleSystem[] _effects;
    public GameObject[] _bullets;
    public GameObject[] _shotpoints;

    public Action<int> _luaFunCallback;
    AudioSource _audiocom;
    AudioSource _audiocomskill;

    Shader selfShader;
    public Material[] _mat;
    public SkinnedMeshRenderer _skin; 

    void Awake()
    {
        Animator ani = GetComponent<Animator>();
        if (ani != null)
        {
            // AlwaysAnimate keeps the animator, and with it AniEvent, running while the model is
            // off-screen.
            ani.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        }
        _audiocom = gameObject.AddComponent<AudioSource>();
        _audiocomskill = gameObject.AddComponent<AudioSource>();
        _audiocom.playOnAwake = false;
        _audiocom.loop = false;
        _audiocomskill.playOnAwake = false;
        _audiocomskill.loop = false;
        if(_skin == null)
        {
            _skin = transform.GetComponentInChildren<SkinnedMeshRenderer>();
        }

        // With no shared material, selfShader stays null and ChangeShader does nothing until
        // ChangeModleShader.
        if (_skin.sharedMaterial != null)
        {
            selfShader = _skin.sharedMaterial.shader;
        }
    }

    /// <summary>
    /// Type 1 returns the general source; any other value, including 0, returns the skill source.
    /// </summary>
    public AudioSource GetAudioCom(int _type)
    {
        if (_type == 1)
        {
            return _audiocom;
        }
        else
        {
            return _audiocomskill;
        }

    }



    // Use this for initialization
    void Start()
    {

    }

    public void SetAudio()
    {
        // Only the skill source follows the time scale, e.g. timeScale 0.5 plays skill sounds at
        // half pitch.
        _audiocomskill.pitch = Time.timeScale;
    }

    public void AniEvent(int index)
    {
        if (_luaFunCallback != null)
        {
            _luaFunCallback(index);
        }
    }

    void OnDestroy()
    {
        // Dropping the Lua delegate means no animation event reaches Lua after destruction.
        _luaFunCallback = null;

        if (_audiocom != null)
        {
            _audiocom.Stop();
            _audiocom.clip = null;
        }
        if (_audiocomskill != null)
        {
            _audiocomskill.Stop();
            _audiocomskill.clip = null;
        }
    }

    public void ChangeModleShader(int id)
    {
        _skin.sharedMaterial = _mat[id]; 
        // ChangeShader(false) gives the new material back its own shader.
        selfShader = _mat[id].shader;
    }

    public void ChangeShader(bool bchange)
    {
        if(selfShader != null)
        {
            // This edits the shared material, so every renderer using that material turns gray or
            // is restored too.
            _skin.sharedMaterial.shader = bchange ? Shader.Find("Custom/GrayImages") : selfShader;
        }
    }
}

[CustomLuaClass]
public class BaseMonster : MonoBehaviour
{
    public Action<int> _luaFunCallback;

    void Start()
    {
        Animator ani = GetComponent<Animator>();
        if (ani != null)
        {
            ani.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        }
    }

    public void AniEvent(int index)
    {
        if (_luaFunCallback != null)
        {
            _luaFunCallback(index);
        }
    }

    void OnDestroy()
    {
        _luaFunCallback = null;
    }
}
