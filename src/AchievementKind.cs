/// <summary>
/// Achievement kinds numbered from 1. Values 11, 12 and 19 are skipped, so the members after each
/// gap set their numbers explicitly.
/// </summary>
public enum AchievementKind
{
	jumpRole = 1,
	missRock,
	jumpNum,
	deadNum,
	pitDeadNum,
	distanceNum,
	breakRock,
	ThrowRoleFly,
	inBattleGetGold,
	fit,
	threeFit = 13,
	fourFit,
	fiveFit,
	twoThreeFit,
	twoFourFit,
	twoFiveFit,
	UpHouse = 20,
	NpcUpLv2,
	BuildHouse,
	UnlockNpc,
	NULL,
	corpse,
	inBattleGetBonusGold,
	inBattleGetDiamond,
	recordNum
}
