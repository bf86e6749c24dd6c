/*
 * Output shape of a WxRecord, keyed by a Guid through EntityDto. Beyond the input fields it
 * reports a template id, a target account, a send state and result text.
 */
using System;
using Zalvotia.Ics.MessageCenter.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MessageCenter.Records.Dtos
{
    [Serializable]
    public class MessageCenterWxRecordDto : EntityDto<Guid>
    {
        public string Module { get; set; }
        public string SourceData { get; set; }
        public string Header { get; set; }
        public string ProjectName { get; set; }
        public string ClientName { get; set; }
        public string AlarmType { get; set; }
        public DateTime AlarmTime { get; set; }
        public string Remark { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// TemplateId, ToWxId, State and Result have no counterpart in the create/update input.
        /// </summary>
        public string TemplateId { get; set; }
        public Guid GroupId { get; set; }
        /// <summary>
        /// 发送到微信企业号的账号
        /// </summary>
        public string ToWxId { get; set; }
        /// <summary>
        /// The state is typed by the MessageCenterWxRecordState enum, while Result is free text.
        /// </summary>
        public MessageCenterWxRecordState State { get; set; }
        public string Result { get; set; }
    }
}
