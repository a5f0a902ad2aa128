/*
 * An XML-serializable holder for the single m_IsOver flag the novice guide reads.
 */
using System;
using System.Xml.Serialization;

[Serializable]
[XmlType(AnonymousType = true)]
[XmlRoot("NoviceObj", IsNullable = false)]
public class NoviceObj
{
	public bool m_IsOver;
}
