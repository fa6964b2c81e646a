/*
 * Holds the header fields of one job ticket, such as contract, customer, crane and truck numbers,
 * well sizes and net bonus revenue, along with the list of service items shown in the grid. It is
 * a plain data holder with no logic, and the controller's GetTicketData sets every property.
 * Numeric-looking values are kept as strings, for example WellDeviation "10.2".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TelerikMvcApplication1.Models
{
    public class Ticket
    {
        #region properties
        public bool Deleted
        {
            get; set;
            
        }
        
        /// <summary>
        /// The controller sets this to default(Guid), which is also the value a Guid property has
        /// when never assigned.
        /// </summary>
        public Guid ExportedByEmployeeGuid
        {
            get;
            set;
            
        }
        
        public string TemplateName
        {
            get;
            set;
            
        }
        
        public bool IsTemplate
        {
            get;
            set;
            
        }
        
        public bool IsDefaultTemplate
        {
            get;
            set;
            
        }
        
        public Guid EmployeeGuid
        {
            get;
            set;
            
        }
        
        public string ContractNumber
        {
            get;
            set;
            
        }
        
        public string CustomerNumber
        {
            get;
            set;
            
        }
        
        public string CraneNumber
        {
            get;
            set;
            
        }
        
        public string TruckNumber
        {
            get;
            set;
            
        }
        
        public string FieldName
        {
            get;
            set;
            
        }
        
        public string CasingSize
        {
            get;
            set;
            
        }
        
        public string TubingSize
        {
            get;
            set;
            
        }
        
        public string WellDeviation
        {
            get;
            set;
            
        }
        
        public decimal NetBonusRevenue
        {
            get;
            set;
            
        }
        
        public Guid TicketGuid
        {
            get;
            set;
            
        }

        

        /// <summary>
        /// UIHint makes MVC's templated helpers use the template named ChildItem when this property
        /// is rendered through them, in place of the default template for a list.
        /// </summary>
        [UIHint("ChildItem")]
        public List<ServicesItem> ServicesItems { get; set; }
        #endregion
        
    }
}
