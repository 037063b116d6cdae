/*
 * Lists transaction kinds: Payment has value 0 and Return has value 1.
 */
namespace QuasaLia.WAModel.Users
{
    public enum UserTransactionCategory
    {
        Payment,
        Return
    }
}
