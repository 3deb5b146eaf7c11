// 代替Unity的播放器：载入场景，跑帧，读入命令并打印看得见的东西
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static partial class Player {
	public static readonly string[] sceneNames = { "Start", "Game", "Finish", "Options" };
	static readonly Action[] builders = { BuildStart, BuildGame, BuildFinish, BuildOptions };
	public static int level;

	static void Main() {
		Load(0);
		Frame();
		Print();
		string line;
		while ((line = Console.ReadLine()) != null && Run(line))
			Print();
	}

	//旧场景的物体消失，搭出新场景
	public static void Load(int index) {
		// The old objects are only dropped from the lists: no OnDestroy runs, which Unity calls on
		// each object when a scene unloads.
		Engine.levelToLoad = -1;
		Engine.scene.Clear();
		Engine.behaviours.Clear();
		level = index;
		builders[index]();
	}

	public static void Frame() {
		if (Engine.levelToLoad >= 0)
			Load(Engine.levelToLoad);
		// Every frame counts exactly one sixtieth of a second; Unity measures the real time
		// between frames.
		Engine.Frame(1 / 60f);
	}

	//执行一条命令，再跑一帧；退出时返回false
	public static bool Run(string line) {
		string[] words = line.Trim().Split(' ', 2);
		float seconds = 0;
		if (words[0] == "quit")
			return false;
		if (words[0] == "click" && words.Length == 2)
			Click(words[1]);
		else if (words[0] == "esc")
			Input.keysDown.Add(KeyCode.Escape);
		else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			for (int i = Mathf.FloorToInt(seconds * 60); i > 0; i--)
				Frame();
		else {
			Console.WriteLine("commands: click NAME, esc, wait SECONDS, quit");
			return true;
		}
		Frame();
		return !Engine.quit;
	}

	//只有激活且可交互的按钮才响应
	static void Click(string name) {
		GameObject go = Engine.scene.Find(g => g.name == name && g.GetComponent<Button>() != null);
		if (go == null)
			Console.WriteLine("no button " + name);
		else if (!go.activeInHierarchy)
			Console.WriteLine(name + " is hidden");
		else if (!go.GetComponent<Button>().interactable)
			Console.WriteLine(name + " is disabled");
		else
			go.GetComponent<Button>().onClick();
	}

	static void Print() {
		Console.WriteLine("== " + sceneNames[level] + " ==");
		foreach (GameObject go in Engine.scene) {
			if (!go.activeInHierarchy)
				continue;
			if (go.GetComponent<Text>() != null)
				Console.WriteLine(Path(go.transform) + ": " + go.GetComponent<Text>().text);
			if (go.GetComponent<Button>() != null)
				Console.WriteLine("[" + go.name + "]" + (go.GetComponent<Button>().interactable ? "" : " (disabled)"));
		}
	}

	static string Path(Transform t) {
		return t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
	}
}
