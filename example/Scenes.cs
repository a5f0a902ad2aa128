// The host's part of the Unity player: what each scene that the code loads by name holds. Only the
// scene-only classes (nothing in the code creates them) with the objects and references they bind.
// One line per object or component, nested by two spaces, as in the prefab format:
//   Name [(inactive)] [tag=Tag]  an object
//   + Type field=value ...       a component on the object above; a value is a number, "text",
//                                @Root/child/... (an object of this scene, bound as the field's type)
//                                or [v1,v2] for a list or array
using System;
using System.Reflection;

static class Scenes
{
    /// <summary>The first scene of the build: its NullStartScenes loads "MainScenes".</summary>
    public const string First = "NullStartScenes";

    /// <summary>
    /// The first scene is one root object named as the scene, carrying the component of the same
    /// name. Host.FindType resolves "NullStartScenes" by trying the plain name and then the
    /// MineNix., UnityEngine. and UnityEngine.UI. prefixes. With no such class in the build, the
    /// root is still made but has no component, and the name goes into the scene's note.
    /// </summary>
    static readonly string[] Start =
    {
        "NullStartScenes",
        "  + NullStartScenes",
    };

    /// <summary>
    /// This array is returned for the name "MainScenes", not for "StartMainGame": its own first
    /// line names only the root object, and the scene's name is chosen in For.
    /// </summary>
    static readonly string[] Main =
    {
        "StartMainGame",
        "  + StartMainGame",
    };

