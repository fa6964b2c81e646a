/*
 * Holds one charge line as a plain data object with no logic, so unset members stay at Guid.Empty,
 * null, zero or false; it is labelled Charge for display and registered as a known type for
 * data-contract serialization.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace TelerikMvcApplication1.Models
{
    [DisplayName("Charge")]
    [KnownType(typeof(ChildItem))]
    public class ChildItem
    {
        public Guid LineItemId { get; set; }
        public Guid ChildItemGuid { get; set; }
        public string ServiceItemName { get; set; }
        public Guid ParentLineItemId { get; set; }
        public int RowIndex { get; set; }
        public string WorkType { get; set; }
        public string WorkItemUnits { get; set; }
        public Guid TicketGuid { get; set; }
        public bool NotDiscountable { get; set; }
        public string Units { get; set; }
        public Guid PriceBookGuid { get; set; }
        /// <summary>
        /// Each allow and disallow pair is two independent booleans; nothing here keeps them
        /// opposite.
        /// </summary>
        public bool DisAllowUnitPriceChange { get; set; }
        public bool AllowUnitPriceChange { get; set; }
        public bool AllowUnitsChange { get; set; }
        public bool DisAllowUnitsChange { get; set; }
        public decimal Quantity { get; set; }
        public decimal BookPrice { get; set; }
        public decimal UnitPrice { get; set; }
    }
}
