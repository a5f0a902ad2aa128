/*
 * Pairs a checkmark GameObject with its task description Text, shown side by side in inspector.
 */
using Sirenix.OdinInspector;
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ChapterTaskObj
{
    [LabelText("对号"), HorizontalGroup, LabelWidth(30)]
    public GameObject ok;
    [LabelText("描述"), HorizontalGroup, LabelWidth(50)]
    public Text taskText;
}
