/*
 * Lists message states; Unread is the only member, with value 0.
 */
namespace QuasaLia.WAModel.Users
{
    public enum MessageStatus
    {
        Unread
    }
}
