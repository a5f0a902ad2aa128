/*
 * Tags an untyped object with an AchievementKind; the constructor fills both public fields.
 */
using LitJson;
public class TypedObjectPair
{
    public AchievementKind ObjectType;

    public object SourceObject;

    public TypedObjectPair(AchievementKind _type, object _getObj)
    {
        ObjectType = _type;
        SourceObject = _getObj;
    }
}
