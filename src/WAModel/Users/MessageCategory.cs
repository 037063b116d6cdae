/*
 * Lists message categories; Notify is the only member, with value 0.
 */
namespace QuasaLia.WAModel.Users
{
    public enum MessageCategory
    {
        Notify
    }
}
