// 代替Unity引擎：当前场景、帧循环、时间、输入、场景切换、日志和声音
using System.Collections.Generic;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();        //已载入场景的物体
		public static List<MonoBehaviour> behaviours = new List<MonoBehaviour>(); //按创建顺序
		public static int levelToLoad = -1;                                   //下一帧前要载入的场景
		public static bool quit;

		//跑一帧：帧开始时激活的脚本，先Start一次，再Update
		public static void Frame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> active = behaviours.FindAll(b => b.gameObject.activeInHierarchy);
			foreach (MonoBehaviour b in active) {
				if (!b.gameObject.activeInHierarchy)
					continue;                   //这一帧里被删除或关掉的
				if (!b.started) {
					b.started = true;
					b.Call("Start");
				}
				b.Call("Update");
			}
			Input.keysDown.Clear();
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		public static List<KeyCode> keysDown = new List<KeyCode>();   //这一帧按下的键

		public static bool GetKeyDown(KeyCode key) {
			return keysDown.Contains(key);
		}
	}

	public static class Application {
		public static void LoadLevel(int index) {
			Engine.levelToLoad = index;
		}

		public static void Quit() {
			// Only raises a flag that Player.Run reads after the frame; Unity ends the running
			// application.
			Engine.quit = true;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			System.Console.WriteLine(message);
		}
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	//没有声卡，只打印声音的名字
	public class AudioSource : Behaviour {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			System.Console.WriteLine("(sound: " + clip.name + ")");
		}
	}

	public class RequireComponent : System.Attribute {
		/// <summary>
		/// The type is ignored, unlike Unity, which adds the required component along with the
		/// script.
		/// </summary>
		public RequireComponent(System.Type requiredComponent) {
		}
	}
}
