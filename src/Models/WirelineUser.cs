/*
 * View model for one user's settings and contact data; data-annotation validation checks the
 * phone, email and overriding bonus when MVC binds a post. Two static factories build sample
 * users, one keyed by a numeric id and one by employee Guid. The Guid factory also attaches that
 * employee's bonus rows from EmployeeBonusInfo. The bonus list is rendered through the
 * EmployeeBonusInfo template named by UIHint.
 */
namespace TelerikMvcApplication1.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web;
    using System.Web.Mvc;

    public class WirelineUser
    {
        #region Public properties
        public Guid EmployeeGuid { get; set; }

        /// <summary>
        /// The area code must start with 2-9 and may sit in parentheses, with an optional leading 0
        /// or 1, so "(211) 211-0000" and "1-211-211-0000" both match. Null or empty values pass,
        /// because RegularExpressionAttribute skips them.
        /// </summary>
        [CommonValidations.PhoneNumberValid]
        public string CellPhone { get; set; }

        [CommonValidations.EmailFormatValid]
        public string Email { get; set; }

        [UIHint("EmployeeBonusInfo")]
        public List<EmployeeBonusInfo> EmployeeBonuses { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        /// <summary>
        /// Range rejects values below 0 or above 99999. Required supplies the message shown when
        /// the posted field is left empty.
        /// </summary>
        [Required(ErrorMessage="Overriding bonus percentage required(0-99999)")]
        [Range(0, 99999)]
        public decimal OverridingBonusPercentage { get; set; }

        public string PayRollID { get; set; }

        public Guid RoleGuid { get; set; }

        public int SalesOrderId { get; set; }

        public int WindowsAccountId { get; set; }

        public string WindowsLogin { get; set; }

        public Guid DistrictGuid { get; set; }

        public List<Guid> PriceBookGuids { get; set; }

        public List<Guid> EmployeeDistricts { get; set; }

        public int DaysLimitFilter { get; set; }
        public int OverallDaysLimitFilter { get; set; }

        public int SalesOrderCount { get; set; }
        public int TicketDaysLimitFilter { get; set; }

        public bool DropLocalCacheOnNextSync { get; set; }

        public List<Guid> EmployeeRoleGuids { get; set; }

        public bool NeedsLdapUpdate { get; set; }

        public string EmployeeId { get; set; }
        #endregion

        #region Public static methods
        /// <summary>
        /// Only the id carries over, as the EmployeeId string (42 becomes "42"). Every Guid stays
        /// Guid.Empty, and every list, including the bonuses, stays null.
        /// </summary>
        public static WirelineUser GetLdapUser(int Id)
        {
            //This method will populate stub values before an employee has been added to the Wireline database
            WirelineUser result = new WirelineUser
            {
                CellPhone = "111-111-1111",
                Email = "noone@nowhere.example",
                FirstName = "me",
                LastName = "me",
                OverridingBonusPercentage = 0,
                SalesOrderId = 11111,
                WindowsAccountId = 11111,
                WindowsLogin = "mme",
                EmployeeId = Id.ToString()

            };

            return result;
        }
        /// <summary>
        /// The given Guid becomes both EmployeeGuid and the key for the bonus rows, so each row's
        /// EmployeeGuid matches the user. DistrictGuid and RoleGuid are new on each call, and the
        /// three Guid lists stay null.
        /// </summary>
        public static WirelineUser GetWirelineUser(Guid Id)
        {
            WirelineUser result = new WirelineUser
            {
                CellPhone = "111-111-1111",
                Email = "noone@nowhere.example",
                FirstName = "Me",
                LastName = "Me",
                OverridingBonusPercentage = 2.25m,
                SalesOrderId = 111,
                WindowsAccountId = 111,
                WindowsLogin = "mme",
                DistrictGuid = System.Guid.NewGuid(),
                EmployeeGuid = Id,
                PayRollID = "0000-00000",
                RoleGuid = System.Guid.NewGuid(),
                TicketDaysLimitFilter = 1,
                OverallDaysLimitFilter = 1,
                DaysLimitFilter = 1,
                SalesOrderCount = 123,
                DropLocalCacheOnNextSync = false

            };

            result.EmployeeBonuses = EmployeeBonusInfo.GetEmployeeBonusInfo(Id);

            return result;
        }

        #region Private static methods

        private static void InsertEmployeeBonusInfo(WirelineUser user, string name, Guid newUserGuid, DateTime updateTime)
        {
        }

        private static void UpdateEmployeeBonusInfo(WirelineUser user, string name, DateTime updateTime)
        {
        }

        private static void UpdateEmployeeDetailsTable(WirelineUser user, string name)
        {
        }
        #endregion
                #endregion

        #region Public static methods
        public static void UpdateUser(WirelineUser user, string name)
        {
        }

        public static void SaveNewUser(WirelineUser user, string name)
        {
        }
        #endregion
    }
}
