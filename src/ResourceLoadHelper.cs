/*
 * Static helpers that turn a sprite name, a prefab name or a table id into a loaded Unity Sprite
 * or GameObject, or into a localized string. Every loader makes a single call on
 * ResManager.Instance(). Name-based loaders pass the caller's string straight through. Id-based
 * loaders first read an Icon, StageIcon or Quality field from a row fetched through a Singleton
 * table: ConfigTable7, ConfigTable9, ChapterTable or GameConfigTable3. The Resolve*Code methods
 * read an integer Quality, map it through a switch to a text code and hand that code to
 * LocalizedTextLookup.GetText. The class holds no fields, so its methods can be called in any
 * order; any state they depend on lives in the singletons they reach.
 */
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class ResourceLoadHelper
{
    /// <summary>
    /// Passes spriteName unchanged as the middle argument of the H atlas variant; the first and
    /// last arguments are fixed literals, so every caller gets the same lookup apart from the name.
    /// </summary>
    public static Sprite LoadChapterSprite(string spriteName)
    {
        return ResManager.Instance().GetSpriteFromAtlasH(
            "章节读表完成",
            spriteName,
            "code"
        );
    }

    /// <summary>
    /// The caller supplies an item id, not a name: the sprite name is the Icon of the row returned
    /// by ConfigTable7.GetItem. That row is dereferenced directly, so if the lookup returns null
    /// for an id, a NullReferenceException is thrown before ResManager is reached.
    /// </summary>
    public static Sprite LoadOrderIndexSprite(int itemId)
    {
        return ResManager.Instance().GetSpriteFromAtlasC(
            " validation failed: array cannot be empty. ",
            Singleton<ConfigTable7>.Instance.GetItem(itemId).Icon,
            "order_index"
        );
    }

    /// <summary>
    /// Same body as LoadBackSpriteByName: both pass spriteName with the AtlasUI/BackSprite first
    /// argument and an empty third argument, so an edit to one must be copied to the other to keep
    /// them matching.
    /// </summary>
    public static Sprite LoadBackSprite(string spriteName)
    {
        return ResManager.Instance().GetSprite(
            "AtlasUI/BackSprite",
            spriteName,
            ""
        );
    }

    /// <summary>
    /// Builds the resource key with string.Format from a fixed literal and prefabName, then loads
    /// it through the generic LoadRes with GameObject as the type.
    /// </summary>
    public static GameObject LoadNamedGameObject(string prefabName)
    {
        return ResManager.Instance().LoadRes<GameObject>(
            string.Format(
                "接到消息：",
                prefabName
            )
        );
    }

    /// <summary>
    /// Maps grades 1 to 5 to tier codes. Any other grade, including 0, gets the default code 0
    /// passed to GetText.
    /// </summary>
    public static string ResolveTierCode(int itemId)
    {
        // The grade comes from the GetBuffItem row, while ResolveSpeedCode and ResolveNameCode
        // read the GetItem row, so the same id can give a different grade depending on which
        // resolver is called.
        int num = Singleton<ConfigTable7>.Instance.GetBuffItem(itemId).Quality;
        int num2 = 0;
        switch (num)
        {
            case 1:
                num2 = -151;
                break;
            case 2:
                num2 = 81;
                break;
            case 3:
                num2 = -41;
                break;
            case 4:
                num2 = -2;
                break;
            case 5:
                num2 = -66;
                break;
        }

        // Example: a grade of 4 sets the code to -2, and -2 is what GetText receives; negative
        // codes are passed on as they are, with no range check in this method.
        return LocalizedTextLookup.GetText(num2);
    }

    /// <summary>
    /// Name-based loader on the C atlas variant; the caller's spriteName is the only part that
    /// varies.
    /// </summary>
    public static Sprite LoadWheelTableSprite(string spriteName)
    {
        return ResManager.Instance().GetSpriteFromAtlasC(
            "立刻收益",
            spriteName,
            "转盘表"
        );
    }

    /// <summary>
    /// The sprite name is not taken from an Icon field but produced by string.Format from a fixed
    /// literal and the item's integer Quality from GetItem.
    /// </summary>
    public static Sprite LoadMoreStateSprite(int itemId)
    {
        return ResManager.Instance().GetSpriteFromAtlasH(
            "GameState==",
            string.Format("More", Singleton<ConfigTable7>.Instance.GetItem(itemId).Quality),
            "Init cache {0} : {1}"
        );
    }

    /// <summary>
    /// Loads a Sprite directly by resource key through LoadRes instead of an atlas method; the key
    /// is built by string.Format from a fixed literal and spriteName.
    /// </summary>
    public static Sprite LoadSpriteByPath(string spriteName)
    {
        return ResManager.Instance().LoadRes<Sprite>(
            string.Format(
                "屏蔽字读表完成",
                spriteName
            )
        );
    }

    /// <summary>
    /// Plain concatenation with no separator, so any separator the key needs must already be in
    /// prefabName.
    /// </summary>
    public static GameObject LoadVoiceGameObject(string prefabName)
    {
        return ResManager.Instance().LoadRes<GameObject>(
            "voiceOne" + prefabName
        );
    }

    /// <summary>
    /// Reads the chapter row through ChapterTable.GetChapter; the other chapter-based loaders use
    /// FindChapter or RequireChapter, which are separate table methods.
    /// </summary>
    public static Sprite LoadSystemTimeSprite(int chapterId)
    {
        return ResManager.Instance().GetSpriteFromAtlasH(
            "SystemTimeObj",
            Singleton<ChapterTable>.Instance.GetChapter(chapterId).Icon,
            "946232549"
        );
    }

    /// <summary>
    /// Uses ChapterTable.FindChapter for the icon name and the D atlas variant.
    /// </summary>
    public static Sprite LoadFriendDescribeSprite(int chapterId)
    {
        return ResManager.Instance().GetSpriteFromAtlasD(
            "friendDescribe",
            Singleton<ChapterTable>.Instance.FindChapter(chapterId).Icon,
            "离开触发"
        );
    }

    /// <summary>
    /// Takes Icon from the GetFallbackItem row and loads through GetSpriteFromCacheOrAtlas rather
    /// than one of the lettered atlas variants.
    /// </summary>
    public static Sprite LoadSkillDetailSprite(int itemId)
    {
        return ResManager.Instance().GetSpriteFromCacheOrAtlas(
            "des",
            Singleton<ConfigTable7>.Instance.GetFallbackItem(itemId).Icon,
            "技能细节读表完成"
        );
    }

    /// <summary>
    /// Looks the record up by key with GameConfigTable3.GetRecordByKey, the same lookup used by
    /// LoadResUiSpriteByRow and LoadItemIdSprite.
    /// </summary>
    public static Sprite LoadAccountSprite(int recordId)
    {
        return ResManager.Instance().GetSpriteFromAtlasB(
            "accountId",
            Singleton<GameConfigTable3>.Instance.GetRecordByKey(recordId).Icon,
            ""
        );
    }

    public static Sprite LoadSpeedBaseSprite(string spriteName)
    {
        // Name-based loader on the G atlas variant with fixed first and third arguments.
        return ResManager.Instance().GetSpriteFromAtlasG(
            "speedBase",
            spriteName,
            "item"
        );
    }

    /// <summary>
    /// The name comes from StageIcon on the ConfigTable9 stage row, the same field read by
    /// LoadResUiSpriteByLevel, LoadLoginSprite, LoadLevelTaskSprite and LoadStartAgainSprite.
    /// </summary>
    public static Sprite LoadSceneMaskSprite(int levelId)
    {
        return ResManager.Instance().GetSpriteFromCacheOrAtlas(
            "此场景未添加遮罩",
            Singleton<ConfigTable9>.Instance.GetStage(levelId).StageIcon,
            "code"
        );
    }

    /// <summary>
    /// Reads the stage icon name from the ResUi record for levelId, which is loaded from the ResUISprites
    /// atlas.
    /// </summary>
    public static Sprite LoadResUiSpriteByLevel(int levelId)
    {
        // Shares its first and third arguments with LoadResUiSpriteById, which differs only in
        // taking the name from a chapter row via RequireChapter.
        return ResManager.Instance().GetSprite(
            "AtlasUI/ResUISprites",
            Singleton<ConfigTable9>.Instance.GetStage(levelId).StageIcon,
            "HttpWeb"
        );
    }

    public static GameObject LoadVerificationPanel(string prefabName)
    {
        // Concatenation with no slash, so a prefabName of Main produces the key
        // UILayer/VerificationPanelMain.
        return ResManager.Instance().LoadRes<GameObject>(
            "UILayer/VerificationPanel" + prefabName
        );
    }

    /// <summary>
    /// Uses the same AtlasUI/BackSprite first argument as LoadBackSprite, but takes the name from
    /// FindChapter and passes a newline as the third argument instead of an empty string.
    /// </summary>
    public static Sprite LoadBackSpriteByText(int chapterId)
    {
        return ResManager.Instance().GetSprite(
            "AtlasUI/BackSprite",
            Singleton<ChapterTable>.Instance.FindChapter(chapterId).Icon,
            "\n"
        );
    }

    /// <summary>
    /// Uses RequireChapter for the chapter row, then the ResUISprites call shared with
    /// LoadResUiSpriteByLevel.
    /// </summary>
    public static Sprite LoadResUiSpriteById(int chapterId)
    {
        return ResManager.Instance().GetSprite(
            "AtlasUI/ResUISprites",
            Singleton<ChapterTable>.Instance.RequireChapter(chapterId).Icon,
            "HttpWeb"
        );
    }

    public static string ResolveSpeedCode(int itemId)
    {
        // Reads Quality from the GetItem row rather than from GetBuffItem as ResolveTierCode does.
        int num = Singleton<ConfigTable7>.Instance.GetItem(itemId).Quality;
        // The fallback here is 1, not 0, so a grade outside 1 to 5, such as 0 or 6, makes GetText
        // look up code 1.
        int num2 = 1;
        switch (num)
        {
            case 1:
                num2 = 110;
                break;
            case 2:
                num2 = 174;
                break;
            case 3:
                num2 = -135;
                break;
            case 4:
                num2 = 64;
                break;
            case 5:
                num2 = 25;
                break;
        }

        // Example: grade 2 sets the code to 174, grade 3 to -135, and grade 7 keeps the fallback
        // 1.
        return LocalizedTextLookup.GetText(num2);
    }

    public static Sprite LoadAbilitySprite(string spriteName)
    {
        // Name-based loader on the F atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasF(
            "ability",
            spriteName,
            "<color=#61D1D7>"
        );
    }

    public static Sprite LoadAppCodeSprite(string spriteName)
    {
        return ResManager.Instance().GetSpriteFromAtlasI(
            "APPCODE YOUR_APP_CODE",
            spriteName,
            "注册短load"
        );
    }

    public static Sprite LoadBuffSprite(int itemId)
    {
        // Formats the GetFallbackItem row's Quality into the sprite name, then loads it with the E
        // atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasE(
            "技能ID=",
            string.Format("新持续性buff=", Singleton<ConfigTable7>.Instance.GetFallbackItem(itemId).Quality),
            "/"
        );
    }

    public static Sprite LoadHurtSprite(string spriteName)
    {
        // Name-based loader on the J atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasJ(
            "hurtThrowNum",
            spriteName,
            "addErrorEvent"
        );
    }

    public static Sprite LoadChapterAlbumSprite(string spriteName)
    {
        // Name-based loader on the H atlas variant, the same variant as LoadChapterSprite but with
        // different fixed arguments.
        return ResManager.Instance().GetSpriteFromAtlasH(
            "chapter",
            spriteName,
            "取得相册照片"
        );
    }

    public static string ResolveLevelCode(int itemId)
    {
        // Grade comes from GetBuffItem, as in ResolveTierCode and ResolveItemCode.
        int num = Singleton<ConfigTable7>.Instance.GetBuffItem(itemId).Quality;
        int num2 = 1;
        // Subtracting 0 leaves the grade unchanged, but the cases cover 0 to 4 rather than 1 to 5:
        // grade 0 gives 198, grade 4 gives 159, and grade 5 falls through to the fallback 1.
        switch (num - 0)
        {
            case 0:
                num2 = 198;
                break;
            case 1:
                num2 = -72;
                break;
            case 2:
                num2 = -178;
                break;
            case 3:
                num2 = -45;
                break;
            case 4:
                num2 = 159;
                break;
        }

        return LocalizedTextLookup.GetText(num2);
    }

    public static string ResolveRarityCode(int itemId)
    {
        // Reads Quality from the GetFallbackItem row; the fallback code is 1.
        int num = Singleton<ConfigTable7>.Instance.GetFallbackItem(itemId).Quality;
        int num2 = 1;
        switch (num)
        {
            case 1:
                num2 = 48;
                break;
            case 2:
                num2 = -103;
                break;
            case 3:
                num2 = 59;
                break;
            case 4:
                num2 = 175;
                break;
            case 5:
                num2 = 64;
                break;
        }

        // Example: grade 3 sets the code to 59, while grade 0 or 6 leaves it at 1.
        return LocalizedTextLookup.GetText(num2);
    }

    public static GameObject LoadBuildObject(string prefabName)
    {
        // The prefix ends in a slash, so prefabName is just the prefab's own name: Tower loads
        // GamePrefab/Build/buildObj/Tower.
        return ResManager.Instance().LoadRes<GameObject>(
            "GamePrefab/Build/buildObj/" + prefabName
        );
    }

    public static Sprite LoadTopStateSprite(int itemId)
    {
        // Formats the GetFallbackItem row's Quality into the name and loads it with the H atlas
        // variant.
        return ResManager.Instance().GetSpriteFromAtlasH(
            "isTop",
            string.Format("网络差导致下载的XML文本为空", Singleton<ConfigTable7>.Instance.GetFallbackItem(itemId).Quality),
            "设置失败"
        );
    }

    public static Sprite LoadFallbackSprite(string spriteName)
    {
        // Name-based loader on the J atlas variant with fixed first and third arguments.
        return ResManager.Instance().GetSpriteFromAtlasJ(
            "上天成功",
            spriteName,
            "Validation fail - design event - eventId: Non valid characters. Only allowed A-z, 0-9, -_., ()!?. String: "
        );
    }

    public static Sprite LoadChapterDotSprite(string spriteName)
    {
        // The {0} placeholder receives spriteName, so a spriteName of 3 loads
        // UIPrefab/ChapterPre/dian_no3. Any padding or prefix must already be part of the caller's
        // string.
        return ResManager.Instance().LoadRes<Sprite>(
            string.Format(
                "UIPrefab/ChapterPre/dian_no{0}",
                spriteName
            )
        );
    }

    public static Sprite LoadRoleDeadSprite(string spriteName)
    {
        // Name-based loader on the C atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasC(
            "http://files.example/Test/game.apk",
            spriteName,
            "GamePrefab/RolePrefab/RoleDeadF"
        );
    }

    public static Sprite LoadProgressionSprite(int itemId)
    {
        // Formats the GetBuffItem row's Quality into the sprite name passed to the general
        // GetSprite.
        return ResManager.Instance().GetSprite(
            "能力ID=",
            string.Format("Validation fail - progression event - progression03: Cannot contain other characters than A-z, 0-9, -_., ()!?. String: ", Singleton<ConfigTable7>.Instance.GetBuffItem(itemId).Quality),
            "-"
        );
    }

    public static Sprite LoadSpeedSprite(string spriteName)
    {
        // Direct LoadRes of a Sprite whose key comes from string.Format over a fixed literal and
        // spriteName.
        return ResManager.Instance().LoadRes<Sprite>(
            string.Format(
                "当前速度:",
                spriteName
            )
        );
    }

    public static Sprite LoadNetworkStateSprite(string spriteName)
    {
        // Name-based call to GetSprite with two fixed literals around spriteName.
        return ResManager.Instance().GetSprite(
            "^(wwan|wifi|lan|offline)$",
            spriteName,
            "ClothStorePanel"
        );
    }

    public static GameObject LoadMoveTargetObject(string prefabName)
    {
        // Direct LoadRes of a GameObject whose key comes from string.Format over a fixed literal
        // and prefabName.
        return ResManager.Instance().LoadRes<GameObject>(
            string.Format(
                "坐标移动目标=",
                prefabName
            )
        );
    }

    public static Sprite LoadPlayerLostSprite(string spriteName)
    {
        // Name-based loader on the H atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasH(
            "人物丢了",
            spriteName,
            "抬起"
        );
    }

    public static Sprite LoadResUiSprite(string spriteName)
    {
        // Same body as LoadResUiSpriteByKey and LoadResUiSpriteByPath; all three send spriteName
        // with AtlasUI/ResUISprites and an empty third argument.
        return ResManager.Instance().GetSprite(
            "AtlasUI/ResUISprites",
            spriteName,
            ""
        );
    }

    public static string ResolveNameCode(int itemId)
    {
        // Reads Quality from the GetItem row; the fallback code is 1.
        int num = Singleton<ConfigTable7>.Instance.GetItem(itemId).Quality;
        int num2 = 1;
        // The cases run from 0 to 4: grade 3 gives 176, and grade 5 matches no case, so GetText is
        // asked for code 1.
        switch (num - 0)
        {
            case 0:
                num2 = -82;
                break;
            case 1:
                num2 = -146;
                break;
            case 2:
                num2 = -35;
                break;
            case 3:
                num2 = 176;
                break;
            case 4:
                num2 = 38;
                break;
        }

        return LocalizedTextLookup.GetText(num2);
    }

    public static Sprite LoadRoleIconSprite(string spriteName)
    {
        // Passes the AtlasUI/RoleIconSprites first argument, which LoadQualitySprite and
        // LoadRoleIconSpriteByIndex also use.
        return ResManager.Instance().GetSprite(
            "AtlasUI/RoleIconSprites",
            spriteName,
            ""
        );
    }

    public static Sprite LoadStageSprite(int chapterId)
    {
        // Reads the chapter row through RequireChapter and passes its Icon to the general
        // GetSprite.
        return ResManager.Instance().GetSprite(
            "stageId",
            Singleton<ChapterTable>.Instance.RequireChapter(chapterId).Icon,
            "clothesId"
        );
    }

    public static Sprite LoadCameraSprite(string spriteName)
    {
        // Name-based loader on the H atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasH(
            "_",
            spriteName,
            "Camera"
        );
    }

    public static Sprite LoadResUiSpriteByRow(int recordId)
    {
        // Shares the GetRecordByKey lookup with LoadAccountSprite but loads through GetSprite with
        // the ResUISprites first argument.
        return ResManager.Instance().GetSprite(
            "AtlasUI/ResUISprites",
            Singleton<GameConfigTable3>.Instance.GetRecordByKey(recordId).Icon,
            ""
        );
    }

    public static Sprite LoadSpineSprite(string spriteName)
    {
        // Name-based loader on the B atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasB(
            "spine",
            spriteName,
            "Validation fail - progression event - progression02: Cannot contain other characters than A-z, 0-9, -_., ()!?. String: "
        );
    }

    public static Sprite LoadSettingFailSprite(string spriteName)
    {
        // Name-based loader on the E atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasE(
            "0",
            spriteName,
            "设置失败"
        );
    }

    public static Sprite LoadDuplicateIdSprite(string spriteName)
    {
        // Name-based loader on the E atlas variant with different fixed arguments from
        // LoadSettingFailSprite.
        return ResManager.Instance().GetSpriteFromAtlasE(
            "读表有问题，已有id",
            spriteName,
            "+{0}"
        );
    }

    public static Sprite LoadMd5Sprite(int recordId)
    {
        // Uses GameConfigTable3.GetRecordById, not GetRecordByKey, for the Icon, and an empty
        // first argument.
        return ResManager.Instance().GetSpriteFromAtlasG(
            "",
            Singleton<GameConfigTable3>.Instance.GetRecordById(recordId).Icon,
            "md5"
        );
    }

    public static GameObject LoadEffectObject(string prefabName)
    {
        // The {0} placeholder receives prefabName, so Hit loads GamePrefab/ResEffect/Hit as a
        // GameObject.
        return ResManager.Instance().LoadRes<GameObject>(
            string.Format(
                "GamePrefab/ResEffect/{0}",
                prefabName
            )
        );
    }

    public static Sprite LoadActivitySprite(int recordId)
    {
        // Reads Icon through GameConfigTable3.FindItemById and loads through
        // GetSpriteFromCacheOrAtlas.
        return ResManager.Instance().GetSpriteFromCacheOrAtlas(
            "触发播放完成",
            Singleton<GameConfigTable3>.Instance.FindItemById(recordId).Icon,
            "currentActivity"
        );
    }

    public static Sprite LoadRewardItemSprite(string spriteName)
    {
        return ResManager.Instance().GetSpriteFromAtlasI(
            "",
            spriteName,
            "rewardItem1"
        );
    }

    public static Sprite LoadFormattedSprite(string spriteName)
    {
        // Direct LoadRes of a Sprite from a key built by string.Format over a fixed literal and
        // spriteName.
        return ResManager.Instance().LoadRes<Sprite>(
            string.Format(
                "读表有问题，已有id",
                spriteName
            )
        );
    }

    public static Sprite LoadThreeFitSprite(int chapterId)
    {
        // Reads the chapter row through RequireChapter and passes its Icon to GetSprite.
        return ResManager.Instance().GetSprite(
            "道具数量nEndItemNum=",
            Singleton<ChapterTable>.Instance.RequireChapter(chapterId).Icon,
            "threeFitId"
        );
    }

    public static Sprite LoadBackSpriteByName(string spriteName)
    {
        return ResManager.Instance().GetSprite(
            "AtlasUI/BackSprite",
            spriteName,
            ""
        );
    }

    public static GameObject LoadSetObject(string prefabName)
    {
        // Concatenates prefabName after a fixed literal with no separator before loading a
        // GameObject.
        return ResManager.Instance().LoadRes<GameObject>(
            "设置失败" + prefabName
        );
    }

    public static Sprite LoadIdSprite(string spriteName)
    {
        return ResManager.Instance().GetSpriteFromAtlasI(
            "",
            spriteName,
            "读表有问题，已有id"
        );
    }

    public static Sprite LoadQualitySprite(int itemId)
    {
        // The sprite name is quality followed by the costume row's Quality from GetCostume, so
        // grade 2 looks up quality2 under AtlasUI/RoleIconSprites.
        return ResManager.Instance().GetSprite(
            "AtlasUI/RoleIconSprites",
            string.Format("quality{0}", Singleton<ConfigTable7>.Instance.GetCostume(itemId).Quality),
            ""
        );
    }

    public static Sprite LoadGoldSprite(string spriteName)
    {
        // Direct LoadRes of a Sprite from string.Format over a fixed literal and spriteName.
        return ResManager.Instance().LoadRes<Sprite>(
            string.Format(
                "goldNum",
                spriteName
            )
        );
    }

    public static GameObject LoadSpaceObject(string prefabName)
    {
        // Direct LoadRes of a GameObject from string.Format over a fixed literal and prefabName.
        return ResManager.Instance().LoadRes<GameObject>(
            string.Format(
                " ",
                prefabName
            )
        );
    }

    public static Sprite LoadResumeSprite(int itemId)
    {
        // Formats the costume row's Quality into the name and loads through
        // GetSpriteFromCacheOrAtlas.
        return ResManager.Instance().GetSpriteFromCacheOrAtlas(
            "clothesId",
            string.Format("resumeTimer", Singleton<ConfigTable7>.Instance.GetCostume(itemId).Quality),
            "isFlip"
        );
    }

    /// <summary>
    /// Grades 1 to 5 map to five consecutive text codes, 13100 through 13104, so grade 3 gives
    /// 13102. Any other grade leaves the code at 0, and 0 is what gets passed to GetText.
    /// </summary>
    public static string ResolveSceneCode(int itemId)
    {
        int num = Singleton<ConfigTable7>.Instance.GetCostume(itemId).Quality;
        int num2 = 0;
        switch (num)
        {
            case 1:
                num2 = 13100;
                break;
            case 2:
                num2 = 13101;
                break;
            case 3:
                num2 = 13102;
                break;
            case 4:
                num2 = 13103;
                break;
            case 5:
                num2 = 13104;
                break;
        }

        return LocalizedTextLookup.GetText(num2);
    }

    public static Sprite LoadPoolSprite(int itemId)
    {
        // Reads Icon through ConfigTable7.GetInstantItem, a fifth way of fetching a ConfigTable7
        // row next to GetItem, GetBuffItem, GetFallbackItem and GetCostume.
        return ResManager.Instance().GetSpriteFromAtlasC(
            "",
            Singleton<ConfigTable7>.Instance.GetInstantItem(itemId).Icon,
            "gameScenesPool"
        );
    }

    public static Sprite LoadMoveVectorSprite(string spriteName)
    {
        // Direct LoadRes of a Sprite from string.Format over a fixed literal and spriteName.
        return ResManager.Instance().LoadRes<Sprite>(
            string.Format(
                "左右移动向量===",
                spriteName
            )
        );
    }

    public static Sprite LoadRoleIconSpriteByIndex(int itemId)
    {
        // Takes the costume row's Icon, so an id must resolve through GetCostume, not GetItem.
        return ResManager.Instance().GetSprite(
            "AtlasUI/RoleIconSprites",
            Singleton<ConfigTable7>.Instance.GetCostume(itemId).Icon,
            ""
        );
    }

    public static GameObject LoadAccountObject(string prefabName)
    {
        // Concatenates prefabName after a fixed literal before loading a GameObject.
        return ResManager.Instance().LoadRes<GameObject>(
            "账户信息更新" + prefabName
        );
    }

    public static Sprite LoadTypeSprite(string spriteName)
    {
        // Name-based loader on the H atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasH(
            "clothesId",
            spriteName,
            "无此类型"
        );
    }

    public static Sprite LoadToggleSprite(string spriteName)
    {
        return ResManager.Instance().GetSpriteFromAtlasI(
            "isOn",
            spriteName,
            "x"
        );
    }

    public static Sprite LoadValueSprite(string spriteName)
    {
        // Uses the J atlas variant with AtlasUI/ResUISprites as its first argument, unlike the
        // other ResUISprites loaders, which call GetSprite.
        return ResManager.Instance().GetSpriteFromAtlasJ(
            "AtlasUI/ResUISprites",
            spriteName,
            "value"
        );
    }

    public static Sprite LoadVerboseLogSprite(string spriteName)
    {
        // Name-based loader on the H atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasH(
            "setEnabledVerboseLog",
            spriteName,
            "读表有问题，已有id"
        );
    }

    public static GameObject LoadUiObject(string prefabName)
    {
        // Plain concatenation, so a prefabName of Shop gives the key UIShop.
        return ResManager.Instance().LoadRes<GameObject>(
            "UI" + prefabName
        );
    }

    public static Sprite LoadResUiSpriteByKey(string spriteName)
    {
        // Same body as LoadResUiSprite and LoadResUiSpriteByPath.
        return ResManager.Instance().GetSprite(
            "AtlasUI/ResUISprites",
            spriteName,
            ""
        );
    }

    /// <summary>
    /// Grades 1 to 5 have codes, and anything else passes 0 to GetText.
    /// </summary>
    public static string ResolveItemCode(int itemId)
    {
        int num = Singleton<ConfigTable7>.Instance.GetBuffItem(itemId).Quality;
        int num2 = 0;
        switch (num)
        {
            case 1:
                num2 = -74;
                break;
            case 2:
                num2 = -42;
                break;
            case 3:
                num2 = -197;
                break;
            case 4:
                num2 = 196;
                break;
            case 5:
                num2 = -188;
                break;
        }

        // Example: grade 4 from the GetBuffItem row sets the code to 196, and grade 5 sets it to
        // -188.
        return LocalizedTextLookup.GetText(num2);
    }

    /// <summary>
    /// Grades 1 to 5 have codes read from the costume row, and anything else passes 0 to
    /// GetText.
    /// </summary>
    public static string ResolveColorCode(int itemId)
    {
        int num = Singleton<ConfigTable7>.Instance.GetCostume(itemId).Quality;
        int num2 = 0;
        switch (num)
        {
            case 1:
                num2 = 133;
                break;
            case 2:
                num2 = 69;
                break;
            case 3:
                num2 = -23;
                break;
            case 4:
                num2 = -120;
                break;
            case 5:
                num2 = 73;
                break;
        }

        // Example: grade 1 sets the code to 133 and grade 4 sets it to -120; these are separate
        // from the codes ResolveSceneCode assigns to the same costume grades.
        return LocalizedTextLookup.GetText(num2);
    }

    public static Sprite LoadAccelerateSprite(string spriteName)
    {
        // Name-based loader on the E atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasE(
            "金币=",
            spriteName,
            "m_NowAcceleraNum==="
        );
    }

    public static Sprite LoadBoxRatioSprite(int itemId)
    {
        return ResManager.Instance().GetSpriteFromAtlasI(
            "boxRatio",
            Singleton<ConfigTable7>.Instance.GetInstantItem(itemId).Icon,
            "_instance:"
        );
    }

    public static Sprite LoadDownloadSprite(string spriteName)
    {
        // Name-based loader on the B atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasB(
            "com.album.downloadandinstallapk.Downloadandinstallapk",
            spriteName,
            "gotcoinEffect"
        );
    }

    public static Sprite LoadFallDeathSprite(string spriteName)
    {
        // Name-based loader on the F atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasF(
            "掉落死亡",
            spriteName,
            "回到地面"
        );
    }

    public static Sprite LoadReleaseTypeSprite(int itemId)
    {
        // Formats the GetItem row's Quality into the sprite name and loads it with the B atlas
        // variant.
        return ResManager.Instance().GetSpriteFromAtlasB(
            "释放类型=",
            string.Format("Authorization", Singleton<ConfigTable7>.Instance.GetItem(itemId).Quality),
            "speed"
        );
    }

    public static Sprite LoadStoreGetSprite(string spriteName)
    {
        // Name-based call to GetSprite with an empty first argument.
        return ResManager.Instance().GetSprite(
            "",
            spriteName,
            "UILayer/StoreGetPanel"
        );
    }

    public static GameObject LoadJingxiaObject(string prefabName)
    {
        // Concatenates prefabName after a fixed literal before loading a GameObject.
        return ResManager.Instance().LoadRes<GameObject>(
            "isJingxia" + prefabName
        );
    }

    public static Sprite LoadResUiSpriteByPath(string spriteName)
    {
        // Same body as LoadResUiSprite and LoadResUiSpriteByKey.
        return ResManager.Instance().GetSprite(
            "AtlasUI/ResUISprites",
            spriteName,
            ""
        );
    }

    public static Sprite LoadPlainSprite(string spriteName)
    {
        // Direct LoadRes of a Sprite whose key is built by string.Format from an empty format
        // string and spriteName.
        return ResManager.Instance().LoadRes<Sprite>(
            string.Format(
                "",
                spriteName
            )
        );
    }

    public static Sprite LoadIceCrushedSprite(int recordId)
    {
        // Reads Icon through GameConfigTable3.LookupById and loads it with the F atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasF(
            "iceCrushed",
            Singleton<GameConfigTable3>.Instance.LookupById(recordId).Icon,
            "语句中无此标识"
        );
    }

    public static Sprite LoadLeftSprite(string spriteName)
    {
        // Direct LoadRes of a Sprite from string.Format over a fixed literal and spriteName.
        return ResManager.Instance().LoadRes<Sprite>(
            string.Format(
                "isLeft",
                spriteName
            )
        );
    }

    public static Sprite LoadIdCardSprite(string spriteName)
    {
        // Name-based loader on the F atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasF(
            "idcard",
            spriteName,
            " values. It has "
        );
    }

    public static Sprite LoadItemIdSprite(int recordId)
    {
        // Shares GetRecordByKey with LoadAccountSprite but loads with the D atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasD(
            "itemId",
            Singleton<GameConfigTable3>.Instance.GetRecordByKey(recordId).Icon,
            "configureAvailableResourceCurrencies"
        );
    }

    public static GameObject LoadLoadingTipObject(string prefabName)
    {
        // Concatenates prefabName after a fixed literal before loading a GameObject.
        return ResManager.Instance().LoadRes<GameObject>(
            "加载页面提示读表完成" + prefabName
        );
    }

    /// <summary>
    /// Reads the stage icon name from the login record for levelId.
    /// </summary>
    public static Sprite LoadLoginSprite(int levelId)
    {
        return ResManager.Instance().GetSpriteFromAtlasC(
            "登陆成功",
            Singleton<ConfigTable9>.Instance.GetStage(levelId).StageIcon,
            "CallGetDownloadedSize"
        );
    }

    /// <summary>
    /// Grades 1 to 5 have codes read from GetFallbackItem, and any other grade passes 0 to
    /// GetText.
    /// </summary>
    public static string ResolveDirectionCode(int itemId)
    {
        int num = Singleton<ConfigTable7>.Instance.GetFallbackItem(itemId).Quality;
        int num2 = 0;
        switch (num)
        {
            case 1:
                num2 = 77;
                break;
            case 2:
                num2 = -100;
                break;
            case 3:
                num2 = -198;
                break;
            case 4:
                num2 = -34;
                break;
            case 5:
                num2 = 32;
                break;
        }

        // Example: grade 2 from the GetFallbackItem row sets the code to -100, and grade 5 sets it
        // to 32.
        return LocalizedTextLookup.GetText(num2);
    }

    public static Sprite LoadTaskSprite(string spriteName)
    {
        // Name-based call to GetSprite with two fixed literals around spriteName.
        return ResManager.Instance().GetSprite(
            "w",
            spriteName,
            "taskDescribe"
        );
    }

    public static Sprite LoadXmlSprite(int itemId)
    {
        // Reads Icon through GetInstantItem and loads it with the F atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasF(
            "对象序列化成xml时发生错误：",
            Singleton<ConfigTable7>.Instance.GetInstantItem(itemId).Icon,
            "id"
        );
    }

    public static GameObject LoadValueObject(string prefabName)
    {
        // Direct LoadRes of a GameObject from string.Format over a fixed literal and prefabName.
        return ResManager.Instance().LoadRes<GameObject>(
            string.Format(
                "value",
                prefabName
            )
        );
    }

    /// <summary>
    /// Reads the stage icon name from the level task row for levelId.
    /// </summary>
    public static Sprite LoadLevelTaskSprite(int levelId)
    {
        return ResManager.Instance().GetSpriteFromAtlasC(
            "关卡任务读表完成",
            Singleton<ConfigTable9>.Instance.GetStage(levelId).StageIcon,
            "id"
        );
    }

    public static Sprite LoadDescriptionSprite(string spriteName)
    {
        // Name-based loader on the J atlas variant.
        return ResManager.Instance().GetSpriteFromAtlasJ(
            "description",
            spriteName,
            "GamePrefab/ScenesLand/ColiderObj"
        );
    }

    /// <summary>
    /// Reads the stage icon name from the restart record for levelId.
    /// </summary>
    public static Sprite LoadStartAgainSprite(int levelId)
    {
        return ResManager.Instance().GetSpriteFromAtlasE(
            "-",
            Singleton<ConfigTable9>.Instance.GetStage(levelId).StageIcon,
            "StartAgain"
        );
    }
}
