/*
 * Output shape of one group membership with full audit fields. It carries GroupName and UserName
 * next to the two ids.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MessageCenter.Users.Dtos
{
    [Serializable]
    public class MessageCenterGroupUserDto : FullAuditedEntityDto<Guid>
    {
        public Guid GroupId { get; set; }

        public string GroupName { get; set; }

        public Guid UserId { get; set; }

        public string UserName { get; set; }
    }
}
