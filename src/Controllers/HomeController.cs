/*
 * Serves a sample wireline job ticket, its service-item grid and an employee edit page, building
 * all data in memory on each request. Index and the service-item actions call GetTicketData.
 * GetTicketData fills a Ticket and passes its two GUIDs to GetServiceItems, which asks
 * GetChildItems for two children per service item. The ticket and price book GUIDs live in static
 * fields, so every request and controller instance shares them, and they are created once, on the
 * first GetTicketData call. The bonus actions settle an employee GUID and then hand off to
 * EditUser.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Telerik.Web.Mvc;
using TelerikMvcApplication1.Models;

namespace TelerikMvcApplication1.Controllers
{
    public class HomeController : Controller
    {

        /// <summary>
        /// Static, so one value serves all requests for the life of the application domain. It
        /// stays default(Guid) until GetTicketData first runs, and EditServicesItem passes it on as
        /// is if called before that.
        /// </summary>
        private static Guid ticketGuid = default(Guid);
        /// <summary>
        /// Set in the same branch as ticketGuid and only while ticketGuid is still default, so the
        /// two are created as a pair.
        /// </summary>
        private static Guid priceBookGuid = default(Guid);

        #region Employee Bonus

        /// <summary>
        /// Model binding fills info from the posted form. When it is not valid, EditUser shows the
        /// posted employee with the errors. Otherwise a default(Guid) EmployeeGuid is replaced with
        /// a new GUID, so EditUser receives a non-default id.
        /// </summary>
        [HttpPost]
        public ActionResult InsertBonusInfo(EmployeeBonusInfo info)
        {
            if(!TryValidateModel(info))
            {
                return EditUser(info.EmployeeGuid);
            }
            if(info.EmployeeGuid == default(Guid))
            {
                info.EmployeeGuid = Guid.NewGuid();
            }
            // Calls EditUser as a plain method rather than redirecting, so the response comes from
            // this same POST request.
            return EditUser(info.EmployeeGuid);
        }
        /// <summary>
        /// Same steps as InsertBonusInfo: when valid, a default EmployeeGuid is replaced with a new
        /// GUID before EditUser is called.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateBonusInfo(EmployeeBonusInfo info)
        {
            if (!TryValidateModel(info))
            {
                return EditUser(info.EmployeeGuid);
            }
            if (info.EmployeeGuid == default(Guid))
            {
                info.EmployeeGuid = Guid.NewGuid();
            }
            return EditUser(info.EmployeeGuid);
        }
        /// <summary>
        /// Same steps as InsertBonusInfo, ending in EditUser with a non-default employee id when
        /// the posted info is valid.
        /// </summary>
        [HttpPost]
        public ActionResult DetailBonusInfo(EmployeeBonusInfo info)
        {
            if (!TryValidateModel(info))
            {
                return EditUser(info.EmployeeGuid);
            }
            if (info.EmployeeGuid == default(Guid))
            {
                info.EmployeeGuid = Guid.NewGuid();
            }
            return EditUser(info.EmployeeGuid);
        }
        #endregion

        #region Employee Info

        /// <summary>
        /// When the request carries no type value, type is "nothing", and it reaches the view
        /// through ViewBag.Type. The ticket is rebuilt on each call, and only its TicketGuid stays
        /// the same across calls.
        /// </summary>
        public ActionResult Index(string type = "nothing")
        {
            var ticket = GetTicketData();
            ViewBag.Type = type;
            return View(ticket);
        }

        /// <summary>
        /// Loads the employee for Id and renders it. The EditUser view is named, so a bonus action
        /// that calls this answers with the edit page too.
        /// </summary>
        public ActionResult EditUser(Guid Id)
        {
            WirelineUser employeedetail = WirelineUser.GetWirelineUser(Id);
            SetEditViewBag(employeedetail);
            return View("EditUser", employeedetail);
        }

        /// <summary>
        /// Builds three activity GUIDs, three price book entries and three role names and puts them
        /// into ViewBag for the edit page.
        /// </summary>
        private void SetEditViewBag(WirelineUser employeedetail)
        {
            var employeeActivities = new List<Guid>{Guid.NewGuid(),Guid.NewGuid(),Guid.NewGuid()};
            // Each call makes new GUIDs here, so these price books match neither the static
            // priceBookGuid nor the entries from an earlier request.
            var priceBookGuids = new List<PriceBookDefinition>
                                       {
                                           new PriceBookDefinition { PriceBookGuid= Guid.NewGuid(), PriceBookName= "Price Book 1"}, 
                                           new PriceBookDefinition { PriceBookGuid=Guid.NewGuid(), PriceBookName="Price Book 3"}, 
                                           new PriceBookDefinition { PriceBookGuid=Guid.NewGuid(), PriceBookName="Price Book 2"}
                                       };
            var roles = new List<string>{ "Role1", "Role2", "Role3"};
            ViewBag.EmployeeActivities = employeeActivities;
            ViewBag.PriceBookGuids = priceBookGuids;
            ViewBag.Roles = roles;
        }
       
        #endregion

        #region Service Tab

        /// <summary>
        /// Renders the Index view by name with a newly built ticket, so the page after the post
        /// shows the same sample data as Index.
        /// </summary>
        [HttpPost]
        public ActionResult InsertServiceItem()
        {
            return View("Index", GetTicketData());
        }

        /// <summary>
        /// Like InsertServiceItem, answers with the Index view and a rebuilt ticket.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateServiceItem(ServicesItem item)
        {
            return View("Index", GetTicketData());
        }

        /// <summary>
        /// GridAction is the Telerik grid attribute for actions that serve grid data. The list is
        /// built from the static GUIDs, so its items carry the current ticket's TicketGuid and
        /// PriceBookGuid, while their own GUIDs are new on every call.
        /// </summary>
        [GridAction]
        public ActionResult EditServicesItem()
        {
            return View(GetServiceItems(ticketGuid,priceBookGuid));
        }

        /// <summary>
        /// Plain holder pairing a price book GUID with its display name, used for the list built in
        /// SetEditViewBag.
        /// </summary>
        public class PriceBookDefinition
        {
            private Guid _priceBookGuid;
            private string _priceBookName;

            public Guid PriceBookGuid
            {
                get { return _priceBookGuid; }
                set { _priceBookGuid = value; }
            }

            public string PriceBookName
            {
                get { return _priceBookName; }
                set { _priceBookName = value; }
            }
        }
        
        #endregion

        #region Ticket
        /// <summary>
        /// Creates both static GUIDs on the first call only, then builds a new Ticket with fixed
        /// sample values every time.
        /// </summary>
        private Ticket GetTicketData()
        {
             // Only ticketGuid is tested. priceBookGuid is set in the same branch, so it is never
             // left default once ticketGuid has been set.
             if (ticketGuid == default(Guid))
             {
                 ticketGuid = Guid.NewGuid();
                 priceBookGuid = Guid.NewGuid();
             }
            // EmployeeGuid gets a new GUID on every call, while TicketGuid reuses the static
            // value.
            var ticketdata = new Ticket
                {
                    CasingSize = "10",
                    ContractNumber = "10002",
                    CraneNumber = "10",
                    CustomerNumber = "100",
                    Deleted = false,
                    IsDefaultTemplate = true,
                    EmployeeGuid = Guid.NewGuid(),
                    ExportedByEmployeeGuid = default(Guid),
                    FieldName = "My Field",
                    IsTemplate = false,
                    NetBonusRevenue = 10000M,
                    TemplateName = "my Template",
                    TicketGuid = ticketGuid,
                    TruckNumber = "10",
                    TubingSize = "10",
                    WellDeviation = "10.2"
                };

            // Passes the static GUIDs, so every service and child item carries this ticket's
            // TicketGuid and the shared price book GUID.
            ticketdata.ServicesItems = GetServiceItems(ticketGuid,priceBookGuid);
            return ticketdata;
        }
        #endregion

        #region Service Items
        /// <summary>
        /// The parameters share names with the static fields and hide them here, so the GUIDs used
        /// are whatever the caller passes. Builds four service items, RowIndex 0 to 3, each with
        /// book and customer price 10, discount 10 and two child items.
        /// </summary>
        public List<ServicesItem> GetServiceItems(Guid ticketGuid, Guid priceBookGuid)
        {
            var serviceItems = new List<ServicesItem>();
            // Each item gets a new GUID as its LineItemId, which is passed to GetChildItems as the
            // parent id, so each item's two children carry it as their ParentLineItemId.
            var lineitemguid = Guid.NewGuid();
            serviceItems.Add(new ServicesItem
                                 {
                                     BookPrice = 10,
                                     CustomerPrice = 10,
                                     IsCustomItem = false,
                                     IsDiscountable = false,
                                     IsPerforating = false,
                                     ServiceDiscount = 10,
                                     LineItemId = lineitemguid,
                                     PriceBookGuid = priceBookGuid,
                                     PriceBookName = "This PriceBook",
                                     RowIndex = 0,
                                     ServiceGuid = Guid.NewGuid(),
                                     ServiceName = "Service 0",
                                     ServiceType = "Service Type 0",
                                     ShowChildren = true,
                                     TicketGuid = ticketGuid,
                                      ChildItems = GetChildItems(lineitemguid, "0", priceBookGuid, 0, ticketGuid)
                                 });
            lineitemguid = Guid.NewGuid();
            serviceItems.Add(new ServicesItem
                                  {
                                     BookPrice = 10,
                                     CustomerPrice = 10,
                                     IsCustomItem = false,
                                     IsDiscountable = false,
                                     IsPerforating = false,
                                     ServiceDiscount = 10,
                                     LineItemId = lineitemguid,
                                     PriceBookGuid = priceBookGuid,
                                     PriceBookName = "This PriceBook",
                                     RowIndex = 1,
                                     ServiceGuid = Guid.NewGuid(),
                                     ServiceName = "Service 1",
                                     ServiceType = "Service Type 1",
                                     ShowChildren = true,
                                     TicketGuid = ticketGuid,
                                      ChildItems = GetChildItems(lineitemguid, "1", priceBookGuid, 1, ticketGuid)
                                 });

            // The string and int arguments follow RowIndex. For example, RowIndex 2 passes "2" and
            // 2, which gives children named ChildItem 1-2 and ChildItem 2-2.
            lineitemguid = Guid.NewGuid();
            serviceItems.Add(new ServicesItem
            {
                BookPrice = 10,
                CustomerPrice = 10,
                IsCustomItem = false,
                IsDiscountable = false,
                IsPerforating = false,
                ServiceDiscount = 10,
                LineItemId = lineitemguid,
                PriceBookGuid = priceBookGuid,
                PriceBookName = "This PriceBook",
                RowIndex = 2,
                ServiceGuid = Guid.NewGuid(),
                ServiceName = "Service 2",
                ServiceType = "Service Type 2",
                ShowChildren = true,
                TicketGuid = ticketGuid,
                ChildItems = GetChildItems(lineitemguid, "2", priceBookGuid, 2, ticketGuid)
            });
            lineitemguid = Guid.NewGuid();
            serviceItems.Add(new ServicesItem
            {
                BookPrice = 10,
                CustomerPrice = 10,
                IsCustomItem = false,
                IsDiscountable = false,
                IsPerforating = false,
                ServiceDiscount = 10,
                LineItemId = lineitemguid,
                PriceBookGuid = priceBookGuid,
                PriceBookName = "This PriceBook",
                RowIndex = 3,
                ServiceGuid = Guid.NewGuid(),
                ServiceName = "Service 3",
                ServiceType = "Service Type 3",
                ShowChildren = true,
                TicketGuid = ticketGuid,
                ChildItems = GetChildItems(lineitemguid, "3", priceBookGuid, 3, ticketGuid)
            });
            
            return serviceItems;
        }

        /// <summary>
        /// Returns two children for one service item: a per-foot item (quantity 100, unit price 1,
        /// units "per feet") and a base charge (quantity 1, unit price 1, units "job"). Each child
        /// gets new ChildItemGuid and LineItemId values, while ParentLineItemId, PriceBookGuid,
        /// TicketGuid and RowIndex are copied from the arguments.
        /// </summary>
        public List<ChildItem> GetChildItems(Guid parentLineItemGuid, string Id, Guid priceBookGuid, int rowIndex, Guid ticketGuid)
        {
            var childItems = new List<ChildItem>();

            childItems.Add(new ChildItem
            {
                ChildItemGuid = Guid.NewGuid(),
                AllowUnitPriceChange = false,
                AllowUnitsChange = false,
                BookPrice = 10,
                DisAllowUnitPriceChange = false,
                DisAllowUnitsChange = false,
                LineItemId = Guid.NewGuid(),
                NotDiscountable = false,
                ParentLineItemId = parentLineItemGuid,
                PriceBookGuid = priceBookGuid,
                Quantity = 100,
                RowIndex = rowIndex,
                ServiceItemName = "ChildItem 1-" + rowIndex,
                TicketGuid = ticketGuid,
                UnitPrice = 1,
                Units = "per feet",
                WorkItemUnits = "feet",
                WorkType = "perf"
            });

            childItems.Add(new ChildItem
            {
                ChildItemGuid = Guid.NewGuid(),
                AllowUnitPriceChange = false,
                AllowUnitsChange = false,
                BookPrice = 10,
                DisAllowUnitPriceChange = false,
                DisAllowUnitsChange = false,
                LineItemId = Guid.NewGuid(),
                NotDiscountable = false,
                ParentLineItemId = parentLineItemGuid,
                PriceBookGuid = priceBookGuid,
                Quantity = 1,
                RowIndex = rowIndex,
                ServiceItemName = "ChildItem 2-" + rowIndex,
                TicketGuid = ticketGuid,
                UnitPrice = 1,
                Units = "job",
                WorkItemUnits = "base",
                WorkType = "base"
            });


            return childItems;
        }
        #endregion
        /// <summary>
        /// Renders the About view with no model.
        /// </summary>
        public ActionResult About()
        {
            return View();
        }
    }
}