    // The run (SceneClass.csv row 3, GameState.StartGameState): GameCtrl, the scene and the player.
    static readonly string[] Run =
    {
        "GameCtrl",
        "  + GameCtrl m_ScenesObj=@Scenes m_MainPlayer=@MainPlayer",
        "Scenes",
        "  + ScenesCtrl m_ScenesVecObj=@Scenes/ScenesVec m_RandomNpcObj=@Scenes/RandomNpc",
        "  ScenesVec",
        "  RandomNpc",
        "    + GameRandomNpc",
        "Camera tag=MainCamera",
        "  + Camera",
        "  + ChangeBackColor",
        "  + FollowCamera m_CameraParent=@MainPlayer/Move/CameraPoint",
        "  + CameraShake",
        "Abyss",
        "  + SpriteRenderer",
        "  + ChangeAbyssColor",
        "MainPlayer",
        "  + MainPlayerCtrl m_BlackSprite=@Camera m_AbyssSprite=@Abyss m_MovePlayerObj=@MainPlayer/Move m_FollowCamera=@Camera"
            + " m_Player=@MainPlayer/Move/Player m_Role=@MainPlayer/Move/Player/Role m_MoveCtrlObj=@MainPlayer/MoveCtrl"
            + " m_JumpRing=@MainPlayer/Move/JumpRing m_PlayerColider=@MainPlayer/Move/Player m_LandColider=@MainPlayer/Move/LandCollider",
        "  Move",
        "    CameraPoint",
        "    Player",
        "      + Rigidbody2D",
        "      + PlayerCtrl m_ChildPlayer=@MainPlayer/Move/Player/Role m_AbilityCtrl=@MainPlayer/Move/Player",
        "      + SkillCtrl m_PlayerColider=@MainPlayer/Move/Player m_ShowSkillCtrl=@MainPlayer/Move/Player/SkillEffect",
        "      + AbilityCtrl m_SkillCtrl=@MainPlayer/Move/Player",
        "      + PlayerColider m_MainPlayerCtrl=@MainPlayer m_SceneCtrl=@Scenes m_PlayerChildCtrl=@MainPlayer/Move/Player/Role"
            + " m_PlayerEvent=@MainPlayer/Move/Player/Event",
        "      Event",
        "        + BoxCollider2D",
        "        + TriggerEvent m_ChildRole=@MainPlayer/Move/Player/Role",
        "      SkillEffect",
        "        + ShowSkillCtrl m_EffectNode=@MainPlayer/Move/Player/SkillEffect m_ChildCtrl=@MainPlayer/Move/Player/Role",
        "      Role",
        "        + PlayerChildCtrl m_MainRoleCtrl=@MainPlayer/Move/Player/Role/MainRole m_PlayerEffect=@MainPlayer/Move/Player/Role/MainRole"
            + " m_PlayerMoveCtrl=@MainPlayer/MoveCtrl m_StateCtrl=@MainPlayer/Move/Player/Role m_RoleSaveAnCtrl=@MainPlayer/Move/Player/Role"
            + " m_ShadowObj=@MainPlayer/Move/Player/Role/Shadow m_AbilityCtrl=@MainPlayer/Move/Player m_Deep=@MainPlayer/Move/Player/Role/Deep"
            + " m_AnimationCurve=[0:0,1:1]"
            + " m_TopTra=@MainPlayer/Move/Player/Role/Top m_LandPosTra=@MainPlayer/Move/Player/Role/LandPos m_DustEffect=@MainPlayer/Move/Player/Role/Dust",
        "        + PlayerStateCtrl m_SkillCtrl=@MainPlayer/Move/Player m_ChildCtrl=@MainPlayer/Move/Player/Role m_AbilityCtrl=@MainPlayer/Move/Player",
        "        + RoleSaveAnCtrl",
        "        + PlayerAnimatorCtrl",
        "        + PlayerSwing",
        "        + DeathShowCtrl m_FlyObj=@MainPlayer/Move/Player/Role/Fly",
        "        MainRole",
        "          + PlayerRunObj m_RoleSprite=@MainPlayer/Move/Player/Role/MainRole/Sprite m_SpriteAn=@MainPlayer/Move/Player/Role/MainRole/Sprite"
            + " m_RoleEffectNode=@MainPlayer/Move/Player/Role/MainRole/Effect m_TopObj=@MainPlayer/Move/Player/Role/MainRole/Top"
            + " m_DeepObj=@MainPlayer/Move/Player/Role/MainRole/Deep m_FavorUIPos=@MainPlayer/Move/Player/Role/MainRole/FavorUIPos"
            + " m_FatigueEffect=@MainPlayer/Move/Player/Role/MainRole/Fatigue m_ShadowPos=@MainPlayer/Move/Player/Role/MainRole/ShadowPos"
            + " m_One=@MainPlayer/Move/Player/Role/MainRole/One",
        "          + PlayerEffect",
        "          Sprite",
        "            + SpriteRenderer",
        "            + Animator",
        "          Effect",
        "          Top",
        "          Deep",
        "          FavorUIPos",
        "          Fatigue (inactive)",
        "          ShadowPos",
        "          One",
        "        Shadow",
        "          + SpriteRenderer",
        "          + PlayerShadow",
        "        Deep",
        "        Top",
        "        LandPos",
        "        Dust (inactive)",
        "        Fly",
        "    JumpRing",
        "      + CircleCollider2D",
        "      + JumpRingColider m_AbilityCtrl=@MainPlayer/Move/Player",
        "    LandCollider",
        "      + BoxCollider2D",
        "  MoveCtrl",
        "    + PlayerMoveCtrl m_VecObj=@MainPlayer/MoveCtrl/Vec m_AbilityCtrl=@MainPlayer/Move/Player m_HorizontalCtrl=@MainPlayer/MoveCtrl/Horizontal"
            + " m_ReversCtrlObj=@MainPlayer/MoveCtrl/Revers m_MoveSpeedEffect=@MainPlayer/MoveCtrl/SpeedEffect m_LandCollider=@MainPlayer/Move/LandCollider"
            + " m_AnimationCurve=[0:0,1:1]",
        "    Vec",
        "      + Transform localPosition=0:1:0",
        "    Revers",
        "    SpeedEffect",
        "      + ParticleSystem",
        "    Horizontal",
        "      + RoleHorizontalMoveCtrl m_PlayerRotationCtrl=@MainPlayer/MoveCtrl/Horizontal/Rotation m_PlayerPanningCtrl=@MainPlayer/MoveCtrl/Horizontal/Panning"
            + " m_AccelerationMoveCtrl=@MainPlayer/MoveCtrl/Horizontal/Acceleration m_VecObj=@MainPlayer/MoveCtrl/Vec",
        "      Rotation",
        "        + PlayerRotationCtrl",
        "      Panning (inactive)",
        "        + PlayerPanningCtrl m_MovePlayer=@MainPlayer/Move m_ScenesCtrl=@Scenes",
        "      Acceleration (inactive)",
        "        + AccelerationMoveCtrl m_MovePlayer=@MainPlayer/Move m_ScenesCtrl=@Scenes",
    };

