/*
 * Input for creating or updating a message center user. All fields are plain strings with no
 * validation attributes.
 */
using System;

namespace Zalvotia.Ics.MessageCenter.Users.Dtos
{
    [Serializable]
    public class CreateUpdateMessageCenterUserInfoDto
    {
        public string Name { get; set; }
        public string PhoneNumber { get; set; }
        public string WxId { get; set; }
        public string Remark { get; set; }
    }
}
