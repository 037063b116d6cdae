/*
 * Carries one message's content, author, creation time, sender and recipient IDs, category and
 * status, with the last two held as strings.
 */
using System;

namespace QuasaLia.WAModel.Users
{
    public class Message
    {
        public string Content { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedTime { get; set; }
        public int From { get; set; }
        public int To { get; set; }
        public string MsgCategory { get; set; }
        public string Status { get; set; }
    }
}
