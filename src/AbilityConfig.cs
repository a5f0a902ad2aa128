/// <summary>
/// Holds one ability's settings in public fields, filled once by the constructor from its eleven
/// arguments in order. EquipList is the caller's own list object, so the caller's later changes to
/// that list show here.
/// </summary>
public class AbilityConfig : EventHandlerBase
{
	public int AbilityId;

	public float StartSpeed;

	public float Height;

	public float Durable;
	/// <summary>
	/// Read-only alias that returns Durable's current value, so it follows any later write to the
	/// field.
	/// </summary>
	public float MHMBEGHOAFC => Durable;

	public float DurableValve;
	/// <summary>
	/// Read-only alias that returns DurableValve's current value.
	/// </summary>
	public float NNEJDJCIGLJ => DurableValve;

	public float PauseRatio;

	public float JumpAfterSpeed;

	public int HurtThrow;

	public float HurtThrowNum;

	public float IcePhysicalNum;

	public System.Collections.Generic.List<int> EquipList;

	public AbilityConfig(int _abilityId, float _startSpeed, float _height, float _durable, float _durableValve, float _pauseRatio, float _jumpAfterSpeed, int _hurtThrow, float _hurtThrowNum, float _icePhysicalNum, System.Collections.Generic.List<int> _equipList)
	{
		AbilityId = _abilityId;
		StartSpeed = _startSpeed;
		Height = _height;
		Durable = _durable;
		DurableValve = _durableValve;
		PauseRatio = _pauseRatio;
		JumpAfterSpeed = _jumpAfterSpeed;
		HurtThrow = _hurtThrow;
		HurtThrowNum = _hurtThrowNum;
		IcePhysicalNum = _icePhysicalNum;
		EquipList = _equipList;
	}
}
