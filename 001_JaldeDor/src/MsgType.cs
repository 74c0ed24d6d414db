/*
 * Names the three kinds a message can be tagged with.
 */
namespace JaldeDor
{
    public enum MsgType
    {
        Info,
        Alarm,
        Error
    }
}
