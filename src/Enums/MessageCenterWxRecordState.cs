namespace Zalvotia.Ics.MessageCenter.Enums
{
    /// <summary>
    /// Send state of a logged WeChat message.
    /// </summary>
    public enum MessageCenterWxRecordState
    {
        Unsent,
        Sent,
        Failed
    }
}
