namespace App.Smithy
{
    /// <summary>
    /// A daily task list row: a daily task, a one-time task, or a finished header row.
    /// </summary>
    public enum TaskStatusType
    {
        DAY,
        ONCE,
        DONE,
    }
}
