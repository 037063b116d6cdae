/*
 * Carries one logged operation's author, local timestamp, login name, description, result and
 * type, all held as text except the timestamp.
 */
using System;

namespace QuasaLia.WAModel.Management
{
    public class OperationalTransaction
    {
        public string CreatedBy { get; set; }
        public DateTime CreateTime { get; set; }
        public string LoginName { get; set; }
        public string OperationDescription { get; set; }
        public string OperationResult { get; set; }
        public string OperationType { get; set; }
    }
}
