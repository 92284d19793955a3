using System;
using System.Collections.Generic;
using DG.Tweening;
using SLua;
using UnityEngine;
using UnityEngine.UI;

[CustomLuaClass]
public class DoTweenEx : MonoBehaviour
{
	/// <summary>
	/// The sequence that chained calls append to and configure. Play sets it, and SetSequence can
	/// move it to a nested sequence.
	/// </summary>
	private Sequence temSeq;

	/// <summary>
	/// Callers number slots from 1, so index i lives at listSeq[i - 1].
	/// </summary>
	private List<Sequence> listSeq = new List<Sequence>();

	private void OnDestroy()
	{
		StopAll();
	}

	public DoTweenEx Play(int index)
	{
		// Passing Count + 1 adds a new slot; with 2 slots, Play(3) creates the third. An index
		// that is already used replaces that slot with a fresh sequence. Indices above Count + 1
		// change nothing, so temSeq stays on the previous sequence.
		if (index == listSeq.Count + 1)
		{
			temSeq = DOTween.Sequence();
			listSeq.Add(temSeq);
		}
		else if (index <= listSeq.Count)
		{
			temSeq = listSeq[index - 1];
			if (temSeq.IsPlaying())
			{
				// Kill(false) stops the old sequence without completing it, so its OnComplete
				// callback does not run.
				temSeq.Kill(false);
			}
			listSeq[index - 1] = DOTween.Sequence();
			temSeq = listSeq[index - 1];
		}
		return this;
	}

	/// <summary>
	/// The killed sequence stays in its slot, so Play(index) can later reuse the same number.
	/// </summary>
	public void Stop(int index)
	{
		if (index < 1 || index > listSeq.Count)
		{
			return;
		}
		Sequence sequence = listSeq[index - 1];
		if (sequence != null && sequence.IsPlaying())
		{
			sequence.Kill(false);
		}
	}

	public void StopAll()
	{
		foreach (Sequence item in listSeq)
		{
			if (item != null && item.IsPlaying())
			{
				item.Kill(false);
			}
		}
		// Clearing restarts numbering, so the next new sequence must be Play(1).
		listSeq.Clear();
	}

	private void SetTween(Tweener temp)
	{
		if (null != temSeq)
		{
			temSeq.Append(temp);
		}
	}

	private void SetSequence(Sequence temp)
	{
		if (null != temSeq)
		{
			temSeq.Append(temp);
		}
		temSeq = temp;
	}

	/// <summary>
	/// The type is cast straight to DOTween's LoopType. In DOTween, a count of -1 loops forever.
	/// </summary>
	public DoTweenEx SetLoops(int count, int type)
	{
		if (null != temSeq)
		{
			temSeq.SetLoops(count, (LoopType)type);
		}
		return this;
	}

	public DoTweenEx SetUpdate(bool b)
	{
		if (null != temSeq)
		{
			temSeq.SetUpdate(b);
		}
		return this;
	}

	public DoTweenEx SetEase(int ease)
	{
		if (null != temSeq)
		{
			temSeq.SetEase((Ease)ease);
		}
		return this;
	}

	public DoTweenEx SetRelative()
	{
		if (null != temSeq)
		{
			temSeq.SetRelative();
		}
		return this;
	}

	public DoTweenEx SetAutoKill(bool b)
	{
		if (null != temSeq)
		{
			temSeq.SetAutoKill(b);
		}
		return this;
	}

	public DoTweenEx SetDelay(float time)
	{
		if (null != temSeq)
		{
			temSeq.SetDelay(time);
		}
		return this;
	}

	/// <summary>
	/// Completes every tween that targets this transform, not only the current sequence.
	/// </summary>
	public DoTweenEx DOComplete()
	{
		transform.DOComplete();
		return this;
	}

	public DoTweenEx OnStepComplete(Action cb)
	{
		if (null != temSeq)
		{
			temSeq.OnStepComplete(delegate
			{
				if (cb != null)
				{
					cb();
				}
			});
		}
		return this;
	}

