// Stand-in for the analytics service: each event logs its name and values, and nothing is sent.
using UnityEngine;

/// <summary>
/// Every public method logs one event through Log. None of them sends anything, returns data or
/// keeps state.
/// </summary>
public class FlurryLogger : jalriNor.Cs.Singleton<FlurryLogger>
{
    private void Log(string name, params object[] values)
    {
        // The values are joined with ", " after the name, so Gold_Spent("x", 50) logs "[Flurry]
        // Gold_Spent x, 50". With no values, as in Skip_Tutorial, the line ends with the name and
        // a space.
        Debug.Log("[Flurry] " + name + " " + string.Join(", ", values));
    }

    public void Btn_Press(string button) { Log("Btn_Press", button); }
    public void Character_Purchase(string id) { Log("Character_Purchase", id); }
    public void Daily_Reward(string day) { Log("Daily_Reward", day); }
    public void Dollar_Purchased(string id) { Log("Dollar_Purchased", id); }
    public void Glod_Out(string type) { Log("Glod_Out", type); }
    /// <summary>
    /// Gold_Spent is the only event that carries a number as well as a text.
    /// </summary>
    public void Gold_Spent(string type, int count) { Log("Gold_Spent", type, count); }
    public void Level_Frist_Complete(string level) { Log("Level_Frist_Complete", level); }
    public void Level_Frist_Start(string level) { Log("Level_Frist_Start", level); }
    public void Level_Retry_Complete(string level) { Log("Level_Retry_Complete", level); }
    public void Level_Retry_Start(string level) { Log("Level_Retry_Start", level); }
    public void LTO_Purchase(string id) { Log("LTO_Purchase", id); }
    public void Skip_Tutorial() { Log("Skip_Tutorial"); }
    public void Trampoline_Purchase(string id) { Log("Trampoline_Purchase", id); }
    public void Tutorial_Complete(string name) { Log("Tutorial_Complete", name); }
    public void Tutorial_Start(string name) { Log("Tutorial_Start", name); }
    public void Win_Lose(string level, string result) { Log("Win_Lose", level, result); }
}
