/*
 * Holds one scene-table row, with an id, three strings and a type, all set together by the
 * constructor.
 */
using System.Xml.Serialization;
//场景表
public class SceneInfo : EventHandlerBase
{
    public uint SceneId;
    public string Description = "";
    public string Name = "";
    public string ResourceName = "";
    /// <summary>
    /// Reads ResourceName on every access, so it never holds a separate value.
    /// </summary>
    public string EHOBHFAHGKF => ResourceName;
    public int SceneType;
    public SceneInfo(uint _sceneId, string _des, string _name, string _resName, int _type) {
        SceneId = _sceneId;
        Description = _des;
        Name = _name;
        ResourceName = _resName;
        SceneType = _type;
    }
}
