using System.Collections.Generic;

// Stands in for the push service SDK that schedules local daily reminders on the device.
// Plain stand-in: it keeps what is scheduled, by push type, and shows nothing.
public class NotificationService
{
    static NotificationService instance = new NotificationService();

    /// <summary>Push type -> (text id, hour, minute, repeat daily).</summary>
    public readonly Dictionary<int, int[]> Scheduled = new Dictionary<int, int[]>();

    public static NotificationService GetInstance() { return instance; }

    public void RegisterGPByDateTime(int type, int textId, int hour, int minute, bool repeatDay)
    {
        Scheduled[type] = new int[] { textId, hour, minute, repeatDay ? 1 : 0 };
    }

    public void UnRegisterAllGP()
    {
        Scheduled.Clear();
    }
}
