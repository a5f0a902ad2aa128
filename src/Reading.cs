/// <summary>
/// Payload of Event_Game_StateProgress sent by PlayerStateCtrl: Count names the progress kind
/// (1 skill time left, 2 stamina used, 3 fatigue elapsed) and Level is its fill from 0 to 1.
/// </summary>
public class Reading
{
    public int Count;
    public float Level;
}
