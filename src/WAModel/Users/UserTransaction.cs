/*
 * Holds a transaction's ID, the ID of its user and its status text, for lookup and update.
 */
namespace QuasaLia.WAModel.Users
{
    public class UserTransaction
    {
        public int TransactionID { get; set; }
        public int UserID { get; set; }
        public string TransactionStatus { get; set; }
    }
}
