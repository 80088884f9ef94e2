// Stand-in for the Android device facts: the host counts as a device newer than Android 2.3 and 5.0.
public class AndroidManager
{
    public static readonly AndroidManager Instance = new AndroidManager();

    public bool IsHigherThan23() { return true; }
    public bool IsHigherThan50() { return true; }
}
