// 代替Unity的场景文件：四个场景里的物体、组件、检视器里的字段和按钮的OnClick
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Player {
	static GameObject New(string name, GameObject parent = null) {
		GameObject go = new GameObject(name);
		// Only the reference is set, and positions stay independent of the parent, whereas Unity
		// moves a child with its parent's transform.
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	static Button NewButton(string name, Action onClick, GameObject parent = null) {
		Button button = New(name, parent).AddComponent<Button>();
		button.onClick = onClick;
		return button;
	}

	static GameObject NewText(string name, string text, GameObject parent = null) {
		GameObject go = New(name, parent);
		go.AddComponent<Text>().text = text;
		return go;
	}

	//带Esc退出提示的ButtonOnClicked，Start和Finish场景用
	static ButtonOnClicked NewButtonOnClicked() {
		// Awake runs inside AddComponent, before quitLabel is assigned below, whereas Unity sets a
		// scene object's inspector fields before calling Awake.
		ButtonOnClicked main = New("ButtonOnClicked").AddComponent<ButtonOnClicked>();
		main.quitLabel = NewText("QuitLabel", "Press Esc again to quit");
		main.quitLabel.AddComponent<QuitlController>();
		main.quitLabel.SetActive(false);
		return main;
	}

	//场景0
	static void BuildStart() {
		ButtonOnClicked main = NewButtonOnClicked();
		NewButton("StartButton", main.LoadLevel01);
		NewButton("OptionsButton", main.SetOptions);
	}

	//场景3
	static void BuildOptions() {
		SetOption set = New("SetOption").AddComponent<SetOption>();
		foreach (Action a in new Action[] { set.SetNum10, set.SetNum100, set.SetNum1k, set.SetNum1w, set.SetAdd, set.SetReduce, set.SetCheng, set.SetChu, set.GoBack })
			NewButton(a.Method.Name, a);
	}

	//场景1
	static void BuildGame() {
		New("PositionDefine").AddComponent<PositionDefine>();
		GameObject questionText = NewText("ImageQuestionText", "");
		QuestionController question = New("QuestionController").AddComponent<QuestionController>();
		question.imageQuestionText = questionText;
		question.textAnswer = new GameObject[4];
		Action[] onClicks = { question.OnClickAnswer0, question.OnClickAnswer1, question.OnClickAnswer2, question.OnClickAnswer3 };
		for (int i = 0; i < 4; i++) {
			GameObject answer = NewButton("Answer" + i, onClicks[i]).gameObject;
			answer.AddComponent<ButtonAnswerController>();
			answer.AddComponent<AnswerController>().answerNo = i;
			NewText("Text", "", answer);
			question.textAnswer[i] = answer;
		}
		// Bare named objects with no sound or image data, unlike Unity's loaded assets.
		question.winAudio = new AudioClip { name = "win" };
		question.loseAudio = new AudioClip { name = "lose" };

		question.escape = New("Escape");
		question.escape.AddComponent<Image>();
		EscapeController escape = question.escape.AddComponent<EscapeController>();
		NewButton("Continue", escape.EscapeContinue, question.escape);
		NewButton("Exit", escape.EscapeExit, question.escape);
		question.escape.SetActive(false);

		GameObject penguin = New("Penguin");
		penguin.transform.position = new Vector3(0, -2, 0);     //在冰块上面
		penguin.AddComponent<Image>();
		PenguinController penguinController = penguin.AddComponent<PenguinController>();
		penguinController.penguin01 = new Sprite { name = "penguin01" };
		penguinController.penguin02 = new Sprite { name = "penguin02" };

		GameObject iceAll = New("IceAll");
		iceAll.AddComponent<IceAllController>();
		for (int x = 0; x < 6; x++)
			for (int y = 0; y < 4; y++)
				New("Ice" + x + y, iceAll).AddComponent<IceController>().sequence = new Vector2(x, y);

		New("IslandBig").AddComponent<IslandBigController>();
		Button islandFinish = NewButton("IslandFinish", penguinController.OnFinish);
		islandFinish.interactable = false;
		islandFinish.gameObject.AddComponent<IslandFinishController>();
		NewText("Timer", "0").AddComponent<Timer>();

		//预制体：不在场景里
		GameObject water = New("Water");
		water.AddComponent<WaterMove>();
		Engine.scene.Remove(water);
		New("WaterController").AddComponent<WaterController>().water = water;
	}

	//场景2
	static void BuildFinish() {
		NewText("TimeMessage", "").AddComponent<TimeResult>();
		NewButton("Again", NewButtonOnClicked().LoadLevel01);
	}
}
