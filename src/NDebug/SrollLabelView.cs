/*
 * Shows a long list of coloured lines by recycling a few Label objects. _contents holds every
 * line, while _labels holds at most _maxCellCount labels, each pointing at a content index. Scroll
 * requests from Update and from callers only accumulate in _scrollOffset. Each OnGUI pass adds at
 * most one new label, applies and zeroes the pending offset, then stacks the labels from top to
 * bottom.
 */
using System.Collections.Generic;
using UnityEngine;

namespace NDebug
{
	public class SrollLabelView : MonoBehaviour
	{
		//设置显示区域大小
		public Rect rect
		{
			set
			{
				_rect = value;

				resetLayout();
			}

			get
			{ 
				return _rect;
			}
		}

		public Vector2 position
		{
			set
			{ 
				_rect.x = value.x;
				_rect.y = value.y;
			}
		}

		/// <summary>
		/// Used both for the line height measured in resetLayout and for the label skin during
		/// OnGUI.
		/// </summary>
		public int fontSize = 30;
		public float scrollSpeed = 20;

		private Rect _rect;

		List<LabelContent> _contents = new List<LabelContent>();
		List<Label> _labels = new List<Label>();

		float _lineHeight;
		int _maxCellCount;
		float _scrollOffset;

		void Awake()
		{
			_rect = new Rect (0, 0, 400, 300);
		}

		void Update ()
		{
			if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
			{
				if (Input.GetMouseButton(0) && !Input.GetMouseButtonUp(0))
				{
					// Dragging upward gives a positive Mouse Y and therefore a negative offset,
					// which moves the view toward later lines.
					float yMove = -Input.GetAxis("Mouse Y") * this.scrollSpeed;
					this.scrollTowords(yMove);
				}

			}
			else
			{
				if (Input.touchCount == 1)
				{
					Touch t = Input.touches [0];
					if (t.phase == TouchPhase.Moved) {
						float yMove = -t.deltaPosition.y * this.scrollSpeed;
						this.scrollTowords (yMove);
					}
				}
			}
		}

		void OnGUI()
		{
			GUI.skin.label.fontSize = this.fontSize;

			this.addLabelOnGUI();
			this.scrollOnGUI();

			GUI.BeginGroup(_rect);

			int labelCount = _labels.Count;
			for (int i = 0; i < labelCount; ++i)
			{
				if (i == 0)
				{
					// Only the first label keeps its own y; every later label is placed directly
					// under the one before, so scrolling only has to get the head label's position
					// right.
					_labels[i].draw();
				}
				else
				{
					_labels[i].drawAt(0, _labels[i - 1].rect.y + _labels[i - 1].rect.height);
				}
			}

			GUI.EndGroup();
		}

		public void addLine(string content, Color color)
		{
			LabelContent _content = new LabelContent(content, color);

			_contents.Add(_content);
		}

		public void clean()
		{ 
			_contents.Clear();
			_labels.Clear();
		}

		public void scrollTowords(float offsetY)
		{
			_scrollOffset += offsetY;
		}

		private void scrollTowordsInternal(float offsetY)
		{
			List<Label> newLabels = new List<Label>(_labels.Count);

			for(int i = 0;i < _labels.Count;++i)
			{
				Label label = _labels[i];

				// A label pushed more than one line below the view is reused at the top for the
				// line before the current first one; each label after it then steps back one
				// content index.
				if (offsetY > 0 && label.rect.y + offsetY > (_rect.height + _lineHeight))
				{
					// scroll down
					Label firstLabel = newLabels.Count <= 0 ? _labels[0] : newLabels[0];

					int index = firstLabel.contentIndex - 1;
					if (index >= 0)
					{
						label.contentIndex = index;
						label.content = _contents[label.contentIndex];
						label.rect.y = firstLabel.rect.y - label.rect.height;

						newLabels.Insert(0, label);

						_labels.RemoveAt(i);
						for (int j = i; j < _labels.Count; ++j)
						{
							_labels[j].contentIndex--;
							_labels[j].content = _contents[_labels[j].contentIndex];
						}

						--i;
					}
				}
				else if (offsetY < 0 && label.rect.y + label.rect.height + offsetY < -_lineHeight)
				{
					// scroll up
					Label lastLabel = newLabels.Count <= 0 ? _labels[_labels.Count - 1] : newLabels[newLabels.Count - 1];

					int index = lastLabel.contentIndex + 1;
					if (index < _contents.Count)
					{
						label.contentIndex = index;
						label.content = _contents[label.contentIndex];
						label.rect.y = lastLabel.rect.y + lastLabel.rect.height;

						newLabels.Add(label);

						_labels.RemoveAt(i);
						--i;
					}
					else
					{
						if (lastLabel.rect.y >= (_rect.height - lastLabel.rect.height))
						{
							label.rect.y += offsetY;
						}
					}
				}
				else
				{
					if (label.contentIndex == 0)
					{
						if (label.rect.y > 0  && offsetY > 0)
							continue;
					}

					label.rect.y += offsetY;
				}
			}

			// 整理集合
			if (offsetY < 0)
			{
				// Labels recycled to the bottom get the same offset here so they move with the
				// rest.
				for (int i = 0; i < newLabels.Count; ++i)
				{
					newLabels[i].rect.y += offsetY;
				}
				//后
				_labels.AddRange(newLabels);
			}
			else if (offsetY > 0)
			{
				//前
				_labels.InsertRange(0 ,newLabels);
			}
		}

		private void addLabelOnGUI()
		{
			int labelCount = _labels.Count;
			// One label is added per OnGUI pass until the view is full or every line has a label.
			if (labelCount < _maxCellCount && labelCount < _contents.Count)
			{
				Label tmpLabel = labelCount <= 0 ? null : _labels[labelCount - 1];

				float y = tmpLabel == null ? 0 : (tmpLabel.rect.y + tmpLabel.rect.height);

				int index = tmpLabel == null ? 0 : (tmpLabel.contentIndex + 1);
				if (index < _contents.Count)
				{
					Label __label = new Label(new Rect(0, y, _rect.width, _lineHeight));
					__label.content = _contents[index];
					__label.contentIndex = index;
					_labels.Add(__label);
				}
			}
		}

		private void scrollOnGUI()
		{
			scrollTowordsInternal(_scrollOffset);
			_scrollOffset = 0;
		}

		private void resetLayout()
		{
			GUIStyle style = new GUIStyle();
			style.fontSize = this.fontSize;

			_lineHeight = style.lineHeight;
			// Two cells are added beyond the whole lines that fit. Example: height 970 with a line
			// height of 36 gives 26 + 2 = 28 labels.
			_maxCellCount = (int)(_rect.height / _lineHeight) + 2;

			_labels.Clear();
		}
	}
}
