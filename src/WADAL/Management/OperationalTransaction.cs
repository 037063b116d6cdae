/*
 * Inserts one operation record, passing the six model properties in the same order as the column
 * list so that each one lands on its matching placeholder, @p0 to @p5.
 */
namespace QuasaLia.WADAL.Management
{
    public class OperationalTransaction
    {
        public void Add(QuasaLia.WAModel.Management.OperationalTransaction model)
        {
            DbHelper.Execute("INSERT INTO OperationalTransaction (CreatedBy, CreateTime, LoginName, OperationDescription, OperationResult, OperationType) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                model.CreatedBy, model.CreateTime, model.LoginName, model.OperationDescription, model.OperationResult, model.OperationType);
        }
    }
}
