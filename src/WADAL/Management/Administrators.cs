/*
 * Looks up an administrator by login name and returns a model that carries only its ID, or null
 * when no row matches.
 */
using System.Data;

namespace QuasaLia.WADAL.Management
{
    public class Administrators
    {
        public QuasaLia.WAModel.Management.Administrator GetModel(string loginName)
        {
            DataTable dt = DbHelper.Execute("SELECT ID FROM Administrator WHERE LoginName=@p0", loginName).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            QuasaLia.WAModel.Management.Administrator model = new QuasaLia.WAModel.Management.Administrator();
            // Only the first matching row is read.
            model.ID = (int)dt.Rows[0]["ID"];
            return model;
        }
    }
}
