/*
 * Carries one integer, marked [Serializable] and mapped to the XML root element AchieveInfo.
 */
using System;

[Serializable]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute("AchieveInfo", IsNullable = false)]
public class AchieveInfo
{
    public int num;
}
