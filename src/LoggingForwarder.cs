/*
 * Each method takes one object argument and passes it unchanged to a single inherited
 * ItemActionRouter implementation, with no checks, state or return value. The overrides send
 * inherited members to different base implementations, so callers holding an ItemActionRouter
 * reference get the new target, while the StepNN methods add new virtual entry points. Every call
 * uses base., so it runs the inherited version and never an override declared here: calling
 * TrackNodeAndRelay reaches base.TrackProgressionFailAndRelay and stops there, without going on
 * through this class's TrackProgressionFailAndRelay override. How null or any other argument is
 * handled is left to the base methods.
 */
using UnityEngine;

public class LoggingForwarder : ItemActionRouter {
    /// <summary>
    /// Sends RelayTwelve to the inherited RelayFourteen, which Step59 and Step66 also call
    /// directly.
    /// </summary>
    public override void RelayTwelve(object argument) {
        base.RelayFourteen(argument);
    }
    public virtual void Step02(object argument) {
        base.NoOpEight(argument);
    }
    /// <summary>
    /// Step03, Step28, Step54 and Step62 all forward to the same inherited
    /// RemoveBaseTypeTimeAndRelay.
    /// </summary>
    public virtual void Step03(object argument) {
        base.RemoveBaseTypeTimeAndRelay(argument);
    }

    /// <summary>
    /// Calls to NoOpTwelve now reach base.NoOpTwo, but Step15 and Step50 call the inherited
    /// NoOpTwelve and so bypass this override.
    /// </summary>
    public override void NoOpTwelve(object argument) {
        base.NoOpTwo(argument);
    }
    /// <summary>
    /// Like the NoOpTen, NoOpFifteen, RemoveBaseTypeTimeAndRelay, TrackTaskStagePanelAndRelay and
    /// NoOpOne overrides, this only calls its own inherited version, so its behavior matches the
    /// base method's.
    /// </summary>
    public override void RelayFifteen(object argument) {
        base.RelayFifteen(argument);
    }
    public virtual void Step06(object argument) {
        base.NoOpSeven(argument);
    }

    public virtual void Step07(object argument) {
        base.TrackFriendAbilityListAndRelay(argument);
    }
    public override void RemoveLeftUpTimeAndRelay(object argument) {
        base.RemoveRoleSkinTimeAndRelay(argument);
    }
    public virtual void Step09(object argument) {
        base.NoOpOne(argument);
    }

    public virtual void Step10(object argument) {
        base.NoOpThirteen(argument);
    }
    public virtual void Step11(object argument) {
        base.RelaySeven(argument);
    }
    /// <summary>
    /// NoOpNine and NoOpFive both end in base.NoOpFifteen, while Step32 and Step24 call their
    /// inherited versions instead of these overrides.
    /// </summary>
    public override void NoOpNine(object argument) {
        base.NoOpFifteen(argument);
    }

    public virtual void Step13(object argument) {
        base.TrackProgressionFailAndRelay(argument);
    }
    public virtual void Step14(object argument) {
        base.RelayThree(argument);
    }
    public virtual void Step15(object argument) {
        base.NoOpTwelve(argument);
    }
    public virtual void Step16(object argument) {
        base.NoOpThirteen(argument);
    }

    /// <summary>
    /// RelayOne now reaches base.RelaySeventeen, but RelayFive calls base.RelayOne and so gets the
    /// inherited RelayOne, not RelaySeventeen.
    /// </summary>
    public override void RelayOne(object argument) {
        base.RelaySeventeen(argument);
    }
    public virtual void Step18(object argument) {
        base.NoOpSix(argument);
    }
    public virtual void Step19(object argument) {
        base.RelaySix(argument);
    }

    public virtual void Step20(object argument) {
        base.NoOpEleven(argument);
    }
    public virtual void Step21(object argument) {
        base.RemoveVoiceSoundTimeAndRelay(argument);
    }
    /// <summary>
    /// Step13 and Step68 call base.TrackProgressionFailAndRelay and skip this redirect, so only
    /// virtual calls to this method reach RemoveBaseTypeTimeAndRelay.
    /// </summary>
    public override void TrackProgressionFailAndRelay(object argument) {
        base.RemoveBaseTypeTimeAndRelay(argument);
    }

    public virtual void Step23(object argument) {
        base.TrackAlbumAndRelay(argument);
    }
    public virtual void Step24(object argument) {
        base.NoOpFive(argument);
    }
    public virtual void Step25(object argument) {
        base.NoOpFourteen(argument);
    }
    /// <summary>
    /// Step75 calls the inherited TrackStoneEffectAndRelay, so it does not share this target with
    /// Step21 and Step44.
    /// </summary>
    public override void TrackStoneEffectAndRelay(object argument) {
        base.RemoveVoiceSoundTimeAndRelay(argument);
    }

    public virtual void Step27(object argument) {
        base.NoOpFour(argument);
    }
    public virtual void Step28(object argument) {
        base.RemoveBaseTypeTimeAndRelay(argument);
    }
    public virtual void Step29(object argument) {
        base.TrackHeightAndRelay(argument);
    }
    /// <summary>
    /// Step30, Step45 and Step72 all use the inherited RemoveTableErrorTimeAndRelay, not the
    /// override in this class that sends to RemoveRoleSkinTimeAndRelay.
    /// </summary>
    public virtual void Step30(object argument) {
        base.RemoveTableErrorTimeAndRelay(argument);
    }
    public override void NoOpTen(object argument) {
        base.NoOpTen(argument);
    }

