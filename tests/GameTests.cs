/*
 * Drives the game end to end through the Player harness: each test starts from a freshly loaded
 * Start scene, types the same commands a user would (click, esc, wait), then reads scene objects
 * and the scripts' static fields. Run captures what a command printed, such as sound names or
 * disabled-button notices. Options passes through the Options scene and back, so the next game
 * uses the chosen range and operation. Tests that change these options choose SetAdd again before
 * they end.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//脚本的状态在静态字段里，测试一个接一个跑
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so every test begins here. quit is cleared
	/// because the Esc test leaves it set. The frame after Load lets the Start scene's scripts run
	/// Start.
	/// </summary>
	public GameTests() {
		Time.timeScale = 1;
		Engine.quit = false;
		Player.Load(0);
		Player.Frame();
	}

	/// <summary>
	/// Returns the first match in load order, hidden or not, or null. The Water prefab is taken out
	/// of the scene, so only its clones, named Water(Clone), can be found.
	/// </summary>
	static GameObject Find(string name) {
		return Engine.scene.Find(g => g.name == name);
	}

	static string Text(string name) {
		return Find(name).GetComponent<Text>().text;
	}

	static string[] Answers() {
		// Reads the Text child of each button in order Answer0 to Answer3, so an index here
		// matches QuestionController.numCorrect.
		return Enumerable.Range(0, 4).Select(i => Find("Answer" + i).transform.Find("Text").GetComponent<Text>().text).ToArray();
	}

	static bool AnswersOpen() {
		// True only when all four buttons are interactable, so false means at least one is locked.
		return Enumerable.Range(0, 4).All(i => Find("Answer" + i).GetComponent<Button>().interactable);
	}

	//执行命令并返回打印的东西
	static string Run(string command) {
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		// The bool result is dropped; tests check Engine.quit instead.
		Player.Run(command);
		Console.SetOut(console);
		return output.ToString();
	}

	/// <summary>
	/// The tests click StartButton afterwards, so they rely on GoBack leading back to the Start
	/// scene.
	/// </summary>
	static void Options(params string[] buttons) {
		Run("click OptionsButton");
		foreach (string button in buttons)
			Run("click " + button);
		Run("click GoBack");
	}

	[Fact]
	public void StartButtonOpensGameAndResetsStatics() {
		// Nonzero values prove that starting a game resets them.
		QuestionController.score = 9;
		QuestionController.move = true;
		PenguinController.finish = true;
		Timer.myTime = 50;
		Run("click StartButton");
		Assert.Equal("Game", Player.sceneNames[Player.level]);
		Assert.NotEmpty(Text("ImageQuestionText"));
		Assert.All(Answers(), a => Assert.NotEmpty(a));
		Assert.Equal(0, QuestionController.score);
		Assert.False(PenguinController.finish);
		// Click only schedules the load. The frame Run adds then loads Game and runs one 1/60 s
		// update, so the timer may already be above zero; hence the bound is < 1.
		Assert.True(Timer.myTime < 1);
	}

	[Fact]
	public void OptionsSetRangeAndOperationOfNextGame() {
		Options("SetNum100", "SetReduce");
		Run("click StartButton");
		// The question reads "a op b" with single spaces, so q[1] is the operator.
		string[] q = Text("ImageQuestionText").Split(' ');
		Assert.Equal("-", q[1]);
		int result = int.Parse(q[0]) - int.Parse(q[2]);
		Assert.InRange(int.Parse(q[0]), 1, 99);
		// Exactly one of the four answers may equal the result.
		Assert.Single(Answers(), a => a == result.ToString());
		Options("SetNum10", "SetAdd");
	}

	[Fact]
	public void EveryOperationGivesRightResultWithinRangeAmongFourDistinctAnswers() {
		foreach (string option in new[] { "SetAdd", "SetReduce", "SetCheng", "SetChu" }) {
			// 50 random questions per operation, each with range SetNum10.
			Options("SetNum10", option);
			Run("click StartButton");
			QuestionController question = Find("QuestionController").GetComponent<QuestionController>();
			for (int i = 0; i < 50; i++) {
				question.Question();
				string[] q = Text("ImageQuestionText").Split(' ');
				int a = int.Parse(q[0]), b = int.Parse(q[2]);
				// "/" is integer division, so the next check demands an exact quotient, e.g. 8 / 2
				// and not 7 / 2.
				int result = q[1] == "+" ? a + b : q[1] == "-" ? a - b : q[1] == "*" ? a * b : a / b;
				Assert.Equal(result, question.sum);
				if (q[1] == "/")
					Assert.Equal(0, a % b);
				// Operands and result must all lie in 1..9, so a difference can't reach zero and a
				// quotient is at least 1.
				Assert.All(new[] { a, b, result }, n => Assert.InRange(n, 1, 9));
				Assert.Equal(4, Answers().Distinct().Count());
				Assert.Equal(result.ToString(), Answers()[QuestionController.numCorrect]);
			}
		}
		Options("SetAdd");
	}

	[Fact]
	public void RightAnswerScoresMovesFloesAndAsksAgain() {
		Run("click StartButton");
		IceController[] ice = Engine.scene.Select(g => g.GetComponent<IceController>()).Where(c => c != null).ToArray();
		float[] rows = ice.Select(c => c.sequence.x).ToArray();
		Assert.Contains("(sound: win)", Run("click Answer" + QuestionController.numCorrect));
		Assert.Equal(1, QuestionController.score);
		Assert.False(AnswersOpen());
		for (int i = 0; i < ice.Length; i++)
			Assert.Equal((rows[i] + 1) % 6, ice[i].sequence.x);
		// wait 2.5 runs 150 frames plus the one Run always adds. By then the question is cleared,
		// and a new one is open 2 s later.
		Run("wait 2.5");
		Assert.Empty(Text("ImageQuestionText"));
		Assert.False(AnswersOpen());
		Run("wait 2");
		Assert.NotEmpty(Text("ImageQuestionText"));
		Assert.True(AnswersOpen());
	}

	[Fact]
	public void WrongAnswerLocksAnswersForASecondAndKeepsQuestion() {
		Run("click StartButton");
		string question = Text("ImageQuestionText");
		Vector3 penguin = Find("Penguin").transform.position;
		// The answer after the right one is wrong, e.g. numCorrect 3 clicks Answer0.
		Assert.Contains("(sound: lose)", Run("click Answer" + (QuestionController.numCorrect + 1) % 4));
		Assert.Equal(0, QuestionController.score);
		// The lock lasts about a second: still shut after 0.8 s, open by 1.1 s.
		Run("wait 0.8");
		Assert.False(AnswersOpen());
		Run("wait 0.3");
		Assert.True(AnswersOpen());
		Assert.Equal(penguin, Find("Penguin").transform.position);
		Assert.Equal(question, Text("ImageQuestionText"));
	}

	[Fact]
	public void TenRightAnswersOpenIslandFinishWhichShowsTheTime() {
		Run("click StartButton");
		for (int i = 0; i < 10; i++) {
			// Click prints "IslandFinish is disabled" while the island isn't interactable.
			Assert.Contains("disabled", Run("click IslandFinish"));
			Run("click Answer" + QuestionController.numCorrect);
			// Ten rounds of 4.1 s pass 41 s, which the check of myTime > 40 relies on.
			Run("wait 4.1");
		}
		Assert.False(PenguinController.finish);
		Assert.True(Find("IslandFinish").GetComponent<Button>().interactable);
		Run("click IslandFinish");
		// Clicking only starts the finish; 3 s leaves time for the Finish scene to load.
		Run("wait 3");
		Assert.Equal("Finish", Player.sceneNames[Player.level]);
		Assert.True(Timer.myTime > 40);
		// The message shows the floored time, e.g. 41.7 shows "41".
		Assert.Equal(Mathf.FloorToInt(Timer.myTime).ToString(), Text("TimeMessage"));
	}

	[Fact]
	public void EscPausesGameContinueResumesExitGoesToStart() {
		Run("click StartButton");
		Run("esc");
		Assert.True(Find("Escape").activeSelf);
		float time = Timer.myTime;
		Run("wait 1");
		// The timer stays unchanged over 61 frames, so the pause stops game time.
		Assert.Equal(time, Timer.myTime);
		Run("click Continue");
		Assert.False(Find("Escape").activeSelf);
		Run("wait 1");
		// wait 1 gives 61 frames, about 1.017 s, so 0.9 s leaves room.
		Assert.True(Timer.myTime > time + 0.9f);
		Run("esc");
		Run("click Exit");
		Assert.Equal("Start", Player.sceneNames[Player.level]);
		// Exit must restore timeScale, or every later frame would have zero deltaTime.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void EscTwiceOnStartQuitsAndQuitLabelHidesAfterTwoSeconds() {
		Run("esc");
		Assert.True(Find("QuitLabel").activeSelf);
		Run("wait 2");
		Assert.False(Find("QuitLabel").activeSelf);
		Assert.False(Engine.quit);
		// The second esc comes within the label's 2 s window, which quits and prints text
		// containing "quit".
		Run("esc");
		Run("wait 1");
		Assert.Contains("quit", Run("esc"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void BottlesDriftLeftAndGoPastMinusEleven() {
		Run("click StartButton");
		// Polls up to 60 s for a bottle to spawn.
		for (int i = 0; i < 60 && Find("Water(Clone)") == null; i++)
			Run("wait 1");
		GameObject bottle = Find("Water(Clone)");
		Assert.NotNull(bottle);
		float x = bottle.transform.position.x;
		Run("wait 1");
		// The bottle must move more than 1.9 units left in about a second.
		Assert.True(bottle.transform.position.x < x - 1.9f);
		// Polls up to 150 × 0.1 s = 15 s until the bottle leaves the scene. Destroy keeps its last
		// position, which is checked below.
		for (int i = 0; i < 150 && Engine.scene.Contains(bottle); i++)
			Run("wait 0.1");
		Assert.DoesNotContain(bottle, Engine.scene);
		Assert.True(bottle.transform.position.x < -11);
	}
}
