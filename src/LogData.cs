/*
 * Stores one log line with the seconds elapsed between a given start time of day and the moment of
 * construction. It prints them as h:m:s, then a tab, then the text.
 */
using UnityEngine;

public class LogData
{
    int hour = 0;
    int min = 0;
    int sec = 0;

    string data;

    int spendTime = 0;

    public LogData(int startHour, int startMin, int startSec, string data)
    {
        System.DateTime now = System.DateTime.Now;
        spendTime = GetTime(now.Hour, now.Minute, now.Second) - GetTime(startHour, startMin, startSec);
        this.data = data;
    }

    public override string ToString()
    {
        return TimeToString(spendTime) + "\t" + data;
    }

    int GetTime(int hour, int min, int sec)
    {
        return hour * 3600 + min * 60 + sec;
    }

    /// <summary>
    /// The fields are not zero-padded, so 3725 seconds gives 1:2:5.
    /// </summary>
    string TimeToString(int count)
    {
        int h = count / 3600;
        int m = (count % 3600) / 60;
        int s = (count % 3600) % 60;

        return h + ":" + m + ":" + s;
    }
}
