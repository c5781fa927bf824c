/*
 * Carries one string result through a single property over a private field, with no checks; it
 * stays null until something assigns it.
 */
using System.Net.Http;
using System.Xml.Serialization;
using Refit;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace LorriNex.Core.APIModels
{
    public class RejectDocumenResponse
    {

        private string resultField;

        public string ResultField
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }
    }
}