	/// <summary>
	/// Assigning the field replaces any callback set earlier on the same sequence.
	/// </summary>
	public DoTweenEx OnComplete(Action cb)
	{
		if (null != temSeq)
		{
			temSeq.onComplete = delegate
			{
				if (cb != null)
				{
					cb();
				}
			};
		}
		return this;
	}

	public DoTweenEx OnUpdate(Action cb)
	{
		if (null != temSeq)
		{
			temSeq.onUpdate = delegate
			{
				if (cb != null)
				{
					cb();
				}
			};
		}
		return this;
	}

	public DoTweenEx DOMoveX(float x, float time, bool b)
	{
		SetTween(transform.DOMoveX(x, time, b));
		return this;
	}

	public DoTweenEx DOMoveY(float y, float time, bool b)
	{
		SetTween(transform.DOMoveY(y, time, b));
		return this;
	}

	public DoTweenEx DOMoveZ(float z, float time, bool b)
	{
		SetTween(transform.DOMoveZ(z, time, b));
		return this;
	}

	public DoTweenEx DOLocalMoveX(float x, float time, bool b)
	{
		SetTween(transform.DOLocalMoveX(x, time, b));
		return this;
	}

	public DoTweenEx DOLocalMoveY(float y, float time, bool b)
	{
		SetTween(transform.DOLocalMoveY(y, time, b));
		return this;
	}

	public DoTweenEx DOLocalMoveZ(float z, float time, bool b)
	{
		SetTween(transform.DOLocalMoveZ(z, time, b));
		return this;
	}

	public DoTweenEx DOMove(Vector3 pos, float time, bool b)
	{
		SetTween(transform.DOMove(pos, time, b));
		return this;
	}

	public DoTweenEx DOAnchorPos(Vector3 pos, float time, bool b)
	{
		// Works only when this object's transform is a RectTransform.
		SetTween((transform as RectTransform).DOAnchorPos(pos, time, b));
		return this;
	}

	public DoTweenEx DOLocalMove(Vector3 pos, float time, bool b)
	{
		SetTween(transform.DOLocalMove(pos, time, b));
		return this;
	}

	public DoTweenEx DoJump(Vector3 pos, float time, bool b, float jumpPower = 1f, int jumps = 1)
	{
		SetSequence(transform.DOJump(pos, jumpPower, jumps, time, b));
		return this;
	}

	public DoTweenEx DoPath(Vector3[] path, float time)
	{
		// The path is a Catmull-Rom curve through the points in full 3D, with a curve resolution
		// of 10.
		SetTween(transform.DOPath(path, time, PathType.CatmullRom, PathMode.Full3D, 10));
		return this;
	}

	public DoTweenEx DOLocalJump(Vector3 pos, float time, bool b, float jumpPower = 1f, int jumps = 1)
	{
		SetSequence(transform.DOLocalJump(pos, jumpPower, jumps, time, b));
		return this;
	}

	public DoTweenEx DoScale(Vector3 value, float time)
	{
		SetTween(transform.DOScale(value, time));
		return this;
	}

	public DoTweenEx DOScaleX(float x, float time)
	{
		SetTween(transform.DOScaleX(x, time));
		return this;
	}

	public DoTweenEx DOScaleY(float y, float time)
	{
		SetTween(transform.DOScaleY(y, time));
		return this;
	}

	public DoTweenEx DOScaleZ(float z, float time)
	{
		SetTween(transform.DOScaleZ(z, time));
		return this;
	}

	public DoTweenEx DOSizeDelta(Vector2 value, float time)
	{
		RectTransform component = transform.GetComponent<RectTransform>();
		SetTween(component.DOSizeDelta(value, time));
		return this;
	}

	public DoTweenEx DoRotate(Vector3 value, float time)
	{
		SetTween(transform.DORotate(value, time));
		return this;
	}

	public DoTweenEx DoLocalRotate(Vector3 value, float time)
	{
		SetTween(transform.DOLocalRotate(value, time));
		return this;
	}

	public DoTweenEx DoSprFade(float a, float time)
	{
		SpriteRenderer component = transform.GetComponent<SpriteRenderer>();
		SetTween(component.DOFade(a, time));
		return this;
	}

