/*
 * Input linking one user to one group by id; an unset Guid arrives as Guid.Empty.
 */
using System;

namespace Zalvotia.Ics.MessageCenter.Users.Dtos
{
    [Serializable]
    public class CreateUpdateMessageCenterGroupUserDto
    {
        public Guid GroupId { get; set; }
        public Guid UserId { get; set; }
    }
}
