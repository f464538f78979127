// Stand-in for DOTween: a tween puts its Transform at its end value at once.
using UnityEngine;

namespace DG.Tweening;

public enum Ease { Linear, InBack }
public enum RotateMode { Fast }

public class Tweener
{
	public Tweener SetEase(Ease ease) => this;
}

public static class Tweens
{
	public static Tweener DOMove(this Transform t, Vector3 to, float duration)
	{
		t.position = to;
		return new();
	}

	public static Tweener DOLocalMove(this Transform t, Vector3 to, float duration)
	{
		t.localPosition = to;
		return new();
	}

	public static Tweener DORotate(this Transform t, Vector3 to, float duration, RotateMode mode)
	{
		t.eulerAngles = to;
		return new();
	}
}
