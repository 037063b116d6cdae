/*
 * Lists transaction states, with Pending as 0, PersonalApproved as 1 and Refused as 2.
 */
namespace QuasaLia.WAModel.Users
{
    public enum UserTransactionStatus
    {
        Pending,
        PersonalApproved,
        Refused
    }
}
