namespace Server
{
    public class RobotAPI
    {
    }
}
