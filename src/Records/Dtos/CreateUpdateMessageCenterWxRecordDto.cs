/*
 * Input for creating or updating a WxRecord. It lacks the TemplateId, ToWxId, State and Result
 * fields that the output DTO has.
 */
using System;

namespace Zalvotia.Ics.MessageCenter.Records.Dtos
{
    [Serializable]
    public class CreateUpdateMessageCenterWxRecordDto
    {
        public string Module { get; set; }
        /// <summary>
        /// This is nullable, so a record can be sent with no tenant id.
        /// </summary>
        public Guid ? TenantId { get; set; }
        public string SourceData { get; set; }
        public string Header { get; set; }
        public string ProjectName { get; set; }
        public string ClientName { get; set; }
        public string AlarmType { get; set; }
        public DateTime AlarmTime { get; set; }
        public string Remark { get; set; }
        public string Url { get; set; }
        public Guid GroupId { get; set; }
    }
}
