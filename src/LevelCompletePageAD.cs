using UnityEngine;

public partial class LevelCompletePage
{
    /// <summary>
    /// Placeholder ad hook. It only writes a log line.
    /// </summary>
    public void gameWinAD()
    {
        Debug.Log("chen yu游戏胜利");
    }
}