    // The city (SceneClass.csv row 4, GameState.SLGState): SLGGameCtrl, the building, the camera, the
    // roles and the scenery around the building.
    static readonly string[] City =
    {
        "SLGGameCtrl",
        "  + SLGGameCtrl m_BuildAll=@BuildAll m_SLGRoleCtrl=@Roles m_CameraObj=@Camera m_LandCtrl=@Land",
        "BuildAll",
        "  + SLGBuildCtrl m_TopObj=@BuildAll/Top m_TopF=@BuildAll/TopF m_OneObj=@BuildAll/One m_DianTi=@BuildAll/DianTi"
            + " m_LandObj=@Land m_DoorMask=@BuildAll/DoorMask",
        "  Top",
        "    Sprite",
        "      + SpriteRenderer",
        "  TopF",
        "    + SpriteRenderer",
        "  One",
        "    + SLGOneBuild m_Door=@BuildAll/One/Door",
        "    Door",
        "      + OpenDoor",
        "  DianTi",
        "    + DiantiMove",
        "  DoorMask",
        "    + SpriteMask",
        "Camera tag=MainCamera",
        "  + Camera",
        "  + SLGClickTrigger m_ScenesCamera=@Camera",
        "Roles",
        "  + SLGRoleCtrl m_RoleObj=@Roles/Role",
        "  Role (inactive)",
        "    + SLGClientCtrl m_RoleObj=@Roles/Role/Sprite m_OneBuild=@BuildAll/One m_BuildAll=@BuildAll m_ChenTuEffect=@Roles/Role/ChenTu"
            + " m_DiantiExpression=@Roles/Role/Expression",
        "    + SLGRoleWay m_MoveVect=[-6:0:0,-3:0:0,0:0:0]",
        "    Sprite",
        "      + SpriteRenderer",
        "      + Animator",
        "    ChenTu (inactive)",
        "    Expression",
        "      + DiantiExpression m_FuckObj=@Roles/Role/Expression/Fuck m_LikeObj=@Roles/Role/Expression/Like",
        "      Fuck (inactive)",
        "        + SpriteRenderer",
        "      Like (inactive)",
        "        + SpriteRenderer",
        "Land",
        "  + SLGLandObjCtrl m_BuildAllObj=@BuildAll m_AirShip=@Land/AirShip m_Birds=@Land/Birds m_BiliWanObj=@Land/BiliWan m_Clouds=@Land/Clouds",
        "  AirShip",
        "    + SLGAirShipCtrl m_AirShipObj=@Land/AirShip/Ship",
        "    Ship",
        "      + SLGAirShipMove",
        "  Birds",
        "    + SLGBirdsCtrl m_BirdList=[@Land/Birds/Bird1,@Land/Birds/Bird2,@Land/Birds/Bird3]",
        "    Bird1",
        "      + SLGBirdMove",
        "    Bird2",
        "      + SLGBirdMove",
        "    Bird3",
        "      + SLGBirdMove",
        "  BiliWan",
        "    + Animator",
        "    + BiliwangAnCtrl m_BiliwangAn=@Land/BiliWan",
        "  Clouds",
        "    + SLGCloudCtrl m_CloudList=[@Land/Clouds/Cloud1,@Land/Clouds/Cloud2]",
        "    Cloud1",
        "      + SLGCloudMove",
        "    Cloud2",
        "      + SLGCloudMove",
    };

    /// <summary>The lines of the named scene, or null for a scene the host does not know.</summary>
    public static string[] For(string name)
    {
        // The fixed names are matched before SceneId, so the first scenes and the empty one are
        // built without touching ConfigTable2, and without its note when that class is missing.
        switch (name)
        {
            // First is a const, which lets it serve as a case label; its text is also the name of
            // the Start root object.
            case First: return Start;
            case "MainScenes": return Main;
            // An empty array, not null: BuildScene then makes no objects and prints nothing,
            // whereas null would make it note the scene as unknown.
            case "NullScene": return new string[0];
        }
        // The run and the city are named by SceneClass.csv (ChangeState loads the name that
        // ConfigTable2 gives for the state), so the host asks the same table.
        switch (SceneId(name))
        {
            // SceneId returns 3 or 4 only when that table entry holds the name; otherwise it
            // returns 0, which reaches neither case.
            case 3: return Run;
            case 4: return City;
        }
        // Null makes BuildScene note that the scene is unknown and leave it empty, with no root
        // objects.
        return null;
    }

    /// <summary>
    /// Finds which of the table entries 3 and 4 names the scene, all by reflection, so Scenes
    /// compiles and runs whether or not ConfigTable2 is in the build. For example, if entry 4 has a
    /// public string field equal to the name asked, the result is 4. A name found in neither entry,
    /// or a missing table, gives 0.
    /// </summary>
    static uint SceneId(string name)
    {
        var table = Host.FindType("ConfigTable2");
        // This is a public method of that name, invoked below with one uint id and expected to
        // return the entry object or null.
        var find = table?.GetMethod("FindEntryById03");
        // The entry lookup is an instance method, so the static Instance property supplies the
        // object. FlattenHierarchy lets the property be found when it is declared on a base class,
        // and GetValue(null) reads it as a static.
        var instance = table?.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)?.GetValue(null);
        // Host.Note prints each distinct text once, so this line appears only the first time a
        // table-named scene is asked for; returning 0 makes For give null.
        if (find == null || instance == null) { Host.Note("ConfigTable2 (SceneClass.csv) is not in the build: the run and city scenes are not known"); return 0; }
        // Entry 3 is checked before entry 4, so a name that both entries hold gives 3.
        foreach (uint id in new uint[] { 3, 4 })
        {
            var info = find.Invoke(instance, new object[] { id });
            // An id with no entry gives null and is skipped.
            if (info == null) continue;
            // Every public string field of the entry is compared, not one chosen column, and the
            // comparison is ordinal and case-sensitive: "city" does not match "City".
            foreach (var f in info.GetType().GetFields())
                if (f.FieldType == typeof(string) && (string)f.GetValue(info) == name) return id;
        }
        return 0;
    }
}
