/*
 * Player settings, serialized as XML under the root GameSettings. A new instance starts with the
 * defaults below.
 */
using System;
using System.Xml.Serialization;

[Serializable, XmlRoot("GameSettings", IsNullable = false)]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
public class GameSettings
    {
    public bool isBulletScreen = true;
    public float m_BGMNum = 1;
    public float m_SoundNum = 1;
    /// <summary>
    /// The three input choices are the enums GuideType, ControlParam and InputMode, which
    /// XmlSerializer writes by member name.
    /// </summary>
    public GuideType m_TouchType = GuideType.Finger;
    public ControlParam m_MoveType = ControlParam.panning;
    public InputMode m_JumpType = InputMode.click;
    public float m_JumpNum = 200;
    public float m_DownNum = 200;
    public int m_FramesNum = 3;
    public float m_AcceleraLimit = 4.5f;
    public float m_Influence = 0.15f;
    public float m_BackNum = 0.2f;
    public float m_PanningSpeedNum = 0.9f;


}
