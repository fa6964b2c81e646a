/*
 * Holds one service line as a plain data object that can carry a list of ChildItem charges; it has
 * no logic, is labelled Service Item for display and registers itself as a known type for
 * data-contract serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace TelerikMvcApplication1.Models
{
    [KnownType(typeof(ServicesItem))]
    [DisplayName("Service Item")]
    public class ServicesItem
    {
        public Guid LineItemId { get; set; }
        public Guid ServiceGuid { get; set; }
        public string ServiceName { get; set; }

        public decimal CustomerPrice { get; set; }
        public int RowIndex { get; set; }

       public Guid PriceBookGuid { get; set; }
        public bool IsPerforating { get; set; }
        public bool IsCustomItem { get; set; }
        public Guid TicketGuid { get; set; }
        public decimal ServiceDiscount { get; set; }
        public string ServiceType { get; set; }
        public string PriceBookName { get; set; }
        
        /// <summary>
        /// UIHint makes MVC render BookPrice with the template named ChildItem rather than the
        /// default decimal editor.
        /// </summary>
        [UIHint("ChildItem")]
        public decimal BookPrice { get; set; }
        public List<ChildItem> ChildItems { get; set; }
        public bool ShowChildren { get; set; }
        public bool IsDiscountable { get; set; }
    }
}
