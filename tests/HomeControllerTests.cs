/*
 * Calls HomeController.Index directly, with no HTTP context, and checks the view result. With no
 * type given, ViewBag.Type is "nothing". Two separate calls share one TicketGuid, while the
 * service items are built anew each time.
 */
using System;
using System.Web.Mvc;
using TelerikMvcApplication1.Controllers;
using TelerikMvcApplication1.Models;
using Xunit;

namespace TelerikMvcApplication1.Tests
{
    public class HomeControllerTests
    {
        private static Ticket IndexTicket()
        {
            return (Ticket)((ViewResult)new HomeController().Index()).Model;
        }

        [Fact]
        public void IndexWithoutTypeShowsNothing()
        {
            var result = (ViewResult)new HomeController().Index();

            Assert.Equal("nothing", (string)result.ViewBag.Type);
        }

        [Fact]
        public void TicketGuidStaysAcrossRequestsWhileItemsAreRebuilt()
        {
            var first = IndexTicket();
            var second = IndexTicket();

            Assert.NotEqual(default(Guid), first.TicketGuid);
            Assert.Equal(first.TicketGuid, second.TicketGuid);
            Assert.All(second.ServicesItems, item => Assert.Equal(second.TicketGuid, item.TicketGuid));
            // Comparing the first item's ServiceGuid is enough to show the items were rebuilt
            // rather than reused.
            Assert.NotEqual(first.ServicesItems[0].ServiceGuid, second.ServicesItems[0].ServiceGuid);
        }
    }
}
