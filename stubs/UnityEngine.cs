// Stand-in for the Unity engine: what it would show is written out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;

		public static T FindObjectOfType<T>()
		{
			// Inactive objects are searched too in this stub, unlike Unity, whose FindObjectOfType
			// skips them.
			return GameObject.scene.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
		}
	}

	public class Component : Object {

		public GameObject gameObject;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component { }

	public class GameObject : Object {

		internal static readonly List<GameObject> scene = new();

		readonly List<Component> components = new();

		public bool activeInHierarchy = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value)
		{
			activeInHierarchy = value;
			if (value)
				Console.WriteLine(name + " shown");
		}

		public static GameObject Find(string name)
		{
			return scene.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// A method that no component has is skipped silently here, unlike Unity, which logs an
		/// error by default.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public enum KeyCode { Escape }

	public static class Input {

		public static KeyCode? keyDown;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}
	}

	public static class PlayerPrefs {

		const string file = "PlayerPrefs.txt";

		static readonly Dictionary<string, int> values = File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new();

		public static int GetInt(string key)
		{
			return values.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application {

		public static int loadedLevel;

		public static void LoadLevel(int index)
		{
			GameObject.scene.Clear();
			loadedLevel = index;
			Console.WriteLine("level " + index + " loaded");
		}
	}

	public class AudioSource : Component {

		public void Play()
		{
			Console.WriteLine("sound " + gameObject.name);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {

		/// <summary>
		/// Text is only written out, not kept or readable, unlike Unity's Text.
		/// </summary>
		public string text { set { System.Console.WriteLine(value); } }
	}
}
