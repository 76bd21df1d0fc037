/// <summary>
/// Integer motion settings: time, speed, rotation and separate left and right speeds.
/// </summary>
public class MoveData
{
    public int time;
    public int speed;
    public int rotation;
    public int leftSpeed;
    public int rightSpeed;
}
