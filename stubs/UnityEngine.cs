// Stand-in for the Unity engine, which can't be had here: only the members that src/ and the start call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public enum KeyCode {
		Escape
	}

	public class MonoBehaviour {
		public GameObject gameObject;

		public T GetComponent<T>() where T : MonoBehaviour {
			return gameObject.GetComponent<T>();
		}
	}

	public class GameObject {
		// The loaded scene's objects.
		internal static List<GameObject> scene=new List<GameObject>();
		List<MonoBehaviour> components=new List<MonoBehaviour>();
		public string name,tag;
		public bool activeSelf=true;

		public GameObject(string name) {
			this.name=name;
			scene.Add(this);
		}

		/// <summary>
		/// Unlike Unity, whose Find returns only active objects, this stub also finds objects made
		/// inactive with SetActive.
		/// </summary>
		public static GameObject Find(string name) {
			return scene.Find(g => g.name==name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return scene.Find(g => g.tag==tag);
		}

		public T GetComponent<T>() where T : MonoBehaviour {
			return (T)components.Find(c => c is T);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component=new T();
			component.gameObject=this;
			components.Add(component);
			return component;
		}

		public void SetActive(bool value) {
			activeSelf=value;
		}

		public void SendMessage(string methodName) {
			foreach(MonoBehaviour c in components) {
				c.GetType().GetMethod(methodName,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic)?.Invoke(c,null);
			}
		}
	}

	public static class Input {
		// The key held down this frame, set by the host.
		public static KeyCode? keyDown;

		public static bool GetKeyDown(KeyCode key) {
			return keyDown==key;
		}
	}

	public static class Time {
		public static float timeScale=1;
	}

	public static class Application {
		// The build's scene list, set by the host.
		public static string[] levels;
		public static int loadedLevel;
		public static string loadedLevelName;

		/// <summary>
		/// Here the scene list is cleared at once, while Unity finishes loading a new scene only
		/// after the current frame.
		/// </summary>
		public static void LoadLevel(int index) {
			if(index<0 || index>=levels.Length) {
				Console.WriteLine("No level "+index);
				return;
			}
			loadedLevel=index;
			loadedLevelName=levels[index];
			GameObject.scene.Clear();
		}

		public static void LoadLevel(string name) {
			LoadLevel(Array.IndexOf(levels,name));
		}

		public static void Quit() {
			Console.WriteLine("Application.Quit: the application quits");
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string,float> values=new Dictionary<string,float>();

		public static int GetInt(string key) {
			return (int)GetFloat(key);
		}

		public static float GetFloat(string key) {
			values.TryGetValue(key,out float value);
			return value;
		}

		public static void SetInt(string key,int value) {
			values[key]=value;
		}

		public static void SetFloat(string key,float value) {
			values[key]=value;
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}
}
