/*
 * Holds an administrator's numeric ID, the only field GetModel fills.
 */
namespace QuasaLia.WAModel.Management
{
    public class Administrator
    {
        public int ID { get; set; }
    }
}
