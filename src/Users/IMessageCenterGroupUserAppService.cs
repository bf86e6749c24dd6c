/*
 * CRUD contract for group users that uses one DTO for both create and update and the filtered
 * paging request for lists. GetEmptyAsync takes a group id and returns a group user DTO.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.MessageCenter.Users.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.MessageCenter.Users
{
    public interface IMessageCenterGroupUserAppService : ICrudAppService<MessageCenterGroupUserDto,Guid,MessageCenterGroupUserPagedAndSortedResultRequestDto,CreateUpdateMessageCenterGroupUserDto,CreateUpdateMessageCenterGroupUserDto>
    {
        Task<MessageCenterGroupUserDto> GetEmptyAsync(Guid groupId);
    }
}
