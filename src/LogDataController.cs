/*
 * Collects timestamped log lines in a static list and appends them to a text file on demand. The
 * first AddLogData call fixes the start time, and every LogData measures its elapsed time from
 * that start. SaveData writes the entries and then empties the list.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class LogDataController
{
    static List<LogData> logDataList = new List<LogData>();

    /// <summary>
    /// Nothing resets this flag, so InitList clears the entries but later entries still count from
    /// the first start time.
    /// </summary>
    static bool first = false;

    static int startHour = 0;
    static int startMin = 0;
    static int startSec = 0;

    public static void InitList()
    {
        logDataList.Clear();
    }

    public static void AddLogData(string data)
    {
        if (first == false)
        {
            System.DateTime now = System.DateTime.Now;
            startHour = now.Hour;
            startMin = now.Minute;
            startSec = now.Second;
            first = true;
        }

        LogData logData = new LogData(startHour, startMin, startSec, data);
        logDataList.Add(logData);
    }

    public static List<LogData> GetLogDataList()
    {
        // Returns the live list, so changes made by callers show up in the next SaveData.
        return logDataList;
    }

    /// <summary>
    /// Appends in UTF-16 to Data.txt under Application.persistentDataPath, then empties the list so
    /// the same entries are not written twice.
    /// </summary>
    public static void SaveData()
    {
        FileStream stream = new FileStream(Path.Combine(Application.persistentDataPath, "Data.txt"), FileMode.Append, FileAccess.Write);
        StreamWriter wr = new StreamWriter(stream, System.Text.Encoding.Unicode);

        for (int i = 0; i < logDataList.Count; i++)
        {
            wr.WriteLine(logDataList[i].ToString());
        }

        wr.Close();

        logDataList.Clear();
    }
}
