/*
 * Recycles a fixed set of grid cells under a ScrollRect so a long list scrolls without one child
 * per item. Start subscribes OnScrollValueChanged, which compares the world-space edges of the
 * first and last rows with the viewport and moves one row of columnCount children from top to
 * bottom or back. The moved GameObjects go to DeleDownAdd or DeleUpAdd so the caller can fill
 * them. SetData must run first, since it measures the view and rows and sets the counts that gate
 * recycling.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace MineNix
{
	public class ForeverScroll : MonoBehaviour
	{
		public delegate void AddDownHandler(System.Collections.Generic.List<GameObject> items);

		public delegate void AddUpHandler(System.Collections.Generic.List<GameObject> items);

		public ScrollRect m_ScrollRect;

		private int totalCount = 48;

		private int columnCount = 6;

		private bool resizeContent;

		public Transform m_GridPanel;

		private float rowHeight;

		/// <summary>
		/// Net number of rows moved from top to bottom; an upward move requires it to be above
		/// zero, so it stays non-negative.
		/// </summary>
		private int scrolledRows;

		private bool needRecycle = true;

		private int totalRows;

		private int visibleRows;

		private int maxOffset;

		public float lerp = 0.4f;

		public AddDownHandler DeleDownAdd;

		public AddUpHandler DeleUpAdd;

		private float viewHeight;

		private bool scrollingToTop;

		private void OnScrollValueChanged(Vector2 position)
		{
			RectTransform viewRect = m_ScrollRect.GetComponent<RectTransform>();
			RectTransform firstItem = m_GridPanel.GetChild(0).GetComponent<RectTransform>();
			RectTransform lastItem = m_GridPanel.GetChild(m_GridPanel.childCount - 1).GetComponent<RectTransform>();
			float viewTop = m_ScrollRect.transform.TransformPoint(Vector3.zero).y;
			// World y of the first cell's bottom edge plus one spacing; once this is above
			// viewTop, the whole first row has left the view.
			float firstRowBottom = m_GridPanel.transform.TransformPoint(new Vector3(0f, firstItem.anchoredPosition.y - m_GridPanel.GetComponent<GridLayoutGroup>().cellSize.y * firstItem.pivot.y - m_GridPanel.GetComponent<GridLayoutGroup>().spacing.y, 0f)).y;
			float viewBottom = m_ScrollRect.transform.TransformPoint(new Vector3(0f, 0f - viewRect.rect.height, 0f)).y;
			float lastRowTop = m_GridPanel.transform.TransformPoint(new Vector3(0f, lastItem.anchoredPosition.y + m_GridPanel.GetComponent<GridLayoutGroup>().cellSize.y * lastItem.pivot.y + m_GridPanel.GetComponent<GridLayoutGroup>().spacing.y, 0f)).y;
			if (needRecycle)
			{
				if (firstRowBottom > viewTop)
				{
					// Example: 48 items in 6 columns give 8 rows; with 5 visible, maxOffset is 3,
					// so this returns once two rows have moved down.
					if (scrolledRows + 1 >= maxOffset)
					{
						return;
					}
					MoveTopRowToBottom();
					scrolledRows++;
				}
				else if (lastRowTop < viewBottom && scrolledRows > 0)
				{
					MoveBottomRowToTop();
					scrolledRows--;
				}
			}
		}

		private void MoveTopRowToBottom()
		{
			// Target y is one rowHeight below the current last child, which assumes exactly
			// columnCount children per row in row-major sibling order.
			float num = m_GridPanel.GetChild(m_GridPanel.childCount - 1).GetComponent<RectTransform>().anchoredPosition.y - rowHeight;
			for (int i = 0; i < columnCount; i++)
			{
				float x = m_GridPanel.GetChild(0).GetComponent<RectTransform>().anchoredPosition.x;
				m_GridPanel.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(x, num);
				// Sending each moved cell to the end keeps sibling order matching visual order,
				// which both edge checks read.
				m_GridPanel.GetChild(0).SetAsLastSibling();
			}
			System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
			for (int i = columnCount - 1; i >= 0; i--)
			{
				list.Add(m_GridPanel.GetChild(m_GridPanel.childCount - 1 - i).gameObject);
			}
			if (DeleDownAdd != null)
			{
				DeleDownAdd(list);
			}
		}

		private void MoveBottomRowToTop()
		{
			float num = m_GridPanel.GetChild(0).GetComponent<RectTransform>().anchoredPosition.y + rowHeight;
			for (int i = 0; i < columnCount; i++)
			{
				float x = m_GridPanel.GetChild(m_GridPanel.childCount - 1).GetComponent<RectTransform>().anchoredPosition.x;
				m_GridPanel.GetChild(m_GridPanel.childCount - 1).GetComponent<RectTransform>().anchoredPosition = new Vector2(x, num);
				m_GridPanel.GetChild(m_GridPanel.childCount - 1).SetAsFirstSibling();
			}
			System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
			for (int i = 0; i < columnCount; i++)
			{
				list.Add(m_GridPanel.GetChild(i).gameObject);
			}
			if (DeleUpAdd != null)
			{
				DeleUpAdd(list);
			}
		}

		private void CalculateRows()
		{
			int num = totalCount % columnCount;
			totalRows = totalCount / columnCount;
			if (num > 0)
			{
				totalRows++;
			}
			// Adding one spacing lets the last visible row count without its trailing gap.
			// Example: view 500, cell 90, spacing 10 gives (500 + 10) / 100 = 5.
			visibleRows = (int)((viewHeight + m_GridPanel.GetComponent<GridLayoutGroup>().spacing.y) / rowHeight);
			maxOffset = totalRows - visibleRows;
			// Recycling is off when all rows fit or only one row is extra.
			if (totalRows == visibleRows + 1)
			{
				needRecycle = false;
			}
			else if (totalRows <= visibleRows)
			{
				needRecycle = false;
			}
			else
			{
				needRecycle = true;
			}
		}

		private void Update()
		{
			if (scrollingToTop)
			{
				m_ScrollRect.GetComponent<ScrollRect>().verticalNormalizedPosition = Mathf.Lerp(m_ScrollRect.GetComponent<ScrollRect>().verticalNormalizedPosition, 1f, lerp);
				// Lerp approaches 1 without reaching it exactly, so a threshold ends the
				// animation.
				if (m_ScrollRect.GetComponent<ScrollRect>().verticalNormalizedPosition >= 0.999f)
				{
					scrollingToTop = false;
				}
			}
		}

		public void SetInit()
		{
			scrollingToTop = true;
		}

		public void SetData(int count, int columns, bool resize)
		{
			totalCount = count;
			columnCount = columns;
			resizeContent = resize;
			viewHeight = m_ScrollRect.GetComponent<RectTransform>().sizeDelta.y;
			// Measured from the first child, so the grid needs at least one child before SetData.
			rowHeight = m_GridPanel.GetChild(0).GetComponent<RectTransform>().sizeDelta.y + m_GridPanel.GetComponent<GridLayoutGroup>().spacing.y;
			CalculateRows();
			if (resizeContent)
			{
				// Content height covers every row, including the trailing spacing of the last row.
				m_GridPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(m_GridPanel.GetComponent<RectTransform>().sizeDelta.x, (float)totalRows * rowHeight);
			}
		}

		private void Start()
		{
			m_ScrollRect.onValueChanged.AddListener(OnScrollValueChanged);
		}
	}
}
