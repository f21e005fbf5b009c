/*
 * Holds one row of the PrintQueue table with the property names spelled as the column names, so a
 * job read from the queue carries its printer, owner, page and copy counts, print settings and
 * status.
 */
using System;

namespace PrintControl.Entity
{
    /// <summary>
    /// A print job held in the queue (table PrintQueue).
    /// </summary>
    public class PrintQueueEntity
    {
        public string QUEUE_ID { get; set; }
        public int PRINTERID { get; set; }
        public string USER_NAME { get; set; }
        public string DOCUMENT_TITLE { get; set; }
        public int TOTAL_PAGES { get; set; }
        public int COPIES { get; set; }
        public string DUPLEX { get; set; }
        public string COLOR { get; set; }
        public string PAPER_SIZE { get; set; }
        public string IP { get; set; }
        public DateTime SUBMIT_TIME { get; set; }
        /// <summary>
        /// In the tests, 'F' marks a held job and 'A' a job waiting for its AUDIT_USER, and a job
        /// deleted through DeletePrintJob reads back as 'D'.
        /// </summary>
        public string QUEUE_STATUS { get; set; }
        public string PROJECT_ID { get; set; }
        public string PROJECT_NAME { get; set; }
        public string Uda01 { get; set; }
        public string Uda02 { get; set; }
        public string Uda03 { get; set; }
    }
}
