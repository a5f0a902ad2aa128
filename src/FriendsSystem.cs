using UnityEngine;
using MineNix;

public partial class FriendsSystem : ModuleBase
{
}
