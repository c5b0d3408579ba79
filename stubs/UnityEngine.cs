// Stand-in for the Unity engine, with only the members called here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine;

public class GameObject
{
	public string name;
	public bool activeSelf = true;
	public Transform transform;
	List<Component> componentes = new();

	public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
	public void SetActive(bool value)
	{
		activeSelf = value;
		Console.WriteLine(name + (value ? " shown" : " hidden"));
	}
	public T AddComponent<T>() where T : Component, new()
	{
		T componente = new() { gameObject = this };
		componentes.Add(componente);
		return componente;
	}
	/// <summary>
	/// Looks only at this object's components; Unity also searches children.
	/// </summary>
	public T GetComponentInChildren<T>() => componentes.OfType<T>().FirstOrDefault();
	public void SendMessage(string methodName)
	{
		foreach (Component componente in componentes)
			componente.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(componente, null);
	}
}

public class Component
{
	public GameObject gameObject;
	public string name => gameObject.name;
	public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
}

public class Transform : Component { }

public class MonoBehaviour : Component
{
	public void StartCoroutine(IEnumerator routine)
	{
		// Runs the routine on its own thread, not on Unity's main loop.
		new Thread(() =>
		{
			while (routine.MoveNext())
				if (routine.Current is WaitForSeconds espera) Thread.Sleep((int)(espera.seconds * 1000));
		}).Start();
	}
}

public record WaitForSeconds(float seconds);

public static class PlayerPrefs
{
	const string archivo = "PlayerPrefs.txt";
	static Dictionary<string, int> valores = (File.Exists(archivo) ? File.ReadAllLines(archivo) : [])
		.Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));

	public static int GetInt(string key) => valores.GetValueOrDefault(key);
	public static void SetInt(string key, int value)
	{
		valores[key] = value;
		// Writes the file at once; Unity saves on Save or on quit.
		File.WriteAllLines(archivo, valores.Select(p => p.Key + "=" + p.Value));
		Console.WriteLine(key + "=" + value);
	}
}

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
	public static void LogError(object message) => Console.Error.WriteLine(message);
}

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public record struct Color(float r, float g, float b)
{
	public static Color magenta => new(1, 0, 1);
	public static Color white => new(1, 1, 1);
}

public class Material { public Color color; }

public class SkinnedMeshRenderer : Component { public Material material = new(); }
