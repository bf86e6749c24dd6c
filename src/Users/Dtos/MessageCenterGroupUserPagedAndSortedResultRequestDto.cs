/*
 * Paging and sorting request for group users, with GroupId and UserId both nullable so either can
 * be omitted.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MessageCenter.Users.Dtos
{
    public class MessageCenterGroupUserPagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
    {
        public Guid ? GroupId { get; set; }

        public Guid ? UserId { get; set; }
    }
}
