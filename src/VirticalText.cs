/*
 * Lays a UI Text's glyphs out in vertical columns. ModifyMesh reads the text generator's lines and
 * passes each character's line index and its position within the line to the per-glyph helper. The
 * helper centres the glyph's quad on the origin, then moves it into a column stepping leftward
 * from the rect's right edge and downward from its top. ModifyMesh fills the size fields on each
 * pass, before any helper call reads them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode()]
public class VirticalText : BaseMeshEffect {


	[Tooltip("字和字之间的距离")]
	public float spacing = 1f;
	float _spacing= 1f;
	float lineSpace = 1f;
	float edge_X;
	float edge_Y;

	public override void ModifyMesh(VertexHelper vh)
	{
		if (!IsActive())
		{
			return;
		}

		List<UIVertex> _vertexList = new List<UIVertex>();
		vh.GetUIVertexStream(_vertexList);

		Text text = GetComponent<Text>();
		TextGenerator tg = text.cachedTextGenerator;

		// For example, fontSize 20, lineSpacing 1 and spacing 1 give 20 units between columns and
		// between glyphs.
		lineSpace = text.fontSize * text.lineSpacing;
		_spacing = text.fontSize * spacing;
		// With a 100 by 200 rect and fontSize 20, edge_X is 50 - 10 = 40 and edge_Y is 100 - 10 =
		// 90, so the first glyph's centre sits half a font size inside the top-right corner.
		edge_X = text.rectTransform.sizeDelta.x / 2 - text.fontSize / 2;
		edge_Y = text.rectTransform.sizeDelta.y / 2 - text.fontSize / 2;

		List<UILineInfo> _lines = new List<UILineInfo>();
		tg.GetLines(_lines);

		for (int iLine = 0; iLine < _lines.Count; ++iLine)
		{
			UILineInfo _currentLine = _lines[iLine];
			int _illneed = iLine;

			if (iLine + 1 < _lines.Count)
			{
				UILineInfo _nextLine = _lines[iLine + 1];

				int _currWord = 0;
				// Stops one short of the next line's start when this line ends with an explicit
				// line-break character, so that character is skipped.
				int _lineEnd = _nextLine.startCharIdx;
				if (text.text[_lineEnd - 1] == '\n')
				{
					--_lineEnd;
				}
				for (int iword = _currentLine.startCharIdx; iword < _lineEnd; ++iword)
				{
					VirticalText_ModifyVertices1(vh, iword, _currWord++, _illneed);
				}
			}
			else if (iLine + 1 == _lines.Count)
			{
				int _bottomIndex = 0;
				// The last line has no following line to mark its end, so it runs up to the
				// visible character count.
				for (int iWord = _currentLine.startCharIdx; iWord < tg.characterCountVisible; ++iWord)
				{
					VirticalText_ModifyVertices1(vh, iWord, _bottomIndex++, _illneed);
				}
			}

		}
	}
	void VirticalText_ModifyVertices1(VertexHelper vh,int iWord, int _bottomIndex, int _illneed)
	{

		// Each character's quad takes four consecutive vertices starting at iWord * 4.
		UIVertex vert0 = new UIVertex(); vh.PopulateUIVertex(ref vert0, iWord * 4 + 0);
		UIVertex vert1 = new UIVertex(); vh.PopulateUIVertex(ref vert1, iWord * 4 + 1);
		UIVertex vert2 = new UIVertex(); vh.PopulateUIVertex(ref vert2, iWord * 4 + 2);
		UIVertex vert3 = new UIVertex(); vh.PopulateUIVertex(ref vert3, iWord * 4 + 3);


		// Vertices 0 and 2 are opposite corners, so their midpoint is the quad's centre.
		Matrix4x4 matrix4X4_pivot = Matrix4x4.Translate(-Vector3.Lerp(vert0.position, vert2.position, 0.5f));
		float _x = -_illneed * lineSpace + edge_X;
		float _y = -_bottomIndex * _spacing + edge_Y;
		Matrix4x4 matrix4X4_translate = Matrix4x4.Translate(new Vector3(_x, _y, 0f));
		Matrix4x4 matrix4X4_R_T = matrix4X4_translate * matrix4X4_pivot;

		vert0.position = matrix4X4_R_T.MultiplyPoint(vert0.position);
		vert1.position = matrix4X4_R_T.MultiplyPoint(vert1.position);
		vert2.position = matrix4X4_R_T.MultiplyPoint(vert2.position);
		vert3.position = matrix4X4_R_T.MultiplyPoint(vert3.position);

		vh.SetUIVertex(vert0, iWord * 4 + 0);
		vh.SetUIVertex(vert1, iWord * 4 + 1);
		vh.SetUIVertex(vert2, iWord * 4 + 2);
		vh.SetUIVertex(vert3, iWord * 4 + 3);

	}
}
