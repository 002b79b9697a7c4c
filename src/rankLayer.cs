/*
 * writeRank fills the rows from the stored string. addRank merges a new time, sorts the times
 * largest first, and stores only as many as there are rows.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// The ranking list: the best times, kept in PlayerPrefs "rank" as one comma string, best first.
/// </summary>
public class rankLayer : MonoBehaviour {

    public Text[] rankTexts;

    public void writeRank()
    {
        string[] times = PlayerPrefs.GetString("rank", "").Split(',');
        for (int i = 0; i < rankTexts.Length; i++)
        {
            // Rows past the stored count, and empty entries, are cleared, since splitting "" gives
            // one empty string.
            rankTexts[i].text = i < times.Length && times[i] != "" ? (i + 1) + ". " + times[i] + "s" : "";
        }
    }

    //加入一次时间，只保留最好的几次
    public void addRank(float time)
    {
        List<float> times = new List<float>();
        foreach (string t in PlayerPrefs.GetString("rank", "").Split(','))
        {
            if (t != "")
                times.Add(float.Parse(t, CultureInfo.InvariantCulture));
        }
        times.Add(time);
        times.Sort();
        times.Reverse();
        string rank = "";
        for (int i = 0; i < times.Count && i < rankTexts.Length; i++)
        {
            // For example, stored "12.50,9.00" plus 10, with five rows, becomes
            // "12.50,10.00,9.00"; "F" writes two decimals.
            rank += (i == 0 ? "" : ",") + times[i].ToString("F", CultureInfo.InvariantCulture);
        }
        PlayerPrefs.SetString("rank", rank);
    }
}
