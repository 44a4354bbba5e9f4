/*
 * Holds one user record as plain properties, each either a string or a nullable value type, so an
 * instance built without data is null throughout. F_Gender and F_IsAdministrator are nullable
 * booleans with three states: true, false and null. F_Status and F_SortCode are nullable integers,
 * and the four time fields are nullable dates.
 */
using System;

namespace WMSPDA.Business.Base.Models
{
   public class Base_UserEntity
    {
        public string F_Id { get; set; }
        public string F_UserId { get; set; }
        public string F_UserName { get; set; }
        public string F_PassWord { get; set; }
        public Nullable<bool> F_Gender { get; set; }
        public Nullable<System.DateTime> F_Birthday { get; set; }
        public string F_MobilePhone { get; set; }
        public string F_TelPhone { get; set; }
        public string F_Email { get; set; }
        public string F_OrganizationId { get; set; }
        public string F_StrongHoldId { get; set; }
        public string F_CompanyId { get; set; }
        public string F_DepartmentId { get; set; }
        public string F_RoleId { get; set; }
        public Nullable<int> F_Status { get; set; }
        public Nullable<bool> F_IsAdministrator { get; set; }
        public Nullable<int> F_SortCode { get; set; }
        public string F_Description { get; set; }
        public Nullable<System.DateTime> F_CreatorTime { get; set; }
        public string F_CreatorUserId { get; set; }
        public Nullable<System.DateTime> F_LastModifyTime { get; set; }
        public string F_LastModifyUserId { get; set; }
        public Nullable<System.DateTime> F_DeleteTime { get; set; }
        public string F_DeleteUserId { get; set; }
    }
}
