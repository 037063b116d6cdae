/*
 * Reads, loads and updates user transaction rows through DbHelper; GetModel and Update together
 * let a caller change the status of one transaction.
 */
using System.Data;

namespace QuasaLia.WADAL.Users
{
    public class UserTransaction
    {
        public DataSet GetList(string strWhere)
        {
            return DbHelper.Execute("SELECT * FROM UserTransaction WHERE " + strWhere);
        }

        public QuasaLia.WAModel.Users.UserTransaction GetModel(string transactionID)
        {
            // The ID string is parsed to an integer first, so input that is not a number throws,
            // and Rows[0] throws when no transaction matches.
            DataRow row = DbHelper.Execute("SELECT * FROM UserTransaction WHERE TransactionID=@p0", int.Parse(transactionID)).Tables[0].Rows[0];
            QuasaLia.WAModel.Users.UserTransaction model = new QuasaLia.WAModel.Users.UserTransaction();
            model.TransactionID = (int)row["TransactionID"];
            model.UserID = (int)row["UserID"];
            model.TransactionStatus = (string)row["TransactionStatus"];
            return model;
        }

        public void Update(QuasaLia.WAModel.Users.UserTransaction model)
        {
            // Only TransactionStatus is written, and TransactionID selects the row.
            DbHelper.Execute("UPDATE UserTransaction SET TransactionStatus=@p0 WHERE TransactionID=@p1", model.TransactionStatus, model.TransactionID);
        }
    }
}