    public virtual void Step32(object argument) {
        base.NoOpNine(argument);
    }
    public virtual void Step33(object argument) {
        base.NoOpFour(argument);
    }
    public override void NoOpFifteen(object argument) {
        base.NoOpFifteen(argument);
    }

    public virtual void Step35(object argument) {
        base.RelayFifteen(argument);
    }
    public virtual void Step36(object argument) {
        base.NoOpSeven(argument);
    }
    public override void RemoveBaseTypeTimeAndRelay(object argument) {
        base.RemoveBaseTypeTimeAndRelay(argument);
    }

    public virtual void Step38(object argument) {
        base.NoOpFourteen(argument);
    }
    public virtual void Step39(object argument) {
        base.NoOpFourteen(argument);
    }
    public virtual void Step40(object argument) {
        base.TrackFallDeathAndRelay(argument);
    }
    public override void NoOpFive(object argument) {
        base.NoOpFifteen(argument);
    }

    public virtual void Step42(object argument) {
        base.NoOpThree(argument);
    }
    public virtual void Step43(object argument) {
        base.OnVerified(argument);
    }
    public virtual void Step44(object argument) {
        base.RemoveVoiceSoundTimeAndRelay(argument);
    }

    public virtual void Step45(object argument) {
        base.RemoveTableErrorTimeAndRelay(argument);
    }
    public virtual void Step46(object argument) {
        base.NoOpSeven(argument);
    }
    public virtual void Step47(object argument) {
        base.RelayFour(argument);
    }
    public virtual void Step48(object argument) {
        base.TrackInfoAndRelay(argument);
    }

    public virtual void Step49(object argument) {
        base.RemoveSharedImageTimeAndRelay(argument);
    }
    public virtual void Step50(object argument) {
        base.NoOpTwelve(argument);
    }
    public virtual void Step51(object argument) {
        base.NoOpTwo(argument);
    }
    public virtual void Step52(object argument) {
        base.TrackFriendAbilityListAndRelay(argument);
    }

    public virtual void Step53(object argument) {
        base.NoOpSeven(argument);
    }
    public virtual void Step54(object argument) {
        base.RemoveBaseTypeTimeAndRelay(argument);
    }
    public virtual void Step55(object argument) {
        base.NoOpEleven(argument);
    }
    public virtual void Step56(object argument) {
        base.NoOpThree(argument);
    }

    public virtual void Step57(object argument) {
        base.RelayEight(argument);
    }
    /// <summary>
    /// Targets the inherited TrackProgressionFailAndRelay, so this class's own
    /// TrackProgressionFailAndRelay override is not on this path and the call makes only one hop.
    /// </summary>
    public override void TrackNodeAndRelay(object argument) {
        base.TrackProgressionFailAndRelay(argument);
    }

    public virtual void Step59(object argument) {
        base.RelayFourteen(argument);
    }
    /// <summary>
    /// Runs the inherited TrackNodeAndRelay, not the override just above, so changing that override
    /// leaves Step60 as it is.
    /// </summary>
    public virtual void Step60(object argument) {
        base.TrackNodeAndRelay(argument);
    }
    public virtual void Step61(object argument) {
        base.RelayTwo(argument);
    }
    public virtual void Step62(object argument) {
        base.RemoveBaseTypeTimeAndRelay(argument);
    }

    /// <summary>
    /// Shares its target with the RemoveLeftUpTimeAndRelay override, since both reach
    /// base.RemoveRoleSkinTimeAndRelay.
    /// </summary>
    public override void RemoveTableErrorTimeAndRelay(object argument) {
        base.RemoveRoleSkinTimeAndRelay(argument);
    }
    public virtual void Step64(object argument) {
        base.NoOpOne(argument);
    }
    public virtual void Step65(object argument) {
        base.RelayThree(argument);
    }
    public virtual void Step66(object argument) {
        base.RelayFourteen(argument);
    }

    public virtual void Step67(object argument) {
        base.RemoveStatusSkillTimeAndRelay(argument);
    }
    public virtual void Step68(object argument) {
        base.TrackProgressionFailAndRelay(argument);
    }
    /// <summary>
    /// Calls the inherited RelayTen, whereas the RelayTen override below forwards to base.RelayTwo,
    /// as Step61 does.
    /// </summary>
    public virtual void Step69(object argument) {
        base.RelayTen(argument);
    }
    public virtual void Step70(object argument) {
        base.NoOpThirteen(argument);
    }

    public override void RelayTen(object argument) {
        base.RelayTwo(argument);
    }
    public virtual void Step72(object argument) {
        base.RemoveTableErrorTimeAndRelay(argument);
    }
    public override void TrackTaskStagePanelAndRelay(object argument) {
        base.TrackTaskStagePanelAndRelay(argument);
    }

    public override void NoOpOne(object argument) {
        base.NoOpOne(argument);
    }
    public virtual void Step75(object argument) {
        base.TrackStoneEffectAndRelay(argument);
    }

    public virtual void Step76(object argument) {
        base.TrackInfoAndRelay(argument);
    }
    /// <summary>
    /// base.RelayOne bypasses this class's RelayOne override, so RelayFive does not end in
    /// RelaySeventeen.
    /// </summary>
    public override void RelayFive(object argument) {
        base.RelayOne(argument);
    }
}
