/*
 * Output shape of a message center user, with full audit fields from FullAuditedEntityDto beside
 * name, phone, WxId and remark.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MessageCenter.Users.Dtos
{
    [Serializable]
    public class MessageCenterUserInfoDto : FullAuditedEntityDto<Guid>
    {
        public string Name { get; set; }
        public string PhoneNumber { get; set; }
        public string WxId { get; set; }
        public string Remark { get; set; }
    }
}
