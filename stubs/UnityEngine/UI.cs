// 代替Unity的用户界面：Button、Image、Text
namespace UnityEngine.UI {
	public class Button : Behaviour {
		public bool interactable = true;
		/// <summary>
		/// A plain delegate here, not Unity's event object.
		/// </summary>
		public System.Action onClick;   //由Player连接，只在按钮激活且可交互时调用
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Text : Behaviour {
		public string text;
	}
}
