/*
 * Maps level numbers to answer-video links and opens them outside the game. Its single instance
 * registers itself in Awake as the static instance so the hint and answer panel code can reach it.
 * It fills videoLinks in Start and opens a given link through OpenLink. The numbered OpenLink
 * methods each open one fixed link with no lookup.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnswerVideos : MonoBehaviour
{
    /// <summary>
    /// The last object to run Awake is the one stored here. Other scripts read videoLinks and call
    /// OpenLink through it, so it is null until an object with this component has awakened.
    /// </summary>
    public static AnswerVideos instance;
    /// <summary>
    /// Keys are level numbers one above the shuffled level index, the same number used for a
    /// level's resource folder. A level without an entry has no video. The field stays null until
    /// Start runs.
    /// </summary>
    public Dictionary<int, string> videoLinks;

    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        // This is built in Start rather than Awake, so a caller that reads it during its own
        // Awake, or before this Start, finds null. Add throws on a repeated key, so each number
        // may appear only once.
        videoLinks = new Dictionary<int, string>();
        videoLinks.Add(11, "https://www.youtube.com/watch?v=eihB27XcIWE");
        videoLinks.Add(19, "https://www.youtube.com/watch?v=_32ZMjoIhvE");
        videoLinks.Add(20, "https://www.youtube.com/watch?v=QoloA8BLEus");
        videoLinks.Add(21, "https://www.youtube.com/watch?v=LAhRQ8UwobE");
        videoLinks.Add(26, "https://www.youtube.com/watch?v=QFnK3HM20Ek");
        videoLinks.Add(30, "https://www.youtube.com/watch?v=GdcMfkvm32Y");
        videoLinks.Add(36, "https://www.youtube.com/watch?v=CO8WiuN9MGM");
        videoLinks.Add(39, "https://www.youtube.com/watch?v=U1Px_wlGEkk");
        videoLinks.Add(43, "https://www.youtube.com/watch?v=kwkhbgboEFs");
        videoLinks.Add(46, "https://www.youtube.com/watch?v=m_-8Kb-dqtU");
        videoLinks.Add(52, "https://www.youtube.com/watch?v=A7OHmKFgyEc");
        videoLinks.Add(67, "https://www.youtube.com/watch?v=hPuJ_qD9P78");
        videoLinks.Add(70, "https://www.youtube.com/watch?v=A3Sk7q2AqrE");
        videoLinks.Add(87, "https://www.youtube.com/watch?v=LBRBAGmmsBs");
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Hands the string straight to Application.OpenURL. CoinCount.OpenUrl passes in the link it
    /// looked up from videoLinks.
    /// </summary>
    public void OpenLink(string path)
    {
        
       Application.OpenURL(path);
    }
    /// <summary>
    /// Each numbered method opens the same link that is stored under its number in videoLinks. It
    /// takes no argument, so a button can call it directly.
    /// </summary>
    public void OpenLink11()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=eihB27XcIWE");
    }
    public void OpenLink19()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=_32ZMjoIhvE");
    }
    public void OpenLink20()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=QoloA8BLEus");
    }
    public void OpenLink21()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=LAhRQ8UwobE");
    }
    public void OpenLink26()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=QFnK3HM20Ek");
    }
    public void OpenLink30()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=GdcMfkvm32Y");
    }
    public void OpenLink36()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=CO8WiuN9MGM");
    }
    public void OpenLink39()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=U1Px_wlGEkk");
    }
    public void OpenLink43()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=kwkhbgboEFs");
    }
    public void OpenLink46()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=m_-8Kb-dqtU");
    }
    public void OpenLink52()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=A7OHmKFgyEc");
    }
    public void OpenLink67()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=hPuJ_qD9P78");
    }
    public void OpenLink70()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=A3Sk7q2AqrE");
    }
    public void OpenLink87()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=LBRBAGmmsBs");
    }
}
