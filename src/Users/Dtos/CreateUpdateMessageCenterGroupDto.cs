/*
 * Input for creating or updating a group; it carries no member list.
 */
using System;

namespace Zalvotia.Ics.MessageCenter.Users.Dtos
{
    [Serializable]
    public class CreateUpdateMessageCenterGroupDto
    {
        public string Name { get; set; }
        public string Remark { get; set; }
    }
}