	public DoTweenEx DoImgFade(float a, float time)
	{
		Image component = transform.GetComponent<Image>();
		SetTween(component.DOFade(a, time));
		return this;
	}

	public DoTweenEx DoTextFade(float a, float time)
	{
		Text component = transform.GetComponent<Text>();
		SetTween(component.DOFade(a, time));
		return this;
	}

	public DoTweenEx DoParentFade(float a, float time)
	{
		CanvasGroup component = transform.GetComponent<CanvasGroup>();
		SetTween(component.DOFade(a, time));
		return this;
	}

	/// <summary>
	/// A null mesh falls back to the first MeshRenderer on this object or its children. The key
	/// names the material color property that fades.
	/// </summary>
	public DoTweenEx DoMeshMaterialFade(MeshRenderer mesh, float a, float time, string key)
	{
		if (null == mesh)
		{
			mesh = transform.GetComponentInChildren<MeshRenderer>();
		}
		SetTween(mesh.material.DOFade(a, key, time));
		return this;
	}

	public DoTweenEx DOLookAt(Vector3 pos, float time, int flags, Vector3 targetpos)
	{
		SetTween(transform.DOLookAt(pos, time, (AxisConstraint)flags, targetpos));
		return this;
	}

	/// <summary>
	/// The tween's setter runs on each update. It reports every value other than endnum, possibly
	/// the same value several times, and reports endnum once through the over flag. For 0 to 3, cb
	/// may get 1, 1, 2, 3.
	/// </summary>
	public DoTweenEx DOToRiseNum(int initnum, int endnum, float time, Action<int> cb)
	{
		int number = initnum;
		bool over = false;
		SetTween(DOTween.To(() => number, delegate(int x)
		{
			number = x;
			if (!over && number != endnum && cb != null)
			{
				cb(number);
			}
			if (!over && number == endnum)
			{
				over = true;
				if (cb != null)
				{
					cb(endnum);
				}
			}
		}, endnum, time));
		return this;
	}

	public DoTweenEx DOSliderMove(float start, float over, float time, Action<float> cb)
	{
		Slider slider = transform.GetComponent<Slider>();
		SetTween(DOTween.To(() => start, delegate(float x)
		{
			// start and over use a 0 to 100 scale: x = 50 sets the slider to 0.5.
			slider.value = x / 100f;
			// A slider moving down (start > over) reaches the end at or below over.
			if ((start <= over ? x >= over : x <= over) && cb != null)
			{
				cb(over);
			}
		}, over, time));
		return this;
	}

	public DoTweenEx DoText(string endtext, float dur)
	{
		Text component = transform.GetComponent<Text>();
		SetTween(component.DOText(endtext, dur));
		return this;
	}

	public DoTweenEx DOScrollRectMove(ScrollRect scrollRect, Vector2 pos)
	{
		// Uses a fixed 0.5 second duration. ScrollRect normalized positions run from 0 to 1 per
		// axis.
		SetTween(DOTween.To(() => scrollRect.normalizedPosition, delegate(Vector2 x)
		{
			scrollRect.normalizedPosition = x;
		}, pos, 0.5f));
		return this;
	}

	public DoTweenEx ShakePosition(float dur, float strength, int vibrato, float randomness, bool fadeout)
	{
		// Needs a Camera on this GameObject, as does ShadeRotation below.
		Camera component = GetComponent<Camera>();
		SetTween(component.DOShakePosition(dur, strength, vibrato, randomness, fadeout));
		return this;
	}

	public DoTweenEx ShadeRotation(float dur, float strength, int vibrato, float randomness, bool fadeout)
	{
		Camera component = GetComponent<Camera>();
		SetTween(component.DOShakeRotation(dur, strength, vibrato, randomness, fadeout));
		return this;
	}

	public DoTweenEx ShakeTrans(Transform trans, float duration, Vector3 qiangdu)
	{
		// Shakes the given transform rather than this one. The strength is per axis, with vibrato
		// 10, randomness 90 and fade-out enabled.
		SetTween(trans.DOShakeRotation(duration, qiangdu, 10, 90f, true));
		return this;
	}
}
