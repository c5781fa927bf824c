/*
 * Holds eight values about a document (activity, creator email, full name and numeric ID, document
 * ID, creation date, document name and priority) as a mutable object. Each public property reads
 * and writes its own private field directly. No property validates, converts or depends on
 * another, so callers can set them in any order and get each value back exactly as stored. A new
 * instance starts with all strings null and both integers zero.
 */
using System.Net.Http;
using System.Xml.Serialization;
using Refit;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace LorriNex.Core.APIModels
{
    public class Completedinfofieldsfield
    {

        private string activityField;

        private string createdUserEmailField;

        private string createdUserFullNameField;

        /// <summary>
        /// Zero when never assigned, so an unset ID cannot be told apart from a real zero.
        /// </summary>
        private int createdUserIDField;

        private int docIDField;

        /// <summary>
        /// Kept as text rather than a date type, so nothing here parses or checks the format; any
        /// string, including null or empty, is stored and returned unchanged.
        /// </summary>
        private string documentCreatedDateField;

        private string documentNameField;

        private string priorityField;

        public string ActivityField
        {
            get
            {
                return this.activityField;
            }
            set
            {
                this.activityField = value;
            }
        }

        public string CreatedUserEmailField
        {
            get
            {
                return this.createdUserEmailField;
            }
            set
            {
                this.createdUserEmailField = value;
            }
        }

        public string CreatedUserFullNameField
        {
            get
            {
                return this.createdUserFullNameField;
            }
            set
            {
                this.createdUserFullNameField = value;
            }
        }

        public int CreatedUserIDField
        {
            get
            {
                return this.createdUserIDField;
            }
            set
            {
                this.createdUserIDField = value;
            }
        }

        public int DocIDField
        {
            get
            {
                return this.docIDField;
            }
            set
            {
                this.docIDField = value;
            }
        }

        public string DocumentCreatedDateField
        {
            get
            {
                return this.documentCreatedDateField;
            }
            set
            {
                this.documentCreatedDateField = value;
            }
        }

        public string DocumentNameField
        {
            get
            {
                return this.documentNameField;
            }
            set
            {
                this.documentNameField = value;
            }
        }

        /// <summary>
        /// Free text with no allowed set of values enforced here, so comparing priorities depends
        /// on exact string content.
        /// </summary>
        public string PriorityField
        {
            get
            {
                return this.priorityField;
            }
            set
            {
                this.priorityField = value;
            }
        }
    }
}
