/// <summary>
/// Holds one stage's settings in public fields that a single constructor fills. Each argument is
/// copied unchanged, except the two unlock values, which are wrapped into one Unlock and added to
/// Unlocks. List arguments are stored by reference, so later changes to a caller's list show up
/// here.
/// </summary>
public class StageConfig : EventHandlerBase
{
	public int StageId;

    public int NameId;

    public int ChapterId;
    /// <summary>
    /// MDOLGJGCMLP reads ChapterId on each access, so it follows later writes to that field.
    /// </summary>
    public int MDOLGJGCMLP => ChapterId;

    public int StartLandId;

    public UnityEngine.Color StartColor;

    public UnityEngine.Color AbyssColor;

    public System.Collections.Generic.List<int> RandomTerrainList;

    public System.Collections.Generic.List<int> DifficultyMList;

    public System.Collections.Generic.List<int> InterimList;

    /// <summary>
    /// Initialized at declaration so the constructor can Add to it; after construction it holds one
    /// entry.
    /// </summary>
    public System.Collections.Generic.List<Unlock> Unlocks = new System.Collections.Generic.List<Unlock>();

    public int NextStageId;
    /// <summary>
    /// PFHAHHHBAMK is likewise a live read of NextStageId.
    /// </summary>
    public int PFHAHHHBAMK => NextStageId;

    public int MoneyConsume;

    public int StartDifficulty;

    public System.Collections.Generic.List<int> ClothesList;
    /// <summary>
    /// DJJFKGIMPLK returns the same list object as ClothesList, so a change made through either is
    /// seen by both.
    /// </summary>
    public System.Collections.Generic.List<int> DJJFKGIMPLK => ClothesList;

    public System.Collections.Generic.List<int> BoxItemList;

    public System.Collections.Generic.List<int> ItemWeightsList;

    public int StageRoleId;

    public int StageDes;

    public string StageIcon;

    public int NewShowDes;

    public int ClothTypeDes;

	public StageConfig(int _stageId, int _name, int _chapterId, int _startLandId, UnityEngine.Color _startColor, UnityEngine.Color _abyssColor, System.Collections.Generic.List<int> _randomTerrainList, System.Collections.Generic.List<int> _difficultyMList, System.Collections.Generic.List<int> _interimList, int _nextStageId, int _unlockType1, int _unlockId1, int _moneyConsume, int _startDifficulty, System.Collections.Generic.List<int> _clothesList, System.Collections.Generic.List<int> _boxItemList, System.Collections.Generic.List<int> _itemWeightsList, int _stageRoleId, int _stageDes, string _stageIcon, int _newShowDes, int _clothTypeDes)
    {
        this.StageId = _stageId;
        this.NameId = _name;
        this.ChapterId = _chapterId;
        this.StartLandId = _startLandId;
        this.StartColor = _startColor;
        this.AbyssColor = _abyssColor;
        this.RandomTerrainList = _randomTerrainList;
        this.DifficultyMList = _difficultyMList;
        this.InterimList = _interimList;
        this.NextStageId = _nextStageId;
        // For example, arguments 2 and 15 give an Unlock with UnlockType 2 and UnlockId 15.
        Unlock unlock = new Unlock(_unlockType1, _unlockId1);
        this.Unlocks.Add(unlock);
        this.MoneyConsume = _moneyConsume;
        this.StartDifficulty = _startDifficulty;
        this.ClothesList = _clothesList;
        this.BoxItemList = _boxItemList;
        this.ItemWeightsList = _itemWeightsList;
        this.StageRoleId = _stageRoleId;
        this.StageDes = _stageDes;
        this.StageIcon = _stageIcon;
        this.NewShowDes = _newShowDes;
        this.ClothTypeDes = _clothTypeDes;
    }
}
