/*
 * Inserts one message row; the model's From and To values go into the FromID and ToID columns,
 * bound by position as @p0 to @p6.
 */
namespace QuasaLia.WADAL.Users
{
    public class Message
    {
        public void Add(QuasaLia.WAModel.Users.Message model)
        {
            DbHelper.Execute("INSERT INTO Message (Content, CreatedBy, CreatedTime, FromID, ToID, MsgCategory, Status) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                model.Content, model.CreatedBy, model.CreatedTime, model.From, model.To, model.MsgCategory, model.Status);
        }
    }
}
