// Stand-in for the Unity engine, with a frame loop.
global using Vector3 = System.Numerics.Vector3;
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class Sprite { }

public class WaitForSeconds(float seconds)
{
	public float until = Engine.time + seconds;
}

public static class Screen
{
	public const int height = 1080;
}

public static class Random
{
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	/// <summary>
	/// Excludes max, unlike Unity's float Range, which can return max.
	/// </summary>
	public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class PlayerPrefs
{
	/// <summary>
	/// Values live only in memory for this run, unlike Unity, which saves them.
	/// </summary>
	static Dictionary<string, int> values = new();
	public static int GetInt(string key, int defaultValue) => values.GetValueOrDefault(key, defaultValue);
	public static void SetInt(string key, int value) => values[key] = value;
}

public class Transform
{
	public Vector3 localPosition, eulerAngles;
	public Transform parent;
	public List<Transform> children = new();

	public Vector3 position
	{
		// Adds only the parent's position, ignoring its rotation and scale, unlike Unity.
		get => localPosition + (parent?.position ?? default);
		set => localPosition = value - (parent?.position ?? default);
	}
}

public class GameObject
{
	public Transform transform = new();
	// Starts inactive, so a scene sets fields before OnEnable.
	public bool activeSelf;
	internal List<MonoBehaviour> components = new();

	public T AddComponent<T>() where T : MonoBehaviour, new()
	{
		components.Add(new T { gameObject = this });
		return (T)components[^1];
	}

	public void SetActive(bool value)
	{
		activeSelf = value;
		if (value)
			components.ForEach(c => c.Call("OnEnable"));
		else
			Engine.routines.RemoveAll(r => r.owner.gameObject == this);
	}
}

public class MonoBehaviour
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	/// <summary>
	/// Throws when no such component exists, where Unity returns null.
	/// </summary>
	public T GetComponent<T>() => gameObject.components.OfType<T>().First();
	internal object Call(string name) => GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
	public void StartCoroutine(IEnumerator routine) => Engine.routines.Add((this, routine));
	public void StartCoroutine(string name) => StartCoroutine((IEnumerator)Call(name));
	// Stops all: each script runs one.
	public void StopCoroutine(string name) => Engine.routines.RemoveAll(r => r.owner == this);
	public void Invoke(string name, float time) => Engine.timers.Add((Engine.time + time, () => Call(name)));
	public static void Destroy(GameObject obj, float time) => Engine.timers.Add((Engine.time + time, () => obj.transform.parent.children.Remove(obj.transform)));

	public static GameObject Instantiate(GameObject original, Transform parent)
	{
		// Copies only the local position, not components or children as Unity does.
		var copy = new GameObject { transform = { parent = parent, localPosition = original.transform.localPosition } };
		parent.children.Add(copy.transform);
		return copy;
	}
}

public static class Engine
{
	public static float time;
	internal static List<(MonoBehaviour owner, IEnumerator routine)> routines = new();
	internal static List<(float at, Action call)> timers = new();

	public static void Run(float seconds)
	{
		for (var end = time + seconds; time < end;)
		{
			time += 1 / 64f;
			routines.RemoveAll(r => !(r.routine.Current is WaitForSeconds w && w.until > time) && !r.routine.MoveNext());
			timers.FindAll(t => t.at <= time).ForEach(t => t.call());
			timers.RemoveAll(t => t.at <= time);
		}
	}
}
