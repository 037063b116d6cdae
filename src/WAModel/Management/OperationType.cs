/*
 * Lists operation kinds; Create is the only member, with value 0.
 */
namespace QuasaLia.WAModel.Management
{
    public enum OperationType
    {
        Create
    }
}
