/*
 * Draws one coloured log line as a GUI label whose height is measured from its text at the current
 * width, so a wrapped line takes several rows. Setting content measures through GUI.skin, so it
 * must happen during OnGUI, as SrollLabelView does.
 */
using UnityEngine;

namespace NDebug
{
	public class Label
	{
		public Rect rect;
		public int contentIndex;

		private  LabelContent _content;
		private bool _layoutDirty;

		public Label(Rect rect_)
		{
			rect = rect_;
		}

		public LabelContent content
		{
			set
			{
				_content = value;
				_layoutDirty = true;

				layout();
			}
        }

		public void drawAt(float x, float y)
		{
			if (_layoutDirty)
			{
				layout();
			}

			// Drawing stores the position, so the next label can be stacked under this label's
			// rect.
			rect.x = x;
			rect.y = y;

			Color color = GUI.color;
			GUI.color = _content.color;

			GUI.Label(rect, _content.content);

			GUI.color = color;
		}

		public void draw()
		{
			drawAt(rect.x, rect.y);
		}

		private void layout()
		{
			float height = GUI.skin.label.CalcHeight(new GUIContent(_content.content), rect.width);

			rect.height = height;
			_layoutDirty = false;
		}
	}
}
