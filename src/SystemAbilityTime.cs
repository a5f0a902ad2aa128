using System;
using System.Xml.Serialization;

[Serializable]
[XmlType(AnonymousType = true)]
[XmlRoot("SystemAbilityTime", IsNullable = false)]
public class SystemAbilityTime {
	public long startTime;

	public int allTime;

	public int systemOnceId;

	public float abilityNum = 1f;

	/// <summary>
	/// Stamps the current Unix time in seconds as the start and copies the duration, ability value
	/// and id from the given config.
	/// </summary>
	public SystemAbilityTime(TaskConfig _abilityOnce) {
		startTime = UnixTimeUtil.GetNowUnixSeconds();
		allTime = _abilityOnce.SpendTime;
		abilityNum = _abilityOnce.AbilityValue;
		systemOnceId = _abilityOnce.Id;
	}

	/// <summary>
	/// XmlSerializer needs a parameterless constructor to deserialize; fields keep their defaults,
	/// so abilityNum stays 1.
	/// </summary>
	public SystemAbilityTime() {
	}
}
