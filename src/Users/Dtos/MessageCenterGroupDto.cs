/*
 * Output shape of a group, with full audit fields from FullAuditedEntityDto. Users lists its
 * memberships as group user DTOs.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MessageCenter.Users.Dtos
{
    [Serializable]
    public class MessageCenterGroupDto : FullAuditedEntityDto<Guid>
    {
        public string Name { get; set; }
        public string Remark { get; set; }
        public List<MessageCenterGroupUserDto> Users { get; set; }
    }
}
