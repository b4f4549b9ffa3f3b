// Plain stand-in for the Flash HUD renderer's display list (the renderer is not rebuilt here): it
// draws nothing, it only keeps what the scripts put on the stage and send to the clips.
using System;
using System.Collections.Generic;
using pumpkin.events;

namespace pumpkin.display
{
	public class DisplayObject
	{
		public float x;
		public float scaleY = 1f;
		public bool visible = true;
	}

	public class Stage
	{
		public readonly List<DisplayObject> children = new List<DisplayObject>();

		public void addChild(DisplayObject child)
		{
			children.Add(child);
		}

		public void removeChild(DisplayObject child)
		{
			children.Remove(child);
		}
	}

	/// <summary>Remembers the frame or label it was sent to, whether it plays, and its frame scripts.</summary>
	public class MovieClip : DisplayObject
	{
		public int currentFrame = 1;
		public string currentLabel;
		public bool isPlaying;
		public readonly Dictionary<string, Action<CEvent>> frameScripts = new Dictionary<string, Action<CEvent>>();

		public void gotoAndPlay(int frame)
		{
			currentFrame = frame;
			currentLabel = null;
			isPlaying = true;
		}

		public void gotoAndPlay(string label)
		{
			currentLabel = label;
			isPlaying = true;
		}

		public void stop()
		{
			isPlaying = false;
		}

		public void addFrameScript(string label, Action<CEvent> handler)
		{
			frameScripts[label] = handler;
		}
	}
}

namespace pumpkin.text
{
	public class TextField : pumpkin.display.DisplayObject
	{
		public string text = string.Empty;
	}
}

namespace pumpkin.events
{
	public class CEvent
	{
	}
}
