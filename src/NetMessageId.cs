/// <summary>
/// Assigns consecutive numbers 1000 to 1020 to message kinds, ending with Null. Zero is not among
/// them, so an unset value matches no member. Every value is explicit, so inserting a member
/// mid-list shifts nothing.
/// </summary>
public enum NetMessageId
{
    CS_Login = 1000,
    SC_Login = 1001,
    CS_CreatRole = 1002,
    SC_CreatRole = 1003,
    CS_RemoveRole = 1004,
    SC_RemoveRole = 1005,
    CS_SelectRole = 1006,
    SC_IntoScene = 1007,
    CS_Enterfinish = 1008,
    SC_CreatePlayer = 1009,
    SC_Enterfinish = 1010,
    SC_SYN_ATTR = 1011,
    CS_Move = 1012,
    SC_Move = 1013,
    SC_DeletePlayer = 1014,
    SC_PlayerStop = 1015,
    SC_CREATE_NPC = 1016,
    CS_REQ_CHANGE_SCENE = 1017,
    CS_OPEN_COPYSCENE = 1018,
    SC_CREATE_HERO = 1019,
    Null = 1020,
}
