/*
 * Task progress record whose zero-initialised public fields XmlSerializer maps under the root
 * element TaskScheduleObj.
 */
using System.Xml.Serialization;

[System.Serializable]
[XmlRootAttribute("TaskScheduleObj", IsNullable = false)]
[XmlTypeAttribute(AnonymousType = true)]
public class TaskScheduleObj
{
    public int taskId = 0;
    public int state = 0;
    public int nowNum = 0;
}
