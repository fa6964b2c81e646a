/*
 * Holds one employee bonus row, tying an employee to a title with a bonus rate and a bonus type.
 * Two static lookups supply sample rows instead of reading a store. The single-row lookup echoes
 * both ids it is given, and the per-employee lookup returns three rows under fixed cross-reference
 * ids. The Guid keys and the bonus type id are marked as hidden inputs, so editors post them back
 * as hidden fields while display views leave them out.
 */
namespace TelerikMvcApplication1.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Web;
    using System.Web.Mvc;
    using System.Runtime.Serialization;

    /// <summary>
    /// Used as the label when MVC shows this type.
    /// </summary>
    [DisplayName("Bonus Information")]
    [KnownType(typeof(EmployeeBonusInfo))]
    public class EmployeeBonusInfo
    {
        [HiddenInput(DisplayValue = false)]
        public Guid EmployeeTitleXrefId { get; set; }

        [HiddenInput(DisplayValue = false)]
        public Guid EmployeeGuid { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        [HiddenInput(DisplayValue = false)]
        public Guid TitleGuid { get; set; }

        public string Title { get; set; }

        public bool FieldPersonnel { get; set; }

        /// <summary>
        /// How to read the rate depends on BonusType: the sample rows pair "Percentage" with type
        /// id 0 (rates 5.00 and 2.50) and "Day Rate" with type id 1 (rate 150).
        /// </summary>
        public decimal BonusRate { get; set; }
        [HiddenInput(DisplayValue = false)]
        public int BonusTypeId { get; set; }

        public string BonusType { get; set; }

        #region Public static methods

        public static void UpdateEmployeeBonusInfo(EmployeeBonusInfo info, string updateUser)
        {
        }

        public static void InsertEmployeeBonusInfo(EmployeeBonusInfo info, string updateUser)
        {
        }

        public static void DeleteEmployeeBonusInfo(Guid employeeTitleXrefId)
        {
        }

        /// <summary>
        /// Returns a new object on each call. TitleGuid is generated afresh every time, so two
        /// calls with the same ids differ only in that field.
        /// </summary>
        public static EmployeeBonusInfo GetEmployeeBonusInfo(Guid employeeTitleXrefId, Guid employeeGuid)
        {
            EmployeeBonusInfo result = new EmployeeBonusInfo
            {
                BonusRate = 5.00m,
                EmployeeGuid = employeeGuid,
                EmployeeTitleXrefId = employeeTitleXrefId,
                FirstName = "Me",
                LastName = "Me",
                Title = "Sr. Person",
                TitleGuid = System.Guid.NewGuid(),
                FieldPersonnel = true,
                BonusType = "Percentage",
                BonusTypeId = 0
            };
            return result;
        }

        /// <summary>
        /// Returns three rows, each carrying the caller's employee Guid. Their cross-reference ids
        /// are constant, so a row's id from one call can later be passed to the single-row lookup.
        /// Each TitleGuid is new on every call.
        /// </summary>
        public static List<EmployeeBonusInfo> GetEmployeeBonusInfo(Guid employeeGuid)
        {
            // Return all bonus information for an employee.
            List<EmployeeBonusInfo> resultList = new List<EmployeeBonusInfo>();
            resultList.Add(new EmployeeBonusInfo
            {
                BonusRate = 5.00m,
                EmployeeGuid = employeeGuid,
                EmployeeTitleXrefId = System.Guid.Parse("E6910AF2-A4B5-42E6-9EE5-011C13BA24CA"),
                FirstName = "Me",
                LastName = "Me",
                Title = "Sr. Person",
                TitleGuid = System.Guid.NewGuid(),
                FieldPersonnel = true,
                BonusType = "Percentage",
                BonusTypeId = 0
            });
            resultList.Add(new EmployeeBonusInfo
            {
                BonusRate = 2.50m,
                EmployeeGuid = employeeGuid,
                EmployeeTitleXrefId = Guid.Parse("C13B8D20-D081-4BD0-94C1-340150A0A976"),
                FirstName = "Me",
                LastName = "Me",
                Title = "Jr. Person",
                TitleGuid = System.Guid.NewGuid(),
                FieldPersonnel = true,
                BonusType = "Percentage",
                BonusTypeId = 0
            });
            resultList.Add(new EmployeeBonusInfo
            {
                BonusRate = 150m,
                EmployeeGuid = employeeGuid,
                EmployeeTitleXrefId = Guid.Parse("1FC8E880-1DB0-48D8-8C68-BB6B92B940F9"),
                FirstName = "Me",
                LastName = "Me",
                Title = "Middle Person",
                TitleGuid = System.Guid.NewGuid(),
                FieldPersonnel = true,
                BonusType = "Day Rate",
                BonusTypeId = 1
            });
               
            return resultList;
        }
        #endregion
    }
}
