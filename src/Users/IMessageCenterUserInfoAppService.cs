/*
 * CRUD contract for message center users with plain paging and sorting. GetAllListAsync returns
 * users as a ListResultDto, which carries items without a paging total.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.MessageCenter.Users.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.MessageCenter.Users
{
    public interface IMessageCenterUserInfoAppService : ICrudAppService<MessageCenterUserInfoDto,Guid,PagedAndSortedResultRequestDto,CreateUpdateMessageCenterUserInfoDto,CreateUpdateMessageCenterUserInfoDto>
    {
        Task<ListResultDto<MessageCenterUserInfoDto>> GetAllListAsync();
    }
}
